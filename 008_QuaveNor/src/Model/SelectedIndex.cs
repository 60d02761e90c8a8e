/*
 * A generic value type that holds an int, a long and a list of T; they are set only by its
 * constructors and read through properties whose setters are private. The four-argument
 * constructor passes its first three arguments on and drops the fourth.
 */
using System.Collections.Generic;
using System.Runtime.Serialization.Json;

namespace QuaveNor.Model
{
    public struct SelectedIndex<T>
    {
        private int _plat;
        private long _accId;
        private List<T> _keys;
        /// <summary>
        /// Chaining to this() zeroes every field first, which a struct needs before its property
        /// setters can run; the parameters shadow the fields, so assignments go through this.
        /// </summary>
        public SelectedIndex(int _plat, long _accid, List<T> _keys) : this()
        {
            this.plat = _plat;
            this.accId = _accid;
            this.keys = _keys;
        }
        /// <summary> 030 KeywordControl's form with a fourth number (0 at its only caller), which names no member here. </summary>
        public SelectedIndex(int _plat, long _accid, List<T> _keys, int aKind) : this(_plat, _accid, _keys)
        {
        }
        public int plat
        {
            get
            {
                return this._plat;
            }
            private set
            {
                this._plat = value;
            }
        }
        public long accId
        {
            get
            {
                return this._accId;
            }
            private set
            {
                this._accId = value;
            }
        }
        /// <summary>
        /// Returns the caller's own list reference, so its contents can still change; for
        /// default(SelectedIndex&lt;T&gt;) this is null.
        /// </summary>
        public List<T> keys
        {
            get
            {
                return this._keys;
            }
            private set
            {
                this._keys = value;
            }
        }
    }
}
