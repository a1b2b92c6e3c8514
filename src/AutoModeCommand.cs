/*
 * Models the CM command with a single boolean setting. Compose hands the flag to the base class's
 * Assemble, and Clone copies through the protected copy constructor.
 */
using System;
using System.Xml.Serialization;

namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics {
    [XmlRoot(Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics", ElementName="Cm")]
    public class AutoModeCommand: Agilent.B1500.Instrumentation.Models.Generic.Intrinsics.PaddedAsciiCommand {
        /// <summary>
        /// Starts false. Compose reads the field each time it runs, so a change made after
        /// construction appears in the next composed text.
        /// </summary>
        private bool automatic;

        public AutoModeCommand(): base() {
            automatic = false;
        }

        protected AutoModeCommand(AutoModeCommand x): base(x) {
            automatic = x.automatic;
        }

        public bool Automatic {
            get {
                return this.automatic;
            }
            set {
                automatic = value;
            }
        }

        #region implementation of ICloneable

        /// <summary>
        /// Hides the base Clone rather than overriding it. The copy goes through the protected
        /// constructor, which passes the source to the base copy constructor before copying the
        /// flag.
        /// </summary>
        public new object Clone() {
            return new AutoModeCommand(this);
        }

        #endregion

        #region implementation of AsciiCommand

        protected override string Mnemonic {
            get {
                return "CM";
            }
        }

        protected override string Compose() {
            return Assemble(new VolatileCommandParameter(this.automatic));
        }

        #endregion
    }
}
