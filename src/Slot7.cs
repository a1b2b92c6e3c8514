/*
 * The slot numbered 7: its Value is 7, so Number reads 7 and ModuleSlot.Decode(7) returns the
 * shared Slot7.
 */
namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
    using System.Xml.Serialization;

    [XmlRootAttribute("Slot7", Namespace ="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
    public class Slot7 : ModuleSlot
    {
        protected override int Value
        {
            get { return 7; }
        }
        public Slot7()
            : base()
        {
        }
    }
}
