/*
 * Models the AB command as a padded ASCII command with no parameters; it supplies only its
 * mnemonic and a Clone built on the copy constructor.
 */
using System.Xml.Serialization;

using Agilent.B1500.Instrumentation.Models.Generic.Intrinsics;

namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
	[XmlRoot("Ab", Namespace = "Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class AbortCommand : PaddedAsciiCommand
	{
		public AbortCommand() : base()
		{
		}

		protected AbortCommand(AbortCommand x) : base(x)
		{
		}

		public object Clone()
		{
			return new AbortCommand(this);
		}

		protected override string Mnemonic
		{
			get { return "AB"; }
		}
	}
}
