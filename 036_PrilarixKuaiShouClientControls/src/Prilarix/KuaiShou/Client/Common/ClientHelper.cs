/*
 * Static helper behind the client's grids. It runs batch operations as a progress group shown in a
 * modal popup: one step collects the selected account keys, and a second step turns them into
 * child progresses, which start at once or go through the shared task dispatcher. It also checks
 * permission flags and shows a trial dialog when a flag is off. It starts material downloads that
 * are skipped while one is waiting or running, and loads image files. It works out new group bids
 * and saves grid column layouts after a one-second debounce, using static timer and column fields
 * shared between the save request and its tick.
 */
namespace Prilarix.KuaiShou.Client.Common
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.IO;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media.Imaging;
    using System.Windows.Threading;
    using Prilarix.Common;
    using Prilarix.Control;
    using Prilarix.ExControl;
    using Prilarix.KuaiShou;
    using Prilarix.KuaiShou.Bll;
    using Prilarix.KuaiShou.Client;
    using Prilarix.KuaiShou.Client.Controls;
    using QuaveNor;
    using QuaveNor.Feed.Kuaishou;
    using QuaveNor.Ellanix.V4;
    // Names that stand in several imported namespaces: the client's own log holder, popup host and
    // invoke helper, and the Prilarix platform enum the progress keys take.
    using LogHelper = Prilarix.KuaiShou.Client.LogHelper;
    using ShellWindow = Prilarix.KuaiShou.Client.Controls.ShellWindow;
    using InvokeHelper = Prilarix.KuaiShou.InvokeHelper;
    using EPlatform = Prilarix.Common.EPlatform;
    using Download = QuaveNor.Kuaishou.Download;

    internal class ClientHelper
    {
        /// <summary>
        /// Key given to every "select keys" step built below; set once in the static constructor.
        /// </summary>
        internal static readonly string SelectKey;
        /// <summary>
        /// Shared queue that RunQueued feeds its child progresses into, instead of starting them
        /// directly; built with 10 in the static constructor.
        /// </summary>
        internal static DispatchTask TaskDispatcher;
        /// <summary>
        /// Debounce timer shared by DelaySaveColumnConfig and OnColumnSaveTimerTick; created on
        /// first use and reused afterwards.
        /// </summary>
        private static DispatcherTimer columnSaveTimer;
        /// <summary>
        /// Config type and columns from the most recent save request; the tick reads these, so only
        /// the last request before it fires is saved.
        /// </summary>
        private static ColumnConfigEnum columnConfigType;
        private static ObservableCollection<DataGridColumn> gridColumns;

        /// <summary>
        /// Raised by RaiseMessage with the given text; nothing happens when there are no
        /// subscribers.
        /// </summary>
        public static event Action<string> MessageNotified;

        static ClientHelper() { SelectKey = "selectkey"; TaskDispatcher = new DispatchTask(10); }

        // The forms the grids call (IdeaControl: EventAction/EventActions/EventCopy/SaveColumnConfig;
        // AdvProgramIdeaControl through AppHelper: PlatformExec/HasPermission), handing on to the runs below.
        internal static Prilarix.KuaiShou.Client.Controls.IResult EventAction<T>(Func<List<SelectedIndex<T>>> funcGetKeys, Func<SelectedIndex<T>, Prilarix.Common.IProgress> action, string title = "发布数据", bool option = false)
            => RunPerAccount(funcGetKeys, action, title, option);

        /// <summary>
        /// Queued form: each selected account may give several progresses, which RunQueued runs
        /// through TaskDispatcher.
        /// </summary>
        internal static Prilarix.KuaiShou.Client.Controls.IResult EventActions<T>(Func<List<SelectedIndex<T>>> funcGetKeys, Func<SelectedIndex<T>, List<Prilarix.Common.IProgress>> action, string title = "发布数据")
            => RunQueued(funcGetKeys, action, title);

        /// <summary>
        /// Per-key form: the action is called once for each key, with that key's account id.
        /// </summary>
        internal static Prilarix.KuaiShou.Client.Controls.IResult EventCopy<T>(Func<List<SelectedIndex<T>>> funcGetKeys, Func<long, T, Prilarix.Common.IProgress> action, string title = "发布数据", bool option = false)
            => RunPerKey(funcGetKeys, action, title, option);

        internal static Prilarix.KuaiShou.Client.Controls.IResult PlatformExec<T>(Func<List<SelectedIndex<T>>> funcGetKeys, Func<SelectedIndex<T>, Prilarix.Common.IProgress> action, string title = "发布数据", bool option = false)
            => RunPerAccount(funcGetKeys, action, title, option);

        internal static Prilarix.KuaiShou.Client.Controls.IResult PlatformExec<T>(Func<List<SelectedIndex<T>>> funcGetKeys, Func<SelectedIndex<T>, List<Prilarix.Common.IProgress>> action, string title = "发布数据")
            => RunQueued(funcGetKeys, action, title);

        /// <summary>
        /// Every permission alias in this class ends in CheckPermission, which may show the trial
        /// dialog before returning false.
        /// </summary>
        internal static bool HasPermission(EPermissionOper operation) => CheckPermission(operation);

        // PlanControl's names of the same (as LimitHelper, CommonV3Helper): IsHavePerm, CommonHandlerV3 (one progress per account).
        internal static bool IsHavePerm(EPermissionOper operation) => CheckPermission(operation);

        internal static Prilarix.KuaiShou.Client.Controls.IResult CommonHandlerV3<T>(Func<List<SelectedIndex<T>>> funcGetKeys, Func<SelectedIndex<T>, Prilarix.Common.IProgress> action, string title = "发布数据", bool option = false)
            => RunPerAccount(funcGetKeys, action, title, option);

        internal static Prilarix.KuaiShou.Client.Controls.IResult CommonHandlerV3<T>(Func<List<SelectedIndex<T>>> funcGetKeys, Func<long, T, Prilarix.Common.IProgress> action, string title = "发布数据", bool option = false)
            => RunPerKey(funcGetKeys, action, title, option);

        internal static Prilarix.KuaiShou.Client.Controls.IResult CommonHandlerV3<T>(Func<List<SelectedIndex<T>>> funcGetKeys, Func<SelectedIndex<T>, List<Prilarix.Common.IProgress>> action, string title = "发布数据")
            => RunQueued(funcGetKeys, action, title);

        // PlanControl's column-header change (as JwDataGridColumnHeaderEventHelper): the column setup is saved.
        internal static void 日数据ColumnHeaderChanged(ColumnConfigEnum configType, ObservableCollection<DataGridColumn> columns) => DelaySaveColumnConfig(configType, columns);

        // GroupControl's names of the same (through UIHelper): RunWithProgress, CheckUserPermission.
        internal static Prilarix.KuaiShou.Client.Controls.IResult RunWithProgress<T>(Func<List<SelectedIndex<T>>> funcGetKeys, Func<SelectedIndex<T>, Prilarix.Common.IProgress> action, string title = "发布数据", bool option = false)
            => RunPerAccount(funcGetKeys, action, title, option);

        internal static bool CheckUserPermission(EPermissionOper operation) => CheckPermission(operation);

        /// <summary>
        /// Every column-save alias only schedules the save; the write happens on the timer tick,
        /// not during this call.
        /// </summary>
        public static void SaveColumnConfig(ColumnConfigEnum configType, ObservableCollection<DataGridColumn> columns) => DelaySaveColumnConfig(configType, columns);

        // GroupControl's names of the same (through AuthorityManager, LocalConfigManager, BatchExecutor): CheckOper, Save,
        // Execute (per account), ExecuteByAccount (per key), ExecuteList (queued).
        internal static bool CheckOper(EPermissionOper operation) => CheckPermission(operation);

        public static void Save(ColumnConfigEnum configType, ObservableCollection<DataGridColumn> columns) => DelaySaveColumnConfig(configType, columns);

        internal static Prilarix.KuaiShou.Client.Controls.IResult Execute<T>(Func<List<SelectedIndex<T>>> funcGetKeys, Func<SelectedIndex<T>, Prilarix.Common.IProgress> action, string title = "发布数据", bool option = false)
            => RunPerAccount(funcGetKeys, action, title, option);

        internal static Prilarix.KuaiShou.Client.Controls.IResult ExecuteByAccount<T>(Func<List<SelectedIndex<T>>> funcGetKeys, Func<long, T, Prilarix.Common.IProgress> action, string title = "发布数据", bool option = false)
            => RunPerKey(funcGetKeys, action, title, option);

        internal static Prilarix.KuaiShou.Client.Controls.IResult ExecuteList<T>(Func<List<SelectedIndex<T>>> funcGetKeys, Func<SelectedIndex<T>, List<Prilarix.Common.IProgress>> action, string title = "发布数据")
            => RunQueued(funcGetKeys, action, title);

        /// <summary>
        /// Builds a two-step progress group. The select step calls funcGetKeys and stores the key
        /// total and the list. The send step then calls action once per SelectedIndex and starts
        /// each child as soon as it is made. The popup shows the group, and the method returns the
        /// TaskProgress result read after the popup call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Prilarix.KuaiShou.Client.Controls.IResult RunPerAccount<T>(Func<List<SelectedIndex<T>>> funcGetKeys, Func<SelectedIndex<T>, Prilarix.Common.IProgress> action, string title = "发布数据", bool option = false)
        {
            var group = new ProgressGroup(title);
            var selectKey = new Progress("选择账户计划");
            selectKey.Key = SelectKey;
            // Any exception from funcGetKeys is logged and fails this step, so the send step never
            // gets a key list to work on.
            selectKey.StartRunFunction = (p, parent) =>
            {
                try
                {
                    var keys = funcGetKeys();
                    int count = 0;
                    // The total counts keys across all accounts. For example, two accounts with 3
                    // and 2 keys give 5; the count is stored first in the Tag array.
                    foreach (var item in keys)
                    {
                        count += item.keys.Count;
                    }
                    // The Tag layout { count, keys } is what the send step checks for: an array of
                    // at least two items, with the list second.
                    selectKey.Tag = new object[] { count, keys };
                    return ProgressState.Success;
                }
                catch (Exception ex)
                {
                    LogHelper.Logger.Error(nameof(RunPerAccount), ex);
                    return ProgressState.Fail;
                }
            };
            var send = new Progress("发送到转化目标");
            send.StartRunFunction = (p, parent) =>
            {
                // The send step reads the array from the Tag of the progress passed in as parent,
                // which is where the select step left it.
                var data = parent.Tag as object[];
                if (data == null || data.Length < 2)
                {
                    return ProgressState.Fail;
                }
                var keys = data[1] as List<SelectedIndex<T>>;
                var children = new List<Prilarix.Common.IProgress>();
                // Children are started one by one with RunAsync, but they are added to the group
                // only after the loop, as one batch.
                foreach (var item in keys)
                {
                    var child = action(item);
                    children.Add(child);
                    child.RunAsync();
                }
                group.AddChild(children.ToArray());
                return ProgressState.Success;
            };
            // Chaining send after selectKey gives the order: keys are fetched before anything is
            // sent; the group's own start function only kicks off selectKey.
            selectKey.SetNext(new Prilarix.Common.IProgress[]{send});
            group.AddChild(new Prilarix.Common.IProgress[]{selectKey, send});
            group.StartRunFunction = p => selectKey.RunAsync();
            // The TaskProgress wraps the group for the popup and passes the option flag on; its
            // Result is what the caller gets back.
            var result = new TaskProgress(group, string.Empty, option);
            group.RunAsync();
            ShellWindow.PopupShowDialog(title, result, Application.Current.MainWindow);
            return result.Result;
        }
        /// <summary>
        /// Same two-step group as RunPerAccount, except that the send step calls action once for
        /// every key rather than once per account. For example, accounts with 3 and 2 keys make 5
        /// children, each given the account id and one key.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Prilarix.KuaiShou.Client.Controls.IResult RunPerKey<T>(Func<List<SelectedIndex<T>>> funcGetKeys, Func<long, T, Prilarix.Common.IProgress> action, string title = "发布数据", bool option = false)
        {
            var group = new ProgressGroup(title);
            var selectKey = new Progress("选择账户计划");
            selectKey.Key = SelectKey;
            selectKey.StartRunFunction = (p, parent) =>
            {
                try
                {
                    var keys = funcGetKeys();
                    int count = 0;
                    foreach (var item in keys)
                    {
                        count += item.keys.Count;
                    }
                    selectKey.Tag = new object[] { count, keys };
                    return ProgressState.Success;
                }
                catch (Exception ex)
                {
                    LogHelper.Logger.Error(nameof(RunPerKey), ex);
                    return ProgressState.Fail;
                }
            };
            var send = new Progress("发送到转化目标");
            send.StartRunFunction = (p, parent) =>
            {
                var data = parent.Tag as object[];
                if (data == null || data.Length < 2)
                {
                    return ProgressState.Fail;
                }
                var keys = data[1] as List<SelectedIndex<T>>;
                var children = new List<Prilarix.Common.IProgress>();
                foreach (var item in keys)
                {
                    // The inner loop is what makes this per key: each child gets item.accId
                    // together with a single key.
                    foreach (var key in item.keys)
                    {
                        var child = action(item.accId, key);
                        children.Add(child);
                        child.RunAsync();
                    }
                }
                group.AddChild(children.ToArray());
                return ProgressState.Success;
            };
            selectKey.SetNext(new Prilarix.Common.IProgress[]{send});
            group.AddChild(new Prilarix.Common.IProgress[]{selectKey, send});
            group.StartRunFunction = p => selectKey.RunAsync();
            var result = new TaskProgress(group, string.Empty, option);
            group.RunAsync();
            ShellWindow.PopupShowDialog(title, result, Application.Current.MainWindow);
            return result.Result;
        }
        /// <summary>
        /// Like RunPerAccount, but action returns a list of progresses per account, and none of
        /// them is started here. All children are added to the group and then handed to
        /// TaskDispatcher, each as a queue item that calls the blocking Run. Each completion
        /// reports success and failure counts to the popup's TaskProgress.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Prilarix.KuaiShou.Client.Controls.IResult RunQueued<T>(Func<List<SelectedIndex<T>>> funcGetKeys, Func<SelectedIndex<T>, List<Prilarix.Common.IProgress>> action, string title = "发布数据")
        {
            var group = new ProgressGroup(title);
            // Declared before the lambdas so that onComplete can capture it; it is assigned just
            // before the group starts, and the null-conditional call covers any callback that
            // arrives earlier.
            TaskProgress itemResult = null;
            var selectKey = new Progress("选择账户计划");
            selectKey.Key = SelectKey;
            selectKey.StartRunFunction = (p, parent) =>
            {
                try
                {
                    var keys = funcGetKeys();
                    int count = 0;
                    foreach (var item in keys)
                    {
                        count += item.keys.Count;
                    }
                    selectKey.Tag = new object[] { count, keys };
                    return ProgressState.Success;
                }
                catch (Exception ex)
                {
                    LogHelper.Logger.Error(nameof(RunQueued), ex);
                    return ProgressState.Fail;
                }
            };
            // Only notices whose Tag is an MTaskProgressTip add their succeeded and failed counts
            // to the displayed result; other notices are ignored.
            ProgressNoticeEventHandler onComplete = notice =>
            {
                var tip = notice.Tag as MTaskProgressTip;
                if (tip != null)
                {
                    itemResult?.ReportValue(tip.Sucessed, tip.Failed);
                }
            };
            var send = new Progress("发送到转化目标");
            send.StartRunFunction = (p, parent) =>
            {
                var data = parent.Tag as object[];
                if (data == null || data.Length < 2)
                {
                    return ProgressState.Fail;
                }
                var keys = data[1] as List<SelectedIndex<T>>;
                var children = new List<Prilarix.Common.IProgress>();
                foreach (var item in keys)
                {
                    foreach (var child in action(item))
                    {
                        children.Add(child);
                        // The completion handler is attached before any child is queued, so no
                        // completion can be missed.
                        child.CompleteCallback += onComplete;
                    }
                }
                group.AddChild(children.ToArray());
                // Queuing happens only after group.AddChild, so every child is part of the group
                // before TaskDispatcher can run it.
                foreach (var child in children)
                {
                    TaskDispatcher.AddTask(new TaskQueueItem(){TaskExecuteFun = state => child.Run()});
                }
                return ProgressState.Success;
            };
            // Five steps that always return Success; they are chained after send and added to the
            // group.
            List<Progress> steps = new List<Progress>(){new Progress(){StartRunFunction = (p, parent) => ProgressState.Success}, new Progress(){StartRunFunction = (p, parent) => ProgressState.Success}, new Progress(){StartRunFunction = (p, parent) => ProgressState.Success}, new Progress(){StartRunFunction = (p, parent) => ProgressState.Success}, new Progress(){StartRunFunction = (p, parent) => ProgressState.Success}};
            selectKey.SetNext(new Prilarix.Common.IProgress[]{send});
            send.SetNext(steps.ToArray());
            group.AddChild(new Prilarix.Common.IProgress[]{selectKey, send});
            group.AddChild(steps.ToArray());
            group.StartRunFunction = p => selectKey.RunAsync();
            // The option flag is fixed at false here, unlike the other two run methods, which pass
            // the caller's value.
            itemResult = new TaskProgress(group, string.Empty, false);
            group.RunAsync();
            ShellWindow.PopupShowDialog(title, itemResult, Application.Current.MainWindow);
            return itemResult.Result;
        }
        /// <summary>
        /// Runs action on a thread pool thread with a new CustomProgress while that progress is
        /// shown in a popup. The work is invoked through the owner window when one is given,
        /// otherwise through the main window. The popup itself is always parented to
        /// Application.Current.MainWindow.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowCustomProgress(string title, string successTip, Action<CustomProgress> action, Window owner = null)
        {
            InvokeHelper.Invoke(owner != null ? owner : Application.Current.MainWindow, () =>
            {
                var progress = new CustomProgress(successTip);
                ThreadPoolHelper.Work(() => action?.Invoke(progress), string.Empty);
                ShellWindow.PopupShowDialog(title, progress, Application.Current.MainWindow);
            }, string.Empty);
        }
        /// <summary>
        /// Starts both downloads for one material. Each kind is checked on its own, so one can
        /// start while the other is already running.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DownloadMaterial(long materialId, string name)
        {
            DownloadMaterialImage(materialId, name);
            DownloadMaterialVideo(materialId, name);
        }
        /// <summary>
        /// Builds the progress key from the platform, the image flag and the material id, and looks
        /// it up in the image pool. A new group is made only when no progress has that key, or when
        /// the one found is neither Wait nor Running. A group that has finished or failed is
        /// therefore followed by a new download. The group carries the material id in its Tag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DownloadMaterialImage(long materialId, string name)
        {
            string key = SDKTools.GetProgressKey(EPlatform.KuaiShou, EProgressKeyFlag.DownMaterialImage, materialId);
            var existing = AppConfig.DownMaterialImagePool.GetPogressByKey(key);
            if (!(existing == null ? false : existing.State == ProgressState.Wait || existing.State == ProgressState.Running))
            {
                var group = new ProgressGroup(name);
                group.Key = key;
                group.Tag = materialId;
                group.Over = ProgressOver.Remove;
                // The group is handed to the download call before it goes into the pool, and the
                // pool entry is what the next duplicate check finds.
                Download.DownloadImage(materialId, group);
                AppConfig.DownMaterialImagePool.Add(group);
            }
        }
        /// <summary>
        /// Same dedupe as DownloadMaterialImage, but keyed with the video flag and kept in the
        /// video pool. It also subscribes OnVideoDownloadComplete to the group's completion.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DownloadMaterialVideo(long materialId, string name)
        {
            string key = SDKTools.GetProgressKey(EPlatform.KuaiShou, EProgressKeyFlag.DownMaterialVideo, materialId);
            var existing = AppConfig.DownMaterialVideoPool.GetPogressByKey(key);
            if (!(existing == null ? false : existing.State == ProgressState.Wait || existing.State == ProgressState.Running))
            {
                var group = new ProgressGroup(name);
                group.Key = key;
                group.Tag = materialId;
                group.Over = ProgressOver.Remove;
                Download.DownloadVideo(materialId, group);
                group.CompleteCallback += OnVideoDownloadComplete;
                AppConfig.DownMaterialVideoPool.Add(group);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void OnVideoDownloadComplete(ProgressNotice notice)
        {
        }
        /// <summary>
        /// Returns null when the file is missing or when any read or decode error occurs; errors
        /// are logged. The file is read fully into memory, and with OnLoad the bitmap decodes
        /// during EndInit, so the stream can be disposed as soon as the using block ends. Freeze
        /// makes the bitmap read-only, so it can be used from threads other than the one that
        /// loaded it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static BitmapImage LoadImage(string path)
        {
            try
            {
                if (!File.Exists(path))
                {
                    return null;
                }
                var image = new BitmapImage();
                image.BeginInit();
                image.CacheOption = BitmapCacheOption.OnLoad;
                using (var stream = new MemoryStream(File.ReadAllBytes(path)))
                {
                    image.StreamSource = stream;
                    image.EndInit();
                    image.Freeze();
                }
                return image;
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(nameof(LoadImage), ex);
                return null;
            }
        }
        /// <summary>
        /// Only Copy, Edit and Add map to flags in AppConfig.PerDetail, and true is returned only
        /// when that flag is set. Any other operation, or a flag that is off, shows the trial
        /// dialog modally over the main window and returns false. An exception returns false and is
        /// logged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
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
                    case EPermissionOper.Edit:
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
                var trial = new ApplyForATrial();
                trial.Owner = Window.GetWindow(Application.Current.MainWindow);
                trial.ShowDialog();
                return false;
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(nameof(CheckPermission), ex);
                return false;
            }
        }
        /// <summary>
        /// Returns a new bid for each group id in the selected account's keys, rounded to 2
        /// decimals. Fixed uses Value directly, with no clamping. Every other type starts from the
        /// deep conversion bid when IsDeep is set, otherwise from the CPA bid, or from the plain
        /// bid when the CPA bid is 0. It then applies a ratio, a gradient or an added amount, and
        /// clamps the result against MaxValue when MaxValue is above zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Dictionary<long, double?> CalculateBids(SelectedIndex<long> selected, MEditPriceItemEx editItem)
        {
            var bids = new Dictionary<long, double?>();
            // current and step live outside the loop because Gradient hands out values row by row
            // across all the groups.
            double current = 0;
            double step = 0;
            var rows = Prilarix.KuaiShou.Bll.BGroup.GetBid(selected.accId, selected.keys, new Prilarix.Data.V3.SqlColumn[] {Prilarix.Data.V3.KuaiShou.Group.GroupId, Prilarix.Data.V3.KuaiShou.Group.Bid, Prilarix.Data.V3.KuaiShou.Group.CpaBid, Prilarix.Data.V3.KuaiShou.Group.DeepConversionBid});
            foreach (var row in rows)
            {
                var groupId = (long)row[Prilarix.Data.V3.KuaiShou.Group.GroupId];
                var bid = (double)row[Prilarix.Data.V3.KuaiShou.Group.Bid];
                var cpaBid = (double)row[Prilarix.Data.V3.KuaiShou.Group.CpaBid];
                var deepBid = (double)row[Prilarix.Data.V3.KuaiShou.Group.DeepConversionBid];
                double price = 0;
                if (editItem.Type == EEditPriceType.Fixed)
                {
                    price = editItem.Value;
                }
                else
                {
                    if (editItem.IsDeep)
                    {
                        price = deepBid;
                    }
                    else
                    {
                        price = cpaBid == 0 ? bid : cpaBid;
                    }
                    // raise chooses how MaxValue clamps: as a ceiling when raising, or as a floor
                    // when lowering. A ratio below 1 or a negative amount counts as lowering.
                    var raise = true;
                    if (editItem.Type == EEditPriceType.Ratio)
                    {
                        // Example: a bid of 2.5 with no CPA bid, ratio 1.2 and MaxValue 2.8 gives
                        // 3.0, which is capped to 2.8. With ratio 0.8 and MaxValue 2.2 it gives
                        // 2.0, which is lifted to 2.2.
                        price *= editItem.Value;
                        if (editItem.Value < 1)
                        {
                            raise = false;
                        }
                    }
                    else if (editItem.Type == EEditPriceType.Gradient)
                    {
                        // The first row sets step so that values spread evenly from Value to
                        // MaxValue. Example: Value 1.0, MaxValue 2.0 and 5 rows give a step of
                        // 0.25, so the rows get 1.0, 1.25, 1.5, 1.75 and 2.0 in row order. The
                        // source bid is overwritten.
                        if (step == 0)
                        {
                            current = editItem.Value;
                            step = (editItem.MaxValue - current) / (rows.Count() - 1);
                        }
                        price = current;
                        current += step;
                    }
                    else
                    {
                        price += editItem.Value;
                        if (editItem.Value < 0)
                        {
                            raise = false;
                        }
                    }
                    // Gradient keeps raise true, so its values are also capped at MaxValue.
                    if (editItem.MaxValue > 0)
                    {
                        if (raise && price > editItem.MaxValue)
                        {
                            price = editItem.MaxValue;
                        }
                        else if (!raise && price < editItem.MaxValue)
                        {
                            price = editItem.MaxValue;
                        }
                    }
                }
                price = System.Math.Round(price, 2);
                // Assigning by index means a group id seen twice keeps the later price instead of
                // throwing.
                bids[groupId] = price;
            }
            return bids;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RaiseMessage(string message)
        {
            MessageNotified?.Invoke(message);
        }
        /// <summary>
        /// Debounces saving: it records the latest config type and columns, then starts the
        /// one-second timer, or restarts it if it already exists. Repeated calls within a second
        /// push the save back, so only the last state is written. Until a tick completes the save,
        /// the timer keeps firing every second.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DelaySaveColumnConfig(ColumnConfigEnum configType, ObservableCollection<DataGridColumn> columns)
        {
            try
            {
                columnConfigType = configType;
                gridColumns = columns;
                if (columnSaveTimer == null)
                {
                    columnSaveTimer = new DispatcherTimer();
                    // TimeSpan(0, 0, 1) is one second: hours, minutes, seconds.
                    columnSaveTimer.Interval = new System.TimeSpan(0, 0, 1);
                    columnSaveTimer.Tick += OnColumnSaveTimerTick;
                    columnSaveTimer.Start();
                }
                else
                {
                    // Stop then Start resets the interval, so the tick comes one full second after
                    // the latest call.
                    columnSaveTimer.Stop();
                    columnSaveTimer.Start();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(nameof(DelaySaveColumnConfig), ex);
            }
        }
        /// <summary>
        /// Writes the widths and order of the recorded columns into the stored column configs, then
        /// saves all configs together. The timer stops only after a successful save. An early
        /// return because of missing configs, or an exception, leaves the timer running, so the
        /// tick tries again a second later.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void OnColumnSaveTimerTick(object sender, EventArgs args)
        {
            try
            {
                var configs = ColumnConfigHelper.GetAllColumnConfig();
                if (configs == null)
                {
                    return;
                }
                // Columns are taken in on-screen order (DisplayIndex) rather than in collection
                // order, so the saved Index follows what the user sees.
                var columns = gridColumns.OrderBy(c => c.DisplayIndex).ToList();
                var currentConfigs = default(List<ExColumnConfigModel>);
                var paidRulesConfigs = default(List<ExColumnConfigModel>);
                var planTaskConfigs = default(List<ExColumnConfigModel>);
                var accountTaskConfigs = default(List<ExColumnConfigModel>);
                var creativeTaskConfigs = default(List<ExColumnConfigModel>);
                var paidRulesChanged = false;
                var accountTaskChanged = false;
                var planTaskChanged = false;
                var creativeTaskChanged = false;
                var paidRulesIndex = 0;
                var accountTaskIndex = 0;
                var planTaskIndex = 0;
                var creativeTaskIndex = 0;
                // All five config lists must exist. If any is missing, nothing is saved on this
                // tick.
                if (!configs.TryGetValue((int)columnConfigType, out currentConfigs))
                {
                    return;
                }
                if (!configs.TryGetValue((int)ColumnConfigEnum.PaidRules, out paidRulesConfigs))
                {
                    return;
                }
                if (!configs.TryGetValue((int)ColumnConfigEnum.AccountTask, out accountTaskConfigs))
                {
                    return;
                }
                if (!configs.TryGetValue((int)ColumnConfigEnum.PlanTask, out planTaskConfigs))
                {
                    return;
                }
                if (!configs.TryGetValue((int)ColumnConfigEnum.CreativeTask, out creativeTaskConfigs))
                {
                    return;
                }
                for (int index = 0; index < columns.Count; index++)
                {
                    // For columns found in the current config type, the saved Index is their
                    // position among all visible columns, non-data columns included. Columns found
                    // only in one of the four fallback lists are numbered by that list's own
                    // counter, starting at 0.
                    var configIndex = index;
                    if (columns[index] is ExGridDataColumn)
                    {
                        var column = columns[index] as ExGridDataColumn;
                        // Lookup order is the current type first, then PaidRules, AccountTask,
                        // PlanTask and CreativeTask. Example: columns A (current), B (PaidRules
                        // only) and C (current) get indexes 0, 0 and 2 in their own lists.
                        var config = currentConfigs.Find(p => p.ColumnName == column.ColumnName);
                        if (config == null)
                        {
                            config = paidRulesConfigs.Find(p => p.ColumnName == column.ColumnName);
                            if (config != null)
                            {
                                configIndex = paidRulesIndex++;
                                paidRulesChanged = true;
                            }
                        }
                        if (config == null)
                        {
                            config = accountTaskConfigs.Find(p => p.ColumnName == column.ColumnName);
                            if (config != null)
                            {
                                configIndex = accountTaskIndex++;
                                accountTaskChanged = true;
                            }
                        }
                        if (config == null)
                        {
                            config = planTaskConfigs.Find(p => p.ColumnName == column.ColumnName);
                            if (config != null)
                            {
                                configIndex = planTaskIndex++;
                                planTaskChanged = true;
                            }
                        }
                        if (config == null)
                        {
                            config = creativeTaskConfigs.Find(p => p.ColumnName == column.ColumnName);
                            if (config != null)
                            {
                                configIndex = creativeTaskIndex++;
                                creativeTaskChanged = true;
                            }
                        }
                        if (config != null)
                        {
                            // Width.Value stores the column's numeric width, whatever unit type
                            // the column width uses.
                            config.Width = column.Width.Value;
                            config.Index = configIndex;
                        }
                    }
                }
                // The current list is always re-sorted by Index, while each fallback list is
                // sorted only when one of its entries was changed, so untouched lists keep their
                // order.
                currentConfigs.Sort((x, y) => x.Index.CompareTo(y.Index));
                if (paidRulesChanged)
                {
                    paidRulesConfigs.Sort((x, y) => x.Index.CompareTo(y.Index));
                }
                if (accountTaskChanged)
                {
                    accountTaskConfigs.Sort((x, y) => x.Index.CompareTo(y.Index));
                }
                if (planTaskChanged)
                {
                    planTaskConfigs.Sort((x, y) => x.Index.CompareTo(y.Index));
                }
                if (creativeTaskChanged)
                {
                    creativeTaskConfigs.Sort((x, y) => x.Index.CompareTo(y.Index));
                }
                // The whole dictionary is saved, including the fallback lists whose entries were
                // updated in place above.
                ColumnConfigHelper.SaveColumnConfig(configs);
                columnSaveTimer.Stop();
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(nameof(OnColumnSaveTimerTick), ex);
            }
        }
    }
}
