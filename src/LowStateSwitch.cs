/*
 * Models the low-side switch state as a parameter with a single member, Grounded, whose value is
 * 0. The static constructor creates that one instance and wraps it in two separate sets, Set and
 * GroundedSingleton, which both hold the same object. FindInSet looks a switch up by its Name and
 * Decode looks it up by its code; both scan Set. Clone returns the instance itself, so switch
 * states are shared rather than duplicated.
 */
using System;
using System.Xml.Serialization; 

using Agilent.B1500.DataModels; 
using Agilent.B1500.Instrumentation.Models.Generic.Intrinsics; 
using Agilent.B1500.Instrumentation.Models.Spa.Intrinsics.ServiceInterface;


namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics {
    [XmlRoot(Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
    public abstract class LowStateSwitch 
        : MbrIntegralAsciiCommandParameter, 
          Agilent.B1500.Instrumentation.Models.Spa.Intrinsics.ServiceInterface.ILowStateSwitch {
        public static readonly LowStateSwitch Grounded;
        public static readonly LowStateSwitchSet Set;
        public static readonly LowStateSwitchSet GroundedSingleton;

        static LowStateSwitch() {
            LowStateSwitch[] tmp = new LowStateSwitch[1];

            tmp[0] = Grounded = new LowStateSwitchGrounded();
            Set = new LowStateSwitchSet(tmp);

            // A fresh array is made for the second set, so the array handed to the first set's
            // constructor is not reused.
            tmp = new LowStateSwitch[1];
            tmp[0] = Grounded;
            GroundedSingleton = new LowStateSwitchSet(tmp);
        }

		/// <summary>
		/// Matches on ToString, which returns Name, so "GROUNDED" finds the grounded switch; the
		/// match is exact and case-sensitive, and no match returns null rather than throwing.
		/// </summary>
		public static LowStateSwitch FindInSet(string value) {
			for (int i = 0; i < Set.Count; i++) {
				if (Set[i].ToString() == value) {
					return Set[i];
				}
			}
			return null;
		}

        public static LowStateSwitch Decode(int code) {
            foreach (LowStateSwitch item in Set) {
                if (item.Code == code) {
                    return item;
                }
            }
            throw new ArgumentException();
        }

        protected LowStateSwitch() {
        }
        public abstract string Name { get; }

        //IDescriptor
        public string Description { get { return string.Empty; } }
        public string Tag { get { return null; } }

        //ICloneable
        public object Clone() {
            return this;
        }

        //Object
        public override string ToString() {
            return this.Name;
        }
    }

    [XmlRoot(Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
    public class LowStateSwitchGrounded : LowStateSwitch {
        public override string Name { get { return "GROUNDED"; } }
        protected override int Value { get { return 0; } }
    }

    public class LowStateSwitchSet : MbrDescriptorSet, Agilent.B1500.Instrumentation.Models.Spa.Intrinsics.ServiceInterface.ILowStateSwitchSet {
        public LowStateSwitchSet(params LowStateSwitch[] switches) 
            : base(switches) {
        }
        Agilent.B1500.Instrumentation.Models.Spa.Intrinsics.ServiceInterface.ILowStateSwitch Agilent.B1500.Instrumentation.Models.Spa.Intrinsics.ServiceInterface.ILowStateSwitchSet.this[int index] {
            get { return this[index]; }
        }
        /// <summary>
        /// Hides the base indexer with a typed one that casts each stored descriptor to
        /// LowStateSwitch; the explicit interface indexer above forwards to it.
        /// </summary>
        new public LowStateSwitch this[int index] { get { return (LowStateSwitch)base[index]; } }
    }
}
