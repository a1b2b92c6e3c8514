/*
 * Models the CA command, which carries one Slot argument that defaults to Slot.Null. The slot can
 * be set directly or, for XML serialization, through its integer code. Compose hands the slot to
 * Assemble.
 */
using System.Xml.Serialization;

using Agilent.B1500.Instrumentation.Models.Generic.Intrinsics;

namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
	[XmlRoot("Ca", Namespace = "Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class SlotAssignmentCommand : PaddedAsciiCommand
	{
		public SlotAssignmentCommand() : base()
		{
			slot = ValraNix.Intrinsics.Slot.Null;
		}

		protected SlotAssignmentCommand(SlotAssignmentCommand x)
		{
			slot = x.slot;
		}

		private Slot slot;

		[XmlIgnore()]
		public Slot Slot
		{
			get { return slot; }
			// Null is replaced by Slot.Null, so Compose and SlotCode never see a null slot.
			set { slot = (value == null) ? ValraNix.Intrinsics.Slot.Null : value; }
		}

		public int SlotCode
		{
			get { return slot.IntegralValue; }
			set { slot = ValraNix.Intrinsics.Slot.Decode(value); }
		}

		public object Clone()
		{
			return new SlotAssignmentCommand(this);
		}

		protected override string Mnemonic
		{
			get { return "CA"; }
		}

		protected override string Compose()
		{
			return Assemble(slot);
		}
	}
}
