/*
 * Builds the IN command from a list of channels, which it sends as parameters in list order. Every
 * way of assigning the list except the parameterless constructor passes it through
 * AssertForceChannels, which checks each entry with Channel.AssertForceChannel but lets
 * NullChannel entries through unchecked. Channels is excluded from XML, so serialization reads and
 * writes the list through ChannelCollectionCore.
 */
using System.Xml.Serialization;

using Agilent.B1500.Instrumentation.Models.Generic.Intrinsics; 

namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics {
    // IN
    [XmlRoot(Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
    public class In : PaddedAsciiCommand {
        public In() {
            this.channels = new ChannelCollection();
        }

        public In(params Channel[] channels) {
            this.channels = AssertForceChannels(new ChannelCollection(channels));
        }

        protected In(In x)
            : base(x) {
            // Builds a new collection from the source's channels, so the clone does not share the
            // source's collection object.
            this.channels = new ChannelCollection(x.channels.ToArray());
        }

        public ChannelCollectionCore ChannelCollectionCore {
            get { return channels.ToCore(); }
            set { SetChannels(new ChannelCollection(value)); }
        }

        private ChannelCollection channels;
        [XmlIgnore]
        public ChannelCollection Channels {
            get { return channels; }
            set { SetChannels(value == null ? new ChannelCollection() : value); }
        }

        public object Clone() {
            return new In(this);
        }

        protected override string Mnemonic {
            get { return "IN"; }
        }

        protected override string Compose() {
            return Assemble(channels.ToArray());
        }

        private void SetChannels(ChannelCollection value) {
            channels = AssertForceChannels(value);
        }
        private static ChannelCollection AssertForceChannels(ChannelCollection value) {
            for (int i = 0; i < value.Count; ++i) {
                if (!(value[i] is NullChannel)) {
                    Channel.AssertForceChannel(value[i]);
                }
            }
            return value;
        }
    }
}
