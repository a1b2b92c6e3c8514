/*
 * Defines the IDN? query for this instrument family; all behaviour comes from the base IdnQ488_2
 * class, and Clone copies through the protected copy constructor.
 */
using System.Xml.Serialization; 

using Agilent.B1500.Instrumentation.Models.Generic.Intrinsics; 

namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics {
    // IDN?
    [XmlRoot(Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
    public class IdnQ : IdnQ488_2 {
        public IdnQ() {
        }

        protected IdnQ(IdnQ x)
            : base (x) {
        }

        public object Clone() {
            return new IdnQ(this);
        }
    }
}
