/*
 * Collects module model-name strings as public constants for use elsewhere; the class holds no
 * state or logic.
 */
namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics {
    public class ModelNames {
        public const string HpSmu = "HPSMU";
        public const string MpSmu = "MPSMU";
        public const string HrSmu = "HRSMU";
        public const string Gndu = "GNDU";
        public const string VsuVmu = "VSUVMU";
        public const string VsuVmuHr = "VSUVMUHR";
        public const string Vsu = "VSU";
        public const string Vmu = "VMU";
        public const string Pgu = "PGU";
    }

}
