/*
 * Holds one static descriptor set, built once in the static constructor with a single entry, and
 * looks entries up by their text.
 */
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
    public abstract class PostSamplingOutput
    {
        public static readonly Descriptor SourceValue;

        public static readonly DescriptorSet Set;

        static PostSamplingOutput()
        {
            DescriptorSet set = new DescriptorSet();

            set.Add(SourceValue = new Descriptor("SOURCE"));

            Set = set;
        }

        /// <summary>
        /// Linear search comparing each entry's ToString text with value; a null or unmatched value
        /// returns null.
        /// </summary>
        public static IDescriptor FindInSet(string value)
        {
            for (int index = 0; index < Set.Count; ++index)
                if (Set[index].ToString() == value)
                    return Set[index];

            return null;
        }
    }
}
