/*
 * Auto current ranging, shown as "AUTO", with Mode.Auto and RangingMode.Auto. SmuImRanging.Resolve
 * returns the shared ImAuto instance of this class for any mode other than Fixed or LimitedAuto,
 * whatever the boundary.
 */
namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
    using System.Xml.Serialization;

    using Agilent.B1500.DataModels;
    using Agilent.B1500.Instrumentation.Models.Spa.Intrinsics;

    [XmlRootAttribute("SmuImAutoRanging", Namespace ="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
    public class SmuImAutoRanging : SmuImRanging
    {
        public override string Name
        {
            get { return "AUTO"; }
        }
        [XmlIgnore]
        public override IDescriptor Mode
        {
            get { return SmuRanging.Mode.Auto; }
        }
        [XmlIgnore]
        public override IDescriptor Boundary
        {
            // IBoundary.None, so this ranging matches no boundary descriptor, and Resolve's auto
            // path never looks at the boundary.
            get { return SmuRanging.IBoundary.None; }
        }
        public override RangingMode RangingMode
        {
            get { return RangingMode.Auto; }
        }
        protected override int Value
        {
            // Value 0, below the limited-auto values, which run from 9 to 20.
            get { return 0; }
        }
        public SmuImAutoRanging()
            : base()
        {
        }
    }
}
