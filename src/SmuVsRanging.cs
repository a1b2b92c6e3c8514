/*
 * Models the source-voltage ranging choices: automatic ranging and five limited-auto rangings
 * bounded at 2, 20, 40, 100 and 200 V, with no fixed variants. The static constructor creates one
 * instance of each and stores them in Set, which Decode scans to map an integer code back to its
 * ranging. Each concrete class supplies only a display Name and an integer Value: 0 for auto and
 * 11 to 15 for the limited choices. Unlike the measurement rangings, there are no mode or boundary
 * descriptors, no Resolve and no CompareTo override.
 */
using System;
using System.Xml.Serialization;

using Agilent.B1500.DataModels;
using Agilent.B1500.Instrumentation.Models.Generic.Intrinsics;
using Agilent.B1500.Instrumentation.Models.Spa.Intrinsics.ServiceInterface;
using MbrIntegralAsciiCommandParameter = Agilent.B1500.Instrumentation.Models.Generic.Intrinsics.MbrIntegralAsciiCommandParameter;

namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics {
	#region SmuVsRanging
	[XmlRoot("SmuVsRanging", Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public abstract class SmuVsRanging : MbrIntegralAsciiCommandParameter, ISmuVsRanging {
		public static readonly SmuVsRanging VsAuto;
		public static readonly SmuVsRanging Vs2VLimitedAuto;
		public static readonly SmuVsRanging Vs20VLimitedAuto;
		public static readonly SmuVsRanging Vs40VLimitedAuto;
		public static readonly SmuVsRanging Vs100VLimitedAuto;
		public static readonly SmuVsRanging Vs200VLimitedAuto;
		public static readonly SmuVsRangingSet Set;

		/// <summary>
		/// The array order is auto, then 2 V to 200 V, which is the order that Set enumerates and
		/// that Decode searches.
		/// </summary>
		static SmuVsRanging() {
			var rangings = new SmuVsRanging[6];
			rangings[0] = VsAuto = new SmuVsAutoRanging();
			rangings[1] = Vs2VLimitedAuto = new SmuVs2VLimitedAutoRanging();
			rangings[2] = Vs20VLimitedAuto = new SmuVs20VLimitedAutoRanging();
			rangings[3] = Vs40VLimitedAuto = new SmuVs40VLimitedAutoRanging();
			rangings[4] = Vs100VLimitedAuto = new SmuVs100VLimitedAutoRanging();
			rangings[5] = Vs200VLimitedAuto = new SmuVs200VLimitedAutoRanging();

			Set = new SmuVsRangingSet(rangings);
		}

		#region Decoding
		/// <summary>
		/// Scans all six members of Set for a matching Code, and an unknown code throws an
		/// ArgumentException.
		/// </summary>
		public static SmuVsRanging Decode(int code) {
			foreach (SmuVsRanging ranging in Set) {
				if (ranging.Code == code) {
					return ranging;
				}
			}
			throw new ArgumentException();
		}
		#endregion

		public abstract string Name { get; }
		public string Description { get { return String.Empty; } }
		public string Tag { get { return null; } }

		#region Overridden: Xxx
		/// <summary>
		/// Returns the shared instance itself, since the classes declare no instance fields to
		/// copy.
		/// </summary>
		public object Clone() { return this; }
		
		public override string ToString() { return Name; }
		#endregion
	}

	#region SmuVsAutoRanging
	[XmlRoot("SmuVsAutoRanging", Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class SmuVsAutoRanging : SmuVsRanging {
		public override string Name { get { return "AUTO"; } }

		#region Overridden: SmuVsRanging
		/// <summary>
		/// Auto uses 0, and the limited-auto boundaries from 2 V to 200 V use 11 to 15, the same
		/// numbers as the measurement rangings.
		/// </summary>
		protected override int Value { get { return 0; } }
		#endregion
	}
	#endregion

	#region SmuVs2VRanging
	[XmlRoot("SmuVs2VLimitedAutoRanging", Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class SmuVs2VLimitedAutoRanging : SmuVsRanging {
		public override string Name { get { return "2V LTD"; } }

		#region Overridden: SmuVsRanging
		protected override int Value { get { return 11; } }
		#endregion
	}
	#endregion
	#region SmuVs20VRanging
	[XmlRoot("SmuVs20VLimitedAutoRanging", Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class SmuVs20VLimitedAutoRanging : SmuVsRanging {
		public override string Name { get { return "20V LTD"; } }

		#region Overridden: SmuVsRanging
		protected override int Value { get { return 12; } }
		#endregion
	}
	#endregion
	#region SmuVs40VRanging
	[XmlRoot("SmuVs40VLimitedAutoRanging", Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class SmuVs40VLimitedAutoRanging : SmuVsRanging {
		public override string Name { get { return "40V LTD"; } }

		#region Overridden: SmuVsRanging
		protected override int Value { get { return 13; } }
		#endregion
	}
	#endregion
	#region SmuVs100VRanging
	[XmlRoot("SmuVs100VLimitedAutoRanging", Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class SmuVs100VLimitedAutoRanging : SmuVsRanging {
		public override string Name { get { return "100V LTD"; } }

		#region Overridden: SmuVsRanging
		protected override int Value { get { return 14; } }
		#endregion
	}
	#endregion
	#region SmuVs200VRanging
	[XmlRoot("SmuVs200VLimitedAutoRanging", Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
	public class SmuVs200VLimitedAutoRanging : SmuVsRanging {
		public override string Name { get { return "200V LTD"; } }

		#region Overridden: SmuVsRanging
		protected override int Value { get { return 15; } }
		#endregion
	}
	#endregion
	#endregion

	/// <summary>
	/// Typed wrapper over MbrDescriptorSet. The public indexer casts each element to SmuVsRanging,
	/// and the explicit interface indexer forwards to that public indexer.
	/// </summary>
	public class SmuVsRangingSet : MbrDescriptorSet, ISmuVsRangingSet {
		public SmuVsRangingSet(params SmuVsRanging[] rangings) : base(rangings) {}

		#region Implementation of ISmuVsRangingSet
		ISmuVsRanging ISmuVsRangingSet.this[int index] {
			get { return this[index]; }
		}
		#endregion

		public new SmuVsRanging this[int index] {
			get { return (SmuVsRanging) base[index]; }
		}
	}
}
