/*
 * Builds the "MP" command for an SPGU channel. Each level and timing value is held as a
 * ResolutionRangingQualifiedDouble made by the matching SpguPulseTraits CreateValue. Every setter
 * clips its input to that traits class's MinValue..MaxValue before rebuilding, so out-of-range
 * input is saturated rather than rejected. The typed properties are XmlIgnore, and their double or
 * int twins carry the XML form. Compose chooses the parameter list from the mode: two levels for
 * Dc, or the full pulse description for Pulse.
 */
using System;
using System.Xml.Serialization;

using Agilent.B1500.DataModels;
using Agilent.B1500.Instrumentation.Models.Generic.Intrinsics;
using Agilent.B1500.Instrumentation.Models.Spa.Intrinsics.ServiceInterface;

namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
	[XmlRoot ("Mp", Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class PulseCommand : PaddedAsciiCommand, ICommand
	{
		#region Constructors/Destructor
		/// <summary>
		/// Every value starts at its traits' DefaultValue. Base and peak share PulseTraits, and
		/// leading and trailing share TransitionTraits, so each pair also shares one clip range.
		/// </summary>
		public PulseCommand ()
        {
            channel = ValraNix.Intrinsics.Channel.Null;
            mode = SpguSimaltaneousSource.Pulse;
            pulseBase = SpguPulseTraits.PulseTraits.CreateValue (SpguPulseTraits.PulseTraits.DefaultValue);
            pulsePeak = SpguPulseTraits.PulseTraits.CreateValue (SpguPulseTraits.PulseTraits.DefaultValue);
            delay     = SpguPulseTraits.DelayTraits .CreateValue (SpguPulseTraits.DelayTraits.DefaultValue);
            width     = SpguPulseTraits.WidthTraits .CreateValue (SpguPulseTraits.WidthTraits.DefaultValue);
            leading   = SpguPulseTraits.TransitionTraits.CreateValue (SpguPulseTraits.TransitionTraits.DefaultValue);
            trailing  = SpguPulseTraits.TransitionTraits.CreateValue (SpguPulseTraits.TransitionTraits.DefaultValue);
            period    = SpguPulseTraits.PeriodTraits.CreateValue (SpguPulseTraits.PeriodTraits.DefaultValue);
            pulseCount = SpguPulseTraits.CountTraits.DefaultValue;
        }

		/// <summary>
		/// Channel, mode and count are assigned directly, while each qualified value is cloned so
		/// the copy holds its own value objects.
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
			// A null channel throws here, but ChannelCode decodes first and has no null check.
			// Either way, the channel stored is the one AssertSpguChannel returns.
			set { if (value == null) throw new ArgumentNullException ();  this.channel = AssertSpguChannel (value); }
		}
		
		public int                        ChannelCode
		{
			get { return this.channel.Code; }
			set { this.channel = AssertSpguChannel (ValraNix.Intrinsics.Channel.Decode (value)); }
		}

		[XmlIgnore]
		public SpguSimaltaneousSource     Mode
		{
			get { return this.mode; }
			// Null falls back to Pulse, the same mode the constructor sets.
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
			// The getter hands out a clone rather than the field itself.
			get { return (IQualifiedDouble) this.pulseBase.Clone (); }
			// Null restores DefaultValue. Otherwise only value.Value is used: it is clipped and
			// rebuilt through CreateValue, so nothing else the incoming object carries is kept.
			set { this.pulseBase = SpguPulseTraits.PulseTraits .CreateValue (value == null ? SpguPulseTraits.PulseTraits.DefaultValue : Clip (value.Value, SpguPulseTraits.PulseTraits.MinValue, SpguPulseTraits.PulseTraits.MaxValue)); }
		}
		
		public double                     PulseBaseValue
		{
			get { return this.pulseBase.Value; }
			// This is the same clip-and-rebuild as PulseBase, for XML and plain-double callers; a
			// double has no null case.
			set { this.pulseBase = SpguPulseTraits.PulseTraits .CreateValue (Clip (value, SpguPulseTraits.PulseTraits.MinValue, SpguPulseTraits.PulseTraits.MaxValue)); }
		}
		#endregion
		#region Pulse Peak
		[XmlIgnore]
		public IQualifiedDouble           PulsePeak
		{
			get { return (IQualifiedDouble) this.pulsePeak.Clone (); }
			set { this.pulsePeak = SpguPulseTraits.PulseTraits .CreateValue (value == null ? SpguPulseTraits.PulseTraits.DefaultValue : Clip (value.Value, SpguPulseTraits.PulseTraits.MinValue, SpguPulseTraits.PulseTraits.MaxValue)); }
		}
		
		public double                     PulsePeakValue
		{
			get { return this.pulsePeak.Value; }
			set { this.pulsePeak = SpguPulseTraits.PulseTraits .CreateValue (Clip (value, SpguPulseTraits.PulseTraits.MinValue, SpguPulseTraits.PulseTraits.MaxValue)); }
		}
		#endregion
		#region Delay
		[XmlIgnore]
		public IQualifiedDouble           Delay
		{
			get { return (IQualifiedDouble) this.delay.Clone (); }
			// Delay has its own DelayTraits range and default, independent of the level values.
			set { this.delay = SpguPulseTraits.DelayTraits .CreateValue (value == null ? SpguPulseTraits.DelayTraits.DefaultValue : Clip (value.Value, SpguPulseTraits.DelayTraits.MinValue, SpguPulseTraits.DelayTraits.MaxValue)); }
		}
		
		public double                     DelayValue
		{
			get { return this.delay.Value; }
			set { this.delay = SpguPulseTraits.DelayTraits .CreateValue (Clip (value, SpguPulseTraits.DelayTraits.MinValue, SpguPulseTraits.DelayTraits.MaxValue)); }
		}
		#endregion
		#region Width
		[XmlIgnore]
		public IQualifiedDouble           Width
		{
			get { return (IQualifiedDouble) this.width.Clone (); }
			set { this.width = SpguPulseTraits.WidthTraits .CreateValue (value == null ? SpguPulseTraits.WidthTraits.DefaultValue : Clip (value.Value, SpguPulseTraits.WidthTraits.MinValue, SpguPulseTraits.WidthTraits.MaxValue)); }
		}
		
		public double                     WidthValue
		{
			get { return this.width.Value; }
			set { this.width = SpguPulseTraits.WidthTraits .CreateValue (Clip (value, SpguPulseTraits.WidthTraits.MinValue, SpguPulseTraits.WidthTraits.MaxValue)); }
		}
		#endregion
		#region Leading
		[XmlIgnore]
		public IQualifiedDouble           Leading
		{
			get { return (IQualifiedDouble) this.leading.Clone (); }
			// Leading and Trailing both clip to the TransitionTraits range.
			set { this.leading = SpguPulseTraits.TransitionTraits .CreateValue (value == null ? SpguPulseTraits.TransitionTraits.DefaultValue : Clip (value.Value, SpguPulseTraits.TransitionTraits.MinValue, SpguPulseTraits.TransitionTraits.MaxValue)); }
		}
		
		public double                     LeadingValue
		{
			get { return this.leading.Value; }
			set { this.leading = SpguPulseTraits.TransitionTraits .CreateValue (Clip (value, SpguPulseTraits.TransitionTraits.MinValue, SpguPulseTraits.TransitionTraits.MaxValue)); }
		}
		#endregion
		#region Trailing
		[XmlIgnore]
		public IQualifiedDouble           Trailing
		{
			get { return (IQualifiedDouble) this.trailing.Clone (); }
			set { this.trailing = SpguPulseTraits.TransitionTraits .CreateValue (value == null ? SpguPulseTraits.TransitionTraits.DefaultValue : Clip (value.Value, SpguPulseTraits.TransitionTraits.MinValue, SpguPulseTraits.TransitionTraits.MaxValue)); }
		}
		
		public double                     TrailingValue
		{
			get { return this.trailing.Value; }
			set { this.trailing = SpguPulseTraits.TransitionTraits .CreateValue (Clip (value, SpguPulseTraits.TransitionTraits.MinValue, SpguPulseTraits.TransitionTraits.MaxValue)); }
		}
		#endregion
		#region Period
		[XmlIgnore]
		public IQualifiedDouble           Period
		{
			get { return (IQualifiedDouble) this.period.Clone (); }
			// The period is clipped to its own range only; nothing here compares it with width or
			// delay.
			set { this.period = SpguPulseTraits.PeriodTraits .CreateValue (value == null ? SpguPulseTraits.PeriodTraits.DefaultValue : Clip (value.Value, SpguPulseTraits.PeriodTraits.MinValue, SpguPulseTraits.PeriodTraits.MaxValue)); }
		}
		
		public double                     PeriodValue
		{
			get { return this.period.Value; }
			set { this.period = SpguPulseTraits.PeriodTraits .CreateValue (Clip (value, SpguPulseTraits.PeriodTraits.MinValue, SpguPulseTraits.PeriodTraits.MaxValue)); }
		}
		#endregion
		
		#region Pulse Count
		[XmlIgnore]
		public int                        PulseCount
		{
			// The getter itself clips the stored count to CountTraits.MinValue..MaxValue and
			// writes the result back. Reading PulseCount can therefore raise a value stored
			// through RelaxedPulseCount below MinValue.
			get { return this.pulseCount = Clip (this.pulseCount, SpguPulseTraits.CountTraits.MinValue, SpguPulseTraits.CountTraits.MaxValue); }
			set { this.pulseCount = Clip (value, SpguPulseTraits.CountTraits.MinValue, SpguPulseTraits.CountTraits.MaxValue); }
		}

		/// <summary>
		/// XML uses this property in place of PulseCount, which is XmlIgnore. Its setter allows
		/// values down to CountTraits.RelaxedMinValue, and its getter returns the field unclipped,
		/// so an XML round trip keeps a relaxed count.
		/// </summary>
		public int                        RelaxedPulseCount
		{
			get { return this.pulseCount; }
			set { this.pulseCount = Clip (value, SpguPulseTraits.CountTraits.RelaxedMinValue, SpguPulseTraits.CountTraits.MaxValue); }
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
		
		/// <summary>
		/// Dc sends channel, mode, base and peak. Pulse then adds delay, width, leading, trailing,
		/// period and count, in that order. The count is taken from the field, so a relaxed count
		/// is sent as stored unless PulseCount was read first. Any other mode throws
		/// InvalidOperationException.
		/// </summary>
		protected override String Compose ()
		{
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
		/// A NullChannel is passed through so the Null default stays acceptable. Any other channel
		/// is vetted by Channel.AssertSpguChannel, and its return value is used.
		/// </summary>
		private static Channel AssertSpguChannel (Channel channel)
		{
			if (channel is NullChannel)
				return channel;
			else
				return ValraNix.Intrinsics.Channel.AssertSpguChannel (channel);
		}

		/// <summary>
		/// Math.Max first raises the value to min, then Math.Min lowers it to max. For example,
		/// with a range of 1..10, 0 becomes 1, 15 becomes 10 and 5 stays 5. If min exceeds max, the
		/// result is max.
		/// </summary>
		private static Double Clip (Double value, Double min, Double max)
		{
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
