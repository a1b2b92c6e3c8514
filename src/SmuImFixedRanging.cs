/*
 * Defines twelve fixed current rangings, one per decade from 10pA to 1A. Each one reports a
 * display name, a boundary descriptor, a Value from 9 to 20 and its boundary as a number. The
 * static constructor gathers one instance of each into Set in ascending order, and Clip depends on
 * that order when it walks Set to pick the smallest range that covers a limit. Resolve maps a
 * boundary descriptor back to a member of Set. SmuImRangingSet wraps the base descriptor set so
 * its indexer returns SmuImRanging without casts at call sites.
 */
using System;
using System.Xml.Serialization;
using Agilent.B1500.DataModels;
using Agilent.B1500.Instrumentation.Models.Spa.Intrinsics;

namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics {
	[XmlRoot("SmuImFixedRanging", Namespace = "Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public abstract class SmuImFixedRanging : SmuImRanging {
		/// <summary>
		/// Shared list of the fixed rangings, hiding the base class Set; it is filled once by the
		/// static constructor and read by Resolve and Clip.
		/// </summary>
		public new static readonly SmuImRangingSet Set;

		/// <summary>
		/// Entries run from 1E-11 up to 1.0 in AbsBoundaryValue. Clip returns the first covering
		/// entry, so a ranging added out of this ascending order would make Clip pick a larger
		/// range than needed.
		/// </summary>
		static SmuImFixedRanging() {
			Models.ValraNix.Intrinsics.SmuImRanging[] array = new Models.ValraNix.Intrinsics.SmuImRanging[12];
			array[0] = new Models.ValraNix.Intrinsics.SmuIm10pAFixedRanging();
			array[1] = new Models.ValraNix.Intrinsics.SmuIm100pAFixedRanging();
			array[2] = new Models.ValraNix.Intrinsics.SmuIm1nAFixedRanging();
			array[3] = new Models.ValraNix.Intrinsics.SmuIm10nAFixedRanging();
			array[4] = new Models.ValraNix.Intrinsics.SmuIm100nAFixedRanging();
			array[5] = new Models.ValraNix.Intrinsics.SmuIm1uAFixedRanging();
			array[6] = new Models.ValraNix.Intrinsics.SmuIm10uAFixedRanging();
			array[7] = new Models.ValraNix.Intrinsics.SmuIm100uAFixedRanging();
			array[8] = new Models.ValraNix.Intrinsics.SmuIm1mAFixedRanging();
			array[9] = new Models.ValraNix.Intrinsics.SmuIm10mAFixedRanging();
			array[10] = new Models.ValraNix.Intrinsics.SmuIm100mAFixedRanging();
			array[11] = new Models.ValraNix.Intrinsics.SmuIm1AFixedRanging();
			Set = new SmuImRangingSet(array);
		}

		/// <summary>
		/// Linear scan that compares each member's Boundary with Equals and returns the first
		/// match; a boundary that matches none falls through to the default below. Example: passing
		/// IBoundary.I1nA returns the 1nA FXD instance held in Set.
		/// </summary>
		public static SmuImRanging Resolve(IDescriptor boundary) {
			for (int i = 0; i < Set.Count; i++) {
				if (Set[i].Boundary.Equals(boundary)) {
					return Set[i];
				}
			}
			// The fallback is a newly created 100mA FXD object, not the instance stored at
			// Set[10].
			return new Models.ValraNix.Intrinsics.SmuIm100mAFixedRanging();
		}

		/// <summary>
		/// Raises the requested ranging to the smallest fixed ranging in Set whose boundary covers
		/// the limit's AbsMaxValue, but only if that ranging is also in the supplied rangings.
		/// Example: limit Is1mA (1E-3) with ranging 10uA FXD gives 1mA FXD; with ranging 10mA FXD
		/// the ranging is returned unchanged.
		/// </summary>
		public static SmuImFixedRanging Clip(SmuImFixedRanging ranging, Models.ValraNix.Intrinsics.SmuIsRange limit, SmuImRangingSet rangings) {
			for (int i = 0; i < Set.Count; i++) {
				// Every entry placed in Set is one of the fixed ranging subclasses, so this cast
				// yields a non-null value at each index.
				SmuImFixedRanging smuImFixedRanging = Set[i] as SmuImFixedRanging;
				// Set is ordered by ascending boundary, so the first match is the smallest range
				// able to hold the limit. A candidate absent from rangings (IndexOf returns -1) is
				// passed over.
				if (limit.AbsMaxValue <= smuImFixedRanging.AbsBoundaryValue && rangings.IndexOf(smuImFixedRanging) >= 0) {
					// Clip only ever widens: the candidate replaces ranging when the candidate's
					// boundary is larger. Example: ranging 100pA FXD (1E-10) with limit Is10nA
					// (1E-8) takes the candidate 10nA FXD, since 1E-10 < 1E-8.
					if (ranging.AbsBoundaryValue < smuImFixedRanging.AbsBoundaryValue) {
						return smuImFixedRanging;
					}
					// The loop stops at the first acceptable candidate even when ranging already
					// exceeds it, so larger candidates later in Set are never compared.
					return ranging;
				}
			}
			// Reached when no entry both covers the limit and belongs to rangings, for example
			// limit Is1AMax with rangings lacking 1A FXD; ranging is then returned as passed in.
			return ranging;
		}

		/// <summary>
		/// Every fixed subclass reports the same Fixed mode descriptor; XmlIgnore keeps this
		/// computed value out of XML serialization.
		/// </summary>
		[XmlIgnore()]
		public override IDescriptor Mode {
			get {
				return Models.Spa.Intrinsics.SmuRanging.Mode.Fixed;
			}
		}

		/// <summary>
		/// Enum counterpart of Mode, likewise constant for all subclasses and excluded from XML.
		/// </summary>
		[XmlIgnore()]
		public override Models.ValraNix.Intrinsics.RangingMode RangingMode {
			get {
				return Models.ValraNix.Intrinsics.RangingMode.Fixed;
			}
		}

		/// <summary>
		/// Magnitude of the range boundary, one decade per subclass from 1E-11 to 1.0. It is on the
		/// same scale as SmuIsRange.AbsMaxValue, which Clip compares it against.
		/// </summary>
		protected abstract double AbsBoundaryValue {
			get;
		}

		/// <summary>
		/// Negating Value makes every fixed code negative: 10pA FXD (Value 9) gives -9 and 1A FXD
		/// (Value 20) gives -20.
		/// </summary>
		protected override int Encode() {
			return -1 * Value;
		}
	}

	/// <summary>
	/// Each concrete fixed ranging below follows one pattern: a constant Name, an IBoundary
	/// descriptor used by Resolve, a Value one higher than the previous decade's, and an
	/// AbsBoundaryValue ten times the previous one.
	/// </summary>
	[XmlRoot("SmuIm10pAFixedRanging", Namespace = "Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class SmuIm10pAFixedRanging : Models.ValraNix.Intrinsics.SmuImFixedRanging {
		public override string Name {
			get {
				return "10pA FXD";
			}
		}

		[XmlIgnore()]
		public override IDescriptor Boundary {
			get {
				return Models.Spa.Intrinsics.SmuRanging.IBoundary.I10pA;
			}
		}

		protected override int Value {
			get {
				return 9;
			}
		}

		protected override double AbsBoundaryValue {
			get {
				return 1E-11;
			}
		}
	}

	[XmlRoot("SmuIm100pAFixedRanging", Namespace = "Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class SmuIm100pAFixedRanging : Models.ValraNix.Intrinsics.SmuImFixedRanging {
		public override string Name {
			get {
				return "100pA FXD";
			}
		}

		[XmlIgnore()]
		public override IDescriptor Boundary {
			get {
				return Models.Spa.Intrinsics.SmuRanging.IBoundary.I100pA;
			}
		}

		protected override int Value {
			get {
				return 10;
			}
		}

		protected override double AbsBoundaryValue {
			get {
				return 1E-10;
			}
		}
	}

	[XmlRoot("SmuIm1nAFixedRanging", Namespace = "Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class SmuIm1nAFixedRanging : Models.ValraNix.Intrinsics.SmuImFixedRanging {
		public override string Name {
			get {
				return "1nA FXD";
			}
		}

		[XmlIgnore()]
		public override IDescriptor Boundary {
			get {
				return Models.Spa.Intrinsics.SmuRanging.IBoundary.I1nA;
			}
		}

		protected override int Value {
			get {
				return 11;
			}
		}

		protected override double AbsBoundaryValue {
			get {
				return 1E-9;
			}
		}
	}

	[XmlRoot("SmuIm10nAFixedRanging", Namespace = "Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class SmuIm10nAFixedRanging : Models.ValraNix.Intrinsics.SmuImFixedRanging {
		public override string Name {
			get {
				return "10nA FXD";
			}
		}

		[XmlIgnore()]
		public override IDescriptor Boundary {
			get {
				return Models.Spa.Intrinsics.SmuRanging.IBoundary.I10nA;
			}
		}

		protected override int Value {
			get {
				return 12;
			}
		}

		protected override double AbsBoundaryValue {
			get {
				return 1E-8;
			}
		}
	}

	[XmlRoot("SmuIm100nAFixedRanging", Namespace = "Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class SmuIm100nAFixedRanging : Models.ValraNix.Intrinsics.SmuImFixedRanging {
		public override string Name {
			get {
				return "100nA FXD";
			}
		}

		[XmlIgnore()]
		public override IDescriptor Boundary {
			get {
				return Models.Spa.Intrinsics.SmuRanging.IBoundary.I100nA;
			}
		}

		protected override int Value {
			get {
				return 13;
			}
		}

		protected override double AbsBoundaryValue {
			get {
				return 1E-7;
			}
		}
	}

	[XmlRoot("SmuIm1uAFixedRanging", Namespace = "Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class SmuIm1uAFixedRanging : Models.ValraNix.Intrinsics.SmuImFixedRanging {
		public override string Name {
			get {
				return "1uA FXD";
			}
		}

		[XmlIgnore()]
		public override IDescriptor Boundary {
			get {
				return Models.Spa.Intrinsics.SmuRanging.IBoundary.I1uA;
			}
		}

		protected override int Value {
			get {
				return 14;
			}
		}

		protected override double AbsBoundaryValue {
			get {
				return 1E-6;
			}
		}
	}

	[XmlRoot("SmuIm10uAFixedRanging", Namespace = "Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class SmuIm10uAFixedRanging : Models.ValraNix.Intrinsics.SmuImFixedRanging {
		public override string Name {
			get {
				return "10uA FXD";
			}
		}

		[XmlIgnore()]
		public override IDescriptor Boundary {
			get {
				return Models.Spa.Intrinsics.SmuRanging.IBoundary.I10uA;
			}
		}

		protected override int Value {
			get {
				return 15;
			}
		}

		protected override double AbsBoundaryValue {
			get {
				return 1E-5;
			}
		}
	}

	[XmlRoot("SmuIm100uAFixedRanging", Namespace = "Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class SmuIm100uAFixedRanging : Models.ValraNix.Intrinsics.SmuImFixedRanging {
		public override string Name {
			get {
				return "100uA FXD";
			}
		}

		[XmlIgnore()]
		public override IDescriptor Boundary {
			get {
				return Models.Spa.Intrinsics.SmuRanging.IBoundary.I100uA;
			}
		}

		protected override int Value {
			get {
				return 16;
			}
		}

		protected override double AbsBoundaryValue {
			get {
				return 1E-4;
			}
		}
	}

	[XmlRoot("SmuIm1mAFixedRanging", Namespace = "Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class SmuIm1mAFixedRanging : Models.ValraNix.Intrinsics.SmuImFixedRanging {
		public override string Name {
			get {
				return "1mA FXD";
			}
		}

		[XmlIgnore()]
		public override IDescriptor Boundary {
			get {
				return Models.Spa.Intrinsics.SmuRanging.IBoundary.I1mA;
			}
		}

		protected override int Value {
			get {
				return 17;
			}
		}

		protected override double AbsBoundaryValue {
			get {
				return 0.001;
			}
		}
	}

	[XmlRoot("SmuIm10mAFixedRanging", Namespace = "Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class SmuIm10mAFixedRanging : Models.ValraNix.Intrinsics.SmuImFixedRanging {
		public override string Name {
			get {
				return "10mA FXD";
			}
		}

		[XmlIgnore()]
		public override IDescriptor Boundary {
			get {
				return Models.Spa.Intrinsics.SmuRanging.IBoundary.I10mA;
			}
		}

		protected override int Value {
			get {
				return 18;
			}
		}

		protected override double AbsBoundaryValue {
			get {
				return 0.01;
			}
		}
	}

	/// <summary>
	/// This class also serves as the Resolve fallback when no boundary matches.
	/// </summary>
	[XmlRoot("SmuIm100mAFixedRanging", Namespace = "Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class SmuIm100mAFixedRanging : Models.ValraNix.Intrinsics.SmuImFixedRanging {
		public override string Name {
			get {
				return "100mA FXD";
			}
		}

		[XmlIgnore()]
		public override IDescriptor Boundary {
			get {
				return Models.Spa.Intrinsics.SmuRanging.IBoundary.I100mA;
			}
		}

		protected override int Value {
			get {
				return 19;
			}
		}

		protected override double AbsBoundaryValue {
			get {
				return 0.1;
			}
		}
	}

	/// <summary>
	/// Top of the list: Value 20 encodes as -20, and its boundary of 1.0 is the last one Clip can
	/// choose.
	/// </summary>
	[XmlRoot("SmuIm1AFixedRanging", Namespace = "Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class SmuIm1AFixedRanging : Models.ValraNix.Intrinsics.SmuImFixedRanging {
		public override string Name {
			get {
				return "1A FXD";
			}
		}

		[XmlIgnore()]
		public override IDescriptor Boundary {
			get {
				return Models.Spa.Intrinsics.SmuRanging.IBoundary.I1A;
			}
		}

		protected override int Value {
			get {
				return 20;
			}
		}

		protected override double AbsBoundaryValue {
			get {
				return 1.0;
			}
		}
	}

	/// <summary>
	/// Typed wrapper over the base descriptor set that exposes its members as SmuImRanging, both
	/// directly and through ISmuImRangingSet.
	/// </summary>
	public class SmuImRangingSet : Models.Generic.Intrinsics.MbrDescriptorSet, Models.Spa.Intrinsics.ServiceInterface.ISmuImRangingSet {
		public SmuImRangingSet(params Models.ValraNix.Intrinsics.SmuImRanging[] rangings) : base(rangings) {
		}

		/// <summary>
		/// Hides the base indexer and casts each element, which the constructor's SmuImRanging
		/// parameter type supports.
		/// </summary>
		public new Models.ValraNix.Intrinsics.SmuImRanging this[int index] {
			get {
				return (Models.ValraNix.Intrinsics.SmuImRanging)base[index];
			}
		}

		/// <summary>
		/// Explicit interface indexer that forwards to the typed indexer, so interface callers get
		/// the same element.
		/// </summary>
		Models.Spa.Intrinsics.ServiceInterface.ISmuImRanging Models.Spa.Intrinsics.ServiceInterface.ISmuImRangingSet.this[int index] {
			get {
				return this[index];
			}
		}
	}
}
