/*
 * The slot numbered 6: its Value is 6, so Number reads 6 and ModuleSlot.Decode(6) returns the
 * shared Slot6.
 */
namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
    using System.Xml.Serialization;

    [XmlRootAttribute("Slot6", Namespace ="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
    public class Slot6 : ModuleSlot
    {
        protected override int Value
        {
            get { return 6; }
        }
        public Slot6()
            : base()
        {
        }
    }
}
