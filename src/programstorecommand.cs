/*
 * Builds the ST command, whose single parameter is a program number. The int constructor and the
 * Number setter pass the number through the system-area Clip, and the other constructors start it
 * at the system-area MinValue. Compose passes the number to Assemble wrapped in a
 * VolatileCommandParameter. Clone goes through the protected copy constructor, which copies the
 * stored number and hands the rest to the base copy.
 */
using System;
using System.Xml.Serialization;

using IAsciiCommand = Agilent.B1500.Instrumentation.Models.Generic.Intrinsics.IAsciiCommand;
using IAsciiCommandParameter = Agilent.B1500.Instrumentation.Models.Generic.Intrinsics.IAsciiCommandParameter;
using PaddedAsciiCommand = Agilent.B1500.Instrumentation.Models.Generic.Intrinsics.PaddedAsciiCommand;
using ParameterList = Agilent.B1500.Instrumentation.Models.Generic.Intrinsics.ParameterList;


namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
	[XmlRoot("St", Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class ProgramStoreCommand : PaddedAsciiCommand, ICommand, ICloneable
	{
		#region Design and Construction
		public ProgramStoreCommand() : this(ProgramMemoryTraits.ProgramNumber.SystemArea.MinValue)
		{
		}
		public ProgramStoreCommand(int number)
		{
			this.number = ProgramMemoryTraits.ProgramNumber.SystemArea.Clip(number);
		}
		/// <summary>
		/// The parameter list goes only to the base; the number here starts at the system-area
		/// MinValue whatever the list holds.
		/// </summary>
		public ProgramStoreCommand(ParameterList paramList) : base(paramList)
		{ number = ProgramMemoryTraits.ProgramNumber.SystemArea.MinValue; }
		protected ProgramStoreCommand(ProgramStoreCommand x) : base(x) {number = x.number;}
		#endregion
		#region Operation
		public int Number
		{
			get {return number;}
			// Assigned values are clipped the same way as in the int constructor, so Number reads
			// back the clipped result, not necessarily the value that was set.
			set {number = ProgramMemoryTraits.ProgramNumber.SystemArea.Clip(value);}
		}
		#endregion
		#region AsciiCommand
		protected override string Mnemonic { get{return "ST";} }
		#endregion
		#region ICloneable

		public object Clone() {return new ProgramStoreCommand(this);}

		#endregion
		#region Command

		protected override string Compose() {return Assemble(new VolatileCommandParameter(number));}

		#endregion


		private int number;
	}
}
