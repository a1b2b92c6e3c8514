/*
 * The slot numbered 0: its Value is 0, so Number reads 0 and ModuleSlot.Decode(0) returns the
 * shared Slot0.
 */
namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
    using System.Xml.Serialization;

    [XmlRootAttribute("Slot0", Namespace ="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
    public class Slot0 : ModuleSlot
    {
        protected override int Value
        {
            get { return 0; }
        }
        public Slot0()
            : base()
        {
        }
    }
}
