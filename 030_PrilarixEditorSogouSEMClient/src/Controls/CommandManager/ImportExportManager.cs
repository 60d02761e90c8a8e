/*
 * Runs an account export behind a progress dialog, first estimating how many items it will handle
 * so the dialog can show a total. Export creates the progress object, gets the estimate from
 * GetExportCount, then hands the work to AccountExport and either shows a result or closes the
 * dialog. GetExportCount walks the selected accounts in parallel and adds one per account and one
 * per entry under it. When groups are among the chosen types, it also adds database row counts
 * from AddGroupDataCount.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.ImportExport.Export;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.Editor.SogouSEM.Model.Export;
using Prilarix.Editor.SogouSEM.Client.Controls.Progress;

namespace Prilarix.Editor.SogouSEM.Client.Controls.CommandManager;

public class ImportExportManager
{
    /// <summary>
    /// Errors are logged and never rethrown, so a failed export only closes the dialog.
    /// </summary>
    internal static void Export(ExportSelectModel a)
    {
        try
        {
            var _Title = "??????";
            var _Progress = new Prilarix.Common.Progress(_Title, null);
            CustomProgress.Run(_Progress, _Title, "?????", customprogress =>
            {
                try
                {
                    // The total is computed before the export starts so that ReportProgress can be
                    // given a maximum.
                    var count = GetExportCount(a.SelectGroupIds, a.DataTypes);
                    _Progress.SetValue(0);
                    customprogress.ReportProgress(0, count);
                    if (new AccountExport(_Progress, a).Export() == false)
                    {
                        customprogress.Close();
                        return;
                    }

                    // The count shown here is the earlier estimate, not a figure returned by
                    // AccountExport.
                    customprogress.ShowResult(count, 0, a.FilePath, "", true, "", _Title, true);
                }
                catch (Exception ex)
                {
                    LogHelper.Error("??????", ex);
                    customprogress.Close();
                }
            }, null);
        }
        catch (Exception ex)
        {
            LogHelper.Error("??????", ex);
        }
    }

    /// <summary>
    /// Each inner list is queried as group ids. For example, one account with two entries and no
    /// Group type gives 2 + 1 = 3. If the parallel loop throws, the method returns 0.
    /// </summary>
    private static int GetExportCount(ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> aDic, List<ELocalMateriayType> aTypes)
    {
        try
        {
            var _MaxCount = 0;
            Parallel.ForEach(aDic.Keys, acc =>
            {
                try
                {
                    // The account's table index picks which tables the count queries read.
                    var Index = DBKeyHelper.GetTableIndex(acc);
                    foreach (var item in aDic[acc])
                    {
                        if (aTypes.Contains(ELocalMateriayType.Group) == true)
                        {
                            // Only runs when Group is selected, but it then adds counts for every
                            // selected type, Keyword and Idea included.
                            _MaxCount = AddGroupDataCount(item.Value.ToList(), _MaxCount, Index, aTypes);
                        }

                        Interlocked.Increment(ref _MaxCount);
                    }
                    Interlocked.Increment(ref _MaxCount);
                }
                catch (Exception ex)
                {
                    LogHelper.Error("", ex);
                }
            });
            return _MaxCount;
        }
        catch (Exception ex)
        {
            LogHelper.Error("????????????????ID", ex);
            return 0;
        }
    }

    /// <summary>
    /// This string is the shared lock object guarding additions to the running total.
    /// </summary>
    private static string _countLock = "????????????????ID";

    /// <summary>
    /// Adds each type's row count to the total passed in. For example, starting at 5 with 2 groups
    /// and 40 keywords returns 47. If a query fails, the partial sum reached so far is returned.
    /// </summary>
    private static int AddGroupDataCount(List<long> GroupIds
        , int _MaxCount, DBIndex Index, List<ELocalMateriayType> aTypes)
    {
        try
        {
            foreach (var type in aTypes)
            {
                var count = 0;
                switch (type)
                {
                    case ELocalMateriayType.Group:
                        count = Sem.GroupEditor.SelectCount(Sem.GroupEditor.GroupId == GroupIds.ToArray())
                            .ExecuteCount(Index);
                        break;
                    case ELocalMateriayType.Keyword:
                        count = Sem.KeywordEditor.SelectCount(Sem.KeywordList.GroupId == GroupIds.ToArray())
                            .ExecuteCount(Index);
                        break;
                    case ELocalMateriayType.Idea:
                        count = Sem.IdeaEditor.SelectCount(Sem.IdeaList.GroupId == GroupIds.ToArray())
                            .ExecuteCount(Index);
                        break;
                }

                if (count != 0)
                {
                    lock (_countLock)
                    {
                        _MaxCount += count;
                    }
                }
            }

            return _MaxCount;
        }
        catch (Exception ex)
        {
            LogHelper.Error("??????????", ex);
            return _MaxCount;
        }
    }
}
