/*
 * Holds a composite key for one DBIndex as an array of row values, and reads that row's column
 * values through an internal SearchCache. Equality compares the key values pair by pair, while the
 * hash comes from their dot-joined text.
 */
using System.Dynamic;

namespace Prilarix.Data.V3 {
    [System.Serializable]
    public class SearchKey : DynamicObject {
        internal SearchCache Cache { set; get; }
        public DBIndex DBIndex { set; get; }
        public DataReaderValue[] Key { set; get; }

        public DataReaderValue GetValue(Column column) {
            // With no cache set, the lookup gives DataReaderValue.Null instead of null, so callers
            // can read it without a null check.
            return this.Cache?.GetValue(this, column) ?? DataReaderValue.Null;
        }

        // The typed forms the 033 grid rows call (SEMSubChainItem), handing on to GetValue.
        public string GetValueString(Column column) { return this.GetValue(column); }
        public long GetValueLong(Column column) { return this.GetValue(column); }
        public int GetValueInt(Column column) { return this.GetValue(column); }

        public DataReaderValue GetValue(string column) {
            return this.Cache?.GetValue(this, column) ?? DataReaderValue.Null;
        }

        public DataReaderValue this[Column column] {
            get {
                return this.GetValue(column);
            }
        }

        public DataReaderValue this[string column] {
            get {
                return this.GetValue(column);
            }
        }

        public override string ToString() {
            if (Key != null) {
                // Key values 3 and 7 give "3.7"; GetHashCode hashes this text.
                return string.Join(".", this.Key);
            }
            return string.Empty;
        }

        public override int GetHashCode() {
            return this.ToString().GetHashCode();
        }


        public override bool Equals(object obj) {
            if (obj == null) {
                return false;
            }
            // The exact type must match, so an instance of a subclass is never equal to a
            // SearchKey.
            if (obj.GetType() != typeof(SearchKey)) {
                return false;
            }
            SearchKey m = (SearchKey)obj;
            // A key whose Key array is null never equals this one.
            if (m.Key == null) {
                return false;
            }
            if (this.Key.Length != m.Key.Length) {
                return false;
            }
            // Only the key values are compared, in order; DBIndex and Cache play no part.
            for (int n = 0, count = this.Key.Length; n < count; n++) {
                if (!this.Key[n].Equals(m.Key[n])) {
                    return false;
                }
            }
            return true;
        }
    }
}
