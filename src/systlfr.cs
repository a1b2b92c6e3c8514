/*
 * Builds the :SYST:LFR command that sets a line frequency, chosen from a two-member enum whose
 * values are the frequencies in hertz. Compose sends the enum's integer value, so F60Hz goes out
 * as 60. The frequency starts at F50Hz and is copied by the protected copy constructor that Clone
 * uses.
 */
using System;
using System.Xml.Serialization;
using Agilent.B1500.Instrumentation.Models.Generic.Intrinsics;
using Agilent.B1500.Instrumentation.Models.Spa.Intrinsics;


using IAsciiCommandParameter = Agilent.B1500.Instrumentation.Models.Generic.Intrinsics.IAsciiCommandParameter;

namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
	[XmlRoot("SystLfr", Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class SystLfr : PaddedAsciiCommand, ICloneable
	{
		[XmlType(Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics.SystLfr")]
		public enum Frequencies
		{
			F50Hz = 50,
			F60Hz = 60
		}

		#region Design and Construction
		public SystLfr()
		{
			frequency = Frequencies.F50Hz;
		}
		protected SystLfr(SystLfr x) : base(x) {frequency = x.frequency;}
		#endregion
		#region Operation
		public Frequencies Frequency
		{
			get{return frequency;}
			// The value is stored as given, with no check that it is one of the two members.
			set{frequency = value;}
		}
		#endregion
		#region ICloneable

		public object Clone() {return new SystLfr(this);}

		#endregion
		#region PaddedAsciiCommand

		protected override string Mnemonic {get{return ":SYST:LFR";}}
		protected override string Compose() {return Assemble(new VolatileCommandParameter((int)frequency));}

		#endregion

		private Frequencies frequency;
	}
}
