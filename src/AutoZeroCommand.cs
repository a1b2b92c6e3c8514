/*
 * Models the AZ command, whose single argument is an offset-cancel switch that starts at Off. The
 * switch can be set as an object or, for XML serialization, as its integer code. Compose passes it
 * to Assemble to build the command text.
 */
using System.Xml.Serialization;

using Agilent.B1500.Instrumentation.Models.Generic.Intrinsics;

namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
	[XmlRoot("Az", Namespace = "Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class AutoZeroCommand : PaddedAsciiCommand
	{
		public AutoZeroCommand() : base()
		{
			offsetCancel = Switch.Off;
		}

		protected AutoZeroCommand(AutoZeroCommand x) : base(x)
		{
			offsetCancel = x.offsetCancel;
		}

		private Switch offsetCancel;

		[XmlIgnore()]
		public Switch OffsetCancel
		{
			get { return offsetCancel; }
			// A null assignment falls back to Switch.Off, so Compose and OffsetCancelCode always
			// have a switch to read.
			set { offsetCancel = (value == null) ? Switch.Off : value; }
		}

		public int OffsetCancelCode
		{
			get { return offsetCancel.Code; }
			set { offsetCancel = ValraNix.Intrinsics.Switch.Decode(value); }
		}

		public object Clone()
		{
			return new AutoZeroCommand(this);
		}

		protected override string Mnemonic
		{
			get { return "AZ"; }
		}

		protected override string Compose()
		{
			return Assemble(offsetCancel);
		}
	}
}
