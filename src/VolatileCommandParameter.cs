/*
 * Turns a bool, int, double, qualified double or string into its final text at construction, then
 * hands that text back unchanged from ToParameterString. The non-string overloads chain down to
 * the string constructor.
 */
using System.Globalization;
using Agilent.B1500.DataModels;
namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics
{
    // parameter converted to string at construction
    public class VolatileCommandParameter : ICommandParameter, Agilent.B1500.Instrumentation.Models.Generic.Intrinsics.IAsciiCommandParameter
    {
        private string value;

        /// <summary>
        /// Via the int overload, true becomes "1" and false becomes "0".
        /// </summary>
        public VolatileCommandParameter(bool value)
            : this(value ? 1 : 0)
        {
        }

        public VolatileCommandParameter(int value)
            : this(value.ToString(CultureInfo.InvariantCulture))
        {
        }

        /// <summary>
        /// Invariant culture keeps a dot as the decimal separator, so 0.5 is written as "0.5"
        /// whatever the current locale.
        /// </summary>
        public VolatileCommandParameter(double value)
            : this(value.ToString(CultureInfo.InvariantCulture))
        {
        }

        public VolatileCommandParameter(IQualifiedDouble value)
            : this(value.Value)
        {
        }

        public VolatileCommandParameter(string value)
        {
            // Null is stored as an empty string, so ToParameterString never returns null.
            this.value = value == null ? string.Empty : value;
        }

        public string ToParameterString()
        {
            return value;
        }
    }
}
