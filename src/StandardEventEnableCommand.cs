/*
 * Extends the base Ese488_2 command with an enable mask held as a StandardEventStatusByte. Compose
 * passes a single space, then the mask, to Assemble. The mask starts at 0, and Clone copies it
 * through the mask's own Clone.
 */
using System;
using System.Xml.Serialization;

namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics {
    [XmlRoot(Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics", ElementName="Ese")]
    public class StandardEventEnableCommand: Agilent.B1500.Instrumentation.Models.Generic.Intrinsics.Ese488_2 {
        private StandardEventStatusByte enabling;

        public StandardEventEnableCommand(): base() {
            this.enabling = new StandardEventStatusByte(0);
        }

        protected StandardEventEnableCommand(StandardEventEnableCommand x): base(x) {
            this.enabling = (StandardEventStatusByte)x.enabling.Clone();
        }

        public StandardEventStatusByte Enabling {
            get {
                return this.enabling;
            }
            set {
                // Null becomes a fresh zero mask instead of throwing.
                this.enabling = value == null? new StandardEventStatusByte(0): value;
            }
        }

        #region implementation of ICloneable

        public new object Clone() {
            return new StandardEventEnableCommand(this);
        }

        #endregion

        protected override string Compose() {
            return Assemble(" ", this.enabling);
        }
    }
}
