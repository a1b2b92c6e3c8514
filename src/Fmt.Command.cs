/*
 * Builds the FMT command, which carries two integers: an output-format code and a mode code. Both
 * are kept as enums whose declared numbers are sent unchanged. A new instance starts with format 3
 * and mode 0, and the copy constructor behind Clone carries both values over.
 */
using System.Xml.Serialization;

using Agilent.B1500.Instrumentation.Models.Generic.Intrinsics; 

namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics {
    // FMT
    [XmlRoot(Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics")]
    public class Fmt : PaddedAsciiCommand {
        public Fmt() : this(new VoidParameterList()) {}
        public Fmt(ParameterList paramList) : base(paramList) {
            this.format = Formats.Fmt3Bin6BLfXorEoi;
            this.mode = Modes.MeasDataOnly;
        }

        public enum Formats {
            Fmt1AscH13DLfXorEoi = 1,
            Fmt2AscH13DLfXorEoi = 2,
            Fmt3Bin6BLfXorEoi = 3,
            Fmt4Bin6BLfXorEoi = 4,
            Fmt5AscH13DComma = 5
        }

        private Formats format;
        public Formats Format
        {
            get { return format; } 
            set { format = value; } 
        }

        public enum Modes {
            MeasDataOnly = 0,
            PrimSweepSrc = 1,
            SyncSweepSrc = 2
        }

        private Modes mode;
        public Modes Mode
        {
            get { return mode; }
            set { mode = value; }
        }

        protected Fmt(Fmt x) 
            : base(x) {
            this.format = x.format;
            this.mode = x.mode;
        }

        public object Clone() {
            return new Fmt(this);
        }

        protected override string Mnemonic { get { return "FMT"; } }
        protected override string Compose() {
            // Each enum is cast to int, so the declared enum numbers become the command
            // parameters, format first and mode second; the defaults give 3 then 0.
            return Assemble(new VolatileCommandParameter((int)format),
                            new VolatileCommandParameter((int)mode));
        }
    }
}
