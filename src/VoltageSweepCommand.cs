/*
 * Holds the settings of a WSV voltage sweep and composes them into parameters, choosing the list
 * by the kind of channel assigned. A VSU channel gets only channel, ranging, start and stop. Any
 * other channel takes the SMU path, which adds compliance and optionally power compliance and
 * ranging mode. Channels must pass the combined SMU/VSU check or be a NullChannel, and the
 * object-valued settings are serialized through their integer Code properties.
 */
using System;
using System.Xml.Serialization;
using Agilent.B1500.Instrumentation.Models.Generic.Intrinsics;
namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
    [XmlRootAttribute("Wsv", Namespace = "Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
    public class VoltageSweepCommand :  Agilent.B1500.Instrumentation.Models.Generic.Intrinsics.PaddedAsciiCommand,  ICommand, ICloneable
    {
        private Channel channel;
        /// <summary>
        /// Voltage ranging object; null assignments fall back to VsAuto.
        /// </summary>
        private SmuVsRanging ranging;
        private double start;
        private double stop;
        private double compliance;
        private double powerCompliance;
        private SweepRangingModes rangingMode;

        public VoltageSweepCommand()
        {
            channel = Channel.Null;
            ranging = SmuVsRanging.VsAuto;
            start = 0;
            stop = 0;
            compliance = 0;
            powerCompliance = 0;
            rangingMode = SweepRangingModes.Fixed;
        }

        protected VoltageSweepCommand(VoltageSweepCommand x)
            : base(x)
        {
            channel = x.channel;
            ranging = x.ranging;
            start = x.start;
            stop = x.stop;
            compliance = x.compliance;
            powerCompliance = x.powerCompliance;
            rangingMode = x.rangingMode;
        }

        [XmlIgnore()]
        public Channel Channel
        {
            get
            {
                return channel;
            }

            set
            {
                if (value == null)
                    throw new ArgumentNullException();
                // Accepts SMU or VSU channels, and the type kept here later decides which compose
                // path runs.
                channel = AssertSmuVsuChannel(value);
            }
        }

        public int ChannelCode
        {
            get
            {
                return channel.Code;
            }

            set
            {
                // The integer from XML is decoded, then put through the same SMU/VSU check as the
                // Channel setter.
                channel = AssertSmuVsuChannel(Channel.Decode(value));
            }
        }

        [XmlIgnore()]
        public SmuVsRanging Ranging
        {
            get
            {
                return ranging;
            }

            set
            {
                ranging = value == null ? SmuVsRanging.VsAuto : value;
            }
        }

        public int RangingCode
        {
            get
            {
                return ranging.Code;
            }

            set
            {
                ranging = SmuVsRanging.Decode(value);
            }
        }

        public double Start
        {
            get
            {
                return start;
            }

            set
            {
                start = value;
            }
        }

        public double Stop
        {
            get
            {
                return stop;
            }

            set
            {
                stop = value;
            }
        }

        public double Compliance
        {
            get
            {
                return compliance;
            }

            set
            {
                compliance = value;
            }
        }

        public double PowerCompliance
        {
            get
            {
                return powerCompliance;
            }

            set
            {
                // Stored as a magnitude; only the SMU path ever sends it.
                powerCompliance = Math.Abs(value);
            }
        }

        public SweepRangingModes RangingMode
        {
            get
            {
                return rangingMode;
            }

            set
            {
                rangingMode = value;
            }
        }

        public object Clone()
        {
            return new VoltageSweepCommand(this);
        }

        protected override string Mnemonic
        {
            get
            {
                return "WSV";
            }
        }

        protected override string Compose()
        {
            // The runtime type of the stored channel, not a separate flag, selects the parameter
            // format.
            if (channel is VsuChannel)
                return ComposeForVsu();
            return ComposeForSmu();
        }

        private string ComposeForVsu()
        {
            // For VSU channels compliance, power compliance and ranging mode are left out
            // entirely, whatever they are set to.
            return Assemble(new IAsciiCommandParameter[] { channel, ranging, new VolatileCommandParameter(start), new VolatileCommandParameter(stop) });
        }

        private string ComposeForSmu()
        {
            // Non-Fixed ranging sends seven values, with power compliance included even when 0 or
            // NaN, because it comes before the ranging mode.
            if (rangingMode != SweepRangingModes.Fixed)
                return Assemble(new IAsciiCommandParameter[] { channel, ranging, new VolatileCommandParameter(start), new VolatileCommandParameter(stop), new VolatileCommandParameter(compliance), new VolatileCommandParameter(powerCompliance), new VolatileCommandParameter((int)rangingMode) });
            // Fixed ranging with a real, nonzero power compliance sends six values.
            if (Double.IsNaN(powerCompliance) == false && powerCompliance != 0)
                return Assemble(new IAsciiCommandParameter[] { channel, ranging, new VolatileCommandParameter(start), new VolatileCommandParameter(stop), new VolatileCommandParameter(compliance), new VolatileCommandParameter(powerCompliance) });
            // Fixed ranging with power compliance 0 or NaN sends five.
            return Assemble(new IAsciiCommandParameter[] { channel, ranging, new VolatileCommandParameter(start), new VolatileCommandParameter(stop), new VolatileCommandParameter(compliance) });
        }

        private static Channel AssertSmuVsuChannel(Channel channel)
        {
            // A NullChannel skips the shared check; any other channel is replaced by the result of
            // Channel.AssertSmuVsuChannel.
            if (channel is NullChannel)
                return channel;
            return Channel.AssertSmuVsuChannel(channel);
        }
    }
}
