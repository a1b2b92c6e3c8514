/*
 * Limited-auto current ranging with a 100nA boundary, shown as "100nA LTD".
 * SmuImLimitedAutoRanging.Resolve returns its Set entry for IBoundary.I100nA.
 */
namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
    using System.Xml.Serialization;

    using Agilent.B1500.DataModels;
    using Agilent.B1500.Instrumentation.Models.Spa.Intrinsics;

    [XmlRootAttribute("SmuIm100nALimitedAutoRanging", Namespace ="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
    public class SmuIm100nALimitedAutoRanging : SmuImLimitedAutoRanging
    {
        public override string Name
        {
            get { return "100nA LTD"; }
        }
        [XmlIgnore]
        public override IDescriptor Boundary
        {
            get { return SmuRanging.IBoundary.I100nA; }
        }
        protected override int Value
        {
            get { return 13; }
        }
        /// <summary>
        /// Clip compares this 1e-7 A against limit.AbsMaxValue. A limit of 5e-8 qualifies here but
        /// not at 10nA's 1e-8, if rangings holds this entry.
        /// </summary>
        protected override double AbsBoundaryValue
        {
            get { return 1e-07; }
        }
        public SmuIm100nALimitedAutoRanging()
            : base()
        {
        }
    }
}
