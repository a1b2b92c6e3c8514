/*
 * Decodes one six-byte binary measurement word. The bytes are read big-endian into the low 48 bits
 * of a ulong, and each property shifts and masks out one bit field. From high to low, the fields
 * are flag (bit 47), type (44–46), range (39–43), value (13–38), status (5–12) and the remaining
 * low five bits; PayloadBits spans range through status. The nested enums name codes, but the
 * struct itself returns only raw numbers and never converts to them.
 */
using System.Xml.Serialization;

namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics {
    [XmlRoot(Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics", ElementName="DataFmtXBin6B")]
    public struct DataFmtXBin6B {
        public enum DataType {
            SmuV = 0,
            SmuI = 1,
            SmuC = 2,
            TimeStamp = 3,
            Index = 6,
            Status = 7,
        }

        public enum Source {
            Intermediate = 1,
            Last = 2,
        }

        public enum DataOrigin {
            NotMeasured = 0,
            Measured = 1,
        }

        public enum VRangeCodes {
            V200mV = 10,
            V2V = 11,
            V20V = 12,
            V40V = 13,
            V100V = 14,
            V200V = 15,
            Invalid = 31,
        }

        public enum IRangeCodes {
            I10pA = 9,
            I100pA = 10,
            I1nA = 11,
            I10nA = 12,
            I100nA = 13,
            I1uA = 14,
            I10uA = 15,
            I100uA = 16,
            I1mA = 17,
            I10mA = 18,
            I100mA = 19,
            I1A = 20,
            Invalid = 31,
        }

        public enum CRangeCodes {
            C10pF = 9,
            C100pF = 10,
            C1nF = 11,
            C10nF = 12,
            C100nF = 13,
            C1uF = 14,
            C10uF = 15,
            C100uF = 16,
            C1mF = 17,
            C10mF = 18,
            C100mF = 19,
            C1F = 20,
            Invalid = 31,
        }

        public enum Status {
            Normal = 0,
            AdcOverflowed = 1,
            Oscillated = 2,
            OtherComplied = 4,
            ThisComplied = 8,
            /// <summary>
            /// Shares the value 8 with ThisComplied, so the two cannot be told apart from the
            /// number alone.
            /// </summary>
            CIntegShortage = 8,
            PguComplied = 16,
            SweepStopped = 32,
            DataInvalidated = 64,
            DataEnded = 128,
        }

        public const int ByteLength = 6;

        private ulong data;

        public static DataFmtXBin6B Empty {
            get {
                return new DataFmtXBin6B(0);
            }
        }

        public DataFmtXBin6B(byte[] bytes): this(bytes, 0) {}

        public DataFmtXBin6B(byte[] bytes, int first) {
            if (bytes == null) {
                throw new System.ArgumentNullException();
            }
            // Six bytes must be available starting at first. With a 10-byte array, first 4 is
            // accepted and first 5 throws, since 10 < 11.
            if (first < 0 || bytes.Length < first + ByteLength) {
                throw new System.ArgumentException();
            }
            this.data = 0;
            this.data |= ((ulong)bytes[first + 0] << 40);
            // ++first changes only the local copy of the parameter, stepping through the six
            // bytes. For example, bytes 80 00 00 00 00 01 (hex) give 0x800000000001, so FlagBit is
            // 1 and LowBits is 1.
            this.data |= ((ulong)bytes[++first] << 32);
            this.data |= ((ulong)bytes[++first] << 24);
            this.data |= ((ulong)bytes[++first] << 16);
            this.data |= ((ulong)bytes[++first] << 8);
            this.data |= (ulong)bytes[++first];
        }

        public DataFmtXBin6B(ulong data) {
            this.data = data;
        }

        public ulong Data {
            get {
                return this.data;
            }
            // Any ulong is accepted. Bits above 47 are ignored by every field getter, because each
            // one masks after shifting.
            set {
                this.data = value;
            }
        }
        public int Size {
            get {
                return ByteLength;
            }
        }
        public ulong FlagBit {
            get {
                return (this.data >> 47) & 0x01;
            }
        }
        public ulong TypeBits {
            get {
                return (this.data >> 44) & 0x07;
            }
        }
        public ulong RangeBits {
            get {
                return (this.data >> 39) & 0x1f;
            }
        }
        public ulong ValueBits {
            get {
                // The mask keeps 26 bits, so ValueBits ranges from 0 to 67108863.
                return (this.data >> 13) & 0x03ffffff;
            }
        }
        public ulong StatusBits {
            get {
                return (this.data >> 5) & 0xff;
            }
        }
        public ulong LowBits {
            get {
                return this.data & 0x1f;
            }
        }
        public ulong PayloadBits {
            get {
                // 0x7fffffffff keeps 39 bits, bits 5 to 43. That equals the range, value and
                // status fields taken together (5 + 26 + 8).
                return (this.data >> 5) & 0x7fffffffff;
            }
        }

        /// <summary>
        /// Writes the flag, type, range, value and status fields to the console on one line.
        /// </summary>
        public void Dump() {
            System.Console.WriteLine("Flag: {0}, Type: {1}, Range: {2}, Value: {3}, Status: {4}",
                                     FlagBit, TypeBits, RangeBits, ValueBits, StatusBits);
        }
    }
}
