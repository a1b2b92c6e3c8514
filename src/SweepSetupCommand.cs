/*
 * Holds the settings of a WI sweep setup and composes them into a parameter list: channel, sweep
 * mode, ranging, start, stop, step count and compliance, then optionally power compliance and
 * ranging mode. Channel, mode and ranging are objects passed straight in as parameters, each
 * paired with an integer Code property that XmlSerializer uses because the object properties are
 * XmlIgnore. The Step setter keeps the step count within MinStep..MaxStep, and Compose chooses
 * among three parameter lists by ranging mode and power compliance.
 */
using System;
using System.Xml.Serialization;
using Agilent.B1500.Instrumentation.Models.Generic.Intrinsics;
namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
    [XmlRootAttribute("Wi", Namespace = "Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
    public class SweepSetupCommand :  Agilent.B1500.Instrumentation.Models.Generic.Intrinsics.PaddedAsciiCommand,  ICommand, ICloneable
    {
        private Channel channel;
        private SweepMode mode;
        private SmuIsRanging ranging;
        private double start;
        private double stop;
        private int step;
        private double compliance;
        private double powerCompliance;
        private SweepRangingModes rangingMode;
        /// <summary>
        /// Bounds used by ClipStep; the constructor's step of 1 already sits at the lower bound.
        /// </summary>
        public const int MinStep = 1;
        public const int MaxStep = 1001;

        public SweepSetupCommand()
        {
            channel = Channel.Null;
            mode = SweepMode.LinearSingle;
            ranging = SmuIsRanging.IsAuto;
            start = 0;
            stop = 0;
            step = 1;
            compliance = 0;
            powerCompliance = 0;
            rangingMode = SweepRangingModes.Fixed;
        }

        protected SweepSetupCommand(SweepSetupCommand x)
            : base(x)
        {
            channel = x.channel;
            mode = x.mode;
            ranging = x.ranging;
            start = x.start;
            stop = x.stop;
            step = x.step;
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
                // Null throws here, as it does for Mode, whereas a null ranging falls back to a
                // default.
                if (value == null)
                    throw new ArgumentNullException();
                // A NullChannel passes unchecked; any other channel is replaced by the result of
                // the shared SMU check.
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
                channel = AssertSmuChannel(Channel.Decode(value));
            }
        }

        [XmlIgnore()]
        public SweepMode Mode
        {
            get
            {
                return mode;
            }

            set
            {
                // Unlike Ranging, a null mode is refused instead of defaulted.
                if (value == null)
                    throw new ArgumentNullException();
                mode = value;
            }
        }

        public int ModeCode
        {
            get
            {
                return mode.Code;
            }

            set
            {
                // Decodes the serialized integer into the sweep mode object that Compose sends
                // second.
                mode = SweepMode.Decode(value);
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

        public int Step
        {
            get
            {
                return step;
            }

            set
            {
                // Out-of-range counts are clamped, not rejected: 0 becomes 1 and 5000 becomes
                // 1001.
                step = ClipStep(value);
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
                // Kept as a magnitude, so -0.1 is stored as 0.1; NaN is left as NaN.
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
            return new SweepSetupCommand(this);
        }

        protected override string Mnemonic
        {
            get
            {
                return "WI";
            }
        }

        protected override string Compose()
        {
            // A non-Fixed ranging mode sends nine values; power compliance has to fill its slot
            // before the ranging mode, so NaN is sent as 0 here.
            if (rangingMode != SweepRangingModes.Fixed)
                return Assemble(new IAsciiCommandParameter[] { channel, mode, ranging, new VolatileCommandParameter(start), new VolatileCommandParameter(stop), new VolatileCommandParameter(step), new VolatileCommandParameter(compliance), new VolatileCommandParameter((Double.IsNaN(powerCompliance) ? 0d : powerCompliance)), new VolatileCommandParameter((int)rangingMode) });
            // Fixed ranging with a real, nonzero power compliance sends eight values.
            if (Double.IsNaN(powerCompliance) == false && powerCompliance != 0)
                return Assemble(new IAsciiCommandParameter[] { channel, mode, ranging, new VolatileCommandParameter(start), new VolatileCommandParameter(stop), new VolatileCommandParameter(step), new VolatileCommandParameter(compliance), new VolatileCommandParameter(powerCompliance) });
            // Fixed ranging with power compliance 0 or NaN sends only the seven base values.
            return Assemble(new IAsciiCommandParameter[] { channel, mode, ranging, new VolatileCommandParameter(start), new VolatileCommandParameter(stop), new VolatileCommandParameter(step), new VolatileCommandParameter(compliance) });
        }

        private static int ClipStep(int value)
        {
            // Min caps the top and Max then lifts anything below 1, so 2000 gives 1001 and -3
            // gives 1.
            return Math.Max(MinStep, Math.Min(MaxStep, value));
        }

        private static Channel AssertSmuChannel(Channel channel)
        {
            // NullChannel instances skip the SMU check, so an unset channel can be held and
            // serialized.
            if (channel is NullChannel)
                return channel;
            return Channel.AssertSmuChannel(channel);
        }
    }
}
