/*
 * Builds the PWI command text for a pulsed linear sweep on one SMU channel; Compose turns the
 * settable fields into an ordered parameter list. Each enumerated setting is exposed twice: as an
 * object property hidden from XML, and as an integer code property that XML serialization uses and
 * that decodes back to the object. Setters normalize input: a null channel or mode throws, a null
 * ranging falls back to auto, and the step count is clamped. Clone goes through the protected copy
 * constructor, which copies each field.
 */
using System;
using System.Xml.Serialization;
using Agilent.B1500.Instrumentation.Models.Generic.Intrinsics;

namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
    [XmlRoot("Pwi", Namespace = "Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class PulseLinearSweep : PaddedAsciiCommand, ICommand
    {
        public const int MinStep = 1;
        public const int MaxStep = 1001;

        private Channel channel;
        private LinearSweepMode mode;
        private SmuIsRanging ranging;
        private double pulseBase;
        private double pulsePeakStart;
        private double pulsePeakStop;
        private int step;
        private double compliance;
        private SweepRangingModes rangingMode;

        /// <summary>
        /// Defaults are no channel, single sweep, auto ranging, zero levels, one step and fixed
        /// ranging mode; fixed mode keeps the ranging-mode parameter out of the composed command.
        /// </summary>
        public PulseLinearSweep()
        {
            channel = Channel.Null;
            mode = LinearSweepMode.Single;
            ranging = SmuIsRanging.IsAuto;
            pulseBase = 0;
            pulsePeakStart = 0;
            pulsePeakStop = 0;
            step = 1;
            compliance = 0;
            rangingMode = SweepRangingModes.Fixed;
        }

        protected PulseLinearSweep(PulseLinearSweep x)
            : base(x)
        {
            channel = x.channel;
            mode = x.mode;
            ranging = x.ranging;
            pulseBase = x.pulseBase;
            pulsePeakStart = x.pulsePeakStart;
            pulsePeakStop = x.pulsePeakStop;
            step = x.step;
            compliance = x.compliance;
            rangingMode = x.rangingMode;
        }

        [XmlIgnore]
        public Channel Channel
        {
            get { return channel; }
            // Null throws, and a NullChannel is stored without the SMU check; any other channel
            // goes through Channel.AssertSmuChannel before being stored.
            set
            {
                if (value == null)
                    throw new ArgumentNullException();

                channel = AssertSmuChannel(value);
            }
        }

        public int ChannelCode
        {
            get { return channel.Code; }
            // Decodes the integer code and applies the same SMU check as the Channel setter,
            // without the explicit null test.
            set { channel = AssertSmuChannel(Channel.Decode(value)); }
        }

        [XmlIgnore]
        public LinearSweepMode Mode
        {
            get { return mode; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();

                mode = value;
            }
        }

        public int ModeCode
        {
            get { return mode.Code; }
            set
            {
                // SweepMode.Decode may return a sweep mode that is not linear; a failed cast to
                // LinearSweepMode is turned into an ArgumentException.
                try
                {
                    mode = (LinearSweepMode)SweepMode.Decode(value);
                }
                catch (System.InvalidCastException)
                {
                    throw new ArgumentException();
                }
            }
        }

        [XmlIgnore]
        public SmuIsRanging Ranging
        {
            get { return ranging; }
            set { ranging = value == null ? SmuIsRanging.IsAuto : value; }
        }

        public int RangingCode
        {
            get { return ranging.Code; }
            set { ranging = SmuIsRanging.Decode(value); }
        }

        public double PulseBase
        {
            get { return pulseBase; }
            set { pulseBase = value; }
        }

        public double PulsePeakStart
        {
            get { return pulsePeakStart; }
            set { pulsePeakStart = value; }
        }

        public double PulsePeakStop
        {
            get { return pulsePeakStop; }
            set { pulsePeakStop = value; }
        }

        public int Step
        {
            get { return step; }
            // Clamped through ClipStep, so 0 stores 1 and 5000 stores 1001.
            set { step = ClipStep(value); }
        }

        public double Compliance
        {
            get { return compliance; }
            set { compliance = value; }
        }

        public SweepRangingModes RangingMode
        {
            get { return rangingMode; }
            set { rangingMode = value; }
        }

        public object Clone()
        {
            return new PulseLinearSweep(this);
        }

        protected override string Mnemonic
        {
            get { return "PWI"; }
        }

        /// <summary>
        /// Parameters are channel, mode, ranging, base, start peak, stop peak, step and compliance,
        /// in that order; only when rangingMode is not Fixed is its integer value appended as a
        /// ninth parameter.
        /// </summary>
        protected override string Compose()
        {
            return
                rangingMode == SweepRangingModes.Fixed ?
                    Assemble(channel, mode, ranging, new VolatileCommandParameter(pulseBase), new VolatileCommandParameter(pulsePeakStart), new VolatileCommandParameter(pulsePeakStop), new VolatileCommandParameter(step), new VolatileCommandParameter(compliance)) :
                    Assemble(channel, mode, ranging, new VolatileCommandParameter(pulseBase), new VolatileCommandParameter(pulsePeakStart), new VolatileCommandParameter(pulsePeakStop), new VolatileCommandParameter(step), new VolatileCommandParameter(compliance), new VolatileCommandParameter((int)rangingMode));
        }

        private static int ClipStep(int value)
        {
            return Math.Max(MinStep, Math.Min(MaxStep, value));
        }

        /// <summary>
        /// Lets the unassigned NullChannel through so the default empty channel survives the check;
        /// every other channel must pass the SMU check.
        /// </summary>
        private static Channel AssertSmuChannel(Channel channel)
        {
            return channel is NullChannel ? channel : Channel.AssertSmuChannel(channel);
        }
    }
}
