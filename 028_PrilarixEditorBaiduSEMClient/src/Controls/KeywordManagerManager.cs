// What SearchWordReport_Static calls after its plan/group negative-word edits: the failures of the returned
// batch written to the progress log with the names of the edited items, as SearchWordReport_Day does for the
// same edits (EditorHelper.WriteFailLog).
using System.Collections.Generic;
using Prilarix.Common;
using QuaveNor;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary> The keyword operation a bind change is written for. </summary>
    internal enum OperKeywordEnum
    {
        Null,
    }

    internal static class KeywordManagerManager
    {
        // countOnce: the last flag is taken as WriteFailLog's "whole batch counts once" (a choice; the callers pass false).
        internal static void ChangeBind<T>(int plat, long accId, List<long> ids, ReturnArray<T> ret, Prilarix.Common.Progress progress, OperKeywordEnum oper, Dictionary<long, string> names, bool countOnce) where T : class, new()
        {
            Bll.EditorHelper.WriteFailLog(plat, accId, ids, ret, progress, 0, names, countOnce);
        }
    }
}
