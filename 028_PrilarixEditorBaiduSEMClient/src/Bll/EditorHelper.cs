/*
 * Static helpers for the editor's WPF client that run batch work behind modal progress dialogs,
 * turn per-item failures into summary text and log lines, merge negative-word lists for plan and
 * group edits, and save grid column layout. The Run*Progress methods share one pattern: an empty
 * ProgressGroup whose start handler runs a hidden Progress, which builds one child progress per
 * item, starts each child, and then attaches them all to the group. The ShowCustomProgress
 * variants and ShowProgressDialog start caller work on a pool thread and then open a
 * CustomProgress dialog for it. Summary rows for grids are returned empty at once and filled later
 * by a task on the instance's summaryQueue, which then refreshes the grid.
 */
using Prilarix.Common;
using static Prilarix.Data.V3.Sem;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Client.Common;
using Prilarix.Editor.BaiduSEM.Client.Controls;
using Prilarix.Editor.BaiduSEM.Client.Controls.Progress;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.ExControl;
using QuaveNor;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows;
using System.Windows.Threading;
using AccItem = QuaveNor.Ellanix.V4.Account.AccItem;
using IResult = Prilarix.Editor.BaiduSEM.Client.Controls.IResult;
using ShellWindow = Prilarix.Editor.BaiduSEM.Client.Controls.ShellWindow;
using GroupEdit = QuaveNor.Model.GroupEdit;
using PlanEdit = QuaveNor.Model.PlanEdit;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.Editor.BaiduSEM.Client.Bll
{
    internal partial class EditorHelper
    {
        /// <summary>
        /// Fetches the keys lazily: funcGetKeys is called only when the hidden selectKey progress
        /// runs, after the group has started, not when this method is entered. Each key gets its
        /// own child progress from action, which is started before being attached to the group. The
        /// dialog is modal, so the caller gets taskProgress.Result only after it closes. If
        /// funcGetKeys returns an empty list, the group ends up with no children.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static IResult RunSelectedIndexProgress<T>(Func<List<QuaveNor.Ellanix.V4.SelectedIndex<T>>> funcGetKeys, Func<QuaveNor.Ellanix.V4.SelectedIndex<T>, IProgress> action, string title = "发布数据", string tip = "")
        {
            // The group starts with no children; they are added in one batch by selectKey once
            // every child has been created and started.
            ProgressGroup group = new ProgressGroup(title, new IProgress[0]);
            Progress selectKey = new Progress("", null);
            // selectKey is never added to the group; it runs only because the group's start
            // handler calls RunAsync on it.
            selectKey.StartRunFunction = new ProgressRunEventHandler(delegate (Progress p, IProgress parent)
            {
                List<QuaveNor.Ellanix.V4.SelectedIndex<T>> list = funcGetKeys();
                selectKey.Key = StringTable.Get(92844);
                // Tag carries the item count, so a list of three keys leaves Tag = 3 even before
                // any child finishes.
                selectKey.Tag = list.Count;
                List<IProgress> list2 = new List<IProgress>();
                foreach (QuaveNor.Ellanix.V4.SelectedIndex<T> arg in list)
                {
                    IProgress progress = action(arg);
                    list2.Add(progress);
                    progress.RunAsync();
                }
                // Children are attached only after every one has already been started, so the
                // group learns about all of them at once.
                group.AddChild(list2.ToArray());
                return ProgressState.Success;
            });
            // This start handler is what runs selectKey. Without it the per-item children would
            // never be built.
            group.StartRunFunction = new IProgressEventHandler(delegate (IProgress p)
            {
                selectKey.RunAsync();
            });
            // tip is passed as the third constructor argument here. RunItemsProgressWithMessage
            // passes it as the second instead.
            TaskProgress taskProgress = new TaskProgress(group, string.Empty, tip);
            // The group is started before the dialog is opened, because PopupShowDialog blocks
            // until the dialog is closed.
            group.RunAsync();
            ShellWindow.PopupShowDialog(title, taskProgress, Application.Current.MainWindow);
            return taskProgress.Result;
        }

        /// <summary>
        /// Works like RunSelectedIndexProgress, but the items are supplied up front instead of
        /// being fetched when the progress starts. items is read inside the handler, so changing
        /// the list after this call but before the handler runs changes what gets processed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static IResult RunItemsProgress<T>(List<T> items, Func<T, IProgress> action, string title = "发布数据", string tip = "")
        {
            ProgressGroup group = new ProgressGroup(title, new IProgress[0]);
            Progress selectKey = new Progress("", null);
            selectKey.StartRunFunction = new ProgressRunEventHandler(delegate (Progress p, IProgress parent)
            {
                selectKey.Key = StringTable.Get(92844);
                // A null items list would throw here, inside the progress handler, rather than at
                // the call site.
                selectKey.Tag = items.Count;
                List<IProgress> list = new List<IProgress>();
                foreach (T arg in items)
                {
                    IProgress progress = action(arg);
                    list.Add(progress);
                    progress.RunAsync();
                }
                group.AddChild(list.ToArray());
                return ProgressState.Success;
            });
            group.StartRunFunction = new IProgressEventHandler(delegate (IProgress p)
            {
                selectKey.RunAsync();
            });
            TaskProgress taskProgress = new TaskProgress(group, string.Empty, tip);
            group.RunAsync();
            ShellWindow.PopupShowDialog(title, taskProgress, Application.Current.MainWindow);
            return taskProgress.Result;
        }

        /// <summary>
        /// Same flow as RunItemsProgress. The only difference is that tip goes into the second
        /// TaskProgress argument and the third is left empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static IResult RunItemsProgressWithMessage<T>(List<T> items, Func<T, IProgress> action, string title = "发布数据", string tip = "")
        {
            ProgressGroup group = new ProgressGroup(title, new IProgress[0]);
            Progress selectKey = new Progress("", null);
            selectKey.StartRunFunction = new ProgressRunEventHandler(delegate (Progress p, IProgress parent)
            {
                selectKey.Key = StringTable.Get(92844);
                selectKey.Tag = items.Count;
                List<IProgress> list = new List<IProgress>();
                foreach (T arg in items)
                {
                    IProgress progress = action(arg);
                    list.Add(progress);
                    progress.RunAsync();
                }
                group.AddChild(list.ToArray());
                return ProgressState.Success;
            });
            group.StartRunFunction = new IProgressEventHandler(delegate (IProgress p)
            {
                selectKey.RunAsync();
            });
            // Swapping the two string arguments is what separates this method from
            // RunItemsProgress; everything else is identical.
            TaskProgress taskProgress = new TaskProgress(group, tip, string.Empty);
            group.RunAsync();
            ShellWindow.PopupShowDialog(title, taskProgress, Application.Current.MainWindow);
            return taskProgress.Result;
        }

        /// <summary>
        /// Builds the dialog content through InvokeHelper.Invoke, then hands action to a pool
        /// thread with the same CustomProgress, so the work can report into the dialog while it is
        /// shown. The dialog is parented to the application's main window.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowCustomProgress(string title, string sucessTip, Action<CustomProgress> action, Window owner = null)
        {
            InvokeHelper.Invoke(new Action(delegate
            {
                CustomProgress cprogress = new CustomProgress(sucessTip);
                // The work is queued before the modal dialog opens. Otherwise PopupShowDialog
                // would block and the action would not start until the dialog closed.
                ThreadPoolHelper.Work(new Action(delegate
                {
                    // A null action still opens the dialog; no work runs to finish it.
                    if (action != null)
                    {
                        action(cprogress);
                    }
                }), string.Empty);
                ShellWindow.PopupShowDialog(title, cprogress, Application.Current.MainWindow);
            }), null, true, DispatcherPriority.Normal);
        }

        /// <summary>
        /// Same as ShowCustomProgress, except that it dispatches through owner's dispatcher, or the
        /// main window's when owner is null, and queues the work with ThreadHelper.Pool.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowCustomProgressOn(string title, string sucessTip, Action<CustomProgress> action, Window owner = null)
        {
            Prilarix.Control.InvokeHelper.Invoke(owner ?? Application.Current.MainWindow, new Action(delegate
            {
                CustomProgress cprogress = new CustomProgress(sucessTip);
                ThreadHelper.Pool(new Action(delegate
                {
                    if (action != null)
                    {
                        action(cprogress);
                    }
                }), string.Empty);
                ShellWindow.PopupShowDialog(title, cprogress, Application.Current.MainWindow);
            }), string.Empty, 0);
        }

        /// <summary>
        /// Returns false for null or empty input; otherwise true when the value begins with either
        /// of two fixed string-table entries.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool HasKnownPrefix(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return false;
            }
            return value.StartsWith(StringTable.Get(2028)) || value.StartsWith(StringTable.Get(2046));
        }

        /// <summary>
        /// Produces a one-line summary and a multi-line detail from a batch's fails. names is
        /// indexed by each fail's Postion, so it must hold one entry per submitted item, in
        /// submission order. With no fails the method returns early and the summary still reports
        /// zero failures. Any exception while formatting is logged, and summary and detail keep
        /// whatever they held when it was thrown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ProcessErrorLog(EPlatform platform, List<string> names, EStatus status, Fail[] fails, out string summary, out string detail)
        {
            detail = "";
            // Default summary counts only the failures; it is used unless status is EStatus.Fail.
            summary = "共提交了" + (fails == null ? 0 : fails.Length) + "项数据修改失败";
            try
            {
                if (fails == null || fails.Length == 0)
                {
                    return;
                }
                // Only a Fail status reports successes as well. For example, 10 names and 3 fails
                // gives 7 succeeded and 3 failed.
                if (status == EStatus.Fail)
                {
                    summary = string.Concat(new object[]
                    {
                        "共",
                        names.Count - fails.Length,
                        "项数据提交成功，",
                        fails.Length,
                        "项数据修改失败"
                    });
                }
                string text = string.Empty;
                foreach (Fail fail in fails)
                {
                    // Whatever the status, each Fail carries its own position into names.
                    string errorMessage = ErrorManager.GetErrorMessage(platform, fail.Code, fail.Message);
                    // Each detail line is the item's name, the fail code in brackets and the
                    // platform-specific message from ErrorManager, ended with CRLF.
                    text = text + names[fail.Postion] + " 失败代码[" + fail.Code + "]" + errorMessage + "\r\n";
                }
                // detail stays an empty string if no line was built.
                if (!string.IsNullOrEmpty(text))
                {
                    detail = text;
                }
            }
            catch (Exception e2)
            {
                LogHelper.Log.Error("ProcessErrorLog", e2);
            }
        }

        /// <summary>
        /// Looks up a display name through a static cache keyed "platform-accountId". For platform
        /// value 1 and account 123 the key is "1-123". Unknown pairs return an empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetAccountName(EPlatform platform, long accountId)
        {
            // The cache is filled once, on the first call, from AppConfig.AccountList. Accounts
            // added to that list later are not found until accountNames is reset.
            if (EditorHelper.accountNames == null)
            {
                EditorHelper.accountNames = new Dictionary<string, string>();
                foreach (AccItem accItem in AppConfig.AccountList)
                {
                    string key = ((int)accItem.Plat) + "-" + accItem.Aid;
                    // The indexer assignment means a repeated platform and account pair keeps the
                    // last name seen instead of throwing.
                    EditorHelper.accountNames[key] = accItem.AName;
                }
            }
            string key2 = (int)platform + "-" + accountId;
            string result;
            if (EditorHelper.accountNames.TryGetValue(key2, out result))
            {
                return result;
            }
            return string.Empty;
        }

        /// <summary>
        /// Like ShowCustomProgress, but wraps an existing Progress and can wait up to delayTime
        /// polling steps before showing the dialog. If the work finishes within that time, no
        /// dialog is shown at all.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowProgressDialog(Progress progress, string title, string sucessTip, Action<CustomProgress> action, Window owner = null, int delayTime = 0)
        {
            InvokeHelper.Invoke(new Action(delegate
            {
                CustomProgress cprogress = new CustomProgress(progress, sucessTip);
                ThreadPoolHelper.Work(new Action(delegate
                {
                    if (action != null)
                    {
                        action(cprogress);
                    }
                }), string.Empty);
                if (delayTime > 0)
                {
                    // Each step sleeps about 1 ms and pumps pending UI events, so delayTime 200
                    // waits at least about 200 ms. Because of the event pumping, the UI stays
                    // responsive while it waits.
                    for (int i = 0; i < delayTime; i++)
                    {
                        if (cprogress != null && cprogress.IsFinished())
                        {
                            // Returning here skips PopupShowDialog, so quick operations never
                            // flash a dialog.
                            return;
                        }
                        Thread.Sleep(1);
                        DoEventHelper.DoEvent();
                    }
                }
                ShellWindow.PopupShowDialog(title, cprogress, Application.Current.MainWindow);
            }), null, true, DispatcherPriority.Normal);
        }

        /// <summary>
        /// Builds a PlanEdit whose NegativeWords is the plan's new list, decided by
        /// NegativeWordsType. Type 0 merges the stored words with the given ones, type 1 replaces
        /// them, and type 2 removes the given ones from the stored list. Any other type yields an
        /// empty array. For example, with stored ["a","b"] and given ["b","c"], type 0 gives
        /// ["a","b","c"], type 1 gives ["b","c"] and type 2 gives ["a"]. The stored value is read
        /// as a JSON string list; a missing value or one that does not deserialize counts as empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static PlanEdit GetPlanNegativeWordsEdit(int platId, long accountId, long planId, MNegativeword negativeword, out bool changed)
        {
            changed = false;
            PlanEdit anEntity = new PlanEdit
            {
                AccountId = new long?(accountId),
                PlatId = new long?(platId),
                PlanId = new long?(planId)
            };
            List<string> list = new List<string>();
            List<string> negativeWords = negativeword.NegativeWords;
            int negativeWordsType = negativeword.NegativeWordsType;
            if (negativeWordsType != 0)
            {
                // Only type 2 falls through to the removal branch; every other value apart from 0
                // and 1 leaves list empty.
                if (negativeWordsType != 1)
                {
                    if (negativeWordsType == 2)
                    {
                        object plan = BPlan.GetPlan(platId, accountId, planId, Prilarix.Data.V3.Sem.Plan.NegativeWords);
                        List<string> list2;
                        if (plan == null)
                        {
                            list2 = new List<string>();
                        }
                        else
                        {
                            list2 = MyJson.Deserialize<List<string>>(plan.ToString());
                        }
                        if (list2 == null)
                        {
                            list2 = new List<string>();
                        }
                        // Except also removes duplicates from the stored words, so the result is a
                        // distinct set.
                        list = list2.Except(negativeWords).ToList<string>();
                    }
                }
                else
                {
                    // Type 1 does not read the stored plan at all; the given words become the new
                    // list as they are.
                    list = negativeWords;
                }
            }
            else
            {
                object plan2 = BPlan.GetPlan(platId, accountId, planId, Prilarix.Data.V3.Sem.Plan.NegativeWords);
                List<string> list3;
                if (plan2 == null)
                {
                    list3 = new List<string>();
                }
                else
                {
                    list3 = MyJson.Deserialize<List<string>>(plan2.ToString());
                }
                if (list3 == null)
                {
                    list3 = new List<string>();
                }
                // Union keeps the stored order first, then appends given words not already
                // present, with duplicates dropped.
                list = list3.Union(negativeWords).ToList<string>();
            }
            // ToArray copies the list, so for type 1 later changes to negativeword.NegativeWords
            // do not reach the edit.
            anEntity.NegativeWords = list.ToArray();
            return anEntity;
        }

        /// <summary>
        /// Group counterpart of GetPlanNegativeWordsEdit. It reads the group's NegativeWords
        /// through BGroup, applies the same rules (type 0 merge, 1 replace, 2 remove, anything else
        /// empty) and returns a GroupEdit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static GroupEdit GetGroupNegativeWordsEdit(int platId, long accountId, long groupId, MNegativeword negativeword, out bool changed)
        {
            changed = false;
            GroupEdit anEntity = new GroupEdit
            {
                AccountId = new long?(accountId),
                PlatId = new long?(platId),
                GroupId = new long?(groupId)
            };
            List<string> list = new List<string>();
            List<string> negativeWords = negativeword.NegativeWords;
            int negativeWordsType = negativeword.NegativeWordsType;
            if (negativeWordsType != 0)
            {
                if (negativeWordsType != 1)
                {
                    if (negativeWordsType == 2)
                    {
                        object group = BGroup.GetGroup(platId, accountId, groupId, Prilarix.Data.V3.Sem.Group.NegativeWords);
                        List<string> list2;
                        if (group == null)
                        {
                            list2 = new List<string>();
                        }
                        else
                        {
                            list2 = MyJson.Deserialize<List<string>>(group.ToString());
                        }
                        if (list2 == null)
                        {
                            list2 = new List<string>();
                        }
                        list = list2.Except(negativeWords).ToList<string>();
                    }
                }
                else
                {
                    list = negativeWords;
                }
            }
            else
            {
                object group2 = BGroup.GetGroup(platId, accountId, groupId, Prilarix.Data.V3.Sem.Group.NegativeWords);
                List<string> list3;
                if (group2 == null)
                {
                    list3 = new List<string>();
                }
                else
                {
                    list3 = MyJson.Deserialize<List<string>>(group2.ToString());
                }
                if (list3 == null)
                {
                    list3 = new List<string>();
                }
                list = list3.Union(negativeWords).ToList<string>();
            }
            anEntity.NegativeWords = list.ToArray();
            return anEntity;
        }

        /// <summary>
        /// Same rules as GetPlanNegativeWordsEdit, but it reads and writes the plan's
        /// ExactNegativeWords column instead of NegativeWords.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static PlanEdit GetPlanExactNegativeWordsEdit(int platId, long accountId, long planId, MNegativeword negativeword, out bool changed)
        {
            changed = false;
            PlanEdit anEntity = new PlanEdit
            {
                AccountId = new long?(accountId),
                PlatId = new long?(platId),
                PlanId = new long?(planId)
            };
            List<string> list = new List<string>();
            List<string> negativeWords = negativeword.NegativeWords;
            int negativeWordsType = negativeword.NegativeWordsType;
            if (negativeWordsType != 0)
            {
                if (negativeWordsType != 1)
                {
                    if (negativeWordsType == 2)
                    {
                        object plan = BPlan.GetPlan(platId, accountId, planId, Prilarix.Data.V3.Sem.Plan.ExactNegativeWords);
                        List<string> list2;
                        if (plan == null)
                        {
                            list2 = new List<string>();
                        }
                        else
                        {
                            list2 = MyJson.Deserialize<List<string>>(plan.ToString());
                        }
                        if (list2 == null)
                        {
                            list2 = new List<string>();
                        }
                        list = list2.Except(negativeWords).ToList<string>();
                    }
                }
                else
                {
                    list = negativeWords;
                }
            }
            else
            {
                object plan2 = BPlan.GetPlan(platId, accountId, planId, Prilarix.Data.V3.Sem.Plan.ExactNegativeWords);
                List<string> list3;
                if (plan2 == null)
                {
                    list3 = new List<string>();
                }
                else
                {
                    list3 = MyJson.Deserialize<List<string>>(plan2.ToString());
                }
                if (list3 == null)
                {
                    list3 = new List<string>();
                }
                list = list3.Union(negativeWords).ToList<string>();
            }
            anEntity.ExactNegativeWords = list.ToArray();
            return anEntity;
        }

        /// <summary>
        /// Group version of GetPlanExactNegativeWordsEdit. It reads the group's ExactNegativeWords
        /// through BGroup and sets GroupEdit.ExactNegativeWords with the same merge, replace and
        /// remove rules.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static GroupEdit GetGroupExactNegativeWordsEdit(int platId, long accountId, long groupId, MNegativeword negativeword, out bool changed)
        {
            changed = false;
            GroupEdit anEntity = new GroupEdit
            {
                AccountId = new long?(accountId),
                PlatId = new long?(platId),
                GroupId = new long?(groupId)
            };
            List<string> list = new List<string>();
            List<string> negativeWords = negativeword.NegativeWords;
            int negativeWordsType = negativeword.NegativeWordsType;
            if (negativeWordsType != 0)
            {
                if (negativeWordsType != 1)
                {
                    if (negativeWordsType == 2)
                    {
                        object group = BGroup.GetGroup(platId, accountId, groupId, Prilarix.Data.V3.Sem.Group.ExactNegativeWords);
                        List<string> list2;
                        if (group == null)
                        {
                            list2 = new List<string>();
                        }
                        else
                        {
                            list2 = MyJson.Deserialize<List<string>>(group.ToString());
                        }
                        if (list2 == null)
                        {
                            list2 = new List<string>();
                        }
                        list = list2.Except(negativeWords).ToList<string>();
                    }
                }
                else
                {
                    list = negativeWords;
                }
            }
            else
            {
                object group2 = BGroup.GetGroup(platId, accountId, groupId, Prilarix.Data.V3.Sem.Group.ExactNegativeWords);
                List<string> list3;
                if (group2 == null)
                {
                    list3 = new List<string>();
                }
                else
                {
                    list3 = MyJson.Deserialize<List<string>>(group2.ToString());
                }
                if (list3 == null)
                {
                    list3 = new List<string>();
                }
                list = list3.Union(negativeWords).ToList<string>();
            }
            anEntity.ExactNegativeWords = list.ToArray();
            return anEntity;
        }

        /// <summary>
        /// Reads the account's UserLevel from the table chosen by DBKeyHelper.GetTableIndex(0,
        /// userId), then maps it to a pair of limits. The pair is returned value and maxCount:
        /// level 1 gives 500 and 900, level 2 gives 400 and 700, level 3 gives 200 and 400, and
        /// level 4 gives 200 and 200. Any other level, including a value MyConvert cannot turn into
        /// an int (taken as 0), gives 0 for both.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetUserLevelLimit(long userId, out int maxCount)
        {
            maxCount = 0;
            int result = 0;
            SqlColumn[] columns = null;
            columns = new SqlColumn[]
            {
                Prilarix.Data.V3.Sem.Account.UserLevel
            };
            int num = MyConvert.ToInt(Prilarix.Data.V3.Sem.Account.Select(columns).ExecuteScalar(DBKeyHelper.GetTableIndex(0, userId)), 0);
            if (num == 1)
            {
                maxCount = 900;
                result = 500;
            }
            else if (num == 2)
            {
                maxCount = 700;
                result = 400;
            }
            else if (num == 3)
            {
                maxCount = 400;
                result = 200;
            }
            else if (num == 4)
            {
                maxCount = 200;
                result = 200;
            }
            return result;
        }

        /// <summary>
        /// Writes one progress log entry per fail and stores the success, failure and ignore counts
        /// in progress.Tag as an MTaskProgressTip. Success counts are derived from ids.Count, so
        /// ids must list every submitted item. Nothing is logged when the status is Success or
        /// Fails is null, and then every id not ignored counts as succeeded.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void WriteFailLog<T>(int platId, long total, List<long> ids, ReturnArray<T> ret, Progress progress, int ignore = 0, Dictionary<long, string> names = null, bool countOnce = false) where T : class, new()
        {
            EPlatform p = (EPlatform)platId;
            int num = 0;
            if (ret.Status != EStatus.Success && ret.Fails != null)
            {
                foreach (Fail fail in ret.Fails)
                {
                    string errorMessage = ErrorManager.GetErrorMessage(p, fail.Code, fail.Message);
                    // The fail is resolved to its id through GetItem(ids); when names has an entry
                    // for that id, the name is appended in parentheses.
                    string text = fail.GetItem(ids).ToString();
                    if (names != null)
                    {
                        long item = fail.GetItem(ids);
                        string str;
                        if (names.TryGetValue(item, out str))
                        {
                            text = text + "(" + str + ")";
                        }
                    }
                    progress.WriteLog(new string[]
                    {
                        "数据总数[",
                        total.ToString(),
                        text,
                        fail.Code.ToString(),
                        fail.Message = errorMessage
                    });
                    if (!countOnce)
                    {
                        num++;
                    }
                }
                // With countOnce, the whole batch counts as a single failure however many fails
                // came back.
                if (countOnce)
                {
                    num++;
                }
                else if (ids.Count > 1 && ret.Fails.Length == 1 && num == 1)
                {
                    num = ids.Count;
                }
            }
            // Clamped at zero below, because ignore plus failures can exceed ids.Count. For
            // example, 5 ids, num 5 and ignore 1 gives -1, which is stored as 0.
            int sucessed = ids.Count - num - ignore;
            progress.Tag = new MTaskProgressTip
            {
                Sucessed = ((sucessed < 0) ? 0 : sucessed),
                Failed = num,
                Ignore = ignore
            };
        }

        /// <summary>
        /// Returns a blank MSummaryRow at once and queues the totals calculation on summaryQueue.
        /// The row's values appear only when the queued task has run and refreshed the grid.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal IJwDataGridItem CreateSummaryRow(ExGridData grid, Command command, SearchIndex[] searchIndexItems, Dictionary<string, SqlColumn> dicSummaryColumn, Dictionary<string, SqlColumn> dicColumn)
        {
            MSummaryRow summaryRow = new MSummaryRow();
            summaryQueue.AddTask(new object[0], new Action<TaskQueueState>(delegate (TaskQueueState state)
            {
                this.SetSummaryRowValue(grid, summaryRow, command, searchIndexItems, dicSummaryColumn, dicColumn);
            }), false);
            return summaryRow;
        }

        /// <summary>
        /// Sums every key of dicSummaryColumn over all rows returned for each search index, then
        /// writes one formatted value per key into the row. The command is reused for each index,
        /// with its WhereBuilder replaced in turn, so it is left holding the last index's filter.
        /// Any exception is logged, and the row keeps whatever values were already set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetSummaryRowValue(ExGridData grid, MSummaryRow summaryRow, Command command, SearchIndex[] searchIndexItems, Dictionary<string, SqlColumn> dicSummaryColumn, Dictionary<string, SqlColumn> dicColumn)
        {
            try
            {
                if (summaryRow == null)
                {
                    return;
                }
                // Each summary key starts at 0, so a key with no matching rows shows a total of
                // zero.
                Dictionary<string, double> dictionary = new Dictionary<string, double>();
                foreach (string key in dicSummaryColumn.Keys)
                {
                    dictionary[key] = 0.0;
                }
                foreach (SearchIndex searchIndex in searchIndexItems)
                {
                    command.WhereBuilder = searchIndex.Where;
                    IEnumerable<DataReaderItem> enumerable = Operation.ExecuteDataReader(searchIndex.Index, command).Read();
                    if (enumerable != null && enumerable.Any<DataReaderItem>())
                    {
                        foreach (DataReaderItem dataReaderItem in enumerable)
                        {
                            foreach (string key2 in dicSummaryColumn.Keys)
                            {
                                // Totals are kept as doubles across all indexes; each cell is cast
                                // directly to double.
                                dictionary[key2] += (double)dataReaderItem[key2];
                            }
                        }
                    }
                }
                foreach (string text in dicSummaryColumn.Keys)
                {
                    string value = string.Empty;
                    // Ratio columns are tried first; a non-empty result from GetAverageValue takes
                    // precedence over the plain total.
                    value = this.GetAverageValue(text, dictionary);
                    if (string.IsNullOrEmpty(value))
                    {
                        SqlColumn sqlColumn;
                        if (dicColumn.TryGetValue(text, out sqlColumn))
                        {
                            // Int, Long and Double columns are shown with thousands separators and
                            // no decimals, so a total of 1234.6 shows as 1,235. Other types, and
                            // keys with no entry in dicColumn, use DisplayHelper.Double.
                            if (sqlColumn.Column.Type == DataType.Int || sqlColumn.Column.Type == DataType.Long || sqlColumn.Column.Type == DataType.Double)
                            {
                                value = dictionary[text].ToString("N0");
                            }
                            else
                            {
                                value = DisplayHelper.Double(dictionary[text]);
                            }
                        }
                        else
                        {
                            value = DisplayHelper.Double(dictionary[text]);
                        }
                    }
                    summaryRow.SetPropertyValue(text, value);
                }
                // Refreshes the grid once, after all values have been set, so the row is redrawn
                // with its finished totals.
                grid.FreshChontrol();
            }
            catch (Exception e2)
            {
                LogHelper.Log.Error("SetSummaryRowValue", e2);
            }
        }

        /// <summary>
        /// For a column whose name is a base name followed by a fixed string-table suffix, returns
        /// the total of the suffix-only key divided by the base column's total. For example, if the
        /// suffix key totals 10 and the base totals 4, the result is 2.5 formatted by
        /// DisplayHelper.Double. Any other name returns an empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetAverageValue(string columnName, Dictionary<string, double> values)
        {
            string result = string.Empty;
            // A column named exactly the suffix is excluded, because stripping the suffix would
            // leave an empty base name.
            if (columnName.EndsWith(StringTable.Get(55704)) && !StringTable.Get(55704).Equals(columnName))
            {
                string key = columnName.Replace(StringTable.Get(55704), string.Empty);
                double d;
                // A missing key leaves the total at 0, because TryGetValue sets the out value to
                // its default.
                values.TryGetValue(key, out d);
                double d2;
                values.TryGetValue(StringTable.Get(55704), out d2);
                // A base total of zero or less returns the numerator unchanged instead of
                // dividing.
                result = DisplayHelper.Double((d > 0.0) ? (d2 / d) : d2);
            }
            return result;
        }

        /// <summary>
        /// Returns true only when the per-user Editor permission flag is set. Otherwise it shows
        /// the trial-application window modally over the main window and returns false. An
        /// exception also returns false after being logged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool TryEditor()
        {
            try
            {
                if (!AppConfig.PerDetail.Editor)
                {
                    new ApplyForATrial
                    {
                        Owner = Application.Current.MainWindow
                    }.ShowDialog();
                    return false;
                }
                return true;
            }
            catch (Exception e)
            {
                LogHelper.Log.Error("TryEditor", e);
            }
            return false;
        }

        /// <summary>
        /// Stores each grid column's current width and position back into the saved column
        /// configuration, then saves the whole set. It needs the list for configType and the lists
        /// stored under keys 9, 10, 12 and 11; if any is missing, it returns without saving
        /// anything.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ConfigColumn(ColumnConfigEnum configType, System.Collections.ObjectModel.ObservableCollection<System.Windows.Controls.DataGridColumn> columns)
        {
            try
            {
                Dictionary<int, List<ExColumnConfigModel>> allColumnConfig = ColumnConfigHelper.GetAllColumnConfig();
                if (allColumnConfig == null)
                {
                    return;
                }
                List<ExColumnConfigModel> list = null;
                List<ExColumnConfigModel> list2 = null;
                List<ExColumnConfigModel> list3 = null;
                List<ExColumnConfigModel> list4 = null;
                List<ExColumnConfigModel> list5 = null;
                int num = 0;
                int num2 = 0;
                int num3 = 0;
                int num4 = 0;
                if (!allColumnConfig.TryGetValue((int)configType, out list))
                {
                    return;
                }
                if (!allColumnConfig.TryGetValue(9, out list2))
                {
                    return;
                }
                if (!allColumnConfig.TryGetValue(10, out list3))
                {
                    return;
                }
                if (!allColumnConfig.TryGetValue(12, out list4))
                {
                    return;
                }
                if (!allColumnConfig.TryGetValue(11, out list5))
                {
                    return;
                }
                // Only ExGridDataColumn entries are matched; other column types are skipped but
                // still count toward i.
                for (int i = 0; i < columns.Count; i++)
                {
                    int currentIndex = i;
                    ExGridDataColumn col = null;
                    ExColumnConfigModel config = null;
                    if (columns[i] is ExGridDataColumn)
                    {
                        col = (columns[i] as ExGridDataColumn);
                        // A match in configType's own list keeps the column's position among all
                        // columns as its index.
                        config = list.Find(p => p.ColumnName == col.ColumnName);
                        if (config == null)
                        {
                            // The fallback lists are searched in the order 9, 10, 12, 11, and each
                            // numbers its own matches from 0. For example, if columns A, B and C
                            // match configType, list 9 and list 9, they get indexes 0, 0 and 1.
                            config = list2.Find(p => p.ColumnName == col.ColumnName);
                            if (config != null)
                            {
                                currentIndex = num++;
                            }
                        }
                        if (config == null)
                        {
                            config = list3.Find(p => p.ColumnName == col.ColumnName);
                            if (config != null)
                            {
                                currentIndex = num2++;
                            }
                        }
                        if (config == null)
                        {
                            config = list4.Find(p => p.ColumnName == col.ColumnName);
                            if (config != null)
                            {
                                currentIndex = num3++;
                            }
                        }
                        if (config == null)
                        {
                            config = list5.Find(p => p.ColumnName == col.ColumnName);
                            if (config != null)
                            {
                                currentIndex = num4++;
                            }
                        }
                        if (config != null)
                        {
                            // The width is read and the config written through the column's
                            // dispatcher, because a DataGridColumn belongs to the UI thread.
                            Prilarix.Control.InvokeHelper.Invoke(col, new Action(delegate
                            {
                                config.Width = col.Width.Value;
                                config.Index = currentIndex;
                            }), string.Empty, 0);
                        }
                    }
                }
                // The whole dictionary is saved, including lists this call did not change.
                ColumnConfigHelper.SaveColumnConfig(allColumnConfig);
            }
            catch (Exception e)
            {
                LogHelper.Log.Error("ConfigColumn", e);
            }
        }

        /// <summary>
        /// The same string-table entry that each Run*Progress method assigns to its hidden
        /// selectKey progress as Key.
        /// </summary>
        internal static readonly string SelectKeyName = StringTable.Get(92844);

        /// <summary>
        /// Lazily built by GetAccountName and shared by all callers. It stays null until the first
        /// lookup.
        /// </summary>
        private static Dictionary<string, string> accountNames;

        /// <summary>
        /// One queue per EditorHelper instance; CreateSummaryRow adds each summary calculation to
        /// it.
        /// </summary>
        private Prilarix.ExControl.Models.ExLIFOTaskQueue summaryQueue = new Prilarix.ExControl.Models.ExLIFOTaskQueue(null);
    }
}
