using System;
using System.Xml.Serialization;

using Agilent.B1500.DataModels;
using Agilent.B1500.Instrumentation.Models.Generic.Intrinsics;
using Agilent.B1500.Instrumentation.Models.Spa.Intrinsics.ServiceInterface;

namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
	/// <summary>
	/// Serialized under the root name "Mp"; the Code properties carry enum-like members through
	/// XML, while the object-typed properties are marked XmlIgnore.
	/// </summary>
	[XmlRoot ("Mp", Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class PulseCommand : PaddedAsciiCommand, ICommand
	{
		#region Constructors/Destructor
		/// <summary>
		/// Defaults sit inside the clip ranges below, so an untouched command composes valid pulse
		/// parameters: 1e-06 s width, 1e-07 s edges, 2e-06 s period, one pulse.
		/// </summary>
		public PulseCommand ()
        {
            channel = ValraNix.Intrinsics.Channel.Null;
            mode = SpguSimaltaneousSource.Pulse;
            pulseBase = SpguPulseTraits.PulseTraits.CreateValue (0.0);
            pulsePeak = SpguPulseTraits.PulseTraits.CreateValue (0.0);
            delay     = SpguPulseTraits.DelayTraits .CreateValue (0.0);
            width     = SpguPulseTraits.WidthTraits .CreateValue (1e-06);
            leading   = SpguPulseTraits.TransitionTraits.CreateValue (1e-07);
            trailing  = SpguPulseTraits.TransitionTraits.CreateValue (1e-07);
            period    = SpguPulseTraits.PeriodTraits.CreateValue (2e-06);
            pulseCount = 1;
        }

		/// <summary>
		/// Qualified doubles are cloned so the copy and the source never share mutable values;
		/// channel and mode are shared by reference.
		/// </summary>
		protected PulseCommand (PulseCommand x)
			: base (x)
		{
			this.channel = x.channel;
			
			this.mode       = x.mode;
			this.pulseBase  = (ResolutionRangingQualifiedDouble) x.pulseBase .Clone ();
			this.pulsePeak  = (ResolutionRangingQualifiedDouble) x.pulsePeak .Clone ();
			this.delay      = (ResolutionRangingQualifiedDouble) x.delay     .Clone ();
			this.width      = (ResolutionRangingQualifiedDouble) x.width     .Clone ();
			this.leading    = (ResolutionRangingQualifiedDouble) x.leading   .Clone ();
			this.trailing   = (ResolutionRangingQualifiedDouble) x.trailing  .Clone ();
			this.period     = (ResolutionRangingQualifiedDouble) x.period    .Clone ();
			this.pulseCount = x.pulseCount;
		}
		#endregion
		
		#region Properties
		[XmlIgnore]
		public Channel                    Channel
		{
			get { return this.channel; }
			// Null is rejected here, unlike Mode, which falls back to Pulse; a NullChannel passes
			// the check untouched.
			set { if (value == null) throw new ArgumentNullException ();  this.channel = AssertSpguChannel (value); }
		}
		
		public int                        ChannelCode
		{
			get { return this.channel.Code; }
			// Decoding goes through the same SPGU check as the Channel setter, so XML input cannot
			// set a channel that setter would refuse.
			set { this.channel = AssertSpguChannel (ValraNix.Intrinsics.Channel.Decode (value)); }
		}

		[XmlIgnore]
		public SpguSimaltaneousSource     Mode
		{
			get { return this.mode; }
			// Null maps to Pulse, so Compose never sees a null mode from this setter.
			set { this.mode = value == null ? SpguSimaltaneousSource.Pulse : value; }
		}
		
		public int                        ModeCode
		{
			get { return this.mode.Code; }
			set { this.mode = SpguSimaltaneousSource.Decode (value); }
		}
		
		#region Pulse Base
		[XmlIgnore]
		public IQualifiedDouble           PulseBase
		{
			// A clone is returned so callers cannot change the stored value behind the setter's
			// clipping.
			get { return (IQualifiedDouble) this.pulseBase.Clone (); }
			// Out-of-range levels are clipped to +/-40 V, not rejected; 55.0 becomes 40.0, and
			// null becomes 0 V.
			set { this.pulseBase = SpguPulseTraits.PulseTraits .CreateValue (value == null ? 0.0 : Clip (value.Value, -40.0, 40.0)); }
		}
		
		public double                     PulseBaseValue
		{
			get { return this.pulseBase.Value; }
			set { this.pulseBase = SpguPulseTraits.PulseTraits .CreateValue (                          Clip (value,                  -40.0, 40.0)); }
		}
		#endregion
		#region Pulse Peak
		[XmlIgnore]
		public IQualifiedDouble           PulsePeak
		{
			get { return (IQualifiedDouble) this.pulsePeak.Clone (); }
			set { this.pulsePeak = SpguPulseTraits.PulseTraits .CreateValue (value == null ? 0.0 : Clip (value.Value, -40.0, 40.0)); }
		}
		
		public double                     PulsePeakValue
		{
			get { return this.pulsePeak.Value; }
			set { this.pulsePeak = SpguPulseTraits.PulseTraits .CreateValue (                          Clip (value,                  -40.0, 40.0)); }
		}
		#endregion
		#region Delay
		[XmlIgnore]
		public IQualifiedDouble           Delay
		{
			get { return (IQualifiedDouble) this.delay.Clone (); }
			set { this.delay = SpguPulseTraits.DelayTraits .CreateValue (value == null ? 0.0 : Clip (value.Value, 0.0, 10.0)); }
		}
		
		public double                     DelayValue
		{
			get { return this.delay.Value; }
			set { this.delay = SpguPulseTraits.DelayTraits .CreateValue (                         Clip (value,                 0.0, 10.0)); }
		}
		#endregion
		#region Width
		[XmlIgnore]
		public IQualifiedDouble           Width
		{
			get { return (IQualifiedDouble) this.width.Clone (); }
			// Width is clipped to [1e-06, 9.99] s; null restores the constructor default.
			set { this.width = SpguPulseTraits.WidthTraits .CreateValue (value == null ? 1e-06 : Clip (value.Value, 1e-06, 9.99)); }
		}
		
		public double                     WidthValue
		{
			get { return this.width.Value; }
			set { this.width = SpguPulseTraits.WidthTraits .CreateValue (                                               Clip (value,                                   1e-06, 9.99)); }
		}
		#endregion
		#region Leading
		[XmlIgnore]
		public IQualifiedDouble           Leading
		{
			get { return (IQualifiedDouble) this.leading.Clone (); }
			// Leading and trailing transitions share the [1e-07, 0.01] s range and
			// TransitionTraits.
			set { this.leading = SpguPulseTraits.TransitionTraits .CreateValue (value == null ? 1e-07 : Clip (value.Value, 1e-07, 0.01)); }
		}
		
		public double                     LeadingValue
		{
			get { return this.leading.Value; }
			set { this.leading = SpguPulseTraits.TransitionTraits .CreateValue (                                               Clip (value,                                      1e-07, 0.01)); }
		}
		#endregion
		#region Trailing
		[XmlIgnore]
		public IQualifiedDouble           Trailing
		{
			get { return (IQualifiedDouble) this.trailing.Clone (); }
			set { this.trailing = SpguPulseTraits.TransitionTraits .CreateValue (value == null ? 1e-07 : Clip (value.Value, 1e-07, 0.01)); }
		}
		
		public double                     TrailingValue
		{
			get { return this.trailing.Value; }
			set { this.trailing = SpguPulseTraits.TransitionTraits .CreateValue (                                               Clip (value,                                      1e-07, 0.01)); }
		}
		#endregion
		#region Period
		[XmlIgnore]
		public IQualifiedDouble           Period
		{
			get { return (IQualifiedDouble) this.period.Clone (); }
			// Period is clipped independently of width, so width below period is not enforced
			// here.
			set { this.period = SpguPulseTraits.PeriodTraits .CreateValue (value == null ? 2e-06 : Clip (value.Value, 2e-06, 10.0)); }
		}
		
		public double                     PeriodValue
		{
			get { return this.period.Value; }
			set { this.period = SpguPulseTraits.PeriodTraits .CreateValue (                                             Clip (value,                                    2e-06, 10.0)); }
		}
		#endregion
		
		#region Pulse Count
		[XmlIgnore]
		public int                        PulseCount
		{
			// The getter writes back the clipped value, so a zero left by RelaxedPulseCount reads
			// as 1 and is then stored as 1.
			get { return this.pulseCount = Clip (this.pulseCount, 1, 65535); }
			set { this.pulseCount = Clip (value, 1, 65535); }
		}

		/// <summary>
		/// Serialized form of the count; it allows 0 where PulseCount requires at least 1, so a
		/// deserialized 0 survives until PulseCount is read.
		/// </summary>
		public int                        RelaxedPulseCount
		{
			get { return this.pulseCount; }
			set { this.pulseCount = Clip (value, 0, 65535); }
		}
		#endregion
		#endregion
		
		#region Methods
		public virtual object Clone ()
		{
			return new PulseCommand (this);
		}
		#endregion
		#region Overrides (Command)
		protected override String Mnemonic { get { return "MP"; } }
		
		protected override String Compose ()
		{
			// DC mode sends only base and peak; Pulse sends the full timing set. Any other mode
			// from ModeCode throws at compose time.
			if (this.mode.Equals (SpguSimaltaneousSource.Dc))
				return base.Assemble
				(
					channel,
					mode,
					new VolatileCommandParameter (pulseBase),
					new VolatileCommandParameter (pulsePeak)
				);
			else if (this.mode.Equals (SpguSimaltaneousSource.Pulse))
				return base.Assemble
				(
					channel,
					mode,
					new VolatileCommandParameter (pulseBase),
					new VolatileCommandParameter (pulsePeak),
					new VolatileCommandParameter (delay),
					new VolatileCommandParameter (width),
					new VolatileCommandParameter (leading),
					new VolatileCommandParameter (trailing),
					new VolatileCommandParameter (period),
					new VolatileCommandParameter (pulseCount)
				);
			else
				throw new InvalidOperationException ();
		}

		/// <summary>
		/// NullChannel is let through so the unassigned default can be stored and serialized.
		/// </summary>
		private static Channel AssertSpguChannel (Channel channel)
		{
			if (channel is NullChannel)
				return channel;
			else
				return ValraNix.Intrinsics.Channel.AssertSpguChannel (channel);
		}

		private static Double Clip (Double value, Double min, Double max)
		{
			// Max then Min: min wins if min > max. A NaN value is left as NaN.
			return Math.Min (max, Math.Max (min, value));
		}
		
		private static Int32 Clip (Int32 value, Int32 min, Int32 max)
		{
			return Math.Min (max, Math.Max (min, value));
		}
		#endregion
		
		#region Fields
		private Channel                          channel;
		private SpguSimaltaneousSource           mode;
		private ResolutionRangingQualifiedDouble pulseBase;
		private ResolutionRangingQualifiedDouble pulsePeak;
		private ResolutionRangingQualifiedDouble delay;
		private ResolutionRangingQualifiedDouble width;
		private ResolutionRangingQualifiedDouble leading;
		private ResolutionRangingQualifiedDouble trailing;
		private ResolutionRangingQualifiedDouble period;
		private int                              pulseCount;
		#endregion
	}
}
