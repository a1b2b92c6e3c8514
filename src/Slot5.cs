/*
 * The slot numbered 5: its Value is 5, so Number reads 5 and ModuleSlot.Decode(5) returns the
 * shared Slot5.
 */
namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
    using System.Xml.Serialization;

    [XmlRootAttribute("Slot5", Namespace ="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
    public class Slot5 : ModuleSlot
    {
        protected override int Value
        {
            get { return 5; }
        }
        public Slot5()
            : base()
        {
        }
    }
}
