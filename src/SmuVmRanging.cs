/*
 * Models the voltage-measurement ranging choices as a closed family of stateless objects: one auto
 * ranging, and five limited-auto and five fixed rangings at 2, 20, 40, 100 and 200 V boundaries.
 * The base type's static constructor builds one instance of each choice and puts them in Set,
 * which Decode scans to turn an integer code back into an object. Resolve goes the other way, from
 * a mode and boundary descriptor pair, and hands off to the limited-auto or fixed subclass, each
 * of which keeps its own five-member Set. Each concrete class supplies its display Name, its
 * descriptors and an integer Value, which fixed rangings negate when encoding.
 */
using System;
using System.Xml.Serialization;

using Agilent.B1500.DataModels;
using Agilent.B1500.Instrumentation.Models.Generic.Intrinsics;
using Agilent.B1500.Instrumentation.Models.Spa.Intrinsics;
using Agilent.B1500.Instrumentation.Models.Spa.Intrinsics.ServiceInterface;
using MbrIntegralAsciiCommandParameter = Agilent.B1500.Instrumentation.Models.Generic.Intrinsics.MbrIntegralAsciiCommandParameter;

namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics {
	/// <summary>
	/// Each concrete subclass fixes Name, Mode, Boundary, RangingMode and Value as constants, and
	/// declares no instance fields.
	/// </summary>
	[XmlRoot("SmuVmRanging", Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public abstract class SmuVmRanging : MbrIntegralAsciiCommandParameter, ISmuVmRanging {
		/// <summary>
		/// These are shared instances, one per choice, and the static constructor below places the
		/// same objects in Set.
		/// </summary>
		public static readonly SmuVmRanging VmAuto;
		public static readonly SmuVmRanging Vm2VLimitedAuto;
		public static readonly SmuVmRanging Vm20VLimitedAuto;
		public static readonly SmuVmRanging Vm40VLimitedAuto;
		public static readonly SmuVmRanging Vm100VLimitedAuto;
		public static readonly SmuVmRanging Vm200VLimitedAuto;
		public static readonly SmuVmRanging Vm2VFixed;
		public static readonly SmuVmRanging Vm20VFixed;
		public static readonly SmuVmRanging Vm40VFixed;
		public static readonly SmuVmRanging Vm100VFixed;
		public static readonly SmuVmRanging Vm200VFixed;
		public static readonly SmuVmRangingSet Set;

		/// <summary>
		/// Fills the array in a fixed order: auto first, then limited-auto and then fixed, each
		/// from 2 V to 200 V. Set enumerates in that order, and Decode returns the first Code match
		/// it finds.
		/// </summary>
		static SmuVmRanging() {
			var rangings = new SmuVmRanging[11];
			rangings[0] = VmAuto = new SmuVmAutoRanging();
			rangings[1] = Vm2VLimitedAuto = new SmuVm2VLimitedAutoRanging();
			rangings[2] = Vm20VLimitedAuto = new SmuVm20VLimitedAutoRanging();
			rangings[3] = Vm40VLimitedAuto = new SmuVm40VLimitedAutoRanging();
			rangings[4] = Vm100VLimitedAuto = new SmuVm100VLimitedAutoRanging();
			rangings[5] = Vm200VLimitedAuto = new SmuVm200VLimitedAutoRanging();
			rangings[6] = Vm2VFixed = new SmuVm2VFixedRanging();
			rangings[7] = Vm20VFixed = new SmuVm20VFixedRanging();
			rangings[8] = Vm40VFixed = new SmuVm40VFixedRanging();
			rangings[9] = Vm100VFixed = new SmuVm100VFixedRanging();
			rangings[10] = Vm200VFixed = new SmuVm200VFixedRanging();
			
			Set = new SmuVmRangingSet(rangings);
		}

		#region Decoding
		/// <summary>
		/// Searches all eleven members of Set in order, comparing each member's Code. A code that
		/// no member carries throws an ArgumentException with no message.
		/// </summary>
		public static SmuVmRanging Decode(int code) {
			foreach (SmuVmRanging ranging in Set) {
				if (ranging.Code == code) {
					return ranging;
				}
			}
			throw new ArgumentException();
		}

		/// <summary>
		/// Maps a mode and a boundary to a ranging. A Fixed or LimitedAuto mode with a null
		/// boundary falls back to the 100 V choice of that mode, while a non-null boundary is
		/// looked up in that subclass's own Set. Any other mode yields VmAuto and ignores the
		/// boundary. Example: LimitedAuto with V40V returns the 40V LTD member of
		/// SmuVmLimitedAutoRanging.Set, which is a different object from Vm40VLimitedAuto.
		/// </summary>
		public static SmuVmRanging Resolve(IDescriptor mode, IDescriptor boundary) {
			// Equals is called on the known mode descriptor rather than on the argument, so mode
			// itself is not dereferenced here.
			if (SmuRanging.Mode.Fixed.Equals(mode)) {
				return boundary != null ? SmuVmFixedRanging.Resolve(boundary) : Vm100VFixed;
			}
			if (SmuRanging.Mode.LimitedAuto.Equals(mode)) {
				return boundary != null ? SmuVmLimitedAutoRanging.Resolve(boundary) : Vm100VLimitedAuto;
			}
			return VmAuto;
		}
		#endregion

		public abstract string Name { get; }
		/// <summary>
		/// Every ranging has an empty Description and a null Tag; only Name differs per class.
		/// </summary>
		public string Description { get { return String.Empty; } }
		public string Tag { get { return null; } }

		#region Overridden: Xxx
		/// <summary>
		/// These descriptor properties are excluded from XML serialization.
		/// </summary>
		[XmlIgnore]
		public abstract IDescriptor Mode { get; }
		[XmlIgnore]
		public abstract IDescriptor Boundary { get; }
		[XmlIgnore]
		public abstract RangingMode RangingMode { get; }
		
		/// <summary>
		/// Returns the instance itself rather than a copy, and the ranging classes hold no instance
		/// fields that a copy would need.
		/// </summary>
		public object Clone() { return this; }
		
		public override string ToString() { return Name; }
		
		/// <summary>
		/// Orders rangings by the difference of their encodings, and a null argument returns 1.
		/// Example: 2V FXD encodes to -11 and 20V FXD to -12, so comparing the first with the
		/// second gives -11 - (-12) = 1. An argument that is not a SmuVmRanging makes the cast
		/// fail, and that failure is rethrown as an ArgumentException.
		/// </summary>
		public override int CompareTo(object obj) {
			try {
				var ranging = (SmuVmRanging) obj;

				return ranging == null ? 1 : Encode() - ranging.Encode();
			} catch (InvalidCastException) {
				throw new ArgumentException();
			}
		}
		#endregion
	}

	#region SmuVmAutoRanging
	[XmlRoot("SmuVmAutoRanging", Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class SmuVmAutoRanging : SmuVmRanging {
		public override string Name { get { return "AUTO"; } }

		#region Overridden: SmuVmRanging
		[XmlIgnore]
		public override IDescriptor Mode { get { return SmuRanging.Mode.Auto; } }
		[XmlIgnore]
		public override IDescriptor Boundary { get { return SmuRanging.VBoundary.None; } }
		public override RangingMode RangingMode { get { return RangingMode.Auto; } }
		
		/// <summary>
		/// Auto uses Value 0, while the limited-auto and fixed boundaries use 11 through 15.
		/// </summary>
		protected override int Value { get { return 0; } }
		#endregion
	}
	#endregion

	#region SmuVmLimitedAutoRanging
	[XmlRoot("SmuVmLimitedAutoRanging", Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public abstract class SmuVmLimitedAutoRanging : SmuVmRanging {
		/// <summary>
		/// Holds its own five instances in ascending boundary order from 2 V to 200 V. These are
		/// objects separate from the statics of SmuVmRanging.
		/// </summary>
		public static readonly SmuVmRangingSet Set;

		static SmuVmLimitedAutoRanging() {
			var rangings = new SmuVmRanging[5];
			rangings[0] = new SmuVm2VLimitedAutoRanging();
			rangings[1] = new SmuVm20VLimitedAutoRanging();
			rangings[2] = new SmuVm40VLimitedAutoRanging();
			rangings[3] = new SmuVm100VLimitedAutoRanging();
			rangings[4] = new SmuVm200VLimitedAutoRanging();

			Set = new SmuVmRangingSet(rangings);
		}
		
		/// <summary>
		/// Returns the first member whose Boundary equals the given descriptor. An unmatched
		/// descriptor yields a fresh 2V LTD instance instead of throwing. SmuVmRanging.Resolve only
		/// calls this with a non-null boundary.
		/// </summary>
		public static SmuVmRanging Resolve(IDescriptor boundary) {
			for (int i = 0; i < Set.Count; i++) {
				if (Set[i].Boundary.Equals(boundary)) {
					return Set[i];
				}
			}
			return new SmuVm2VLimitedAutoRanging();
		}
		#region Overridden: SmuVmRanging
		[XmlIgnore]
		public override IDescriptor Mode { get { return SmuRanging.Mode.LimitedAuto; } }
		[XmlIgnore]
		public override RangingMode RangingMode { get { return RangingMode.LimitedAuto; } }
		#endregion
	}

	#region SmuVm2VLimitedAutoRanging
	[XmlRoot("SmuVm2VLimitedAutoRanging", Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class SmuVm2VLimitedAutoRanging : SmuVmLimitedAutoRanging {
		public override string Name { get { return "2V LTD"; } }

		#region Overridden: SmuVmLimitedAutoRanging
		[XmlIgnore]
		public override IDescriptor Boundary { get { return SmuRanging.VBoundary.V2V; } }
		/// <summary>
		/// This is the same Value as the 2V FXD class, which SmuVmFixedRanging.Encode negates to
		/// -11.
		/// </summary>
		protected override int Value { get { return 11; } }
		#endregion
	}
	#endregion
	#region SmuVm20VLimitedAutoRanging
	[XmlRoot("SmuVm20VLimitedAutoRanging", Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class SmuVm20VLimitedAutoRanging : SmuVmLimitedAutoRanging {
		public override string Name { get { return "20V LTD"; } }

		#region Overridden: SmuVmLimitedAutoRanging
		[XmlIgnore]
		public override IDescriptor Boundary { get { return SmuRanging.VBoundary.V20V; } }
		protected override int Value { get { return 12; } }
		#endregion
	}
	#endregion
	#region SmuVm40VLimitedAutoRanging
	[XmlRoot("SmuVm40VLimitedAutoRanging", Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class SmuVm40VLimitedAutoRanging : SmuVmLimitedAutoRanging {
		public override string Name { get { return "40V LTD"; } }

		#region Overridden: SmuVmLimitedAutoRanging
		[XmlIgnore]
		public override IDescriptor Boundary { get { return SmuRanging.VBoundary.V40V; } }
		protected override int Value { get { return 13; } }
		#endregion
	}
	#endregion
	#region SmuVm100VLimitedAutoRanging
	[XmlRoot("SmuVm100VLimitedAutoRanging", Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class SmuVm100VLimitedAutoRanging : SmuVmLimitedAutoRanging {
		public override string Name { get { return "100V LTD"; } }

		#region Overridden: SmuVmLimitedAutoRanging
		[XmlIgnore]
		public override IDescriptor Boundary { get { return SmuRanging.VBoundary.V100V; } }
		protected override int Value { get { return 14; } }
		#endregion
	}
	#endregion
	#region SmuVm200VLimitedAutoRanging
	[XmlRoot("SmuVm200VLimitedAutoRanging", Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class SmuVm200VLimitedAutoRanging : SmuVmLimitedAutoRanging {
		public override string Name { get { return "200V LTD"; } }

		#region Overridden: SmuVmLimitedAutoRanging
		[XmlIgnore]
		public override IDescriptor Boundary { get { return SmuRanging.VBoundary.V200V; } }
		protected override int Value { get { return 15; } }
		#endregion
	}
	#endregion
	#endregion

	#region SmuVmFixedRanging
	[XmlRoot("SmuVmFixedRanging", Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public abstract class SmuVmFixedRanging : SmuVmRanging {
		/// <summary>
		/// Holds five fixed instances from 2 V to 200 V, which are distinct objects from
		/// SmuVmRanging statics such as Vm2VFixed.
		/// </summary>
		public static readonly SmuVmRangingSet Set;

		static SmuVmFixedRanging() {
			var rangings = new SmuVmRanging[5];
			rangings[0] = new SmuVm2VFixedRanging();
			rangings[1] = new SmuVm20VFixedRanging();
			rangings[2] = new SmuVm40VFixedRanging();
			rangings[3] = new SmuVm100VFixedRanging();
			rangings[4] = new SmuVm200VFixedRanging();

			Set = new SmuVmRangingSet(rangings);
		}
		
		/// <summary>
		/// Uses the same search as the limited-auto Resolve: the first Boundary match wins, and no
		/// match falls back to a new 2V FXD instance.
		/// </summary>
		public static SmuVmRanging Resolve(IDescriptor boundary) {
			for (int i = 0; i < Set.Count; i++) {
				if (Set[i].Boundary.Equals(boundary)) {
					return Set[i];
				}
			}
			return new SmuVm2VFixedRanging();
		}

		#region Overridden: SmuVmRanging
		[XmlIgnore]
		public override IDescriptor Mode { get { return SmuRanging.Mode.Fixed; } }
		[XmlIgnore]
		public override RangingMode RangingMode { get { return RangingMode.Fixed; } }
		#endregion

		/// <summary>
		/// Negates Value for every fixed ranging, so 2 V through 200 V become -11 through -15.
		/// Because CompareTo subtracts these encodings, a fixed ranging with a larger boundary
		/// compares lower than one with a smaller boundary.
		/// </summary>
		protected override int Encode() { return -1*Value; }
	}

	#region SmuVm2VFixedRanging
	[XmlRoot("SmuVm2VFixedRanging", Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class SmuVm2VFixedRanging : SmuVmFixedRanging {
		public override string Name { get { return "2V FXD"; } }

		#region Overridden: SmuVmFixedRanging
		[XmlIgnore]
		public override IDescriptor Boundary { get { return SmuRanging.VBoundary.V2V; } }
		protected override int Value { get { return 11; } }
		#endregion
	}
	#endregion
	#region SmuVm20VFixedRanging
	[XmlRoot("SmuVm20VFixedRanging", Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class SmuVm20VFixedRanging : SmuVmFixedRanging {
		public override string Name { get { return "20V FXD"; } }

		#region Overridden: SmuVmFixedRanging
		[XmlIgnore]
		public override IDescriptor Boundary { get { return SmuRanging.VBoundary.V20V; } }
		protected override int Value { get { return 12; } }
		#endregion
	}
	#endregion
	#region SmuVm40VFixedRanging
	[XmlRoot("SmuVm40VFixedRanging", Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class SmuVm40VFixedRanging : SmuVmFixedRanging {
		public override string Name { get { return "40V FXD"; } }

		#region Overridden: SmuVmFixedRanging
		[XmlIgnore]
		public override IDescriptor Boundary { get { return SmuRanging.VBoundary.V40V; } }
		protected override int Value { get { return 13; } }
		#endregion
	}
	#endregion
	#region SmuVm100VFixedRanging
	[XmlRoot("SmuVm100VFixedRanging", Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class SmuVm100VFixedRanging : SmuVmFixedRanging {
		public override string Name { get { return "100V FXD"; } }

		#region Overridden: SmuVmFixedRanging
		[XmlIgnore]
		public override IDescriptor Boundary { get { return SmuRanging.VBoundary.V100V; } }
		protected override int Value { get { return 14; } }
		#endregion
	}
	#endregion
	#region SmuVm200VFixedRanging
	[XmlRoot("SmuVm200VFixedRanging", Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class SmuVm200VFixedRanging : SmuVmFixedRanging {
		public override string Name { get { return "200V FXD"; } }

		#region Overridden: SmuVmFixedRanging
		[XmlIgnore]
		public override IDescriptor Boundary { get { return SmuRanging.VBoundary.V200V; } }
		protected override int Value { get { return 15; } }
		#endregion
	}
	#endregion
	#endregion

	/// <summary>
	/// Typed view over MbrDescriptorSet that holds the rangings in the order given to the
	/// constructor.
	/// </summary>
	public class SmuVmRangingSet : MbrDescriptorSet, ISmuVmRangingSet {
		public SmuVmRangingSet(params SmuVmRanging[] rangings) : base(rangings) {}

		#region Implementation of ISmuVmRangingSet
		/// <summary>
		/// The explicit interface indexer forwards to the typed indexer below, so interface callers
		/// get the same element.
		/// </summary>
		ISmuVmRanging ISmuVmRangingSet.this[int index] {
			get { return this[index]; }
		}
		#endregion

		/// <summary>
		/// Hides the base indexer and casts each element to SmuVmRanging; every element passed in
		/// through the constructor is of that type.
		/// </summary>
		public new SmuVmRanging this[int index] {
			get { return (SmuVmRanging) base[index]; }
		}
	}
}
