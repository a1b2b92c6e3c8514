/*
 * Builds the TSC command, whose one parameter is a Switch that turns time stamps off or on. The
 * switch starts as Switch.Off, the TimeStamp setter replaces null with Off, and Compose hands the
 * switch itself to Assemble. TimeStamp is hidden from XML serialization, and TimeStampCode carries
 * it as the switch's Code instead.
 */
using System;
using System.Xml.Serialization;
using Agilent.B1500.Instrumentation.Models.Generic.Intrinsics;
using Agilent.B1500.Instrumentation.Models.Spa.Intrinsics;


using IAsciiCommandParameter = Agilent.B1500.Instrumentation.Models.Generic.Intrinsics.IAsciiCommandParameter;


namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
	[XmlRoot("Tsc", Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class TimeStampControlCommand : PaddedAsciiCommand, ICommand, ICloneable
	{
		#region Design and Construction
		public TimeStampControlCommand()
		{
			timeStamp = Switch.Off;
		}
		protected TimeStampControlCommand(TimeStampControlCommand x) : base(x) {timeStamp = x.timeStamp;}
		#endregion
		#region Operation
		[XmlIgnore] public Switch TimeStamp
		{
			get {return timeStamp;}
			set {timeStamp = value == null ? Switch.Off : value;}
		}
		public int TimeStampCode
		{
			get {return timeStamp.Code;}
			// If Switch.Decode matches the code to no switch, it throws ArgumentException before
			// the field is written, leaving the previous switch in place.
			set {timeStamp = Switch.Decode(value);}
		}
		#endregion
		#region ICloneable

		public object Clone() {return new TimeStampControlCommand(this);}

		#endregion
		#region PaddedAsciiCommand

		protected override string Mnemonic {get{return "TSC";}}
		protected override string Compose() {return Assemble(timeStamp);}

		#endregion

		private Switch timeStamp;
	}
}
