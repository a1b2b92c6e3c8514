/*
 * Wraps an error number and names a few codes as constants. The default constructor uses NoError
 * (0).
 */
namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics {
    public class ErrorCode {
        public const int NoError = 0;
        public const int DisconnectionFailed = 523;
        public const int InterlockOpened_OutputOver40VFailed = 524;
        public const int PGUParametersInconsistRange = 568;
        public const int InterlockOpened_MeasurementAboted = 597;
        public const int MeasurementAbortedByAb = 620;
        public const int MeasurementOrStressAborted = 622;

        private int number;

        public ErrorCode(): this(NoError) {}

        /// <summary>
        /// Any int is accepted, including values not among the constants.
        /// </summary>
        public ErrorCode(int number) {
            this.number = number;
        }

        public int Number {
            get {
                return this.number;
            }
        }
    }
}
