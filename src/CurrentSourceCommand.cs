/*
 * Builds the DI command from five settings: channel, ranging, source value, compliance value and
 * compliance polarity. Compose passes them to Assemble in that order. Channel, ranging and
 * polarity each have an object property for code and an integer code property for XML; the code
 * setters go through each type's Decode. The channel must pass an SMU check unless it is
 * Channel.Null. A null object is rejected for the channel but replaced by a default for ranging
 * and polarity.
 */
using System;
using System.Xml.Serialization;

namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics {
    [XmlRoot(Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics", ElementName="Di")]
    public class CurrentSourceCommand: Agilent.B1500.Instrumentation.Models.Generic.Intrinsics.PaddedAsciiCommand, ICommand {
        private Channel channel;
        private SmuIsRanging ranging;
        private double source;
        private double compliance;
        private Switch compliancePolarity;

        /// <summary>
        /// Defaults are Channel.Null, automatic ranging, zero source, zero compliance and polarity
        /// Off.
        /// </summary>
        public CurrentSourceCommand() {
            this.channel = Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics.Channel.Null;
            this.ranging = SmuIsRanging.IsAuto;
            this.source = 0;
            this.compliance = 0;
            this.compliancePolarity = Switch.Off;
        }

        /// <summary>
        /// Copies the five fields. No base(x) is called, so the base part comes from the
        /// parameterless base constructor.
        /// </summary>
        protected CurrentSourceCommand(CurrentSourceCommand x) {
            this.channel = x.channel;
            this.ranging = x.ranging;
            this.source = x.source;
            this.compliance = x.compliance;
            this.compliancePolarity = x.compliancePolarity;
        }

        [XmlIgnore]
        public Channel Channel {
            get {
                return this.channel;
            }
            set {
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
        [XmlIgnore]
        public SmuIsRanging Ranging {
            get {
                return this.ranging;
            }
            set {
                // Null falls back to SmuIsRanging.IsAuto instead of throwing, unlike the Channel
                // setter.
                this.ranging = value == null? SmuIsRanging.IsAuto: value;
            }
        }
        public int RangingCode {
            get {
                return this.ranging.Code;
            }
            set {
                this.ranging = SmuIsRanging.Decode(value);
            }
        }
        /// <summary>
        /// Stored as given, with no range check. Compose wraps it in a VolatileCommandParameter.
        /// </summary>
        public double Source {
            get {
                return this.source;
            }
            set {
                this.source = value;
            }
        }
        public double Compliance {
            get {
                return this.compliance;
            }
            set {
                this.compliance = value;
            }
        }
        [XmlIgnore]
        public Switch CompliancePolarity {
            get {
                return this.compliancePolarity;
            }
            set {
                // Null falls back to Switch.Off.
                this.compliancePolarity = value == null? Switch.Off: value;
            }
        }
        public int CompliancePolarityCode {
            get {
                return this.compliancePolarity.Code;
            }
            set {
                this.compliancePolarity = Switch.Decode(value);
            }
        }

        #region implementation of ICloneable

        public new object Clone() {
            return new CurrentSourceCommand(this);
        }

        #endregion

        #region implementation of AsciiCommand

        protected override string Mnemonic {
            get {
                return "DI";
            }
        }

        /// <summary>
        /// All five parameters are passed for every channel. The voltage command differs here,
        /// dropping the last two for VSU and SPGU channels.
        /// </summary>
        protected override string Compose() {
            return Assemble(this.channel, this.ranging, new VolatileCommandParameter(this.source), new VolatileCommandParameter(this.compliance), this.compliancePolarity);
        }

        #endregion

        /// <summary>
        /// A NullChannel passes unchecked. For any other channel, the result comes from
        /// Channel.AssertSmuChannel.
        /// </summary>
        private static Channel AssertSmuChannel(Channel channel) {
            if (channel is Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics.NullChannel) {
                return channel;
            }
            return Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics.Channel.AssertSmuChannel(channel);
        }
    }
}
