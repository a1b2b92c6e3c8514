/*
 * Defines the ":PAGE" command. It adds only its mnemonic to AsciiCommand, has no parameters or
 * Compose override, and sets no fields of its own.
 */
using System;
using System.Xml.Serialization;

using Agilent.B1500.Instrumentation.Models.Generic.Intrinsics;

namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
	[XmlRoot ("Page", Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class Page : AsciiCommand
	{
		#region Constructors/Destructor
		public Page ()
		{ }

		protected Page (Page x)
			: base (x)
		{ }
		#endregion
		
		#region ICloneable
		public object Clone ()
        {
            return new Page ();
        }
        #endregion
		#region Overrides (Command)
		protected override String Mnemonic { get { return ":PAGE"; } }
		#endregion
	}
}
