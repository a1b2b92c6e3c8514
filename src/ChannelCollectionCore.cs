/*
 * Holds an ordered list of Channel objects and exposes it two ways: as objects and as an array of
 * integer channel codes, which is the read/write form an XML serializer can round-trip. Building
 * from an array and setting codes both validate input before storing it. Clone copies the list
 * through the protected constructor.
 */
using System;
using System.Xml.Serialization;

namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics {
    [XmlRoot(Namespace="Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics", ElementName="ChannelCollectionCore")]
    public class ChannelCollectionCore: ICloneable {
        /// <summary>
        /// Untyped list whose entries are cast back to Channel on every read; only Channel values
        /// are ever added to it.
        /// </summary>
        private System.Collections.ArrayList channels;

        public ChannelCollectionCore(): this(new Channel[0]) {}

        public ChannelCollectionCore(params Channel[] chs) {
            // A null array gives an empty list. A null element throws ArgumentException before
            // anything is stored.
            channels = new System.Collections.ArrayList(AssertNoNullItem(chs == null ? new Channel[0] : chs));
        }

        protected ChannelCollectionCore(ChannelCollectionCore x) {
            // ArrayList.Clone is shallow: the copy gets its own list but shares the Channel
            // objects with the source.
            channels = (System.Collections.ArrayList)x.channels.Clone();
        }

        public int[] ChannelCodes {
            get {
                int[] codes = new int[channels.Count];
                for (int index = 0; index < codes.Length; ++index) {
                    codes[index] = ((Channel)channels[index]).Code;
                }
                return codes;
            }
            set {
                if (value == null) {
                    throw new ArgumentNullException();
                }
                // Every code is decoded into a temporary array before the list is cleared, so if
                // Decode throws for any code the current list stays as it was. For example, codes
                // {1, 2} replace the list with the two decoded channels.
                Channel[] ary = new Channel[value.Length];
                for (int index = 0; index < ary.Length; ++index) {
                    ary[index] = Channel.Decode(value[index]);
                }
                channels.Clear();
                channels.AddRange(ary);
            }
        }
        public int Count {
            get {
                return channels.Count;
            }
        }
        public bool IsSynchronized {
            get {
                return channels.IsSynchronized;
            }
        }
        /// <summary>
        /// Kept out of XML serialization. The value is the underlying list's lock object.
        /// </summary>
        [XmlIgnore]
        public object SyncRoot {
            get {
                return channels.SyncRoot;
            }
        }
        public Channel this[int index] {
            get {
                return (Channel)channels[index];
            }
        }

        public object Clone() {
            return new ChannelCollectionCore(this);
        }

        public System.Collections.IEnumerator GetEnumerator() {
            return channels.GetEnumerator();
        }

        public void CopyTo(Array array, int index) {
            channels.CopyTo(array, index);
        }

        public int IndexOf(Channel ch) {
            return channels.IndexOf(ch);
        }

        public int IndexOf(Channel ch, int first) {
            return channels.IndexOf(ch, first);
        }

        public Channel[] ToArray() {
            return (Channel[])channels.ToArray(typeof(Channel));
        }

        protected static Channel AssertNotNull(Channel ch) {
            if (ch == null) {
                throw new System.ArgumentException();
            }
            return ch;
        }

        /// <summary>
        /// Checks each element in order and returns the same array, so it can wrap an argument
        /// inline. The first null element throws ArgumentException.
        /// </summary>
        protected static Channel[] AssertNoNullItem(Channel[] chs) {
            foreach (Channel ch in chs) {
                AssertNotNull(ch);
            }
            return chs;
        }
    }
}
