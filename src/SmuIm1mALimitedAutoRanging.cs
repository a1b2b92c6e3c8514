/*
 * Limited-auto current ranging with a 1mA boundary, shown as "1mA LTD".
 * SmuImLimitedAutoRanging.Resolve returns its Set entry for IBoundary.I1mA.
 */
namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
    using System.Xml.Serialization;

    using Agilent.B1500.DataModels;
    using Agilent.B1500.Instrumentation.Models.Spa.Intrinsics;

    [XmlRootAttribute("SmuIm1mALimitedAutoRanging", Namespace ="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
    public class SmuIm1mALimitedAutoRanging : SmuImLimitedAutoRanging
    {
        public override string Name
        {
            get { return "1mA LTD"; }
        }
        [XmlIgnore]
        public override IDescriptor Boundary
        {
            get { return SmuRanging.IBoundary.I1mA; }
        }
        protected override int Value
        {
            get { return 17; }
        }
        /// <summary>
        /// Clip compares this 1e-3 A against limit.AbsMaxValue. A limit of 5e-4 qualifies here but
        /// not at 100uA's 1e-4, if rangings holds this entry.
        /// </summary>
        protected override double AbsBoundaryValue
        {
            get { return 1e-03; }
        }
        public SmuIm1mALimitedAutoRanging()
            : base()
        {
        }
    }
}
