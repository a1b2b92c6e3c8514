/*
 * The slot numbered 2: its Value is 2, so Number reads 2 and ModuleSlot.Decode(2) returns the
 * shared Slot2.
 */
namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
    using System.Xml.Serialization;

    [XmlRootAttribute("Slot2", Namespace ="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
    public class Slot2 : ModuleSlot
    {
        protected override int Value
        {
            get { return 2; }
        }
        public Slot2()
            : base()
        {
        }
    }
}
