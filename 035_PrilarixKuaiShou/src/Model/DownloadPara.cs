/*
 * Bundles the options for one download request: account id and name, a plan-filter flag, the item
 * ids to fetch and a flag for deleting local data. The platform is fixed, and the other values
 * default to 0, null or false until a caller sets them.
 */
using Prilarix.Common;
using System.Runtime.CompilerServices;

namespace Prilarix.KuaiShou.Model
{
    public class DownloadPara
    {
        /// <summary>
        /// Stays 0 unless a caller assigns an account.
        /// </summary>
        private long _AccID =0;
        private string _AccName;

        private bool _FilterPlan = false;
        /// <summary>
        /// Null by default, so code reading ItemIds must handle null as well as an empty array.
        /// </summary>
        private long[] _ItemIds = null;
        /// <summary>
        /// Starts false, so local data is kept unless a caller asks otherwise.
        /// </summary>
        private bool _DelLocalData = false;
        /// <summary>
        /// Read-only: with no setter, it returns the same EPlatform member on every call.
        /// </summary>
        public EPlatform Platform

        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return EPlatform.KuaiShou;
            }
        }
        public long AccID

        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _AccID;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _AccID = value; }
        }


        public string AccName

        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _AccName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _AccName = value; }
        }
        public bool FilterPlan

        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _FilterPlan;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _FilterPlan = value; }
        }
        /// <summary>
        /// The stored array itself is returned, so a caller that changes its elements changes the
        /// ids this object holds.
        /// </summary>
        public long[] ItemIds

        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _ItemIds;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _ItemIds = value; }
        }
        public bool DelLocalData

        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _DelLocalData;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _DelLocalData = value; }
        }
    }
}
