/*
 * Limited-auto current ranging with a 100mA boundary, shown as "100mA LTD". SmuImRanging.Resolve
 * returns the shared Im100mALimitedAuto of this class for LimitedAuto mode with a null boundary.
 */
namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
    using System.Xml.Serialization;

    using Agilent.B1500.DataModels;
    using Agilent.B1500.Instrumentation.Models.Spa.Intrinsics;

    [XmlRootAttribute("SmuIm100mALimitedAutoRanging", Namespace ="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
    public class SmuIm100mALimitedAutoRanging : SmuImLimitedAutoRanging
    {
        public override string Name
        {
            get { return "100mA LTD"; }
        }
        [XmlIgnore]
        public override IDescriptor Boundary
        {
            get { return SmuRanging.IBoundary.I100mA; }
        }
        protected override int Value
        {
            get { return 19; }
        }
        /// <summary>
        /// Clip compares this 0.1 A against limit.AbsMaxValue. A limit of 0.05 qualifies here, but
        /// passing 10mA LTD as ranging keeps 10mA, the lower of the two.
        /// </summary>
        protected override double AbsBoundaryValue
        {
            get { return 1e-01; }
        }
        public SmuIm100mALimitedAutoRanging()
            : base()
        {
        }
    }
}
