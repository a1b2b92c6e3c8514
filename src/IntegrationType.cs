/*
 * Defines a closed set of three integration-type parameters, each a subclass that fixes an integer
 * value of 1, 2 or 3. The three are exposed as the shared instances Short, Medium and Long. Decode
 * maps a code back to one of these instances by comparing it with the Code each instance reports
 * through its base class.
 */
using System;
using System.Xml.Serialization; 

using Agilent.B1500.Instrumentation.Models.Generic.Intrinsics; 

namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics {
    [XmlRoot(Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
    public abstract class IntegrationType : IntegralAsciiCommandParameter {
        /// <summary>
        /// The array initializer assigns Short, Medium and Long while it fills the array. Static
        /// initializers run in textual order, and the three fields below have no initializers of
        /// their own, so those values stay.
        /// </summary>
        private static readonly IntegrationType[] enumeration = new IntegrationType[3] {
            Short = new ShortIntegrationType(),
            Medium = new MediumIntegrationType(),
            Long = new LongIntegrationType()
        };
        public static readonly IntegrationType Short;
        public static readonly IntegrationType Medium;
        public static readonly IntegrationType Long;

        public static IntegrationType Decode(int code) {
            foreach (IntegrationType item in enumeration) {
                if (item.Code == code) {
                    return item;
                }
            }
            throw new ArgumentException();
        }

        protected IntegrationType() {
        }
    }

    [XmlRoot(Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
    public class ShortIntegrationType : IntegrationType {
        protected override int Value { get { return 1; } }
    }

    [XmlRoot(Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
    public class MediumIntegrationType : IntegrationType {
        protected override int Value { get { return 2; } }
    }

    [XmlRoot(Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
    public class LongIntegrationType : IntegrationType {
        protected override int Value { get { return 3; } }
    }

}
