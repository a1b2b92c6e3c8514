/*
 * Builds the MCC command from a list of channels sent in list order. Both setters pass the list
 * through AssertSmuVsuChannels, including the ChannelCollectionCore property that XML
 * serialization uses. That check runs Channel.AssertSmuVsuChannel on each entry and skips
 * NullChannel entries. The default constructor starts with an empty list that is not checked.
 */
using System.Xml.Serialization; 

using Agilent.B1500.Instrumentation.Models.Generic.Intrinsics; 

namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics {
    // MCC
    [XmlRoot(Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
    public class Mcc : PaddedAsciiCommand {
        public Mcc() {
            this.channels = new ChannelCollection();
        }

        protected Mcc(Mcc x) 
            : base (x) {
            this.channels = new ChannelCollection(x.channels.ToArray());
        }

        public ChannelCollectionCore ChannelCollectionCore {
            get { return channels.ToCore(); }
            set { channels = AssertSmuVsuChannels(new ChannelCollection(value)); }
        }

        private ChannelCollection channels;
        [XmlIgnore]
        public ChannelCollection Channels {
            get { return channels; }
            // A null assignment becomes an empty collection, so Compose never receives a null
            // list.
            set { channels = AssertSmuVsuChannels(value == null ? new ChannelCollection() : value); }
        }

        public object Clone() {
            return new Mcc(this);
        }

        protected override string Mnemonic { get { return "MCC"; } }
        protected override string Compose() {
            return Assemble(channels.ToArray());
        }

        private static ChannelCollection AssertSmuVsuChannels(ChannelCollection channels) {
            for (int i = 0; i < channels.Count; ++i) {
                if (!(channels[i] is NullChannel)) {
                    Channel.AssertSmuVsuChannel(channels[i]);
                }
            }
            return channels;
        }
    }
}
