/*
 * Defines the fixed set of instrument channels as singleton parameter objects, together with the
 * checks that classify them. The static constructor creates a Null channel plus thirteen numbered
 * channels, and stores each one both in a typed static field and in the private enumeration array.
 * Decode, FromSlot and Enumerate all read that array. Abstract subclasses mark the channel kinds,
 * and the marker interfaces they implement drive the Assert helpers, which either return the
 * argument unchanged or throw ArgumentException. Each concrete channel fixes its number through
 * Value and its module slot through GetSlot.
 */
using System;
using System.Xml.Serialization;
using System.Collections;

using Agilent.B1500.Instrumentation.Models.Generic.Intrinsics;
using Agilent.B1500.Instrumentation.Models.Spa.Intrinsics.ServiceInterface;

namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
	[XmlRoot(nameof(Channel), Namespace = "Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public abstract class Channel : MbrIntegralAsciiCommandParameter, IChannel
	{
		// ----------------
		// static interface
		// ----------------

		static Channel()
		{
			// Null is kept out of the enumeration array, so Enumerate, EnumerationLength and the
			// slot scan in FromSlot never see it; Decode and FromSlot add it only through explicit
			// checks.
			Null = new NullChannel();

			// The array size must equal the number of assignments below, because
			// EnumerationLength, and through it the collection size limit in ChannelCollection,
			// comes from this length.
			Channel[] chs = new Channel[13];

			chs[0] = Ch1 = new Channel1();
			chs[1] = Ch2 = new Channel2();
			chs[2] = Ch3 = new Channel3();
			chs[3] = Ch4 = new Channel4();
			chs[4] = Ch5 = new Channel5();
			chs[5] = Ch6 = new Channel6();
			// Channels 21 to 24 all report ModuleSlot.Slot7, so one slot maps to several channels.
			chs[6] = Ch21 = new Channel21();
			chs[7] = Ch22 = new Channel22();
			chs[8] = Ch23 = new Channel23();
			chs[9] = Ch24 = new Channel24();
			chs[10] = Ch26 = new Channel26();
			chs[11] = Ch27 = new Channel27();
			chs[12] = Ch28 = new Channel28();

			enumeration = chs;
		}

		public static readonly Channel Null;
		public static readonly SmuChannel Ch1;
		public static readonly SmuChannel Ch2;
		public static readonly SmuChannel Ch3;
		public static readonly SmuChannel Ch4;
		public static readonly SmuChannel Ch5;
		public static readonly SmuChannel Ch6;
		public static readonly VsuChannel Ch21;
		public static readonly VsuChannel Ch22;
		public static readonly VmuChannel Ch23;
		public static readonly VmuChannel Ch24;
		public static readonly GnduChannel Ch26;
		public static readonly SpguChannel Ch27;
		public static readonly SpguChannel Ch28;

		private static readonly Channel[] enumeration;

		public static int EnumerationLength
		{
			get { return enumeration.Length; }
		}

		public static Channel[] Enumerate()
		{
			// Array.Clone gives callers a new array, so changing its elements cannot alter the
			// shared table; the Channel objects inside are still the same singletons.
			return (Channel[])enumeration.Clone();
		}

		public static Channel Decode(int code)
		{
			foreach (Channel channel in enumeration) {
				if (channel.Code == code) {
					return channel;
				}
			}
			// The Null channel is checked last, after every enumerated channel has failed to
			// match.
			if (Null.Code == code) {
				return Null;
			}
			// A code matching no channel throws rather than returning Null.
			throw new System.ArgumentException();
		}

		public static Channel AssertForceChannel(Channel value)
		{
			// Kind checks use the marker interfaces. SMU, VSU and SPGU channels are forcible; SMU
			// and VMU channels are measurable; GNDU and Null channels are neither, so they fail
			// both checks. A null argument also fails the is test and throws.
			if (!(value is IForcableChannel))
			{
				throw new System.ArgumentException();
			}
			return value;
		}

		public static Channel AssertMeasurableChannel(Channel value)
		{
			if (!(value is IMeasurableChannel))
			{
				throw new System.ArgumentException();
			}
			return value;
		}

		public static Channel AssertSmuChannel(Channel value)
		{
			if (!(value is SmuChannel))
			{
				throw new System.ArgumentException();
			}
			return value;
		}

		public static Channel AssertVmuChannel(Channel value)
		{
			if (!(value is VmuChannel))
			{
				throw new System.ArgumentException();
			}
			return value;
		}

		public static Channel AssertVsuChannel(Channel value)
		{
			if (!(value is VsuChannel))
			{
				throw new System.ArgumentException();
			}
			return value;
		}

		public static Channel AssertSmuVsuChannel(Channel value)
		{
			// The SMU check's exception is swallowed so the VSU check gets a turn; the VSU check's
			// ArgumentException reaches the caller only when both fail. For example, Ch23, a VMU
			// channel, fails both and throws.
			try
			{
				return AssertSmuChannel(value);
			}
			catch (ArgumentException)
			{
			}
			return AssertVsuChannel(value);
		}

		public static Channel AssertSmuVmuChannel(Channel value)
		{
			try
			{
				// This uses the same fallback pattern: Ch21, a VSU channel, fails the SMU test
				// here and then the VMU test, so it throws.
				return AssertSmuChannel(value);
			}
			catch (ArgumentException)
			{
			}
			return AssertVmuChannel(value);
		}

		public static Channel AssertSpguChannel(Channel value)
		{
			if (!(value is SpguChannel))
			{
				throw new System.ArgumentException();
			}
			return value;
		}

		public static Channel[] FromSlot(ModuleSlot slot)
		{
			ArrayList list = new ArrayList();
			// Channels are matched on Slot.Number rather than on slot equality. For example, Slot7
			// yields Ch21, Ch22, Ch23 and Ch24 in enumeration order, and Slot8 yields Ch27 and
			// Ch28.
			foreach (Channel channel in enumeration) {
				if (channel.Slot.Number == slot.Number) {
					list.Add(channel);
				}
			}
			// The Null channel is reached only through this equality check, and it is added after
			// any number matches.
			if (slot.Equals(ModuleSlot.Null)) {
				list.Add(Null);
			}
			// A slot that matched nothing is rejected with ArgumentException instead of returning
			// an empty array.
			if (list.Count == 0) {
				throw new System.ArgumentException();
			}
			return (Channel[])list.ToArray(typeof(Channel));
		}

		protected abstract ModuleSlot GetSlot();

		public int Number
		{
			// Number exposes the protected Value, for example 21 for Ch21 and -1 for the Null
			// channel.
			get { return Value; }
		}

		public ModuleSlot Slot
		{
			// Each call asks the subclass's GetSlot, which in every subclass here returns a fixed
			// ModuleSlot field.
			get { return GetSlot(); }
		}
	}

	[XmlRoot(nameof(SmuChannel), Namespace = "Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public abstract class SmuChannel : Channel, IForcableChannel, IMeasurableChannel
	{
	}

	[XmlRoot(nameof(VmuChannel), Namespace = "Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public abstract class VmuChannel : Channel, IMeasurableChannel
	{
	}

	[XmlRoot(nameof(VsuChannel), Namespace = "Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public abstract class VsuChannel : Channel, IForcableChannel
	{
	}

	[XmlRoot(nameof(SpguChannel), Namespace = "Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public abstract class SpguChannel : Channel, IForcableChannel
	{
	}

	[XmlRoot(nameof(GnduChannel), Namespace = "Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public abstract class GnduChannel : Channel
	{
	};

	[XmlRoot(nameof(NullChannel), Namespace = "Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class NullChannel : Channel
	{
		protected override int Value
		{
			// The value -1 lies outside the numbers used by the enumerated channels, which keeps
			// Null distinct by Number.
			get { return -1; }
		}

		protected override ModuleSlot GetSlot()
		{
			return ModuleSlot.Null;
		}
	};


	[XmlRoot(nameof(Channel1), Namespace = "Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class Channel1 : SmuChannel
	{
		protected override int Value
		{
			get { return 1; }
		}

		protected override ModuleSlot GetSlot()
		{
			return ModuleSlot.Slot1;
		}
	}

	[XmlRoot(nameof(Channel2), Namespace = "Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class Channel2 : SmuChannel
	{
		protected override int Value
		{
			get { return 2; }
		}

		protected override ModuleSlot GetSlot()
		{
			return ModuleSlot.Slot2;
		}
	}

	[XmlRoot(nameof(Channel3), Namespace = "Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class Channel3 : SmuChannel
	{
		protected override int Value
		{
			get { return 3; }
		}

		protected override ModuleSlot GetSlot()
		{
			return ModuleSlot.Slot3;
		}
	}

	[XmlRoot(nameof(Channel4), Namespace = "Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class Channel4 : SmuChannel
	{
		protected override int Value
		{
			get { return 4; }
		}

		protected override ModuleSlot GetSlot()
		{
			return ModuleSlot.Slot4;
		}
	}

	[XmlRoot(nameof(Channel5), Namespace = "Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class Channel5 : SmuChannel
	{
		protected override int Value
		{
			get { return 5; }
		}

		protected override ModuleSlot GetSlot()
		{
			return ModuleSlot.Slot5;
		}
	}

	[XmlRoot(nameof(Channel6), Namespace = "Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class Channel6 : SmuChannel
	{
		protected override int Value
		{
			get { return 6; }
		}

		protected override ModuleSlot GetSlot()
		{
			return ModuleSlot.Slot6;
		}
	}

	[XmlRoot(nameof(Channel21), Namespace = "Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class Channel21 : VsuChannel
	{
		protected override int Value
		{
			get { return 21; }
		}

		protected override ModuleSlot GetSlot()
		{
			return ModuleSlot.Slot7;
		}
	}

	[XmlRoot(nameof(Channel22), Namespace = "Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class Channel22 : VsuChannel
	{
		protected override int Value
		{
			get { return 22; }
		}

		protected override ModuleSlot GetSlot()
		{
			return ModuleSlot.Slot7;
		}
	}

	[XmlRoot(nameof(Channel23), Namespace = "Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class Channel23 : VmuChannel
	{
		protected override int Value
		{
			get { return 23; }
		}

		protected override ModuleSlot GetSlot()
		{
			return ModuleSlot.Slot7;
		}
	}

	[XmlRoot(nameof(Channel24), Namespace = "Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class Channel24 : VmuChannel
	{
		protected override int Value
		{
			get { return 24; }
		}

		protected override ModuleSlot GetSlot()
		{
			return ModuleSlot.Slot7;
		}
	}

	[XmlRoot(nameof(Channel26), Namespace = "Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class Channel26 : GnduChannel
	{
		protected override int Value
		{
			get { return 26; }
		}

		protected override ModuleSlot GetSlot()
		{
			// The GNDU channel reports Slot0, which no other channel here uses.
			return ModuleSlot.Slot0;
		}
	}

	[XmlRoot(nameof(Channel27), Namespace = "Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class Channel27 : SpguChannel
	{
		protected override int Value
		{
			get { return 27; }
		}

		protected override ModuleSlot GetSlot()
		{
			return ModuleSlot.Slot8;
		}
	}

	[XmlRoot(nameof(Channel28), Namespace = "Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class Channel28 : SpguChannel
	{
		protected override int Value
		{
			get { return 28; }
		}

		protected override ModuleSlot GetSlot()
		{
			return ModuleSlot.Slot8;
		}
	}
}
