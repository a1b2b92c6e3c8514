/*
 * Limited-auto current ranging with a 10nA boundary, shown as "10nA LTD".
 * SmuImLimitedAutoRanging.Resolve returns its Set entry for IBoundary.I10nA.
 */
namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
    using System.Xml.Serialization;

    using Agilent.B1500.DataModels;
    using Agilent.B1500.Instrumentation.Models.Spa.Intrinsics;

    [XmlRootAttribute("SmuIm10nALimitedAutoRanging", Namespace ="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
    public class SmuIm10nALimitedAutoRanging : SmuImLimitedAutoRanging
    {
        public override string Name
        {
            get { return "10nA LTD"; }
        }
        [XmlIgnore]
        public override IDescriptor Boundary
        {
            get { return SmuRanging.IBoundary.I10nA; }
        }
        protected override int Value
        {
            get { return 12; }
        }
        /// <summary>
        /// Clip compares this 1e-8 A against limit.AbsMaxValue. A limit of 5e-9 qualifies here but
        /// not at 1nA's 1e-9, if rangings holds this entry.
        /// </summary>
        protected override double AbsBoundaryValue
        {
            get { return 1e-08; }
        }
        public SmuIm10nALimitedAutoRanging()
            : base()
        {
        }
    }
}
