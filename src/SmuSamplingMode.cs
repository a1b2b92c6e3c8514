/*
 * Holds a one-member descriptor set containing Linear, named "LINEAR". FindInSet returns the
 * member whose ToString text equals value exactly, or null when none does.
 */
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics {
	public abstract class SmuSamplingMode {
		public static readonly Descriptor Linear;
		public static readonly DescriptorSet Set = new DescriptorSet();

		static SmuSamplingMode() {
			Set.Add((Linear = new Descriptor("LINEAR")));
		}

		public static IDescriptor FindInSet(string value) {
			for (int i = 0; i < Set.Count; i++) {
				if (Set[i].ToString() == value) {
					return Set[i];
				}
			}
			return null;
		}
	}
}
