/*
 * Wraps the base Cls488_2 command without adding state. Beyond the constructors, its only member
 * is a Clone that copies through the protected constructor, so the result has this subclass's
 * type.
 */
using System;
using System.Xml.Serialization;

namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics {
    [XmlRoot(Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics", ElementName="Cls")]
    public class ClearStatusCommand: Agilent.B1500.Instrumentation.Models.Generic.Intrinsics.Cls488_2 {
        public ClearStatusCommand(): base() {}

        protected ClearStatusCommand(ClearStatusCommand x): base(x) {}

        #region implementation of ICloneable

        public new object Clone() {
            return new ClearStatusCommand(this);
        }

        #endregion
    }
}
