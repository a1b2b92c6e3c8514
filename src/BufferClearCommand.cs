/*
 * Models the BC command as a padded ASCII command with no parameters; it supplies only its
 * mnemonic and a Clone built on the copy constructor.
 */
using System.Xml.Serialization;

using Agilent.B1500.Instrumentation.Models.Generic.Intrinsics;

namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
	[XmlRoot("Bc", Namespace = "Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class BufferClearCommand : PaddedAsciiCommand
	{
		public BufferClearCommand() : base()
		{
		}

		protected BufferClearCommand(BufferClearCommand x) : base(x)
		{
		}

		public object Clone()
		{
			return new BufferClearCommand(this);
		}

		protected override string Mnemonic
		{
			get { return "BC"; }
		}
	}
}
