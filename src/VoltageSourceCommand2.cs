/*
 * Builds the "MV" command for an SMU or VSU channel from a channel, a voltage ranging, a step base
 * and a step peak, plus compliance when the channel is not a VSU. The typed Channel and Ranging
 * properties are excluded from XML and carried by their integer code properties. Both ways of
 * setting the channel are vetted by AssertSmuVsuChannel. The three doubles are stored unchecked.
 */
using System;
using System.Xml.Serialization;

using Agilent.B1500.DataModels;
using Agilent.B1500.Instrumentation.Models.Generic.Intrinsics;

namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
	[XmlRoot ("Mv", Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class VoltageSourceCommand2 : PaddedAsciiCommand, ICommand, ICloneable
	{
		#region Constants
		/// <summary>
		/// The constructor starts compliance at this value rather than zero.
		/// </summary>
		public const double DefaultCompliance = 1e-9;
		#endregion
		
		#region Constructors/Destructor
		public VoltageSourceCommand2 ()
        {
            channel    = ValraNix.Intrinsics.Channel.Null;
			ranging    = SmuVsRanging.VsAuto;
			stepBase   =                 0.0;
			stepPeak   =                 0.0;
			compliance = DefaultCompliance;
		}

		/// <summary>
		/// The channel and ranging references are shared with the source, while the doubles are
		/// copied by value.
		/// </summary>
		protected VoltageSourceCommand2 (VoltageSourceCommand2 x)
			: base (x)
		{
			this.channel    = x.channel   ;
			this.ranging    = x.ranging   ;
			this.stepBase   = x.stepBase  ;
			this.stepPeak   = x.stepPeak  ;
			this.compliance = x.compliance;
        }
		#endregion

		#region Properties
		[XmlIgnore]
		public Channel                    Channel
		{
			get { return this.channel; }
			// A null channel throws here, but ChannelCode decodes first and has no null check. The
			// stored channel is whatever AssertSmuVsuChannel returns.
			set { if (value == null) throw new ArgumentNullException ();  this.channel = AssertSmuVsuChannel (value); }
		}
		
		public int                        ChannelCode
		{
			get { return this.channel.Code; }
			set { this.channel = AssertSmuVsuChannel (ValraNix.Intrinsics.Channel.Decode (value)); }
		}
		
		[XmlIgnore]
		public SmuVsRanging                      Ranging
		{
			get { return this.ranging; }
			// Null falls back to VsAuto, so RangingCode and Compose always have an object to read.
			set { this.ranging = value == null ? SmuVsRanging.VsAuto : value; }
		}
		
		public int                               RangingCode
		{
			get { return this.ranging.Code; }
			set { this.ranging = SmuVsRanging.Decode(value); }
		}
		
		public double                     StepBase
        {
            get { return this.stepBase; }
            set { this.stepBase = value; }
        }
        
		public double                     StepPeak
        {
            get { return this.stepPeak; }
            set { this.stepPeak = value; }
        }
        
		public double                     Compliance
        {
            get { return this.compliance; }
            set { this.compliance = value; }
        }
		#endregion

		#region ICloneable
		public object Clone ()
		{
			return new VoltageSourceCommand2 (this);
		}
		#endregion
		#region Overrides (Command)
		protected override String Mnemonic { get { return "MV"; } }
		
		protected override String Compose ()
		{
			// A VSU channel gets four parameters, and compliance is left out even when it has been
			// set. Any other channel, including the Null default, gets compliance as the fifth
			// parameter.
			if (this.channel is VsuChannel)
				return base.Assemble
				(
					channel,
					ranging,       // Voltage ranging
					new VolatileCommandParameter (stepBase),
					new VolatileCommandParameter (stepPeak)
				);
			else
				return base.Assemble
				(
					channel,
					ranging,       // Voltage ranging
					new VolatileCommandParameter (stepBase),
					new VolatileCommandParameter (stepPeak),
					new VolatileCommandParameter (compliance)
				);
		}

		/// <summary>
		/// A NullChannel passes through unchanged so the Null default stays acceptable. Any other
		/// channel is vetted by Channel.AssertSmuVsuChannel, and its return value is stored.
		/// </summary>
		private static Channel AssertSmuVsuChannel (Channel channel)
		{
			if (channel is NullChannel)
				return channel;
			else
				return ValraNix.Intrinsics.Channel.AssertSmuVsuChannel (channel);
		}
		#endregion
		
		#region Fields
		private Channel      channel;
		private SmuVsRanging ranging;
		private double       stepBase;
		private double       stepPeak;
		private double       compliance;
		#endregion
	}
}
