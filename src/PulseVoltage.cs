/*
 * Builds the PV command, which outputs one voltage pulse on an SMU or VSU channel with a ranging
 * choice, a base level, a peak level and, for channels that are not VSU channels, a compliance.
 * Ranging falls back to VsAuto when null, and compliance starts at 1E-09. Apart from the
 * unassigned NullChannel, every stored channel has gone through Channel.AssertSmuVsuChannel.
 */
using System;
using System.Xml.Serialization;

using Agilent.B1500.Instrumentation.Models.Generic.Intrinsics;

namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
    [XmlRoot("Pv", Namespace = "Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
    public class PulseVoltage : PaddedAsciiCommand, ICommand
    {
        public const double DefaultCompliance = 1E-09;

        private Channel channel;
        private SmuVsRanging ranging;
        private double pulseBase;
        private double pulsePeak;
        private double compliance;

        /// <summary>
        /// Starts with no channel, auto ranging, both levels at 0 and compliance at
        /// DefaultCompliance.
        /// </summary>
        public PulseVoltage()
        {
            channel = Channel.Null;
            ranging = SmuVsRanging.VsAuto;
            pulseBase = 0;
            pulsePeak = 0;
            compliance = DefaultCompliance;
        }

        protected PulseVoltage(PulseVoltage x)
            : base(x)
        {
            channel = x.channel;
            ranging = x.ranging;
            pulseBase = x.pulseBase;
            pulsePeak = x.pulsePeak;
            compliance = x.compliance;
        }

        [XmlIgnore]
        public Channel Channel
        {
            get { return channel; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();

                channel = AssertSmuVsuChannel(value);
            }
        }

        public int ChannelCode
        {
            get { return channel.Code; }
            // Decodes the code and applies the same SMU or VSU check as the Channel setter.
            set { channel = AssertSmuVsuChannel(Channel.Decode(value)); }
        }

        [XmlIgnore]
        public SmuVsRanging Ranging
        {
            get { return ranging; }
            set { ranging = value == null ? SmuVsRanging.VsAuto : value; }
        }

        public int RangingCode
        {
            get { return ranging.Code; }
            set { ranging = SmuVsRanging.Decode(value); }
        }

        public double PulseBase
        {
            get { return pulseBase; }
            set { pulseBase = value; }
        }

        public double PulsePeak
        {
            get { return pulsePeak; }
            set { pulsePeak = value; }
        }

        public double Compliance
        {
            get { return compliance; }
            set { compliance = value; }
        }

        #region ICloneable メンバ

        /// <summary>
        /// Copies all five fields through the protected copy constructor.
        /// </summary>
        public object Clone()
        {
            return new PulseVoltage(this);
        }

        #endregion

        protected override string Mnemonic
        {
            get { return "PV"; }
        }

        /// <summary>
        /// A VsuChannel gets four parameters: channel, ranging, base and peak. Any other channel,
        /// including NullChannel, also gets compliance as a fifth parameter.
        /// </summary>
        protected override string Compose()
        {
            return
                channel is VsuChannel ?
                    Assemble(channel, ranging, new VolatileCommandParameter(pulseBase), new VolatileCommandParameter(pulsePeak)) :
                    Assemble(channel, ranging, new VolatileCommandParameter(pulseBase), new VolatileCommandParameter(pulsePeak), new VolatileCommandParameter(compliance));
        }

        /// <summary>
        /// NullChannel skips the check so the unassigned default channel can be stored.
        /// </summary>
        private static Channel AssertSmuVsuChannel(Channel channel)
        {
            return channel is NullChannel ? channel : Channel.AssertSmuVsuChannel(channel);
        }
    }
}
