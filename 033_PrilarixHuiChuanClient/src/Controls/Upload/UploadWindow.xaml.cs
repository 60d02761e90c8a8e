/*
 * Runs a per-account material check and then an upload flow inside a popup. On load, a background
 * thread reads an account-to-material-id map from the caller's getter and builds one progress
 * group per known account. The UI thread then turns each group into an UploadItem that starts
 * checking. Each item reports back through CheckOver, and once every row has reported with a
 * non-empty result, the submit button appears. Submitting turns each non-empty result into an
 * upload ProgressGroup, registered with the history and the shared upload pool, and UploadComplate
 * refreshes the tree and grid as groups finish.
 */
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.HuiChuan.Client.Manager;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using QuaveNor;
using QuaveNor.Ellanix;
using static QuaveNor.Ellanix.Account;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Animation;
// The task list the download screens hand their progresses to (AddTask, OpenHistoryTasks), not the Data.V3 table of that name.
using HistoryTask = QuaveNor.Ellanix.V4.HistoryTask;
using EPlatform = QuaveNor.EPlatform;
using ThreadPoolHelper = Prilarix.LanmeNia.ThreadPoolHelper;

namespace Prilarix.HuiChuan.Client.Controls.Upload
{
    /// <summary>
    /// D-1 素材弹框
    /// </summary>
    public partial class UploadWindow : UserControlPopup
    {
        /// <summary>
        /// Static hooks assigned elsewhere; UploadComplate calls them with null checks, so an unset
        /// hook is skipped.
        /// </summary>
        public static Action RefreshGrid;
        public Result<string> Result { get; private set; } = new Result<string>();
        public static Action<ETaskType, int, long> RefrshTree;
        public static Action ShowUploadQueue = null;
        /// <summary>
        /// Static and overwritten by every constructor, so the static UploadComplate reports the
        /// type and child flag of the most recently constructed window, not necessarily the one
        /// whose upload finished.
        /// </summary>
        private static ELocalMateriayType mType;
        private Dictionary<long, List<long>> mUploadData;
        public List<ProgressGroup> mProgress = new List<ProgressGroup>();
        ObservableCollection<UploadItem> mItemSource = new ObservableCollection<UploadItem>();
        /// <summary>
        /// Check results keyed by account id; a later result for the same account replaces the
        /// earlier one, and submitting uploads only entries whose inner dictionary is non-empty.
        /// </summary>
        public Dictionary<long, Dictionary<ELocalMateriayType, Dictionary<ETagType, List<long>>>> mCheckResult = new Dictionary<long, Dictionary<ELocalMateriayType, Dictionary<ETagType, List<long>>>>();
        private static bool mIsChildren = false;
        Func<Dictionary<long, List<long>>> mGetDic;
        public UploadWindow(Func<Dictionary<long, List<long>>> aGetDic, ELocalMateriayType aType, bool aIsChilren=false)
        {
            InitializeComponent();
            mType = aType;
            mGetDic = aGetDic;
            mIsChildren = aIsChilren;
            ClickCancel += UploadWindow_ClickCancel;
            CompletedEvent += UploadWindow_CompletedEvent;
            Loaded += UploadWindow_Loaded;
        }

        private void UploadWindow_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                Loading(true);
                SetButton(UserControlPopup.ButtonType.Submit, Visibility.Collapsed);
                ListBox_Details.ItemsSource = mItemSource;
                // Fetching the map and resolving accounts runs off the UI thread; Work marshals
                // row creation back to it.
                ThreadPoolHelper.Work(Work, "");
            }
            catch (Exception ex)
            {
                LogManager.Error("UploadMaterial_Loaded", ex);
            }
        }

        private void CheckOver(long aId, Dictionary<ELocalMateriayType, Dictionary<ETagType, List<long>>> b)
        {
            // Results are recorded on the UI thread, after the load loop has added every row.
            InvokeHelper.Invoke(() =>
            {
            try
            {
                // A null result is dropped without being recorded, so that account never counts
                // toward the completion check below.
                if(b == null)
                {
                    return;
                }    
                if (mCheckResult == null)
                    mCheckResult = new Dictionary<long, Dictionary<ELocalMateriayType, Dictionary<ETagType, List<long>>>>();
                if (mItemSource == null)
                    mItemSource = new ObservableCollection<UploadItem>();
                mCheckResult[aId] = b;
                // Counts results against rows. Example: with three rows, results for two accounts
                // give 2 and nothing happens; the third gives 3 == 3 and the non-empty check runs.
                if (mCheckResult.Count == mItemSource.Count)
                {
                    bool isHas = false;
                    foreach (var item in mCheckResult.Values)
                    {
                        if (item != null && item.Count > 0)
                        {
                            isHas = true;
                            break;
                        }
                    }
                    if (isHas)
                        InvokeHelper.Invoke(() =>
                        {
                            // Relabels and then reveals the submit button that Loaded collapsed;
                            // if every result is empty it stays hidden.
                            SetButton(UserControlPopup.ButtonType.Submit,"重新检查");
                            SetButton(UserControlPopup.ButtonType.Submit, Visibility.Visible);
                        }, null);
                }    
            }
            catch (Exception ex)
            {
                LogManager.Error("CheckOver", ex);
            }
            }, null);
        }

        private void UploadWindow_CompletedEvent(ButtonType type, UserControlPopup sender)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.上传素材, 1001000, "点击确定开始上传素材", "上传素材类型:" + mType.GetAttachBinderData());
                // For each account with something to upload, the task name is the account name, an
                // underscore and the local time as yyyyMMddHHmmss.
                foreach (var item in mCheckResult)
                {
                    if (item.Value != null && item.Value.Count > 0)
                    {
                        AccItem accItem = AppConfig.AccountList.Find(x => x.Aid == item.Key);
                        string name = accItem.AName + "_" + DateTime.Now.ToString("yyyyMMddHHmmss");
                        var progress = SetProgress(accItem.Aid,name, mCheckResult[accItem.Aid]);
                        // SetProgress returns null when building or starting the upload throws,
                        // and that account is then skipped.
                        if (progress != null)
                        {
                            HistoryTask.AddTask(progress);
                            AppConfig.UploadPool.Add(progress);
                        }
                    }
                }
                // The popup closes and the upload queue opens even when no account produced a
                // task.
                InvokeHelper.Invoke(() =>
                {
                    this.Close(true);
                    ShowUploadQueue?.Invoke();
                }, null);
            }
            catch (Exception ex)
            {
                LogManager.Error("UploadWindow_CompletedEvent", ex);
            }
        }  

        /// <summary>
        /// Completion callback that SetProgress attaches to every upload group; the notice's Tag
        /// carries the account id.
        /// </summary>
        private static void UploadComplate(ProgressNotice a)
        {
            try
            {
                // A Tag that fails conversion falls back to 0, which skips the tree refresh.
                long accId = MyConvert.ToLong(a.Tag, 0);
                if (accId != 0)
                {
                    RefrshTree?.Invoke(ETaskType.刷新数据, 8, accId);
                }
                // Returns early while any pool entry from ToArray(0, 20) is still running, so the
                // tracking event and grid refresh fire only from a callback that finds none
                // running.
                foreach (var item in AppConfig.UploadPool.ToArray(0, 20))
                {
                    if (item.State == ProgressState.Running)
                        return;
                }
                string materialType = "";
                // Only Image and Video get a suffix chosen by the child flag; other types report
                // just the type's bound data.
                if (mType == ELocalMateriayType.Image || mType == ELocalMateriayType.Video)
                {
                    if (mIsChildren)
                    {
                        materialType = "_自定义";
                    }
                    else
                    {
                        materialType = "_官方";
                    }

                }
                TrackingManager.ClickAsync(ETrackCode.上传素材, 1001001, "上传素材类型:", materialType + mType.GetAttachBinderData());
                RefreshGrid?.Invoke();
            }
            catch (Exception ex)
            {
                LogManager.Error("UploadComplate", ex);
            }
        }

        /// <summary>
        /// Cancels each group in mProgress that is still running, then hands the popup a failed
        /// result.
        /// </summary>
        private IResult UploadWindow_ClickCancel(ButtonType type, UserControlPopup sender)
        {
            foreach (var item in mProgress)
            {
                if (item != null && item.State == ProgressState.Running)
                {
                    item.Cancel();
                }
            }
            return Result.Fail();
        }

        private void Loading(bool aFlag)
        {
            Image_Loading.Visibility = aFlag ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// Builds one upload task for an account. The group carries the account id in Tag, plus log
        /// templates whose {0} and {1} take success and failure counts or id lists. It also gets
        /// the completion callback and a TaskTag that describes the task for the task list. Returns
        /// null if anything throws.
        /// </summary>
        public static ProgressGroup SetProgress(long aAccId,string aTaskName, Dictionary<ELocalMateriayType, Dictionary<ETagType, List<long>>> aDic)
        {
            try
            {
                ProgressGroup progress = new ProgressGroup(aTaskName);
                progress.Tag = aAccId;
                progress.StartLog("开始上传", "上传结束,成功{0}个 失败{1}个", "成功上传素材id列表{0}", "失败上传素材id列表{0}", "离开上传流程");
                progress.CompleteCallback += UploadComplate;
                progress.TaskTag = new TaskTag()
                {
                    TaskType = ETaskType.上传素材,
                    Plat = EPlatform.Huichuan,
                    AccountId = aAccId,
                    TaskDetail = aDic,
                    TaskTypeDesc = "素材",
                    ShowCancel = true
                };
                // The group is fully configured before it is passed on, so UploadContent receives
                // it with its callback and TaskTag already in place.
                UploadManager manager = new UploadManager();
                manager.UploadContent(progress, aAccId, aDic);
                return progress;
            }
            catch (Exception ex)
            {
                LogManager.Error("SetProgress", ex);
            }
            return null;
        }

        /// <summary>
        /// Always reports success, whatever the check results are.
        /// </summary>
        public override IResult ResultFilter()
        {
            return new Result<string>()
            {
                State = ResultState.Success,
            };
        }

        private void Work()
        {
            // The getter maps each account id to the material ids chosen for it; a null or empty
            // map adds no rows.
            mUploadData = mGetDic?.Invoke();
            if (mUploadData != null && mUploadData.Count > 0)
            {
                List<ProgressGroup> _Progress = new List<ProgressGroup>();
                foreach (var item in mUploadData)
                {
                    var accinfo = AppConfig.AccountList.Find(x => x.Aid == item.Key);
                    // Accounts missing from AppConfig.AccountList get no row.
                    if (accinfo != null)
                    {
                        ProgressGroup newprogress = new ProgressGroup(accinfo.AName);
                        newprogress.Tag = item.Key;
                        // Key joins account id, material type name and timestamp; for example,
                        // account 42 with Image gives "42_Image_" followed by yyyyMMddHHmmss.
                        newprogress.Key = item.Key + "_" + mType.ToString() + "_" + DateTime.Now.ToString("yyyyMMddHHmmss");
                        _Progress.Add(newprogress);
                    }
                }
                InvokeHelper.Invoke(() =>
                {
                    for (int i = 0; i < _Progress.Count; i++)
                    {
                        var item = new UploadItem();
                        // CheckOver is subscribed before Start is called on the item.
                        item.CheckComplate += CheckOver;
                        mItemSource.Add(item);
                        // Tag holds the account id set above, and is used to pull that account's
                        // material ids from the same map.
                        long aid = MyConvert.ToLong(_Progress[i].Tag, 0);
                        item.Start(_Progress[i], mUploadData[aid], mType, mIsChildren);
                    }
                    Loading(false);
                }, null);
            }
        }
    }
}
