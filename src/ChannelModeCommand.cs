/*
 * Builds the CMM command from a channel and a mode. Compose passes the channel, then the mode's
 * integer value, to the base class's Assemble. The channel can be set as an object or, for XML, as
 * an integer code decoded through Channel.Decode. Both paths run the same SMU check, which lets
 * Channel.Null through.
 */
using System;
using System.Xml.Serialization;

namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics {
    [XmlRoot(Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics", ElementName="Cmm")]
    public class ChannelModeCommand: Agilent.B1500.Instrumentation.Models.Generic.Intrinsics.PaddedAsciiCommand, ICommand {
        /// <summary>
        /// Compose sends these as integers; for example, Voltage is passed as 2.
        /// </summary>
        public enum Modes {
            Compliance = 0,
            Current = 1,
            Voltage = 2,
            Source = 3,
        }

        private Channel channel;
        private Modes mode;

        public ChannelModeCommand(): base() {
            this.channel = Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics.Channel.Null;
            this.mode = Modes.Compliance;
        }

        /// <summary>
        /// Copies only the two fields. The base part comes from its parameterless constructor.
        /// </summary>
        protected ChannelModeCommand(ChannelModeCommand x) {
            this.channel = x.channel;
            this.mode = x.mode;
        }

        [XmlIgnore]
        public Channel Channel {
            get {
                return this.channel;
            }
            set {
                // A null argument is rejected here; the unset state is represented by Channel.Null
                // instead.
                if (value == null) {
                    throw new ArgumentNullException();
                }
                this.channel = AssertSmuChannel(value);
            }
        }
        public int ChannelCode {
            get {
                return this.channel.Code;
            }
            set {
                this.channel = AssertSmuChannel(Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics.Channel.Decode(value));
            }
        }
        public Modes Mode {
            get {
                return this.mode;
            }
            set {
                this.mode = value;
            }
        }

        #region implementation of ICloneable

        public new object Clone() {
            return new ChannelModeCommand(this);
        }

        #endregion

        #region implementation of AsciiCommand

        protected override string Mnemonic {
            get {
                return "CMM";
            }
        }

        protected override string Compose() {
            return Assemble(this.channel, new VolatileCommandParameter((int)this.mode));
        }

        #endregion

        /// <summary>
        /// A NullChannel is returned unchanged. Any other channel goes to Channel.AssertSmuChannel,
        /// and that call's result is what gets stored.
        /// </summary>
        private Channel AssertSmuChannel(Channel channel) {
            if (channel is Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics.NullChannel) {
                return channel;
            }
            return Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics.Channel.AssertSmuChannel(channel);
        }
    }
}
