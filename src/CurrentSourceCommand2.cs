/*
 * Builds the "PI" command for an SMU channel from a channel, a current ranging and three doubles:
 * pulse base, pulse peak and compliance, sent in that order by Compose. The typed Channel and
 * Ranging properties are kept out of XML, and their integer code properties carry them instead.
 * Both ways of setting the channel pass through AssertSmuChannel. The three doubles are stored
 * exactly as given, with no range check in this class.
 */
using System;
using System.Xml.Serialization;

using Agilent.B1500.DataModels;
using Agilent.B1500.Instrumentation.Models.Generic.Intrinsics;

namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
	[XmlRoot ("Pi", Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class CurrentSourceCommand2 : PaddedAsciiCommand, ICommand, ICloneable
	{
		#region Constructors/Destructor
		/// <summary>
		/// Defaults are the Null channel, auto current ranging and zero for all three levels.
		/// </summary>
		public CurrentSourceCommand2 ()
        {
            channel    = ValraNix.Intrinsics.Channel.Null;
			ranging    = SmuIsRanging.IsAuto;
			pulseBase  = 0.0;
			pulsePeak  = 0.0;
			compliance = 0.0;
		}

		/// <summary>
		/// The channel and ranging references are shared with the source object, while the doubles
		/// are copied by value.
		/// </summary>
		protected CurrentSourceCommand2 (CurrentSourceCommand2 x)
			: base (x)
		{
			this.channel    = x.channel;
            this.ranging    = x.ranging;
            this.pulseBase  = x.pulseBase;
			this.pulsePeak  = x.pulsePeak;
			this.compliance = x.compliance;
		}
		#endregion

		#region Properties
		[XmlIgnore]
		public Channel                    Channel
		{
			get { return this.channel; }
			// A null channel throws here, but ChannelCode decodes first and has no null check. In
			// both cases the value stored is the one returned by AssertSmuChannel, not necessarily
			// the argument.
			set { if (value == null) throw new ArgumentNullException ();  this.channel = AssertSmuChannel (value); }
		}
		
		public int                        ChannelCode
		{
			get { return this.channel.Code; }
			set { this.channel = AssertSmuChannel (ValraNix.Intrinsics.Channel.Decode (value)); }
		}
		
		[XmlIgnore]
		public SmuIsRanging                      Ranging
		{
			get { return this.ranging; }
			// Null falls back to IsAuto, so RangingCode and Compose always have an object to read.
			set { this.ranging = value == null ? SmuIsRanging.IsAuto : value; }
		}
		
		public int                               RangingCode
		{
			get { return this.ranging.Code; }
			set { this.ranging = SmuIsRanging.Decode(value); }
		}
		
		public double                     PulseBase
        {
            get { return this.pulseBase; }
            set { this.pulseBase = value; }
        }
        
		public double                     PulsePeak
        {
            get { return this.pulsePeak; }
            set { this.pulsePeak = value; }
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
			return new CurrentSourceCommand2 (this);
		}
		#endregion
		#region Overrides (Command)
		protected override String Mnemonic { get { return "PI"; } }
		
		protected override String Compose ()
		{
			return base.Assemble
			(
				channel,
				ranging,       // Current ranging
				new VolatileCommandParameter (pulseBase),
				new VolatileCommandParameter (pulsePeak),
                new VolatileCommandParameter (compliance)
			);
		}

		/// <summary>
		/// A NullChannel is returned unchanged so that the Null default stays acceptable. Any other
		/// channel goes to Channel.AssertSmuChannel, and whatever that returns is what gets stored.
		/// </summary>
		private static Channel AssertSmuChannel (Channel channel)
		{
			if (channel is NullChannel)
				return channel;
			else
				return ValraNix.Intrinsics.Channel.AssertSmuChannel (channel);
		}
		#endregion
		
		#region Fields
		private Channel      channel;
		private SmuIsRanging ranging;
		private double       pulseBase;
		private double       pulsePeak;
		private double       compliance;
		#endregion
	}
}
