/*
 * Builds the FL command from an on/off Switch and an optional list of channels. Compose passes the
 * switch first, then the channels as an array. The constructor taking channels and both channel
 * setters run AssertSmuChannels, which checks each channel as an SMU and lets NullChannel entries
 * through. A null switch becomes Switch.Off wherever the switch is set as an object.
 */
using System;
using System.Xml.Serialization;

namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics {
    public class FilterCommand: Agilent.B1500.Instrumentation.Models.Generic.Intrinsics.PaddedAsciiCommand, ICommand {
        private Switch filter;
        private ChannelCollection channels;

        public FilterCommand(): this(Switch.Off) {}

        public FilterCommand(Switch filter) {
            this.filter = (filter == null)? Switch.Off: filter;
            this.channels = new ChannelCollection();
        }

        public FilterCommand(Switch filter, params Channel[] channels) {
            this.filter = (filter == null)? Switch.Off: filter;
            this.channels = AssertSmuChannels(new ChannelCollection(channels));
        }

        protected FilterCommand(FilterCommand x): base(x) {
            this.filter = x.filter;
            // Gives the copy its own ChannelCollection without running the SMU check again.
            this.channels = new ChannelCollection(x.channels.ToArray());
        }

        [XmlIgnore]
        public Switch Filter {
            get {
                return this.filter;
            }
            set {
                this.filter = value == null? Switch.Off: value;
            }
        }
        public int FilterCode {
            get {
                return this.filter.Code;
            }
            set {
                this.filter = Switch.Decode(value);
            }
        }
        public ChannelCollectionCore ChannelCollectionCore {
            get {
                return channels.ToCore();
            }
            set {
                SetChannels(new ChannelCollection(value));
            }
        }
        [XmlIgnore]
        public ChannelCollection Channels {
            get {
                return this.channels;
            }
            set {
                SetChannels(value == null? new ChannelCollection(): value);
            }
        }

        #region implementation of ICloneable

        public new object Clone() {
            return new FilterCommand(this);
        }

        #endregion

        #region implementation of AsciiCommand

        protected override string Mnemonic {
            get {
                return "FL";
            }
        }

        protected override string Compose() {
            return Assemble(this.filter, this.channels.ToArray());
        }

        #endregion

        /// <summary>
        /// The check runs before assignment, so a rejected channel leaves the previous collection
        /// in place. The collection object is stored as passed, and channels added to it later are
        /// not checked here.
        /// </summary>
        private void SetChannels(ChannelCollection value) {
            channels = AssertSmuChannels(value);
        }

        /// <summary>
        /// Returns the same collection it was given, after checking each entry that is not a
        /// NullChannel, in index order.
        /// </summary>
        private static ChannelCollection AssertSmuChannels(ChannelCollection value) {
            for (int i = 0; i < value.Count; ++i) {
                if (!(value[i] is Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics.NullChannel)) {
                    Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics.Channel.AssertSmuChannel(value[i]);
                }
            }
            return value;
        }
    }
}
