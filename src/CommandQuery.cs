/*
 * Defines the CMD? command with no parameters. Only the mnemonic is overridden, so the base class
 * builds the text. Its reply is parsed by CommandSetQueryResponse, whose error messages name CMD?.
 */
using System;
using System.Xml.Serialization;

namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics {
    [XmlRoot(Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics", ElementName="CmdQ")]
    public class CommandQuery: Agilent.B1500.Instrumentation.Models.Generic.Intrinsics.AsciiCommand, ICommand {
        public CommandQuery(): base() {}

        protected CommandQuery(CommandQuery x): base(x) {}

        #region implementation of ICloneable

        public new object Clone() {
            return new CommandQuery(this);
        }

        #endregion

        #region implementation of AsciiCommand

        protected override string Mnemonic {
            get {
                return "CMD?";
            }
        }

        #endregion
    }
}
