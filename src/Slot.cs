/*
 * Base type for slot values that exposes the ModuleSlot instances under the Slot type and decodes
 * integers to them. Its static properties forward to ModuleSlot's fields, so both types hand out
 * the same objects. Decode here matches on Code over a lazily built array of slots 0 through 8,
 * then falls back to Null.
 */
using System;

namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
    using System.Xml.Serialization;

    using Agilent.B1500.Instrumentation.Models.Generic.Intrinsics;
    using Agilent.B1500.Instrumentation.Models.Spa.Intrinsics.ServiceInterface;

    [XmlRootAttribute("Slot", Namespace ="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
    public abstract class Slot : MbrIntegralAsciiCommandParameter,ISlot
    {
        /// <summary>
        /// Forwards to ModuleSlot.Null, so Slot.Null and ModuleSlot.Null are one instance; the
        /// numbered properties below forward the same way.
        /// </summary>
        public static Slot Null
        {
            get { return ModuleSlot.Null; }
        }
        public static Slot Slot0
        {
            get { return ModuleSlot.Slot0; }
        }
        public static Slot Slot1
        {
            get { return ModuleSlot.Slot1; }
        }
        public static Slot Slot2
        {
            get { return ModuleSlot.Slot2; }
        }
        public static Slot Slot3
        {
            get { return ModuleSlot.Slot3; }
        }
        public static Slot Slot4
        {
            get { return ModuleSlot.Slot4; }
        }
        public static Slot Slot5
        {
            get { return ModuleSlot.Slot5; }
        }
        public static Slot Slot6
        {
            get { return ModuleSlot.Slot6; }
        }
        public static Slot Slot7
        {
            get { return ModuleSlot.Slot7; }
        }
        public static Slot Slot8
        {
            get { return ModuleSlot.Slot8; }
        }
        /// <summary>
        /// Stays null until Enumeration is first read, then holds the nine numbered slots for reuse
        /// on later reads.
        /// </summary>
        private static Slot[] enumeration = null;

        private static Slot[] Enumeration
        {
            get
            {
                if (enumeration == null)
                {
                    enumeration = new Slot[]
                    {
                        ModuleSlot.Slot0,
                        ModuleSlot.Slot1,
                        ModuleSlot.Slot2,
                        ModuleSlot.Slot3,
                        ModuleSlot.Slot4,
                        ModuleSlot.Slot5,
                        ModuleSlot.Slot6,
                        ModuleSlot.Slot7,
                        ModuleSlot.Slot8
                    };
                }
                return enumeration; 
            }
        }
        /// <summary>
        /// Scans slots 0 through 8 by Code, then checks Null's Code, and throws ArgumentException
        /// when none matches. Unlike ModuleSlot.Decode, the numbered slots are compared by Code
        /// rather than Value.
        /// </summary>
        public static Slot Decode(int code)
        {
            foreach (Slot i in Enumeration)
            {
                if (i.Code == code)
                {
                    return i;
                }
            }
            if (Slot.Null.Code == code)
            {
                return Slot.Null;
            }
            throw new ArgumentException();
        }
        /// <summary>
        /// Exposes the protected Value, for example 3 for Slot3 and -1 for the Null slot.
        /// </summary>
        public int Number
        {
            get { return this.Value; }
        }
        protected Slot()
            : base()
        {
        }
    }
}
