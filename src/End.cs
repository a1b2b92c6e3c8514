/*
 * Defines the END command. Besides the default constructor, it can take a ParameterList that is
 * passed unchanged to the base AsciiCommand. Clone copies through the protected constructor so the
 * result keeps this type.
 */
using System;
using System.Xml.Serialization;

namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics {
    [XmlRoot(Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics", ElementName="End")]
    public class End: Agilent.B1500.Instrumentation.Models.Generic.Intrinsics.AsciiCommand, ICommand {
        public End(): base() {}

        public End(Agilent.B1500.Instrumentation.Models.Generic.Intrinsics.ParameterList parameters): base(parameters) {}

        protected End(End x): base(x) {}

        #region implementation of ICloneable

        public new object Clone() {
            return new End(this);
        }

        #endregion

        #region implementation of AsciiCommand

        protected override string Mnemonic {
            get {
                return "END";
            }
        }

        #endregion
    }
}
