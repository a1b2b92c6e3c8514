/*
 * Builds the SSP command from a selector channel and a selector status. The constructor rejects a
 * null for either, while the Channel and Status setters swap a null for SelectorChannel.Null or
 * SelectorStatus.Disconnected, so those setters never leave a field null. Channel and Status are
 * hidden from XML serialization; the integer ChannelCode and SelectorStatusCode properties stand
 * in for them, reading each value's Code and writing back through the matching Decode.
 */
using System;
using System.Xml.Serialization;
using Agilent.B1500.Instrumentation.Models.Spa.Intrinsics;


using IAsciiCommand = Agilent.B1500.Instrumentation.Models.Generic.Intrinsics.IAsciiCommand;
using MbrIntegralAsciiCommandParameter = Agilent.B1500.Instrumentation.Models.Generic.Intrinsics.MbrIntegralAsciiCommandParameter;
using PaddedAsciiCommand = Agilent.B1500.Instrumentation.Models.Generic.Intrinsics.PaddedAsciiCommand;
using ParameterList = Agilent.B1500.Instrumentation.Models.Generic.Intrinsics.ParameterList;


namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
	[XmlRoot("Ssp", Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class SelectorSetCommand : PaddedAsciiCommand, ICommand, ICloneable
	{
		#region Design and Construction
		/// <summary>
		/// The default command pairs the Null channel with the Disconnected status.
		/// </summary>
		public SelectorSetCommand() : this(SelectorChannel.Null, SelectorStatus.Disconnected)
		{
		}
		public SelectorSetCommand(SelectorChannel channel, SelectorStatus status)
		{
			if ( channel == null || status == null )
				throw new ArgumentNullException();
			this.channel = channel;
			this.status = status;
		}
		protected SelectorSetCommand(SelectorSetCommand x)
		{
			channel = x.channel;
			status = x.status;
		}
		#endregion
		#region Operation
		[XmlIgnore] public SelectorChannel Channel
		{
			get { return channel; }
			set { channel = value == null ? SelectorChannel.Null : value; }
		}
		public int ChannelCode
		{
			// Code is reached through a cast to MbrIntegralAsciiCommandParameter; the setter
			// stores whatever SelectorChannel.Decode returns for the given code.
			get { return ((MbrIntegralAsciiCommandParameter)channel).Code; }
			set { channel = SelectorChannel.Decode(value); }
		}
		[XmlIgnore] public SelectorStatus Status
		{
			get { return status; }
			set { status = value == null ? SelectorStatus.Disconnected : value; }
		}
		public int SelectorStatusCode
		{
			// Read and written the same way as ChannelCode, through the status's Code and
			// SelectorStatus.Decode.
			get { return ((MbrIntegralAsciiCommandParameter)status).Code; }
			set { status = SelectorStatus.Decode(value); }
		}
		#endregion
		#region ICloneable

		public object Clone() {return new SelectorSetCommand(this);}

		#endregion
		#region AsciiCommand

		protected override string Mnemonic {get{return "SSP";}}
		/// <summary>
		/// Channel is passed before status, which sets their order in the composed text.
		/// </summary>
		protected override string Compose() {return Assemble(channel,status);}

		#endregion

		private SelectorChannel channel;
		private SelectorStatus status;
	}
}
