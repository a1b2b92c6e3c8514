/*
 * Represents the :SYST:ERR? query as a padded ASCII command with no fields of its own, so the
 * mnemonic is all this class adds. Clone goes through the protected copy constructor, which leaves
 * the copying to the base.
 */
using System;
using System.Xml.Serialization;
using Agilent.B1500.Instrumentation.Models.Generic;
using Agilent.B1500.Instrumentation.Models.Generic.Intrinsics;
using Agilent.B1500.Instrumentation.Models.Spa.Intrinsics;


namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
	[XmlRoot("SystErrQ", Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class SystErrQ : PaddedAsciiCommand, ICommand, ICloneable
	{
		#region Design and Construction
		public SystErrQ()
		{
		}
		protected SystErrQ(SystErrQ x) : base(x) {}
		#endregion
		#region ICloneable

		public object Clone() {return new SystErrQ(this);}

		#endregion
		#region PaddedAsciiCommand

		protected override string Mnemonic {get{return ":SYST:ERR?";}}

		#endregion
	}
}
