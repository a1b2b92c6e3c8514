/*
 * Holds the settings of a WSI current sweep and turns them into a parameter list for Assemble.
 * Channel and ranging are objects passed straight in as parameters, while the numeric settings are
 * wrapped in VolatileCommandParameter at compose time. Each object-valued setting has a paired
 * integer Code property, which is what XmlSerializer writes and reads, since the object properties
 * are marked XmlIgnore. Compose picks one of three parameter lists depending on the ranging mode
 * and the power compliance.
 */
using System;
using System.Xml.Serialization;
using Agilent.B1500.Instrumentation.Models.Generic.Intrinsics;
namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
    [XmlRootAttribute("Wsi", Namespace = "Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
    public class CurrentSweepCommand :  Agilent.B1500.Instrumentation.Models.Generic.Intrinsics.PaddedAsciiCommand,  ICommand, ICloneable
    {
        /// <summary>
        /// Starts as Channel.Null; both channel setters let a NullChannel through and send any
        /// other channel through the SMU check.
        /// </summary>
        private Channel channel;
        private SmuIsRanging ranging;
        private double start;
        private double stop;
        private double compliance;
        private double powerCompliance;
        private SweepRangingModes rangingMode;

        public CurrentSweepCommand()
        {
            channel = Channel.Null;
            ranging = SmuIsRanging.IsAuto;
            start = 0;
            stop = 0;
            compliance = 0;
            powerCompliance = 0;
            rangingMode = SweepRangingModes.Fixed;
        }

        protected CurrentSweepCommand(CurrentSweepCommand x)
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
                // Null is refused here, while a NullChannel object is accepted unchecked by
                // AssertSmuChannel below.
                if (value == null)
                    throw new ArgumentNullException();
                channel = AssertSmuChannel(value);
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
                // Decodes the serialized integer and applies the same SMU check as the Channel
                // setter.
                channel = AssertSmuChannel(Channel.Decode(value));
            }
        }

        [XmlIgnore()]
        public SmuIsRanging Ranging
        {
            get
            {
                return ranging;
            }

            set
            {
                // Null falls back to IsAuto rather than throwing as the Channel setter does.
                ranging = value == null ? SmuIsRanging.IsAuto : value;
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
                // Decode turns the serialized integer back into the ranging object that Compose
                // passes as a parameter.
                ranging = SmuIsRanging.Decode(value);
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
                // Stored as a magnitude, so -0.5 becomes 0.5; NaN stays NaN, which Compose treats
                // like 0 when ranging is Fixed.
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
            return new CurrentSweepCommand(this);
        }

        protected override string Mnemonic
        {
            get
            {
                return "WSI";
            }
        }

        protected override string Compose()
        {
            // Any non-Fixed ranging mode sends all seven values; power compliance is sent even
            // when it is 0 or NaN, because it comes before the ranging mode in the list.
            if (rangingMode != SweepRangingModes.Fixed)
                return Assemble(new IAsciiCommandParameter[] { channel, ranging, new VolatileCommandParameter(start), new VolatileCommandParameter(stop), new VolatileCommandParameter(compliance), new VolatileCommandParameter(powerCompliance), new VolatileCommandParameter((int)rangingMode) });
            // Fixed ranging with a real, nonzero power compliance sends six values, the power
            // compliance following the compliance.
            if (Double.IsNaN(powerCompliance) == false && powerCompliance != 0)
                return Assemble(new IAsciiCommandParameter[] { channel, ranging, new VolatileCommandParameter(start), new VolatileCommandParameter(stop), new VolatileCommandParameter(compliance), new VolatileCommandParameter(powerCompliance) });
            // Fixed ranging with power compliance 0 or NaN leaves both trailing values out and
            // sends five.
            return Assemble(new IAsciiCommandParameter[] { channel, ranging, new VolatileCommandParameter(start), new VolatileCommandParameter(stop), new VolatileCommandParameter(compliance) });
        }

        /// <summary>
        /// Lets NullChannel instances skip Channel.AssertSmuChannel; every other channel is
        /// replaced by whatever that check returns.
        /// </summary>
        private static Channel AssertSmuChannel(Channel channel)
        {
            if (channel is NullChannel)
                return channel;
            return Channel.AssertSmuChannel(channel);
        }
    }
}
