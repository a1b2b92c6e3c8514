/*
 * Reads an already comma-separated reply, held as four strings, into trimmed vendor, model and
 * revision text, then splits the revision text on ':' into three trimmed subfields exposed as
 * Host, SmuC and AD. Instances are built only through Parse, and every value is fixed at
 * construction; null entries become empty strings rather than nulls.
 */
using System;

using Agilent.B1500.Instrumentation.Models.Generic.Intrinsics; 

namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics {
    // IDN?
    public class IdnQR : AsciiQueryResponse {
        public enum Fields {
            Vender = 0,
            Model = 1,
            Reserved1,
            Revisions
        }
        public enum Revisions {
            Host = 0,
            Smuc,
            AD
        }

        public const char FieldSeparator = ',';
        public const char SubfieldSeparator = ':';

        private readonly string vender;
        private readonly string model;
        private readonly string rom;
        private readonly string hostRev;
        private readonly string smucRev;
        private readonly string adRev;

        public static IdnQR Parse(string[] response) {
            return new IdnQR(response);
        }

        private IdnQR(string[] response) {
            if (response == null) {
                throw new ArgumentNullException();
            }
            // The reply must have exactly as many entries as Fields has members, which is four, so
            // index 2 (Reserved1) must be present but is never read.
            if (response.Length != Enum.GetValues(typeof(Fields)).Length){
                throw new ArgumentException();
            }

            this.vender = (response[(int)Fields.Vender] == null)
                              ? string.Empty : response[(int)Fields.Vender].Trim();
            this.model = (response[(int)Fields.Model] == null)
                              ? string.Empty : response[(int)Fields.Model].Trim();
            // Rom keeps the whole trimmed revision field, and whether it is empty decides below
            // whether the field is split at all.
            this.rom = (response[(int)Fields.Revisions] == null)
                              ? string.Empty : response[(int)Fields.Revisions].Trim();

            // Version may not be included
            string[] romVerField = (rom != string.Empty)
                                       ? response[(int)Fields.Revisions].Split(SubfieldSeparator) :
                                       new string[Enum.GetValues(typeof(Revisions)).Length];
            // An empty revision field gives a three-slot array of nulls, so all three revisions
            // come out empty; otherwise the untrimmed field must split into exactly three parts,
            // so "A:B:C" gives Host "A", SmuC "B" and AD "C", while "A:B" throws.
            if (romVerField.Length != Enum.GetValues(typeof(Revisions)).Length) {
                throw new ArgumentException();
            }

            this.hostRev = (romVerField[(int)Revisions.Host] == null)
                              ? string.Empty 
                              : romVerField[(int)Revisions.Host].Trim();
            this.smucRev = (romVerField[(int)Revisions.Smuc] == null)
                              ? string.Empty 
                              : romVerField[(int)Revisions.Smuc].Trim();
            this.adRev = (romVerField[(int)Revisions.AD] == null)
                              ? string.Empty 
                              : romVerField[(int)Revisions.AD].Trim();
        }

        public string Vender { get { return this.vender; } }
        public string Model { get { return this.model; } }
        public string Rom { get { return this.rom; } }
        public string Host { get { return this.hostRev; } }
        public string SmuC { get { return this.smucRev; } }
        public string AD   { get { return this.adRev; } }
    }
}
