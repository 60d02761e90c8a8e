/*
 * Holds the filter values for a tree view: a platform number, an account id and a list of ids. The
 * properties only store what callers assign.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Prilarix.KuaiShou.Model
{
    public class MLeftTreeFilter
    {

        /// <summary>
        /// An int, not an EPlatform, and it starts at 0.
        /// </summary>
        private int _plat=0;
        public int plat
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _plat; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _plat = value; }
        }
        private long _accId;
        public long accId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _accId; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _accId = value; }
        }
        /// <summary>
        /// Null until assigned; the list is never created here, so readers must check for null.
        /// </summary>
        private List<long> _Ids;
        public List<long> Ids
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _Ids; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _Ids = value; }
        }
    }
}
