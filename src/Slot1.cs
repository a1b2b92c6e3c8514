/*
 * The slot numbered 1: its Value is 1, so Number reads 1 and ModuleSlot.Decode(1) returns the
 * shared Slot1.
 */
namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
    using System.Xml.Serialization;

    [XmlRootAttribute("Slot1", Namespace ="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
    public class Slot1 : ModuleSlot
    {
        protected override int Value
        {
            get { return 1; }
        }
        public Slot1()
            : base()
        {
        }
    }
}
