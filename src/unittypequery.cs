/*
 * Represents the UNT? query as a plain ASCII command with no parameters that adds only its
 * mnemonic.
 */
using System;
using System.Xml.Serialization;
using Agilent.B1500.Instrumentation.Models.Generic.Intrinsics;
using Agilent.B1500.Instrumentation.Models.Spa.Intrinsics;


using AsciiCommand = Agilent.B1500.Instrumentation.Models.Generic.Intrinsics.AsciiCommand;


namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
	[XmlRoot("UntQ", Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class UnitTypeQuery : AsciiCommand, ICommand, ICloneable
	{
		#region Design and Construction
		public UnitTypeQuery()
		{
		}
		/// <summary>
		/// The copy constructor is public here, so callers can copy directly as well as through
		/// Clone.
		/// </summary>
		public UnitTypeQuery(UnitTypeQuery x) : base(x) {}
		#endregion
		#region ICloneable

		public object Clone() {return new UnitTypeQuery(this);}

		#endregion
		#region AsciiCommand

		protected override string Mnemonic {get{return "UNT?";}}

		#endregion
	}
}
