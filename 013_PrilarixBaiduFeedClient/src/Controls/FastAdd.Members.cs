using System.Collections.Generic;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    public partial class FastAdd
    {
        /// <summary>
        /// The imported rows kept for the next drawer (FastAddDrawer's close prompts), as 033
        /// FastAdd.6 MdataSoure does on its list: with fs false and booInt 0 it reports whether rows
        /// are kept (and stops handing them on); fs true hands them on to the next FastAdd
        /// (InitFunc's tsmDataSour) and returns true; fs false with booInt 1 drops them.
        /// </summary>
        public static bool MdataSoure(bool fs, int booInt = 0)
        {
            if (!fs && booInt == 0)
            {
                tsmDataSour = false;
                if (mDataSour != null && mDataSour.Count > 0)
                    return true;
            }
            else if (fs)
            {
                tsmDataSour = true;
                return true;
            }
            else if (booInt == 1)
            {
                mDataSour = null;
                tsmDataSour = false;
            }
            return false;
        }

        /// <summary>
        /// GetValue's submit of the rows: the upload FastAdd.6 runs (plans, groups, then ideas
        /// through the 008/012 feed APIs).
        /// </summary>
        private bool Add(List<MFastAdd> adds) => FastBatchAdd(adds);
    }
}
