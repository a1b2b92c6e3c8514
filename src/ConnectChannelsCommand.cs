/*
 * Builds the CN command from a list of channels, passed to Assemble as an array in list order.
 * Channels is the property for code. ChannelCollectionCore is the XML-serialized form, converted
 * to and from ChannelCollection on every get and set.
 */
using System;
using System.Xml.Serialization;

namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics {
    [XmlRoot(Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics", ElementName="Cn")]
    public class ConnectChannelsCommand: Agilent.B1500.Instrumentation.Models.Generic.Intrinsics.PaddedAsciiCommand, ICommand {
        private ChannelCollection channels;

        public ConnectChannelsCommand() {
            this.channels = new ChannelCollection();
        }

        public ConnectChannelsCommand(params Channel[] channels) {
            this.channels = new ChannelCollection(channels);
        }

        protected ConnectChannelsCommand(ConnectChannelsCommand x): base(x) {
            // Builds a new ChannelCollection from the source's channels, so the copy does not
            // share the collection object with the original.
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
            return new ConnectChannelsCommand(this);
        }

        #endregion

        #region implementation of AsciiCommand

        protected override string Mnemonic {
            get {
                return "CN";
            }
        }

        protected override string Compose() {
            // An empty collection passes an empty array.
            return Assemble(this.channels.ToArray());
        }

        #endregion
    }
}
