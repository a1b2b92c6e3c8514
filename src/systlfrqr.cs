/*
 * Turns the text reply to :SYST:LFR? into one of the SystLfr line frequencies.
 */
using System;
using System.Globalization;
using System.Xml.Serialization;
using Agilent.B1500.Instrumentation.Models.Generic.Intrinsics;
using Agilent.B1500.Instrumentation.Models.Spa.Intrinsics;

namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
	public class SystLfrQR : AsciiQueryResponse
	{
		public static SystLfrQR Parse(string response) {return new SystLfrQR(response);}
		private SystLfrQR(string response)
		{
			if ( response == null ) throw new ArgumentNullException();
			// Any SystemException raised here, including the ArgumentException thrown inside, is
			// rethrown as an ArgumentException that names the response and carries the original as
			// its inner exception.
			try
			{
				// The text is parsed as an invariant-culture double and rounded before the cast,
				// so "60.0" becomes F60Hz.
				SystLfr.Frequencies frequency = (SystLfr.Frequencies)Math.Round(double.Parse(response,NumberFormatInfo.InvariantInfo));
				// Casting any integer to the enum succeeds, so membership is checked against
				// Enum.GetValues; "55" rounds to 55, matches no member and is rejected.
				if ( Array.IndexOf(Enum.GetValues(typeof(SystLfr.Frequencies)),frequency) < 0 )
					throw new ArgumentException("Invalid response for :SYST:LFR?: " + response);
				this.frequency = frequency;
			}
			catch ( SystemException except ) { throw new ArgumentException("Invalid response for :SYST:LFR?: " + (response == null ? "(null)" : response),except); }
		}
	

		#region Operation
		public SystLfr.Frequencies Frequency {get{return frequency;}}
		#endregion

		private readonly SystLfr.Frequencies frequency;
	}
}
