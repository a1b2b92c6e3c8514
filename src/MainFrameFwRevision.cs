/*
 * Holds a mainframe firmware revision as two strings, and orders, compares and hashes it through a
 * single key made by joining them with ':'.
 */
using System;

namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics {

    public class MainFrameFwRevision : IComparable {

        private string hostc;
        private string smuc;

        public MainFrameFwRevision(string hostc, string smuc) {
            if (hostc == null || smuc == null) {
                throw new ArgumentNullException();
            }

            this.hostc = hostc;
            this.smuc = smuc;
        }

        public string Hostc { get { return hostc; } }
        public string Smuc { get { return smuc; } }

        public int CompareTo(object obj) {
            MainFrameFwRevision revision;
            try {
                revision = (MainFrameFwRevision)obj;
            }
            catch (System.InvalidCastException) {
                throw new ArgumentException();
            }
            // Ordering is a string comparison of the joined keys, not a numeric one; for example,
            // hostc "01.00" and smuc "02.00" give the key "01.00:02.00". An argument of another
            // type throws ArgumentException.
            return GetCode().CompareTo(revision.GetCode());
        }

        public override bool Equals(object obj) {
            try {
                return CompareTo(obj) == 0;
            }
            catch {
                return false;
            }
        }

        public override int GetHashCode() {
            return GetCode().GetHashCode();
        }

        public override string ToString() {
            return string.Format("HOSTC: {0}, SMUC:{1}",
                                 hostc, smuc);
        }

        private string GetCode() {
            return string.Join(":",
                new string[2] { hostc, smuc });
        }
    }
}
