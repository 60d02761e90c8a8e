/*
 * Struct grouping a platform number, an account id and a key list, assigned only in its
 * constructor.
 */
namespace QuaveNor.Models
{
    using System.Collections.Generic;

    public struct SelectedIndex<T>
    {
        /// <summary>
        /// Chaining to this() lets the struct constructor assign its auto-properties.
        /// </summary>
        public SelectedIndex(int _plat, long _accid, List<T> _keys) : this()
        {
            this.plat = _plat;
            this.accId = _accid;
            this.keys = _keys;
        }

        public int plat { get; private set; }
        public long accId { get; private set; }

        public List<T> keys { get; private set; }
    }
}
