/*
 * Builds the CL command from a list of channels, which Compose passes to the base class's Assemble
 * as an array. The list is exposed twice: Channels for code, and ChannelCollectionCore as the
 * XML-serialized form, converted to and from ChannelCollection on every access.
 */
using System;
using System.Xml.Serialization;

namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics {
    [XmlRoot(Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics", ElementName="Cl")]
    public class CloseChannelsCommand: Agilent.B1500.Instrumentation.Models.Generic.Intrinsics.PaddedAsciiCommand, ICommand {
        private ChannelCollection channels;

        public CloseChannelsCommand() {
            this.channels = new ChannelCollection();
        }

        public CloseChannelsCommand(params Channel[] channels) {
            this.channels = new ChannelCollection(channels);
        }

        protected CloseChannelsCommand(CloseChannelsCommand x): base(x) {
            // Builds a new ChannelCollection from the source's channels, so the copy does not
            // share the collection object.
            this.channels = new ChannelCollection(x.channels.ToArray());
        }

        public ChannelCollectionCore ChannelCollectionCore {
            get {
                return this.channels.ToCore();
            }
            set {
                this.channels = new ChannelCollection(value);
            }
        }
        [XmlIgnore]
        public ChannelCollection Channels {
            get {
                return this.channels;
            }
            set {
                // Null is replaced by an empty collection, so Compose never sees a null list.
                this.channels = value == null? new ChannelCollection(): value;
            }
        }

        #region implementation of ICloneable

        public new object Clone() {
            return new CloseChannelsCommand(this);
        }

        #endregion

        #region implementation of AsciiCommand

        protected override string Mnemonic {
            get {
                return "CL";
            }
        }

        protected override string Compose() {
            return Assemble(this.channels.ToArray());
        }

        #endregion
    }
}
