/*
 * The slot numbered 4: its Value is 4, so Number reads 4 and ModuleSlot.Decode(4) returns the
 * shared Slot4.
 */
namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
    using System.Xml.Serialization;

    [XmlRootAttribute("Slot4", Namespace ="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
    public class Slot4 : ModuleSlot
    {
        protected override int Value
        {
            get { return 4; }
        }
        public Slot4()
            : base()
        {
        }
    }
}
