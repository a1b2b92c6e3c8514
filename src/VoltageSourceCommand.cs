/*
 * Builds the DV command from a channel, voltage ranging, source value, compliance and compliance
 * polarity. The channel may be Channel.Null or any channel that passes the SMU, VSU or SPGU check,
 * tried in that order. Compose sends all five parameters only for channels that are neither
 * VsuChannel nor SpguChannel; for those two it drops compliance and polarity. Each object property
 * has an integer code twin for XML that decodes through the type's Decode.
 */
using System;
using System.Xml.Serialization;

namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics {
    [XmlRoot(Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics", ElementName="Dv")]
    public class VoltageSourceCommand: Agilent.B1500.Instrumentation.Models.Generic.Intrinsics.PaddedAsciiCommand, ICommand {
        /// <summary>
        /// Default compliance set by the parameterless constructor. It is not sent for VSU or SPGU
        /// channels.
        /// </summary>
        public const double DefaultCompliance = 1.0E-9;

        private Channel channel;
        private SmuVsRanging ranging;
        private double source;
        private double compliance;
        private Switch compliancePolarity;

        public VoltageSourceCommand(): base() {
            this.channel = Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics.Channel.Null;
            this.ranging = SmuVsRanging.VsAuto;
            this.source = 0;
            this.compliance = DefaultCompliance;
            this.compliancePolarity = Switch.Off;
        }

        /// <summary>
        /// Passes the source to the base copy constructor, then copies every field.
        /// </summary>
        protected VoltageSourceCommand(VoltageSourceCommand x): base(x) {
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
                this.channel = AssertSmuVsuSpguChannel(value);
            }
        }
        public int ChannelCode {
            get {
                return this.channel.Code;
            }
            set {
                this.channel = AssertSmuVsuSpguChannel(Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics.Channel.Decode(value));
            }
        }
        [XmlIgnore]
        public SmuVsRanging Ranging {
            get {
                return this.ranging;
            }
            set {
                // Null falls back to SmuVsRanging.VsAuto.
                this.ranging = value == null? SmuVsRanging.VsAuto: value;
            }
        }
        public int RangingCode {
            get {
                return this.ranging.Code;
            }
            set {
                this.ranging = SmuVsRanging.Decode(value);
            }
        }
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
                // The value is kept even for VSU or SPGU channels, where Compose leaves it out.
                // Switching back to an SMU channel sends it again.
                this.compliance = value;
            }
        }
        [XmlIgnore]
        public Switch CompliancePolarity {
            get {
                return this.compliancePolarity;
            }
            set {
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
            return new VoltageSourceCommand(this);
        }

        #endregion

        #region implementation of AsciiCommand

        protected override string Mnemonic {
            get {
                return "DV";
            }
        }

        protected override string Compose() {
            // Example: a VsuChannel with source 1.5 passes three parameters (channel, range and
            // 1.5). An SMU channel also gets compliance and polarity, five in all.
            if (this.channel is VsuChannel || channel is SpguChannel) {
                return Assemble(this.channel, this.ranging, new VolatileCommandParameter(this.source));
            }
            return Assemble(this.channel, this.ranging, new VolatileCommandParameter(this.source), new VolatileCommandParameter(this.compliance), this.compliancePolarity);
        }

        #endregion

        /// <summary>
        /// Channel.Null passes unchecked. An ArgumentException from the SMU or VSU check is
        /// swallowed and the next check is tried. The SPGU check runs last, and any exception it
        /// throws reaches the caller, so a failing channel surfaces only the SPGU check's error.
        /// </summary>
        private static Channel AssertSmuVsuSpguChannel(Channel channel) {
            if (channel is Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics.NullChannel) {
                return channel;
            }
            try {
                return Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics.Channel.AssertSmuChannel(channel);
            } catch (ArgumentException) {}
            try {
                return Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics.Channel.AssertVsuChannel(channel);
            } catch (ArgumentException) {}
            return Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics.Channel.AssertSpguChannel(channel);
        }
    }
}
