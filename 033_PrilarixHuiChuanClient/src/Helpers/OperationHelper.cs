/*
 * Static helpers for a desktop client. They run batch jobs as trees of Progress steps inside a
 * modal dialog, check permission flags in AppConfig.PerDetail and show a dialog when a flag is not
 * set, and validate and build bid-price edits from per-account database queries. They also start
 * material downloads that are kept unique through pools, load images into bitmaps, write batch
 * results onto a progress, and rewrite a destination URL with a plan parameter. The selection
 * runners share one chain: a first step calls the key getter and stores an object array in its
 * Tag, and a second step, linked with SetNext, reads that Tag from its parent and creates one
 * child progress per selection. SelectKeyName and TaskDispatcher are static state assigned in the
 * static constructor, and every queued run shares the same TaskDispatcher.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.HuiChuan;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Controls;
using Prilarix.HuiChuan.Client.Controls.Models;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Ellanix;
using HcData = Prilarix.Data.V3.HuiChuan;
using MLog = Prilarix.HuiChuan.Client.MyLogger;
using IResult = Prilarix.HuiChuan.Client.Controls.IResult;

namespace Prilarix.HuiChuan.Client.Helpers
{
    internal partial class OperationHelper
    {
        /// <summary>
        /// Key given to the key-gathering step of the selection runners. It is assigned once, in
        /// the static constructor.
        /// </summary>
        internal static readonly string SelectKeyName;
        /// <summary>
        /// Queue shared by every RunSelectedTaskQueued call, so children from different dialogs
        /// wait in the same dispatcher. It is built in the static constructor with the argument 10.
        /// </summary>
        internal static DispatchTask TaskDispatcher;

        /// <summary>
        /// Builds a group with two chained steps and shows it in a dialog. The first step gathers
        /// the selections, and the second starts one child progress per selection, all at once
        /// through RunAsync. The method returns content.Result, which is read after PopupShowDialog
        /// returns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static IResult RunSelectedTask<T>(Func<List<SelectedIndex<T>>> funcGetKeys, Func<SelectedIndex<T>, IProgress> action, string title = "发布数据")
        {
            ProgressGroup group = new ProgressGroup(title);
            Progress selectKey = new Progress(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9094));
            selectKey.Key = SelectKeyName;
            // Runs when the group starts this step. An exception from funcGetKeys is logged and
            // turns the step into Fail instead of reaching the caller.
            selectKey.StartRunFunction = delegate (Progress p, IProgress parent) {
                try
                {
                    List<SelectedIndex<T>> keys = funcGetKeys();
                    int count = 0;
                    foreach (SelectedIndex<T> item in keys)
                    {
                        // Totals the keys across all selections. For example, selections holding 3
                        // and 4 keys give 7. Every item.keys must be non-null, or the catch below
                        // reports Fail.
                        count += item.keys.Count;
                    }
                    // Index 0 holds the key total and index 1 the list. The second step reads the
                    // list from index 1 of its parent's Tag, so this layout must not change.
                    selectKey.Tag = new object[] { count, keys };
                    return ProgressState.Success;
                }
                catch (Exception ex)
                {
                    MLog.Error(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(462088), ex);
                    return ProgressState.Fail;
                }
            };
            Progress runItem = new Progress(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9106));
            runItem.StartRunFunction = delegate (Progress item, IProgress parent) {
                // The parent is the step that chained to this one through SetNext, here selectKey.
                // A missing or short Tag ends the step as Fail before any child is created.
                object[] tagValues = parent.Tag as object[];
                if (tagValues == null || tagValues.Length < 2)
                {
                    return ProgressState.Fail;
                }
                List<SelectedIndex<T>> selected = tagValues[1] as List<SelectedIndex<T>>;
                if (tagValues == null)
                {
                    return ProgressState.Fail;
                }

                List<IProgress> list = new List<IProgress>();
                // One child per selection, not per key. Two selections holding 7 keys start two
                // children.
                foreach (SelectedIndex<T> key in selected)
                {
                    IProgress progress = action(key);
                    list.Add(progress);
                    // Each child is started as soon as it is built, so the children run alongside
                    // each other instead of one after another.
                    progress.RunAsync();
                }
                // The children join the group after they have started, so the dialog's group also
                // holds them.
                group.AddChild(list.ToArray());
                return ProgressState.Success;
            };
            // Links runItem after selectKey. This is how runItem gets selectKey as its parent and
            // so reaches the Tag set above.
            selectKey.SetNext(new IProgress[] { runItem });
            group.AddChild(selectKey, runItem);
            // Starting the group starts only selectKey. runItem is reached only through the
            // SetNext chain.
            group.StartRunFunction = delegate (IProgress p)
            {
                selectKey.RunAsync();
            };
            // The dialog content wraps the group, and its Result becomes the return value.
            TaskProgress content = new TaskProgress(group, "");
            group.RunAsync();
            ShellWindow.PopupShowDialog(title, content, System.Windows.Application.Current.MainWindow);
            return content.Result;
        }


        /// <summary>
        /// Same two-step chain as RunSelectedTask, but index 0 of the first step's Tag holds the
        /// result of getMaxCount instead of a key total. The second step starts one child per
        /// selection immediately.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static IResult RunSelectedTaskWithMaxCount<T>(Func<List<SelectedIndex<T>>> funcGetKeys, Func<int> getMaxCount, Func<SelectedIndex<T>, IProgress> action, string title = "发布数据")
        {
            ProgressGroup group = new ProgressGroup(title);
            Progress selectKey = new Progress(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9094));
            selectKey.Key = SelectKeyName;
            selectKey.StartRunFunction = delegate (Progress p, IProgress parent) {
                try
                {
                    List<SelectedIndex<T>> keys = funcGetKeys();
                    // With a null getMaxCount nothing is called and maxCount is null, so index 0
                    // of the Tag holds null.
                    int? maxCount = getMaxCount?.Invoke();
                    selectKey.Tag = new object[] { maxCount, keys };
                    return ProgressState.Success;
                }
                catch (Exception ex)
                {
                    MLog.Error(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(462088), ex);
                    return ProgressState.Fail;
                }
            };
            Progress runItem = new Progress(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9106));
            runItem.StartRunFunction = delegate (Progress item, IProgress parent) {
                object[] tagValues = parent.Tag as object[];
                if (tagValues == null || tagValues.Length < 2)
                {
                    return ProgressState.Fail;
                }
                List<SelectedIndex<T>> selected = tagValues[1] as List<SelectedIndex<T>>;
                if (tagValues == null)
                {
                    return ProgressState.Fail;
                }

                List<IProgress> list = new List<IProgress>();
                foreach (SelectedIndex<T> key in selected)
                {
                    IProgress progress = action(key);
                    list.Add(progress);
                    progress.RunAsync();
                }
                group.AddChild(list.ToArray());
                return ProgressState.Success;
            };
            selectKey.SetNext(new IProgress[] { runItem });
            group.AddChild(selectKey, runItem);
            group.StartRunFunction = delegate (IProgress p)
            {
                selectKey.RunAsync();
            };
            TaskProgress content = new TaskProgress(group, "");
            group.RunAsync();
            ShellWindow.PopupShowDialog(title, content, System.Windows.Application.Current.MainWindow);
            return content.Result;
        }

        /// <summary>
        /// Variant in which action returns a list of progresses per selection. The children are not
        /// started directly; each one goes into the shared TaskDispatcher, which calls its
        /// synchronous Run. When a finished child carries an MTaskProgressTip, its success and
        /// failure counts are passed to the dialog through ReportValue. Five steps that succeed at
        /// once are chained after runItem.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static IResult RunSelectedTaskQueued<T>(Func<List<SelectedIndex<T>>> funcGetKeys, Func<SelectedIndex<T>, List<IProgress>> action, string title = "发布数据")
        {
            ProgressGroup group = new ProgressGroup(title);
            // Declared before the delegates so the completion callbacks capture the variable. It
            // is assigned before group.RunAsync, so no child can finish while it is still null.
            TaskProgress itemResult = null;
            Progress selectKey = new Progress(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9094));
            selectKey.Key = SelectKeyName;
            selectKey.StartRunFunction = delegate (Progress p, IProgress parent) {
                try
                {
                    List<SelectedIndex<T>> keys = funcGetKeys();
                    int count = 0;
                    foreach (SelectedIndex<T> item in keys)
                    {
                        count += item.keys.Count;
                    }
                    selectKey.Tag = new object[] { count, keys };
                    return ProgressState.Success;
                }
                catch (Exception ex)
                {
                    MLog.Error(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(462088), ex);
                    return ProgressState.Fail;
                }
            };
            Progress runItem = new Progress(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9106));
            runItem.StartRunFunction = delegate (Progress item, IProgress parent) {
                object[] tagValues = parent.Tag as object[];
                if (tagValues == null || tagValues.Length < 2)
                {
                    return ProgressState.Fail;
                }
                List<SelectedIndex<T>> selected = tagValues[1] as List<SelectedIndex<T>>;
                if (tagValues == null)
                {
                    return ProgressState.Fail;
                }

                List<IProgress> list = new List<IProgress>();
                foreach (SelectedIndex<T> key in selected)
                {
                    List<IProgress> children = action(key);
                    foreach (IProgress child in children)
                    {
                        list.Add(child);
                        // The tip type here is the one ReportResult builds. Each child adds its
                        // own counts to the dialog's totals as it finishes.
                        child.CompleteCallback += delegate (ProgressNotice notice) {
                            MTaskProgressTip tip = notice.Tag as MTaskProgressTip;
                            if (tip != null)
                            {
                                itemResult?.ReportValue(tip.Sucessed, tip.Failed);
                            }
                        };
                    }
                }
                // The children join the group before they are queued, so they are part of the
                // group while they wait in the dispatcher.
                group.AddChild(list.ToArray());
                foreach (IProgress queued in list)
                {
                    // Each child is wrapped in a queue item whose function calls Run. The
                    // dispatcher decides when each child executes, instead of all of them starting
                    // at once.
                    TaskDispatcher.AddTask(new TaskQueueItem
                    {
                        TaskExecuteFun = delegate (TaskQueueState state) {
                            queued.Run();
                        }
                    });
                }
                return ProgressState.Success;
            };
            // Five steps whose run function returns Success at once, without doing any work.
            List<Progress> stepItems = new List<Progress>
            {
                new Progress { StartRunFunction = (p, parent) => ProgressState.Success },
                new Progress { StartRunFunction = (p, parent) => ProgressState.Success },
                new Progress { StartRunFunction = (p, parent) => ProgressState.Success },
                new Progress { StartRunFunction = (p, parent) => ProgressState.Success },
                new Progress { StartRunFunction = (p, parent) => ProgressState.Success }
            };
            selectKey.SetNext(new IProgress[] { runItem });
            // All five steps are linked after runItem, so they follow it in the chain.
            runItem.SetNext(stepItems.ToArray());
            group.AddChild(selectKey, runItem);
            group.AddChild(stepItems.ToArray());
            group.StartRunFunction = delegate (IProgress p)
            {
                selectKey.RunAsync();
            };
            itemResult = new TaskProgress(group, "");
            group.RunAsync();
            ShellWindow.PopupShowDialog(title, itemResult, System.Windows.Application.Current.MainWindow);
            return itemResult.Result;
        }
        /// <summary>
        /// Single-step runner over a list that is already known, with no key getter. When it runs,
        /// the step sets its Key to the same value SelectKeyName receives in the static constructor
        /// and stores the item count in its Tag as an int, not an array. It then starts one child
        /// per item at once. An empty list creates no children and still succeeds.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static IResult RunListTask<T>(List<T> items, Func<T, IProgress> action, string title = "发布数据", string tip = "")
        {
            ProgressGroup group = new ProgressGroup(title);
            Progress selectKey = new Progress(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9094));
            selectKey.StartRunFunction = delegate (Progress p, IProgress parent) {
                selectKey.Key = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(10014);
                selectKey.Tag = items.Count;

                List<IProgress> list = new List<IProgress>();
                foreach (T key in items)
                {
                    IProgress progress = action(key);
                    list.Add(progress);
                    progress.RunAsync();
                }
                group.AddChild(list.ToArray());
                return ProgressState.Success;
            };
            group.StartRunFunction = delegate (IProgress p)
            {
                selectKey.RunAsync();
            };
            // The tip text goes to TaskProgress here, while the selection runners pass an empty
            // string.
            TaskProgress content = new TaskProgress(group, tip);
            group.RunAsync();
            ShellWindow.PopupShowDialog(title, content, System.Windows.Application.Current.MainWindow);
            return content.Result;
        }
        /// <summary>
        /// Same flow as RunSelectedTask: key gathering, then one child per selection started at
        /// once. It differs only in building TaskProgress with the column and title lists, which
        /// may be null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static IResult RunSelectedTaskWithLog<T>(Func<List<SelectedIndex<T>>> funcGetKeys, Func<SelectedIndex<T>, IProgress> action, string title = "发布数据", List<string> logColumns = null, List<string> logTitles = null)
        {
            ProgressGroup group = new ProgressGroup(title);
            Progress selectKey = new Progress(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9094));
            selectKey.Key = SelectKeyName;
            selectKey.StartRunFunction = delegate (Progress p, IProgress parent) {
                try
                {
                    List<SelectedIndex<T>> keys = funcGetKeys();
                    int count = 0;
                    foreach (SelectedIndex<T> item in keys)
                    {
                        count += item.keys.Count;
                    }
                    selectKey.Tag = new object[] { count, keys };
                    return ProgressState.Success;
                }
                catch (Exception ex)
                {
                    MLog.Error(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(462088), ex);
                    return ProgressState.Fail;
                }
            };
            Progress runItem = new Progress(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9106));
            runItem.StartRunFunction = delegate (Progress item, IProgress parent) {
                object[] tagValues = parent.Tag as object[];
                if (tagValues == null || tagValues.Length < 2)
                {
                    return ProgressState.Fail;
                }
                List<SelectedIndex<T>> selected = tagValues[1] as List<SelectedIndex<T>>;
                if (tagValues == null)
                {
                    return ProgressState.Fail;
                }

                List<IProgress> list = new List<IProgress>();
                foreach (SelectedIndex<T> key in selected)
                {
                    IProgress progress = action(key);
                    list.Add(progress);
                    progress.RunAsync();
                }
                group.AddChild(list.ToArray());
                return ProgressState.Success;
            };
            selectKey.SetNext(new IProgress[] { runItem });
            group.AddChild(selectKey, runItem);
            group.StartRunFunction = delegate (IProgress p)
            {
                selectKey.RunAsync();
            };
            TaskProgress taskProgress = new TaskProgress(group, logColumns, logTitles);
            group.RunAsync();
            ShellWindow.PopupShowDialog(title, taskProgress, System.Windows.Application.Current.MainWindow);
            return taskProgress.Result;
        }
        /// <summary>
        /// Runs everything through InvokeHelper.Invoke. It starts action on a thread pool worker
        /// and then polls for up to delayTime iterations, each sleeping at least 1 ms. If the
        /// progress finishes within that time, no dialog is shown. A delayTime of 0 or less skips
        /// polling and always shows the dialog. Exceptions thrown inside action occur on the
        /// worker, not in this try block.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ShowCustomProgress(string title, string successTip, Action<CustomProgress> action, System.Windows.Window owner = null, int delayTime = 100)
        {
            InvokeHelper.Invoke(delegate
            {
                try
                {
                    CustomProgress cprogress = new CustomProgress(successTip);
                    ThreadPoolHelper.Work(delegate
                    {
                        // action runs at the same time as the polling below, and it must mark
                        // cprogress finished for the early return to happen.
                        action?.Invoke(cprogress);
                    });
                    if (delayTime > 0)
                    {
                        for (int i = 0; i < delayTime; i++)
                        {
                            // The finish check comes before each sleep, so work that completes
                            // during the first pass returns without waiting.
                            if (cprogress != null && cprogress.IsFinished())
                            {
                                return;
                            }
                            Thread.Sleep(1);
                            // Each iteration also calls DoEventHelper.DoEvent between sleeps.
                            DoEventHelper.DoEvent();
                        }
                    }
                    ShellWindow.PopupShowDialog(title, cprogress, System.Windows.Application.Current.MainWindow);
                }
                catch (Exception ex)
                {
                    MLog.Error(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(462064), ex);
                }
            });
        }
        /// <summary>
        /// Returns true only when the PerDetail flag matching the operation is set. Copy, Editor
        /// and Add each have a flag; any other value falls through. A false result first shows the
        /// ModulePermission popup modally. An exception, such as a missing PerDetail, is logged and
        /// returns false, with no popup if it occurs before the popup is built.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool CheckPermission(EPermissionOper operation)
        {
            try
            {
                switch (operation)
                {
                    case EPermissionOper.Copy:
                        if (AppConfig.PerDetail.iscopy)
                        {
                            return true;
                        }
                        break;
                    case EPermissionOper.Editor:
                        if (AppConfig.PerDetail.iseditor)
                        {
                            return true;
                        }
                        break;
                    case EPermissionOper.Add:
                        if (AppConfig.PerDetail.isadds)
                        {
                            return true;
                        }
                        break;
                }
                // The dialog's result is ignored, and the method returns false once the popup
                // closes.
                new JwWindowPopup
                {
                    Owner = System.Windows.Application.Current.MainWindow,
                    Title = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9114),
                    Width = 604.0,
                    Height = 390.0,
                    Content = new ModulePermission(),
                    WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner,
                    SetStyle = JwWindowPopupStyleTag.WindowComprehensiveDialog
                }.ShowDialog();
                return false;
            }
            catch (Exception ex)
            {
                MLog.Error(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9122), ex);
                return false;
            }
        }
        /// <summary>
        /// Checks only the editor flag. When it is not set, it shows ApplyForATrial modally and
        /// returns false; an exception is logged and also gives false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool CheckEditorPermission()
        {
            try
            {
                if (AppConfig.PerDetail.iseditor)
                {
                    return true;
                }
                new ApplyForATrial
                {
                    Owner = System.Windows.Application.Current.MainWindow
                }.ShowDialog();
                return false;
            }
            catch (Exception ex)
            {
                MLog.Error(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9122), ex);
                return false;
            }
        }
        /// <summary>
        /// Checks each selection on its own against that account's database. A grouped count query
        /// returns one row per distinct charge type, then per distinct bid stage, so more than one
        /// row means the plans are mixed. For example, plans with charge types 1, 1 and 2 return
        /// two rows and fail. The first failing selection sets message and returns false. Two
        /// selections that are each uniform but differ from each other still pass, and an empty
        /// list returns true.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool CheckSameChargeAndBidStage(List<SelectedIndex<long>> selected, out string message)
        {
            message = string.Empty;
            foreach (SelectedIndex<long> item in selected)
            {
                Value[] planIds = new Value[item.keys.Count];
                for (int i = 0; i < item.keys.Count; i++)
                {
                    // The key array is what the where clause compares PlanId against, so only the
                    // selected plans are grouped.
                    planIds[i] = (Value)item.keys[i];
                }
                Command command = HcData.Plan.Select((SqlColumn)HcData.Plan.ChargeType, HcData.Plan.ChargeType.COUNT());
                command.Group = new GroupBy(HcData.Plan.ChargeType);
                command.WhereBuilder = (WhereBuilder)(HcData.Plan.PlanId == planIds);
                // The database is chosen per account through DBKeyHelper.GetDBIndex. Selections
                // from different accounts query different databases.
                if (command.ExecuteDataReader(DBKeyHelper.GetDBIndex(item.accId)).Count > 1)
                {
                    message = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9168);
                    return false;
                }
                // The same grouped check, run on bid stages in the bid-type table.
                command = HcData.PlanBidType.Select((SqlColumn)HcData.PlanBidType.BidStage, HcData.PlanBidType.BidStage.COUNT());
                command.Group = new GroupBy(HcData.PlanBidType.BidStage);
                command.WhereBuilder = (WhereBuilder)(HcData.PlanBidType.PlanId == planIds);
                if (command.ExecuteDataReader(DBKeyHelper.GetDBIndex(item.accId)).Count > 1)
                {
                    message = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9180);
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Reads the plan id, bid stage and stage price of every bid row for the selection's plans.
        /// It computes a new bid per row from priceItem, rounds it to two decimals, and turns it
        /// into one HcBidTypeEdit. Results are copied into the returned list only after the loop,
        /// so an exception anywhere in the loop is logged and gives an empty list.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static List<QuaveNor.Feed.Lanmenia.Model.HcBidTypeEdit> BuildBidTypeEdits(SelectedIndex<long> selected, MEditPriceItem priceItem)
        {
            List<QuaveNor.Feed.Lanmenia.Model.HcBidTypeEdit> list = new List<QuaveNor.Feed.Lanmenia.Model.HcBidTypeEdit>();
            try
            {
                // These carry the running price and step for the AdjustedPrice case across rows.
                // They start at zero, so the first AdjustedPrice row initialises them.
                double adjustedPrice = 0.0;
                double adjustedStep = 0.0;
                int rowIndex = 0;
                Dictionary<string, QuaveNor.Feed.Lanmenia.Model.HcBidTypeEdit> edits = new Dictionary<string, QuaveNor.Feed.Lanmenia.Model.HcBidTypeEdit>();
                DataReader planBid = BPlan.GetPlanBid(selected.accId, selected.keys, (SqlColumn)HcData.PlanBidType.PlanId, (SqlColumn)HcData.PlanBidType.BidStage, (SqlColumn)HcData.PlanBidType.BidStagePrice);
                foreach (DataReaderItem item in planBid.Read())
                {
                    // Values that cannot be converted become 0, so a bad row produces plan id 0 or
                    // stage 0 instead of an exception.
                    long planId = MyConvert.ToLong((string)item[HcData.PlanBidType.PlanId], 0L);
                    int bidStage = MyConvert.ToInt((object)item[HcData.PlanBidType.BidStage], 0);
                    double bid = 0.0;
                    // The Value type gives every row exactly priceItem.Value. It skips the stored
                    // price and the MaxValue bound, though the bid is still rounded below.
                    if (priceItem.Type == EEditPriceType.Value)
                    {
                        bid = priceItem.Value;
                    }
                    else
                    {
                        bid = MyConvert.ToDouble((object)item[HcData.PlanBidType.BidStagePrice], 0.0);
                        bool isIncrease = true;
                        switch (priceItem.Type)
                        {
                            // Rate multiplies the stored price. For example, 2.00 times 1.5 gives
                            // 3.00, and with MaxValue 2.5 the bound below lowers it to 2.5. A rate
                            // below 1 counts as a decrease, so MaxValue then acts as a floor.
                            case EEditPriceType.Rate:
                                bid *= priceItem.Value;
                                if (priceItem.Value < 1.0)
                                {
                                    isIncrease = false;
                                }
                                break;
                            case EEditPriceType.AdjustedPrice:
                                // Spreads bids evenly from Value up to MaxValue across all
                                // returned rows. With Value 1, MaxValue 3 and 5 rows, the step is
                                // 0.5 and the rows get 1, 1.5, 2, 2.5 and 3. When the step works
                                // out to 0, such as Value equal to MaxValue, this block runs again
                                // on every row and gives the same value. With a single row the
                                // division is by zero in doubles, and that row gets Value.
                                if (adjustedStep == 0.0)
                                {
                                    adjustedPrice = priceItem.Value;
                                    adjustedStep = (priceItem.MaxValue - adjustedPrice) / (double)(planBid.Count - 1);
                                }
                                bid = adjustedPrice;
                                adjustedPrice += adjustedStep;
                                break;
                            default:
                                // Add and every other type not handled above add Value to the
                                // stored price. A negative Value counts as a decrease, so MaxValue
                                // becomes a floor: for example, 5 minus 2 gives 3, which MaxValue
                                // 4 raises to 4.
                                bid += priceItem.Value;
                                if (priceItem.Value < 0.0)
                                {
                                    isIncrease = false;
                                }
                                break;
                        }
                        // A MaxValue of 0 or less turns the bound off. Otherwise it is a ceiling
                        // for increases and a floor for decreases; AdjustedPrice always counts as
                        // an increase.
                        if (priceItem.MaxValue > 0.0)
                        {
                            if (isIncrease && bid > priceItem.MaxValue)
                            {
                                bid = priceItem.MaxValue;
                            }
                            else if (!isIncrease && bid < priceItem.MaxValue)
                            {
                                bid = priceItem.MaxValue;
                            }
                        }
                    }
                    // Rounding happens before the key is built, so the key text and the stored Bid
                    // use the same two-decimal value.
                    bid = Math.Round(bid, 2);
                    // rowIndex goes up by one on every row, which makes the key different for each
                    // row. Each row therefore produces its own edit holding one plan id.
                    string key = bidStage + GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9192) + bid + GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9192) + rowIndex;
                    if (!edits.ContainsKey(key))
                    {
                        QuaveNor.Feed.Lanmenia.Model.HcBidTypeEdit edit = new QuaveNor.Feed.Lanmenia.Model.HcBidTypeEdit
                        {
                            Bid = bid,
                            BidStage = (EBidStage)bidStage,
                            Ids = new long[1] { planId }
                        };
                        edits[key] = edit;
                    }
                    else
                    {
                        edits[key].Ids.Union(new long[1] { planId });
                    }
                    rowIndex++;
                }
                foreach (KeyValuePair<string, QuaveNor.Feed.Lanmenia.Model.HcBidTypeEdit> pair in edits)
                {
                    list.Add(pair.Value);
                }
            }
            catch (Exception ex)
            {
                MLog.Error(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9198), ex);
            }
            return list;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static double GetEditPriceValue(MEditPriceItem priceItem)
        {
            try
            {
                switch (priceItem.Type)
                {
                    case EEditPriceType.Add:
                    case EEditPriceType.Rate:
                    case EEditPriceType.Value:
                    case EEditPriceType.AdjustedPrice:
                    case EEditPriceType.Average:
                        break;
                }
                return 0.0;
            }
            catch (Exception ex)
            {
                MLog.Error(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9198), ex);
                return 0.0;
            }
        }
        /// <summary>
        /// Checks each selection against its account's database for more than one distinct stage
        /// price, then for more than one distinct bid stage. The first selection that mixes either
        /// sets message and returns false, and an empty list returns true.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool CheckSameBidPrice(List<SelectedIndex<long>> selected, out string message)
        {
            message = string.Empty;
            foreach (SelectedIndex<long> item in selected)
            {
                Value[] planIds = new Value[item.keys.Count];
                for (int i = 0; i < item.keys.Count; i++)
                {
                    planIds[i] = (Value)item.keys[i];
                }
                // With GROUP BY, the query returns one row per distinct bid price. More than one
                // row means the selection mixes prices.
                Command command = HcData.PlanBidType.Select((SqlColumn)HcData.PlanBidType.BidStagePrice, HcData.PlanBidType.BidStagePrice.COUNT());
                command.Group = new GroupBy(HcData.PlanBidType.BidStagePrice);
                command.WhereBuilder = (WhereBuilder)(HcData.PlanBidType.PlanId == planIds);
                if (command.ExecuteDataReader(DBKeyHelper.GetDBIndex(item.accId)).Count > 1)
                {
                    message = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9168);
                    return false;
                }
                command = HcData.PlanBidType.Select((SqlColumn)HcData.PlanBidType.BidStage, HcData.PlanBidType.BidStage.COUNT());
                command.Group = new GroupBy(HcData.PlanBidType.BidStage);
                command.WhereBuilder = (WhereBuilder)(HcData.PlanBidType.PlanId == planIds);
                if (command.ExecuteDataReader(DBKeyHelper.GetDBIndex(item.accId)).Count > 1)
                {
                    message = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9180);
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Images first, then videos, for the same account. Each call checks its own pool, so one
        /// can start while the other is already running.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DownloadMaterials(long accountId, string title)
        {
            DownloadMaterialImages(accountId, title);
            DownloadMaterialVideos(accountId, title);
        }
        /// <summary>
        /// The pool key is built from the platform, the image flag and the account. A new download
        /// group is created only when no progress exists under that key or the existing one is
        /// neither Init nor Running. Repeated calls during a download therefore do not start a
        /// second one, while a finished or failed download can be restarted.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DownloadMaterialImages(long accountId, string title)
        {
            string progressKey = SDKTools.GetProgressKey(EPlatform.Huichuan, EProgressKeyFlag.HuichuanMaterialImageDown, accountId);
            IProgress existing = AppConfig.DownMaterialImagePool.GetPogressByKey(progressKey);
            if (existing == null || (existing.State != ProgressState.Init && existing.State != ProgressState.Running))
            {
                ProgressGroup progressGroup = new ProgressGroup(title);
                progressGroup.Key = progressKey;
                progressGroup.Tag = accountId;
                progressGroup.Over = ProgressOver.Children;
                // The group receives the key, the account id and ProgressOver.Children before
                // Download.DownloadImage gets it. It is then added to the pool so the next call
                // finds it by key.
                QuaveNor.Feed.Lanmenia.Download.DownloadImage(accountId, progressGroup);
                AppConfig.DownMaterialImagePool.Add(progressGroup);
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DownloadMaterialVideos(long accountId, string title)
        {
            // This tracking call runs on every invocation, even when a download for the account is
            // already running and nothing new starts.
            TrackingManager.ClickAsync(ETrackCode.Notice, 1016001L, GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9254), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9278));
            string progressKey = SDKTools.GetProgressKey(EPlatform.Huichuan, EProgressKeyFlag.HuichuanMaterialVideoDown, accountId);
            IProgress existing = AppConfig.DownMaterialVideoPool.GetPogressByKey(progressKey);
            // Same duplicate rule as the image download, checked against the video pool.
            if (existing == null || (existing.State != ProgressState.Init && existing.State != ProgressState.Running))
            {
                ProgressGroup progressGroup = new ProgressGroup(title);
                progressGroup.Key = progressKey;
                progressGroup.Tag = accountId;
                progressGroup.Over = ProgressOver.Children;
                QuaveNor.Feed.Lanmenia.Download.DownloadVideo(accountId, progressGroup);
                // The same tracking call runs again when the video group completes.
                progressGroup.CompleteCallback += delegate
                {
                    TrackingManager.ClickAsync(ETrackCode.Notice, 1016001L, GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9254), GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9278));
                };
                AppConfig.DownMaterialVideoPool.Add(progressGroup);
            }
        }
        /// <summary>
        /// Downloads url into a temporary file named with a new GUID. It copies that file into the
        /// user's image material folder under a name built from id, deletes the temporary file and
        /// returns the target path. Any exception is logged without details and gives null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string DownloadImage(string url, long id, string folder = "ImageDownload")
        {
            string targetFolder = QuaveNor.Config.GetUserMaterialPath(EPlatform.Huichuan, EForderType.ImageT1) + GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(8012) + folder;
            string tempFolder = QuaveNor.Config.GetDownMaterialFilePath(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9286)) + GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(8012) + folder;
            try
            {
                int totalBytes = 0;
                WebRequest webRequest = WebRequest.Create(url);
                webRequest.Method = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9306);
                // A timeout of 0 or less leaves the request's default timeout. The configured
                // proxy is used only when the system proxy is not.
                if (QuaveNor.Config.TimeOut > 0)
                {
                    webRequest.Timeout = QuaveNor.Config.TimeOut;
                }
                if (!QuaveNor.Config.IsSysProxy)
                {
                    webRequest.Proxy = QuaveNor.Config.Proxy;
                }
                Stream responseStream = webRequest.GetResponse().GetResponseStream();
                string path = System.IO.Path.Combine(tempFolder, MyGuid.NewGuid() ?? "");
                FileInfo fileInfo = new FileInfo(path);
                // Creates the temporary folder the first time it is needed.
                if (!fileInfo.Exists && !Directory.Exists(fileInfo.DirectoryName))
                {
                    Directory.CreateDirectory(fileInfo.DirectoryName);
                }
                using (FileStream fileStream = new FileStream(path, FileMode.OpenOrCreate, FileAccess.Write))
                {
                    // Copies in 100 KiB chunks until Read returns 0. totalBytes counts the bytes
                    // written.
                    byte[] buffer = new byte[102400];
                    int read;
                    while ((read = responseStream.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        totalBytes += read;
                        fileStream.Write(buffer, 0, read);
                    }
                }
                string targetPath = System.IO.Path.Combine(targetFolder, id.ToString() + GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(8018));
                if (!Directory.Exists(targetFolder))
                {
                    Directory.CreateDirectory(targetFolder);
                }
                // An existing file for the same id is kept and its path returned, so a second
                // download under that id does not replace the earlier file.
                if (!File.Exists(targetPath))
                {
                    File.Copy(path, targetPath);
                }
                string.Concat(QuaveNor.Ellanix.Cloud.GetFileInfo(targetPath).MD5, GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9192), folder);
                // The temporary file is removed after the copy, whether or not the copy happened.
                FileManager.AsynDeleteFile(path);
                return targetPath;
            }
            catch (Exception)
            {
                MLog.Error(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9316));
                return null;
            }
        }

        /// <summary>
        /// Returns null when the file is missing or cannot be decoded. The bytes are read into
        /// memory first, and OnLoad makes EndInit decode them, so the stream can be disposed
        /// afterwards and the file is not held open. Freeze makes the bitmap usable from threads
        /// other than the one that created it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static BitmapImage LoadLocalImage(string filePath)
        {
            try
            {
                if (!File.Exists(filePath))
                {
                    return null;
                }
                BitmapImage bitmapImage = new BitmapImage();
                bitmapImage.BeginInit();
                bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
                using (Stream stream = new MemoryStream(File.ReadAllBytes(filePath)))
                {
                    bitmapImage.StreamSource = stream;
                    bitmapImage.EndInit();
                    bitmapImage.Freeze();
                }
                return bitmapImage;
            }
            catch (Exception ex)
            {
                MLog.Error(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9360), ex);
                return null;
            }
        }
        /// <summary>
        /// Requires an absolute URI. A relative or malformed string throws inside the try and gives
        /// null after logging. Unlike LoadLocalImage, the bitmap is returned unfrozen.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static BitmapImage LoadImageFromUri(string uri)
        {
            try
            {
                BitmapImage bitmapImage = new BitmapImage();
                bitmapImage.BeginInit();
                bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
                bitmapImage.UriSource = new Uri(uri, UriKind.Absolute);
                bitmapImage.EndInit();
                return bitmapImage;
            }
            catch (Exception ex)
            {
                MLog.Error(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9392), ex);
                return null;
            }
        }
        /// <summary>
        /// Turns a batch call's result into log lines and counts. Failures are counted only when
        /// the status is not Success and Fails is non-null. Each failure logs the account, the item
        /// (its id text, or its entry in names when names is given), the code and the translated
        /// message. The counts are then stored as an MTaskProgressTip on progress.Tag.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ReportResult<T>(int platform, long accountId, List<long> ids, ReturnArray<T> result, Progress progress, int ignore = 0, Dictionary<long, string> names = null) where T : class, new()
        {
            EPlatform ePlatform = (EPlatform)platform;
            int failed = 0;
            if (result.Status != EStatus.Success && result.Fails != null)
            {
                foreach (Fail fail in result.Fails)
                {
                    string errorMessage = ErrorManager.GetErrorMessage(ePlatform, fail.Code, fail.Message);
                    string name = fail.GetItem<long>(ids).ToString();
                    if (names != null)
                    {
                        long failedId = fail.GetItem<long>(ids);
                        names.TryGetValue(failedId, out name);
                    }
                    // The assignment inside the argument replaces the Fail's own Message with the
                    // translated text before it is logged.
                    progress.WriteLog(accountId.ToString(), name, fail.Code.ToString(), fail.Message = errorMessage);
                    failed++;
                }
            }
            // For example, 10 ids with 3 failures and 2 ignored gives 5 succeeded. If ignore plus
            // failures exceeds the id count, the value is raised to 0 below.
            int succeeded = ids.Count - failed - ignore;
            progress.Tag = new MTaskProgressTip
            {
                Sucessed = ((succeeded >= 0) ? succeeded : 0),
                Failed = failed,
                Ignore = ignore
            };
        }
        /// <summary>
        /// Builds a parameter holding planId and rewrites the keyword's DestinationUrl with it.
        /// When keyword is given, its PlanId, or 0 if that is null, replaces the planId argument.
        /// The URL changes only when urlParam.Type contains 0. It returns true only when the
        /// rewritten URL is non-empty and differs from the old one. A null keyword leaves
        /// destinationUrl null, so the result is false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool ApplyUrlParam(MUrlParam urlParam, ModuleKeywordEdit keyword, QuaveNor.Feed.Lanmenia.Model.IdeaEdit idea, int index = -1, long planId = 0L)
        {
            bool result = false;
            try
            {
                string destinationUrl = null;
                if (keyword != null)
                {
                    planId = (keyword.PlanId ?? 0);
                    destinationUrl = keyword.DestinationUrl;
                }
                string param = null;
                param = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9430) + planId + GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9442);
                if (urlParam.Type.Contains(0))
                {
                    // urlParam.Position decides where the parameter goes; BuildUrlWithParam treats
                    // 1 as the front and any other value as the end.
                    string newUrl = BuildUrlWithParam(urlParam.Position, destinationUrl, param);
                    if (!string.IsNullOrEmpty(newUrl) && !newUrl.Equals(destinationUrl))
                    {
                        result = true;
                        if (keyword != null)
                        {
                            keyword.DestinationUrl = newUrl;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception here, including one thrown by BuildUrlWithParam, is logged and
                // leaves the result false.
                MLog.Error(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9514), ex);
            }
            return result;
        }
        /// <summary>
        /// Returns null for a null or empty url. Otherwise it chooses a branch by which fixed
        /// strings and which param the url already contains. With position 1, param goes right
        /// after the first occurrence of the splitting string; with any other position, it goes at
        /// the end.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string BuildUrlWithParam(int position, string url, string param)
        {
            string text = url;
            if (string.IsNullOrEmpty(url))
            {
                return null;
            }
            if (url.Contains(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9548)))
            {
                // When the url already contains this exact param, it is only moved to the
                // requested end, and only when the joining string is present as well.
                if (url.Contains(param))
                {
                    if (url.Contains(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9558)))
                    {
                        if (position == 1)
                        {
                            if (!url.Contains(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9564)))
                            {
                                text = url.Substring(0, url.IndexOf(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9576)) + 1) + param + GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9558) + url.Substring(url.IndexOf(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9576)) + 1).Replace(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9558) + param, string.Empty);
                            }
                        }
                        else if (url.Contains(param + GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9558)))
                        {
                            text = url.Replace(param + GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9558), string.Empty) + GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9558) + param;
                        }
                    }
                }
                else if (url.Contains(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9558)))
                {
                    // Splits the text after the first splitting string on '&' and removes the
                    // first segment containing the checked string. If no segment contains it,
                    // FindIndex returns -1, RemoveAt throws, and ApplyUrlParam logs the error and
                    // returns false.
                    List<string> list = url.Substring(url.IndexOf(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9576)) + 1).Split(new char[1] { '&' }).ToList();
                    list.RemoveAt(list.FindIndex(p => p.Contains(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9548))));
                    text = string.Join(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9558), list.ToArray());
                    if (position == 1)
                    {
                        text = url.Substring(0, url.IndexOf(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9576)) + 1) + param + GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9558) + text;
                    }
                    else
                    {
                        text = url.Substring(0, url.IndexOf(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9576)) + 1) + text + GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9558) + param;
                    }
                }
                else
                {
                    // Without a joining string, everything after the splitting string is replaced
                    // by param alone.
                    text = url.Substring(0, url.IndexOf(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9576)) + 1) + param;
                }
            }
            else if (url.Contains(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9576)))
            {
                if (position == 1)
                {
                    text = url.Substring(0, url.IndexOf(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9576)) + 1) + param + GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9558) + url.Substring(url.IndexOf(GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9576)) + 1);
                }
                else
                {
                    text = url + GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9558) + param;
                }
            }
            else
            {
                // With neither string present, the splitting string and then param are appended to
                // the whole url.
                text = url + GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(9576) + param;
            }
            return text;
        }
        /// <summary>
        /// Runs once before any member is used. SelectKeyName and TaskDispatcher are assigned only
        /// after the first call completes, and before any runner can read them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static OperationHelper()
        {
            Gou01aFnf4Zi40b6dKT.GvxVgGFSwrFNvynmNDk.aNIAQ1KzRXv01();
            SelectKeyName = GHNq0XPexM8iHBgsEQ.hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(10014);
            TaskDispatcher = new DispatchTask(10);
        }
    }
}
