/*
 * Defines the integer-coded current ranging choices: one auto ranging (Value 0) and twelve
 * limited-auto rangings from 10pA to 1A (Values 9 to 20). Each choice is a shared static instance,
 * and the static constructor gathers all thirteen into Set, auto first and then by ascending
 * range. Decode turns an integer code back into one of those instances by scanning Set. The
 * descriptor-style members give each choice a name for display, and SmuIsRangingSet types the base
 * set's indexer so lookups return SmuIsRanging.
 */
using System;
using System.Xml.Serialization;
using Agilent.B1500.DataModels;
using Agilent.B1500.Instrumentation.Models.Spa.Intrinsics;

namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics {
	[XmlRoot("SmuIsRanging", Namespace = "Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public abstract class SmuIsRanging : Agilent.B1500.Instrumentation.Models.Generic.Intrinsics.MbrIntegralAsciiCommandParameter,
		Agilent.B1500.Instrumentation.Models.Spa.Intrinsics.ServiceInterface.ISmuIsRanging {
		/// <summary>
		/// Static field initializers run before the static constructor body, so these thirteen
		/// fields are already set when the constructor copies them into Set.
		/// </summary>
		public static readonly SmuIsRanging IsAuto = new Models.ValraNix.Intrinsics.SmuIsAutoRanging();
		public static readonly SmuIsRanging Is10pALimitedAuto = new Models.ValraNix.Intrinsics.SmuIs10pALimitedAutoRanging();
		public static readonly SmuIsRanging Is100pALimitedAuto = new Models.ValraNix.Intrinsics.SmuIs100pALimitedAutoRanging();
		public static readonly SmuIsRanging Is1nALimitedAuto = new Models.ValraNix.Intrinsics.SmuIs1nALimitedAutoRanging();
		public static readonly SmuIsRanging Is10nALimitedAuto = new Models.ValraNix.Intrinsics.SmuIs10nALimitedAutoRanging();
		public static readonly SmuIsRanging Is100nALimitedAuto = new Models.ValraNix.Intrinsics.SmuIs100nALimitedAutoRanging();
		public static readonly SmuIsRanging Is1uALimitedAuto = new Models.ValraNix.Intrinsics.SmuIs1uALimitedAutoRanging();
		public static readonly SmuIsRanging Is10uALimitedAuto = new Models.ValraNix.Intrinsics.SmuIs10uALimitedAutoRanging();
		public static readonly SmuIsRanging Is100uALimitedAuto = new Models.ValraNix.Intrinsics.SmuIs100uALimitedAutoRanging();
		public static readonly SmuIsRanging Is1mALimitedAuto = new Models.ValraNix.Intrinsics.SmuIs1mALimitedAutoRanging();
		public static readonly SmuIsRanging Is10mALimitedAuto = new Models.ValraNix.Intrinsics.SmuIs10mALimitedAutoRanging();
		public static readonly SmuIsRanging Is100mALimitedAuto = new Models.ValraNix.Intrinsics.SmuIs100mALimitedAutoRanging();
		public static readonly SmuIsRanging Is1ALimitedAuto = new Models.ValraNix.Intrinsics.SmuIs1ALimitedAutoRanging();
		/// <summary>
		/// Hides the base class Set and is filled only by the static constructor below.
		/// </summary>
		public new static readonly SmuIsRangingSet Set;

		/// <summary>
		/// Slot 0 holds auto; slots 1 to 12 follow ascending range, the same decade order as
		/// SmuImFixedRanging.Set.
		/// </summary>
		static SmuIsRanging() {
			Models.ValraNix.Intrinsics.SmuIsRanging[] array = new Models.ValraNix.Intrinsics.SmuIsRanging[13];
			array[0] = Models.ValraNix.Intrinsics.SmuIsRanging.IsAuto;
			array[1] = Models.ValraNix.Intrinsics.SmuIsRanging.Is10pALimitedAuto;
			array[2] = Models.ValraNix.Intrinsics.SmuIsRanging.Is100pALimitedAuto;
			array[3] = Models.ValraNix.Intrinsics.SmuIsRanging.Is1nALimitedAuto;
			array[4] = Models.ValraNix.Intrinsics.SmuIsRanging.Is10nALimitedAuto;
			array[5] = Models.ValraNix.Intrinsics.SmuIsRanging.Is100nALimitedAuto;
			array[6] = Models.ValraNix.Intrinsics.SmuIsRanging.Is1uALimitedAuto;
			array[7] = Models.ValraNix.Intrinsics.SmuIsRanging.Is10uALimitedAuto;
			array[8] = Models.ValraNix.Intrinsics.SmuIsRanging.Is100uALimitedAuto;
			array[9] = Models.ValraNix.Intrinsics.SmuIsRanging.Is1mALimitedAuto;
			array[10] = Models.ValraNix.Intrinsics.SmuIsRanging.Is10mALimitedAuto;
			array[11] = Models.ValraNix.Intrinsics.SmuIsRanging.Is100mALimitedAuto;
			array[12] = Models.ValraNix.Intrinsics.SmuIsRanging.Is1ALimitedAuto;
			Set = new SmuIsRangingSet(array);
		}

		/// <summary>
		/// Returns the first member of Set whose Code equals code. A code that matches no member
		/// throws ArgumentException with no message, so callers must pass codes that came from
		/// members of Set.
		/// </summary>
		public static Models.ValraNix.Intrinsics.SmuIsRanging Decode(int code) {
			foreach (Models.ValraNix.Intrinsics.SmuIsRanging set in Set) {
				if (set.Code == code) {
					return set;
				}
			}
			throw new ArgumentException();
		}

		/// <summary>
		/// Display text for each choice, also returned by ToString.
		/// </summary>
		public abstract string Name {
			get;
		}

		/// <summary>
		/// Always empty for these rangings; only Name carries text.
		/// </summary>
		public string Description {
			get {
				return string.Empty;
			}
		}

		/// <summary>
		/// No tag is attached to any ranging, so this is always null.
		/// </summary>
		public string Tag {
			get {
				return null;
			}
		}

		/// <summary>
		/// Returns the same instance instead of a copy, so the shared static choices stay the only
		/// objects callers see after cloning.
		/// </summary>
		public object Clone() {
			return this;
		}

		/// <summary>
		/// Shows the Name, for example "10pA LTD" or "AUTO".
		/// </summary>
		public override string ToString() {
			return Name;
		}
	}

	/// <summary>
	/// Auto ranging uses Value 0, set apart from the 9 to 20 block used by the limited-auto
	/// choices.
	/// </summary>
	[XmlRoot("SmuIsAutoRanging", Namespace = "Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class SmuIsAutoRanging : Models.ValraNix.Intrinsics.SmuIsRanging {
		public override string Name {
			get {
				return "AUTO";
			}
		}

		protected override int Value {
			get {
				return 0;
			}
		}
	}

	/// <summary>
	/// Each limited-auto class below pairs a constant Name with a Value one above the previous
	/// decade's, from 9 for 10pA to 20 for 1A. These match the Values of the fixed ranging with the
	/// same range.
	/// </summary>
	[XmlRoot("SmuIs10pALimitedAutoRanging", Namespace = "Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class SmuIs10pALimitedAutoRanging : Models.ValraNix.Intrinsics.SmuIsRanging {
		public override string Name {
			get {
				return "10pA LTD";
			}
		}

		protected override int Value {
			get {
				return 9;
			}
		}
	}

	[XmlRoot("SmuIs100pALimitedAutoRanging", Namespace = "Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class SmuIs100pALimitedAutoRanging : Models.ValraNix.Intrinsics.SmuIsRanging {
		public override string Name {
			get {
				return "100pA LTD";
			}
		}

		protected override int Value {
			get {
				return 10;
			}
		}
	}

	[XmlRoot("SmuIs1nALimitedAutoRanging", Namespace = "Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class SmuIs1nALimitedAutoRanging : Models.ValraNix.Intrinsics.SmuIsRanging {
		public override string Name {
			get {
				return "1nA LTD";
			}
		}

		protected override int Value {
			get {
				return 11;
			}
		}
	}

	[XmlRoot("SmuIs10nALimitedAutoRanging", Namespace = "Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class SmuIs10nALimitedAutoRanging : Models.ValraNix.Intrinsics.SmuIsRanging {
		public override string Name {
			get {
				return "10nA LTD";
			}
		}

		protected override int Value {
			get {
				return 12;
			}
		}
	}

	[XmlRoot("SmuIs100nALimitedAutoRanging", Namespace = "Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class SmuIs100nALimitedAutoRanging : Models.ValraNix.Intrinsics.SmuIsRanging {
		public override string Name {
			get {
				return "100nA LTD";
			}
		}

		protected override int Value {
			get {
				return 13;
			}
		}
	}

	[XmlRoot("SmuIs1uALimitedAutoRanging", Namespace = "Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class SmuIs1uALimitedAutoRanging : Models.ValraNix.Intrinsics.SmuIsRanging {
		public override string Name {
			get {
				return "1uA LTD";
			}
		}

		protected override int Value {
			get {
				return 14;
			}
		}
	}

	[XmlRoot("SmuIs10uALimitedAutoRanging", Namespace = "Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class SmuIs10uALimitedAutoRanging : Models.ValraNix.Intrinsics.SmuIsRanging {
		public override string Name {
			get {
				return "10uA LTD";
			}
		}

		protected override int Value {
			get {
				return 15;
			}
		}
	}

	[XmlRoot("SmuIs100uALimitedAutoRanging", Namespace = "Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class SmuIs100uALimitedAutoRanging : Models.ValraNix.Intrinsics.SmuIsRanging {
		public override string Name {
			get {
				return "100uA LTD";
			}
		}

		protected override int Value {
			get {
				return 16;
			}
		}
	}

	[XmlRoot("SmuIs1mALimitedAutoRanging", Namespace = "Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class SmuIs1mALimitedAutoRanging : Models.ValraNix.Intrinsics.SmuIsRanging {
		public override string Name {
			get {
				return "1mA LTD";
			}
		}

		protected override int Value {
			get {
				return 17;
			}
		}
	}

	[XmlRoot("SmuIs10mALimitedAutoRanging", Namespace = "Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class SmuIs10mALimitedAutoRanging : Models.ValraNix.Intrinsics.SmuIsRanging {
		public override string Name {
			get {
				return "10mA LTD";
			}
		}

		protected override int Value {
			get {
				return 18;
			}
		}
	}

	[XmlRoot("SmuIs100mALimitedAutoRanging", Namespace = "Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class SmuIs100mALimitedAutoRanging : Models.ValraNix.Intrinsics.SmuIsRanging {
		public override string Name {
			get {
				return "100mA LTD";
			}
		}

		protected override int Value {
			get {
				return 19;
			}
		}
	}

	/// <summary>
	/// Last limited-auto choice, Value 20, the same number 1A FXD uses before its negation in
	/// SmuImFixedRanging.Encode.
	/// </summary>
	[XmlRoot("SmuIs1ALimitedAutoRanging", Namespace = "Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class SmuIs1ALimitedAutoRanging : Models.ValraNix.Intrinsics.SmuIsRanging {
		public override string Name {
			get {
				return "1A LTD";
			}
		}

		protected override int Value {
			get {
				return 20;
			}
		}
	}

	/// <summary>
	/// Typed wrapper over the base descriptor set whose indexers return SmuIsRanging, both directly
	/// and through ISmuIsRangingSet.
	/// </summary>
	public class SmuIsRangingSet : Models.Generic.Intrinsics.MbrDescriptorSet, Models.Spa.Intrinsics.ServiceInterface.ISmuIsRangingSet {
		public SmuIsRangingSet(params Models.ValraNix.Intrinsics.SmuIsRanging[] rangings) : base(rangings) {
		}

		/// <summary>
		/// Hides the base indexer and casts each element, relying on the constructor accepting only
		/// SmuIsRanging.
		/// </summary>
		public new Models.ValraNix.Intrinsics.SmuIsRanging this[int index] {
			get {
				return (Models.ValraNix.Intrinsics.SmuIsRanging)base[index];
			}
		}

		/// <summary>
		/// Explicit interface indexer that forwards to the typed indexer above.
		/// </summary>
		Models.Spa.Intrinsics.ServiceInterface.ISmuIsRanging Models.Spa.Intrinsics.ServiceInterface.ISmuIsRangingSet.this[int index] {
			get {
				return this[index];
			}
		}
	}
}
