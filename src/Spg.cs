using Agilent.B1500.DataModels;
using Agilent.B1500.Instrumentation.Models.Generic.Intrinsics;
using Agilent.B1500.Instrumentation.Models.Spa.Intrinsics.ServiceInterface;
using System;

using System.Xml.Serialization;

namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
	/// <summary>
	/// Spg is the command class for the ASCII SPG command.
	/// </summary>
	[XmlRoot(Namespace = "Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")] 
	public class Spg : PaddedAsciiCommand, System.ICloneable
	{
		/// <summary>
		/// Creates an instance of Spg
		/// </summary>
		public Spg() : base()
		{
			// Channel.Null stands for "no channel chosen yet"; AssertSpguChannel lets it through,
			// so a fresh instance never fails channel validation.
			this.channel = Channel.Null;
			this.mode = SpguSource.Pulse;
			this.pulseBase = SpguPulseTraits.PulseTraits.CreateValue(SpguPulseTraits.PulseTraits.DefaultValue);
			this.pulsePeak = SpguPulseTraits.PulseTraits.CreateValue(SpguPulseTraits.PulseTraits.DefaultValue);
			this.delay = SpguPulseTraits.DelayTraits.CreateValue(SpguPulseTraits.DelayTraits.DefaultValue);
			// Defaults form a consistent pulse: 1 us width plus 0.1 us leading and trailing edges
			// fits inside the 2 us period, which is also the period minimum.
			this.width = SpguPulseTraits.WidthTraits.CreateValue(SpguPulseTraits.WidthTraits.DefaultValue);
			this.leading = SpguPulseTraits.TransitionTraits.CreateValue(SpguPulseTraits.TransitionTraits.DefaultValue);
			this.trailing = SpguPulseTraits.TransitionTraits.CreateValue(SpguPulseTraits.TransitionTraits.DefaultValue);
			this.period = SpguPulseTraits.PeriodTraits.CreateValue(SpguPulseTraits.PeriodTraits.DefaultValue);
			this.pulseCount = SpguPulseTraits.CountTraits.DefaultValue;
		}
		/// <summary>
		/// Copy constructor
		/// </summary>
		/// <param name="x">instance to copy</param>
		protected Spg(Spg x) : base(x)
		{
			this.channel = x.channel;
			this.mode = x.mode;
			// The traits values are cloned so that editing the copy never alters the source
			// command's amplitudes or timings.
			this.pulseBase = (ResolutionRangingQualifiedDouble)x.pulseBase.Clone();
			this.pulsePeak = (ResolutionRangingQualifiedDouble)x.pulsePeak.Clone();
			this.delay = (ResolutionRangingQualifiedDouble)x.delay.Clone();
			this.width = (ResolutionRangingQualifiedDouble)x.width.Clone();
			this.leading = (ResolutionRangingQualifiedDouble)x.leading.Clone();
			this.trailing = (ResolutionRangingQualifiedDouble)x.trailing.Clone();
			this.period = (ResolutionRangingQualifiedDouble)x.period.Clone();
			this.pulseCount = x.pulseCount;
		}

		/// <summary>
		/// Gets or sets the target channel
		/// </summary>
		[XmlIgnore]
		public Channel Channel
		{
			get { return this.channel; }
			set 
			{
				// Only this setter rejects null; ChannelCode goes through Channel.Decode and does
				// not perform this check.
				if (value == null) throw new ArgumentNullException();
				this.channel = Spg.AssertSpguChannel(value); 
			}
		}
		/// <summary>
		/// Gets or sets the target channel expressed as integral code
		/// </summary>
		public
		int ChannelCode
		{
			get { return Channel.Code; }
			// This setter bypasses the null check on Channel and writes the field directly; it is
			// the route the XML serializer uses because Channel is ignored.
			set { this.channel = Spg.AssertSpguChannel(Channel.Decode(value)); }
		}
		/// <summary>
		/// Gets or sets the source mode
		/// </summary>
		[XmlIgnore]
		public SpguSource Mode
		{
			get { return this.mode; }
			// A null mode falls back to Pulse, so Compose never meets a null mode through this
			// setter.
			set { this.mode = value == null ? SpguSource.Pulse : value; }
		}
		/// <summary>
		/// Gets or sets the source mode expressed as integral code
		/// </summary>
		public
		int ModeCode
		{
			get { return this.Mode.Code; }
			set { this.Mode = SpguSource.Decode(value); }
		}
		/// <summary>
		/// Gets or sets the pulse's base amplitude
		/// </summary>
		[XmlIgnore]
		public 
		IQualifiedDouble PulseBase
		{
			// The getter returns a clone, so changing the result does not change this command;
			// assign it back to apply the change.
			get { return (IQualifiedDouble)this.pulseBase.Clone(); }
			set 
			{
				// A null amplitude means 0 V, the same as the constructor default; other values
				// are clipped to the range -40 V to +40 V.
				double clippedValue = value == null ? SpguPulseTraits.PulseTraits.DefaultValue :
					Spg.Clip(value.Value,
						SpguPulseTraits.PulseTraits.MinValue, SpguPulseTraits.PulseTraits.MaxValue);
				// CreateValue applies the range-dependent resolution: 4 mV up to 20 V and 8 mV up
				// to 40 V.
				this.pulseBase = SpguPulseTraits.PulseTraits.CreateValue(clippedValue); 
			}
		}
		/// <summary>
		/// Gets or sets the pulse's base amplitude by value
		/// </summary>
		public 
		double PulseBaseValue
		{
			get { return this.pulseBase.Value; }
			set 
			{
				double clippedValue = Spg.Clip(value,
					SpguPulseTraits.PulseTraits.MinValue, SpguPulseTraits.PulseTraits.MaxValue);
				this.pulseBase = SpguPulseTraits.PulseTraits.CreateValue(clippedValue);
			}
		}
		/// <summary>
		/// Gets or sets the pulse's peak amplitude
		/// </summary>
		[XmlIgnore]
		public 
		IQualifiedDouble PulsePeak
		{
			get { return (IQualifiedDouble)this.pulsePeak.Clone(); }
			set 
			{
				double clippedValue = value == null ? SpguPulseTraits.PulseTraits.DefaultValue :
					Spg.Clip(value.Value,
						SpguPulseTraits.PulseTraits.MinValue, SpguPulseTraits.PulseTraits.MaxValue);
				this.pulsePeak = SpguPulseTraits.PulseTraits.CreateValue(clippedValue); 
			}
		}
		/// <summary>
		/// Gets or sets the pulse's peak amplitude by value
		/// </summary>
		public 
		double PulsePeakValue
		{
			get { return this.pulsePeak.Value; }
			set 
			{
				double clippedValue = Spg.Clip(value,
					SpguPulseTraits.PulseTraits.MinValue, SpguPulseTraits.PulseTraits.MaxValue);
				this.pulsePeak = SpguPulseTraits.PulseTraits.CreateValue(clippedValue);
			}
		}
		/// <summary>
		/// Gets or sets the pulse's delay time
		/// </summary>
		[XmlIgnore]
		public 
		IQualifiedDouble Delay
		{
			get { return (IQualifiedDouble)this.delay.Clone(); }
			set 
			{
				double clippedValue = value == null ? SpguPulseTraits.DelayTraits.DefaultValue :
					Spg.Clip(value.Value,
						SpguPulseTraits.DelayTraits.MinValue, SpguPulseTraits.DelayTraits.MaxValue);
				this.delay = SpguPulseTraits.DelayTraits.CreateValue(clippedValue); 
			}
		}
		/// <summary>
		/// Gets or sets the pulse's delay time by value
		/// </summary>
		public 
		double DelayValue
		{
			get { return this.delay.Value; }
			set 
			{
				double clippedValue = Spg.Clip(value,
					SpguPulseTraits.DelayTraits.MinValue, SpguPulseTraits.DelayTraits.MaxValue);
				this.delay = SpguPulseTraits.DelayTraits.CreateValue(clippedValue);
			}
		}
		/// <summary>
		/// Gets or sets the pulse's width time
		/// </summary>
		[XmlIgnore]
		public 
		IQualifiedDouble Width
		{
			get { return (IQualifiedDouble)this.width.Clone(); }
			set 
			{
				// Null falls back to the minimum width (1 us), not to 0, because 0 lies below the
				// allowed range.
				double clippedValue = value == null ? SpguPulseTraits.WidthTraits.MinValue :
					Spg.Clip(value.Value,
						SpguPulseTraits.WidthTraits.MinValue, SpguPulseTraits.WidthTraits.MaxValue);
				this.width = SpguPulseTraits.WidthTraits.CreateValue(clippedValue); 
			}
		}
		/// <summary>
		/// Gets or sets the pulse's width time by value
		/// </summary>
		public 
		double WidthValue
		{
			get { return this.width.Value; }
			set 
			{
				double clippedValue = Spg.Clip(value,
					SpguPulseTraits.WidthTraits.MinValue, SpguPulseTraits.WidthTraits.MaxValue);
				this.width = SpguPulseTraits.WidthTraits.CreateValue(clippedValue);
			}
		}
		/// <summary>
		/// Gets or sets the pulse's leading edge time
		/// </summary>
		[XmlIgnore]
		public 
		IQualifiedDouble Leading
		{
			get { return (IQualifiedDouble)this.leading.Clone(); }
			set 
			{
				// Null falls back to the minimum transition time (100 ns) so that the edge is
				// never shorter than the hardware limit.
				double clippedValue = value == null ? SpguPulseTraits.TransitionTraits.MinValue :
					Spg.Clip(value.Value,
						SpguPulseTraits.TransitionTraits.MinValue, SpguPulseTraits.TransitionTraits.MaxValue);
				this.leading = SpguPulseTraits.TransitionTraits.CreateValue(clippedValue); 
			}
		}
		/// <summary>
		/// Gets or sets the pulse's leading edge time by value
		/// </summary>
		public
		double LeadingValue
		{
			get { return this.leading.Value; }
			set 
			{
				double clippedValue = Spg.Clip(value, 
					SpguPulseTraits.TransitionTraits.MinValue, SpguPulseTraits.TransitionTraits.MaxValue);
				this.leading = SpguPulseTraits.TransitionTraits.CreateValue(clippedValue);
			}
		}
		/// <summary>
		/// Gets or sets the pulse's trailing edge time
		/// </summary>
		[XmlIgnore]
		public 
		IQualifiedDouble Trailing
		{
			get { return (IQualifiedDouble)this.trailing.Clone(); }
			set 
			{
				double clippedValue = value == null ? SpguPulseTraits.TransitionTraits.MinValue :
					Spg.Clip(value.Value,
						SpguPulseTraits.TransitionTraits.MinValue, SpguPulseTraits.TransitionTraits.MaxValue);
				this.trailing = SpguPulseTraits.TransitionTraits.CreateValue(clippedValue); 
			}
		}
		/// <summary>
		/// Gets or sets the pulse's trailing edge time by value
		/// </summary>
		public 
		double TrailingValue
		{
			get { return this.trailing.Value; }
			set 
			{
				double clippedValue = Spg.Clip(value,
					SpguPulseTraits.TransitionTraits.MinValue, SpguPulseTraits.TransitionTraits.MaxValue);
				this.trailing = SpguPulseTraits.TransitionTraits.CreateValue(clippedValue);
			}
		}
		/// <summary>
		/// Gets or sets the pulse's period time
		/// </summary>
		[XmlIgnore]
		public 
		IQualifiedDouble Period
		{
			get { return (IQualifiedDouble)this.period.Clone(); }
			set 
			{
				// Null falls back to the 2 us minimum period.
				double clippedValue = value == null ? SpguPulseTraits.PeriodTraits.MinValue :
					Spg.Clip(value.Value,
						SpguPulseTraits.PeriodTraits.MinValue, SpguPulseTraits.PeriodTraits.MaxValue);
				this.period = SpguPulseTraits.PeriodTraits.CreateValue(clippedValue); 
			}
		}
		/// <summary>
		/// Gets or sets the pulse's period time by value
		/// </summary>
		public 
		double PeriodValue
		{
			get { return this.period.Value; }
			set 
			{
				double clippedValue = Spg.Clip(value,
					SpguPulseTraits.PeriodTraits.MinValue, SpguPulseTraits.PeriodTraits.MaxValue);
				this.period = SpguPulseTraits.PeriodTraits.CreateValue(clippedValue);
			}
		}
		/// <summary>
		/// Gets or sets the number of pulses to be output
		/// </summary>
		[XmlIgnore]
		public int PulseCount
		{
			// The getter also writes back, so a count of 0 stored through RelaxedPulseCount is
			// raised to 1 by the first read of PulseCount.
			get { return this.pulseCount = Spg.Clip(this.pulseCount,
						SpguPulseTraits.CountTraits.MinValue, SpguPulseTraits.CountTraits.MaxValue); }
			set { this.pulseCount = Spg.Clip(value,
					  SpguPulseTraits.CountTraits.MinValue, SpguPulseTraits.CountTraits.MaxValue); }
		}
		/// <summary>
		/// Gets or sets the number of pulses to be output
		/// </summary>
		public
		int RelaxedPulseCount
		{
			get { return this.pulseCount; }
			set { this.pulseCount = Spg.Clip(value,
					  SpguPulseTraits.CountTraits.RelaxedMinValue, SpguPulseTraits.CountTraits.MaxValue); }
		}

		#region System.ICloneable interface
		/// <summary>
		/// Creates a copy of the underlying instance.
		/// </summary>
		virtual
		public object Clone()
		{
			return new Spg(this);
		}
		#endregion

		#region Protected implementation of base API	
		/// <summary>
		/// Gets the ASCII command mnemonic.
		/// </summary>
		protected override
		string Mnemonic { get { return "SPG"; } }
        
		/// <summary>
		/// Composes the command by taking into account the individual parameter values.
		/// </summary>
		/// <returns>a single- or multi-line string representing a valid ASCII command</returns>
		protected override
		string Compose()
		{
			// Parameters are sent by mode: Clear sends only the channel, DC sends only the base
			// amplitude, and Pulse sends all eight values in the order the command expects.
			if (this.mode.Equals(SpguSource.Clear))
			{
				return base.Assemble(this.channel, this.mode);
			}
			else if (this.mode.Equals(SpguSource.Dc))
			{
				// In DC mode the base amplitude is the output level; the peak and timing values
				// are ignored.
				return base.Assemble(this.channel, this.mode, new VolatileCommandParameter(this.pulseBase));
			}
			else if (this.mode.Equals(SpguSource.Pulse))
			{
				return base.Assemble(this.channel, this.mode,
					new VolatileCommandParameter(this.pulseBase),
					new VolatileCommandParameter(this.pulsePeak),
					new VolatileCommandParameter(this.delay),
					new VolatileCommandParameter(this.width),
					new VolatileCommandParameter(this.leading),
					new VolatileCommandParameter(this.trailing),
					new VolatileCommandParameter(this.period),
					new VolatileCommandParameter(this.pulseCount));

			}
			else
			{
				// This is only reached if the mode holds a SpguSource instance other than the
				// three shared members.
				throw new InvalidOperationException();
			}
		}
		#endregion

		#region Privates

		/// <summary>
		/// Validates whether a channel is a pulse generator
		/// </summary>
		private static
		Channel AssertSpguChannel(Channel channel)
		{
			if (channel is NullChannel)
			{
				return channel;
			}
			// Any channel other than Channel.Null must pass the pulse-generator check in Channel.
			return Channel.AssertSpguChannel(channel);
		}
		private static
		double Clip(double value, double min, double max)
		{
			// NaN passes through Math.Max and Math.Min unchanged, so NaN is not clipped.
			return Math.Min(max, Math.Max(min, value));
		}
		private static
		int Clip(int value, int min, int max)
		{
			return Math.Min(max, Math.Max(min, value));
		}

		#endregion

		#region Private fields
		Channel channel;
		SpguSource mode;
		ResolutionRangingQualifiedDouble pulseBase;
		ResolutionRangingQualifiedDouble pulsePeak;
		ResolutionRangingQualifiedDouble delay;
		ResolutionRangingQualifiedDouble width;
		ResolutionRangingQualifiedDouble leading;
		ResolutionRangingQualifiedDouble trailing;
		ResolutionRangingQualifiedDouble period;
		int pulseCount;
		#endregion
	}
}
