/*
 * The slot numbered 8, the last entry in both slot arrays: its Value is 8, so ModuleSlot.Decode(8)
 * returns Slot8.
 */
namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
    using System.Xml.Serialization;

    [XmlRootAttribute("Slot8", Namespace ="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
    public class Slot8 : ModuleSlot
    {
        protected override int Value
        {
            get { return 8; }
        }
        public Slot8()
            : base()
        {
        }
    }
}
