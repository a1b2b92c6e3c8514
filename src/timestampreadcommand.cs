/*
 * Represents the TSR command as a plain ASCII command with no parameters that adds only its
 * mnemonic. Unlike the padded commands in this namespace, it derives from AsciiCommand directly,
 * and Clone goes through the protected copy constructor.
 */
using System;
using System.Xml.Serialization;
using Agilent.B1500.Instrumentation.Models.Generic.Intrinsics;
using Agilent.B1500.Instrumentation.Models.Spa.Intrinsics;


using AsciiCommand = Agilent.B1500.Instrumentation.Models.Generic.Intrinsics.AsciiCommand;


namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
	[XmlRoot("Tsr", Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class TimeStampReadCommand : AsciiCommand, ICommand, ICloneable
	{
		#region Design and Construction
		public TimeStampReadCommand()
		{
		}
		protected TimeStampReadCommand(TimeStampReadCommand x) : base(x) {}
		#endregion
		#region ICloneable

		public object Clone() {return new TimeStampReadCommand(this);}

		#endregion
		#region AsciiCommand

		protected override string Mnemonic {get{return "TSR";}}

		#endregion
	}
}
