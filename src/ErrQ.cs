/*
 * Defines the ERR? command with no parameters of its own. The mnemonic is its only override, and
 * Clone copies through the public copy constructor.
 */
using System;
using System.Xml.Serialization;

namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics {
    [XmlRoot(Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics", ElementName="ErrQ")]
    public class ErrQ: Agilent.B1500.Instrumentation.Models.Generic.Intrinsics.AsciiCommand, ICommand {
        public ErrQ(): base() {}

        public ErrQ(ErrQ x): base(x) {}

        #region implementation of ICloneable

        public new object Clone() {
            return new ErrQ(this);
        }

        #endregion

        #region implementation of AsciiCommand

        protected override string Mnemonic {
            get {
                return "ERR?";
            }
        }

        #endregion
    }
}
