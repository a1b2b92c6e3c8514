/*
 * Supplies shared instances for slots 0 through 8 plus a Null slot and maps integers back to them.
 * Enumerate hands out a copy of the numbered slots, and Decode searches them by Value before
 * trying Null by Code.
 */
using System;

namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
    using System.Xml.Serialization;

    [XmlRootAttribute("ModuleSlot", Namespace ="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
    public abstract class ModuleSlot : Slot
    {
        public static readonly ModuleSlot Null = new NullSlot();
        public static readonly ModuleSlot Slot0 = new Slot0();
        public static readonly ModuleSlot Slot1 = new Slot1();
        public static readonly ModuleSlot Slot2 = new Slot2();
        public static readonly ModuleSlot Slot3 = new Slot3();
        public static readonly ModuleSlot Slot4 = new Slot4();
        public static readonly ModuleSlot Slot5 = new Slot5();
        public static readonly ModuleSlot Slot6 = new Slot6();
        public static readonly ModuleSlot Slot7 = new Slot7();
        public static readonly ModuleSlot Slot8 = new Slot8();
        /// <summary>
        /// Static initializers run in textual order, so this array must stay below the fields it
        /// reads or it would hold nulls. Null is left out, so EnumerationLength is 9.
        /// </summary>
        private static readonly ModuleSlot[] enumeration = new ModuleSlot[]
        {
            Slot0,
            Slot1,
            Slot2,
            Slot3,
            Slot4,
            Slot5,
            Slot6,
            Slot7,
            Slot8
        };
        public static int EnumerationLength
        {
            get { return enumeration.Length; }
        }
        public static ModuleSlot[] Enumerate()
        {
            // A shallow copy of the array, so callers cannot reorder or replace entries in the
            // shared one.
            return (ModuleSlot[])enumeration.Clone();
        }
        /// <summary>
        /// Hides Slot.Decode so the result is typed as ModuleSlot; code 4 returns the shared Slot4,
        /// and a code that matches nothing throws ArgumentException.
        /// </summary>
        public static new ModuleSlot Decode(int code)
        {
            foreach (ModuleSlot i in enumeration)
            {
                if (i.Value == code)
                {
                    return i;
                }
            }
            if (ModuleSlot.Null.Code == code)
            {
                return ModuleSlot.Null;
            }
            throw new ArgumentException();
        }
        protected ModuleSlot()
            : base()
        {
        }
    }
}
