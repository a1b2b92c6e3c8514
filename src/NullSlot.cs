/*
 * A slot whose Value is -1, standing for no slot; Decode reaches it only after no numbered slot
 * matches.
 */
namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
    using System.Xml.Serialization;

    [XmlRootAttribute("NullSlot", Namespace ="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
    public class NullSlot : ModuleSlot
    {
        protected override int Value
        {
            get { return -1; }
        }
        public NullSlot()
            : base()
        {
        }
    }
}
