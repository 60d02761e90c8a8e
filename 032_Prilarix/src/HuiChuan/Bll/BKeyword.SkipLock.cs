using System.Collections.Generic;
using Prilarix.HuiChuan.Helper;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BKeyword
    {
        /// <summary>
        /// Written from its caller, BKeyword.CopyPaste's CopyPlans, and the piece beside it: CutPlans
        /// gathers the same plan ids in its skipLocks list and hands them to
        /// BKeywordEditor.UpdateTagRepeat; this recounts the repeat tags of those plans in aAcc.
        /// </summary>
        private static void SkipLock(long aAcc, List<long> aPlanIds)
        {
            BKeywordEditor.UpdateTagRepeat(DBKeyHelper.GetDBIndex(aAcc), aPlanIds);
        }
    }
}
