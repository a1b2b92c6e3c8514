/*
 * Parses the two-value reply to :SYST:ERR? into an integer code and a message.
 */
using System;
using System.Globalization;
using System.Xml.Serialization;
using Agilent.B1500.Instrumentation.Models.Generic.Intrinsics;
using Agilent.B1500.Instrumentation.Models.Spa.Intrinsics;

namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
	public class SystErrQR : AsciiQueryResponse
	{
		public static SystErrQR Parse(string[] response) {return new SystErrQR(response);}
		private SystErrQR(string[] response)
		{
			if ( response == null ) throw new ArgumentNullException();
			// Exactly two values are required, and any other count is rejected; for example {"5",
			// "text"} yields Code 5 and Message "text".
			if ( response.Length != 2 ) throw new ArgumentException("Not a response for :SYST:ERR?: (It consists of " + response.Length + " value(s).)");
			// The code is parsed with invariant formatting; a null, non-numeric or out-of-range
			// first value surfaces as an ArgumentException with the parse failure as its inner
			// exception.
			try { code = int.Parse(response[0],NumberFormatInfo.InvariantInfo); }
			catch ( SystemException except ) { throw new ArgumentException("Invalid response for :SYST:ERR?: (The first value is not an integer.)",except); }
			// A null message is stored as an empty string, so Message never returns null.
			message = response[1] == null ? string.Empty : response[1];
		}


		#region Operation
		public int Code {get{return code;}}
		public string Message {get{return message;}}
		#endregion

		private int code;
		private string message;
	}
}
