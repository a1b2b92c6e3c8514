/*
 * The slot numbered 3: its Value is 3, so Number reads 3 and ModuleSlot.Decode(3) returns the
 * shared Slot3.
 */
namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
    using System.Xml.Serialization;

    [XmlRootAttribute("Slot3", Namespace ="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
    public class Slot3 : ModuleSlot
    {
        protected override int Value
        {
            get { return 3; }
        }
        public Slot3()
            : base()
        {
        }
    }
}
