/*
 * Limited-auto current ranging with a 100uA boundary, shown as "100uA LTD".
 * SmuImLimitedAutoRanging.Resolve returns its Set entry for IBoundary.I100uA.
 */
namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
    using System.Xml.Serialization;

    using Agilent.B1500.DataModels;
    using Agilent.B1500.Instrumentation.Models.Spa.Intrinsics;

    [XmlRootAttribute("SmuIm100uALimitedAutoRanging", Namespace ="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
    public class SmuIm100uALimitedAutoRanging : SmuImLimitedAutoRanging
    {
        public override string Name
        {
            get { return "100uA LTD"; }
        }
        [XmlIgnore]
        public override IDescriptor Boundary
        {
            get { return SmuRanging.IBoundary.I100uA; }
        }
        protected override int Value
        {
            get { return 16; }
        }
        /// <summary>
        /// Clip compares this 1e-4 A against limit.AbsMaxValue. A limit of 5e-5 qualifies here but
        /// not at 10uA's 1e-5, if rangings holds this entry.
        /// </summary>
        protected override double AbsBoundaryValue
        {
            get { return 1e-04; }
        }
        public SmuIm100uALimitedAutoRanging()
            : base()
        {
        }
    }
}
