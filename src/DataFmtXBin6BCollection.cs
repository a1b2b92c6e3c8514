/*
 * Typed list of DataFmtXBin6B words built on CollectionBase. Each entry is stored boxed and
 * unboxed on read.
 */
using System;

using System.Collections;

namespace Agilent.B1500.Instrumentation.Models.ValraNix.Intrinsics {
    public class DataFmtXBin6BCollection: CollectionBase {
        public DataFmtXBin6BCollection() {}

        public DataFmtXBin6B this[int index] {
            get {
                // Reads and writes InnerList directly, so CollectionBase's OnValidate and OnSet
                // hooks are skipped; Add, Insert, Remove and Contains go through List. The getter
                // returns a copy of the struct, so changing it leaves the stored word unchanged.
                return (DataFmtXBin6B)this.InnerList[index];
            }
            set {
                this.InnerList[index] = value;
            }
        }
        public int Add(DataFmtXBin6B value) {
            return this.List.Add(value);
        }
        public void Insert(int index, DataFmtXBin6B value) {
            this.List.Insert(index, value);
        }
        public void Remove(DataFmtXBin6B value) {
            this.List.Remove(value);
        }
        public bool Contains(DataFmtXBin6B value) {
            return this.List.Contains(value);
        }

        public DataFmtXBin6B[] ToArray() {
            return (DataFmtXBin6B[])this.InnerList.ToArray(typeof(DataFmtXBin6B));
        }
    }
}
