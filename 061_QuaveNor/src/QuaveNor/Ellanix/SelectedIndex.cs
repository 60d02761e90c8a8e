using System.Collections.Generic;

namespace QuaveNor.Ellanix
{
    /// <summary>
    /// Selected keys of one account on one platform, as the V3 screens and Bll pass them
    /// (the V4 form stands in QuaveNor.Ellanix.V4.SelectedIndex).
    /// </summary>
    public partial struct SelectedIndex<T>
    {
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
