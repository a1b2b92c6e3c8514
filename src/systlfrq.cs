/*
 * Represents the :SYST:LFR? query as a padded ASCII command that adds only its mnemonic. Clone
 * goes through the protected copy constructor, which leaves the copying to the base.
 */
using System;
using System.Xml.Serialization;
using Agilent.B1500.Instrumentation.Models.Generic.Intrinsics;
using Agilent.B1500.Instrumentation.Models.Spa.Intrinsics;


namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
	[XmlRoot("SystLfrQ", Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class SystLfrQ : PaddedAsciiCommand, ICloneable
	{
		#region Design and Construction
		public SystLfrQ()
		{
		}
		protected SystLfrQ(SystLfrQ x) : base(x) {}
		#endregion
		#region ICloneable

		public object Clone() {return new SystLfrQ(this);}

		#endregion
		#region PaddedAsciiCommand

		protected override string Mnemonic {get{return ":SYST:LFR?";}}

		#endregion
	}
}
