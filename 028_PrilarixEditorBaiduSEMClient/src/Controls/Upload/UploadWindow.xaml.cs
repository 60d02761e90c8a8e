/*
 * Lets the user check and then queue uploads of local materials to several accounts. When the
 * control loads, a worker thread calls the supplied function to get a map from local account ID to
 * material IDs. It then builds one progress group per known account, and the UI thread adds and
 * starts one UploadItem row for each. Each row reports its check map to mCheckResult, and the
 * submit button appears only once every row has reported and at least one map has entries.
 * Confirming turns each non-empty map into a task through SetProgress, records it in HistoryTask,
 * adds it to AppConfig.UploadPool, closes the window and shows the upload queue.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3.SEM;
using Prilarix.Editor.BaiduSEM.Client.Manager;
using Prilarix.Editor.BaiduSEM.Model;
using QuaveNor;
using QuaveNor.Ellanix.V4;
using static QuaveNor.Ellanix.V4.Account;
using EPlatform = QuaveNor.EPlatform;
using log4net;
using log4net.Plugin;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace Prilarix.Editor.BaiduSEM.Client.Controls.Upload
{
    /// <summary>
    /// UploadWindow.xaml 的交互逻辑
    /// </summary>
    public partial class UploadWindow : UserControlPopup
    {
        /// <summary>
        /// These static hooks are shared by every instance and are invoked with null checks, so
        /// leaving them unset is harmless. ProgressCompleted calls RefrshTree with (0, accountId)
        /// and calls RefreshGrid. The confirm handler calls ShowUploadQueue after closing the
        /// window.
        /// </summary>
        public static Action RefreshGrid;
        public static Action<int, long> RefrshTree;
        public static Action ShowUploadQueue;

        /// <summary>
        /// 本地素材类型
        /// </summary>
        ELocalMateriayType mType;
        /// <summary>
        /// 固定账户ID，用于指定要处理的一个或多个账户，来上传到指定百度账户
        /// key：本地系统账户ID
        /// value：对应的素材ID集合
        /// </summary>
        private Dictionary<long, List<long>> mDic;
        /// <summary>
        /// 获取账户计划对应素材ID
        /// </summary>
        Func<Dictionary<long, List<long>>> mGetDicFunc;
        /// <summary>
        /// 上传进度
        /// </summary>
        public List<ProgressGroup> mProgress = new List<ProgressGroup>();

        /// <summary>
        /// Holds one row per account that matched AppConfig.AccountList at load. Its Count is the
        /// number of check results the window waits for before it offers submit.
        /// </summary>
        ObservableCollection<UploadItem> mUploadItemList = new ObservableCollection<UploadItem>();

        /// <summary>
        /// Keyed by local account ID, and each value is the map that account's row reported. A null
        /// or empty map means nothing is queued for that account on confirm.
        /// </summary>
        public Dictionary<long, Dictionary<ELocalMateriayType, Dictionary<ETagType, List<long>>>> mCheckResult = 
            new Dictionary<long, Dictionary<ELocalMateriayType, Dictionary<ETagType, List<long>>>>();

        bool mIsChilren = false;

        public Result<string> Result { get; private set; } = new Result<string>();

        /// <summary>
        /// aGetDic is only stored here. It is invoked on a worker thread when the control loads, so
        /// it must be callable off the UI thread.
        /// </summary>
        public UploadWindow(Func<Dictionary<long, List<long>>> aGetDic, ELocalMateriayType aType, bool aIsChilren=false)
        {
            InitializeComponent();

            mType = aType;
            mIsChilren = aIsChilren;

            this.ClickCancel += UploadWindow_ClickCancel;
            this.CompletedEvent += UploadWindow_CompletedEvent;
            this.Loaded += UploadWindow_Loaded;

           
            mGetDicFunc = aGetDic;
        }

        private void UploadWindow_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                ///显示加载动画
                ShowAnima(true);

                //隐藏默认确认
                SetButton(ButtonType.Submit, System.Windows.Visibility.Collapsed,"");
                // Binding before any rows exist lets rows added later appear as they are created.
                ListBox_Details.ItemsSource = mUploadItemList;

                ThreadPoolHelper.Work(() =>
                {
                    try
                    {
                        // If the function is null or returns a null or empty map, no rows are
                        // created and the loading image stays visible.
                        mDic = mGetDicFunc?.Invoke();
                        if (mDic != null && mDic.Count > 0)
                        {
                            List<ProgressGroup> _Progress = new List<ProgressGroup>();
                            foreach (KeyValuePair<long, List<long>> item in mDic)
                            {
         
                                // Aid is converted to long before matching. Keys with no matching
                                // account are skipped, get no row and never report a check result.
                                AccItem accInfo = AppConfig.AccountList.Find(r => Prilarix.Common.MyConvert.ToLong(r.Aid) == item.Key);
                                if (accInfo == null)
                                {
                                    continue;
                                }

                                ProgressGroup progress = new ProgressGroup(accInfo.AName);
                                ///Tag中存放本地账户ID
                                progress.Tag = item.Key;
                                // For example, account 123 with type X gives "123_X_" followed by
                                // a 14-digit timestamp at one-second precision.
                                progress.Key = item.Key.ToString() + "_" + mType.ToString() + "_" + DateTime.Now.ToString("yyyyMMddHHmmss");

                                _Progress.Add(progress);
                            }

                            // Rows are created on the UI thread because mUploadItemList is bound
                            // to ListBox_Details.
                            InvokeHelper.Invoke(new Action(() =>
                            {
                                for (int i = 0; i < _Progress.Count; i++)
                                {
                                    UploadItem uploadItem = new UploadItem();
                                    // Subscribing before Start means a result raised synchronously
                                    // during Start is still handled.
                                    uploadItem.CheckComplate += UploadItem_CheckComplate;
                                    mUploadItemList.Add(uploadItem);

                                    // Tag carries the account ID set during the worker loop, and
                                    // it selects that account's material IDs from mDic.
                                    long accid = MyConvert.ToLong(_Progress[i].Tag);

                                    uploadItem.Start(_Progress[i], mDic[accid], mType, mIsChilren);
                                }

                                ShowAnima(false);
                            }));
                        }
                    }
                    catch (Exception ex)
                    {
                        LogManager.GetLogger("ErrorInfo").Error("获取账户计划对应素材ID出错", ex);
                    }
                }, "");

            }
            catch(Exception ex)
            {
                LogManager.GetLogger("ErrorInfo").Error("获取账户计划对应素材ID出错", ex);
            }

        }

        /// <summary>
        /// 上传创意时，检测图片与模板ID是否符合条件
        /// </summary>
        /// <param name="aAccID"></param>
        /// <param name="aDic"></param>
        private void UploadItem_CheckComplate(long aAccID, Dictionary<ELocalMateriayType, Dictionary<ETagType, List<long>>> aDic)
        {
            // Results are recorded on the UI thread, after the load loop has added every row.
            InvokeHelper.Invoke(new Action(() =>
            {
            try
            {
                if(mCheckResult == null)
                {
                    mCheckResult = new Dictionary<long, Dictionary<ELocalMateriayType, Dictionary<ETagType, List<long>>>>();
                }

                // The indexer overwrites, so a second report from the same account replaces the
                // first without raising the count.
                mCheckResult[aAccID] = aDic;

                // For example, with three rows the counts match only after a third distinct
                // account has reported.
                if (mCheckResult.Count == mUploadItemList.Count)
                {
                    bool isExistError = false;

                    //如果都确认完了，并且返回结果不为空，则允许确认
                    foreach (var item in mCheckResult.Values)
                    {
                        // If two rows report empty maps and one reports a non-empty map, submit
                        // appears. If all three are empty or null, the button stays hidden and
                        // only cancel remains.
                        if(item != null && item.Count > 0)
                        {
                            isExistError = true;
                            break;
                        }
                    }

                    if (isExistError)
                    {
                        InvokeHelper.Invoke(new Action(() =>
                        {
                            // Sets the caption first and then makes the submit button visible.
                            SetButton(ButtonType.Submit, "确认上传");
                            SetButton(ButtonType.Submit, System.Windows.Visibility.Visible, "");
                        }));
                    }
                }
            }
            catch(Exception ex)
            {
                LogManager.GetLogger("ErrorInfo").Error("创意上传前处理响应回调出错", ex);
            }
            }));
        }

        /// <summary>
        /// 设置等待动画
        /// </summary>
        /// <param name="aIsShow"></param>
        private void ShowAnima(bool aIsShow)
        {
            Image_Loading.Visibility = aIsShow ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// 按钮点击操作
        /// 关闭页面
        /// </summary>
        /// <param name="aButtonType"></param>
        /// <param name="aContainer"></param>
        /// <returns></returns>
        private IResult UploadWindow_ClickCancel(ButtonType aButtonType, UserControlPopup aContainer)
        {
            // Cancels each group in mProgress that is still Running, then returns a failed result.
            foreach (var item in mProgress)
            {
                if (item != null && item.State == ProgressState.Running)
                {
                    item.Cancel();
                }
            }

            return Result.Fail();
        }

        private void UploadWindow_CompletedEvent(ButtonType aButtonType, UserControlPopup source)
        {
            try
            {
                // Only accounts whose check map has entries become upload tasks.
                foreach (var item in mCheckResult)
                {
                    if (item.Value == null || item.Value.Count == 0)
                    {
                        continue;
                    }

                    AccItem accInfo = AppConfig.AccountList.Find(r => Prilarix.Common.MyConvert.ToLong(r.Aid) == item.Key);

                    // The task name is the account name, an underscore and a "yyyyMMdd HH:mm:ss"
                    // timestamp.
                    string taskName = accInfo.AName + "_" + DateTime.Now.ToString("yyyyMMdd HH:mm:ss");

                    ProgressGroup progress = SetProgress(MyConvert.ToLong(accInfo.Aid), taskName, mCheckResult[MyConvert.ToLong(accInfo.Aid)]);
                    HistoryTask.AddTask(progress);

                    //把上传对象加入任务池
                    AppConfig.UploadPool.Add(progress);
                }

                InvokeHelper.Invoke(new Action(() =>
                {

                    // The window closes before the upload queue is shown.
                    this.Close(true);

                    ShowUploadQueue?.Invoke();

                }));
            }
            catch (Exception ex)
            {
                LogManager.GetLogger("ErrorInfo").Error("确认上传出错", ex);
            }
        }

        /// <summary>
        /// This method is static so the static SetProgress can subscribe it. It runs when any group
        /// built there completes.
        /// </summary>
        private static void ProgressCompleted(ProgressNotice aProgress)
        {
            try
            {
                // Tag falls back to 0 when it cannot be converted, and 0 skips the tree refresh.
                long _AccID = MyConvert.ToLong(aProgress.Tag, 0);

                ///通知账户列表查询账户素材数
                if (_AccID != 0)
                {
                    RefrshTree?.Invoke(0, _AccID);
                }

                //进行素材列表页面刷新
                //查询账户下是否有未执行完的任务，如果全部执行完才刷新
                foreach (var item in AppConfig.UploadPool.ToArray(0, 20))
                {
                    //仍在执行中的状态
                    if (item.State == ProgressState.Running)
                    {
                        // Any running task among those returned by UploadPool.ToArray(0, 20) ends
                        // the handler here. The grid is refreshed only by a completion that finds
                        // none of them running.
                        return;
                    }
                }

                RefreshGrid?.Invoke();

            }
            catch (Exception ex)
            {
                LogManager.GetLogger("ErrorInfo").Error("[进度]-上传素材完成处理回调 ", ex);
            }
        }

        /// <summary>
        /// 创建上传任务的进度根
        /// </summary>
        /// <param name="aName"></param>
        /// <returns></returns>
        public static ProgressGroup SetProgress(long aAccId, string aTaskName, Dictionary<ELocalMateriayType, Dictionary<ETagType, List<long>>> aDic)
        {
            // This local shadows the mProgress field, so the group it returns is never added to
            // that list.
            ProgressGroup mProgress = new ProgressGroup(aTaskName);
            mProgress.Tag = aAccId;

            // Passes the five step labels used to log this task's progress.
            mProgress.StartLog("初始化创意，组织检查参数。", "检查与校验，上传时" + ERedundantInfoConst.DESCRIBE_OF_TEMPLATE + "自动添加缺失。", "上传素材", "刷新账户", "刷新素材");

            // Subscribing before UploadContent means a completion raised during that call still
            // refreshes the tree and grid.
            mProgress.CompleteCallback += ProgressCompleted;

            ///添加任务标签
            mProgress.TaskTag = new TaskTag()
            {
                TaskType = QuaveNor.ETaskType.Upload,
                Plat = EPlatform.Baidu,
                /// 账户Id
                AccountId = aAccId,
                TaskDetail = aDic,

                TaskTypeDesc = "上传",

                ShowCancel = true
            };

            UploadManager mUpload = new UploadManager();
            // Hands the group, the account ID and the check map to a new UploadManager before
            // returning. The caller then records the group in HistoryTask and adds it to
            // UploadPool.
            mUpload.UploadContent(mProgress, aAccId, aDic);

            return mProgress;
        }

        public override IResult ResultFilter()
        {
            // Returns a new success result every time, separate from the Result property.
            return new Result<string>() { State = ResultState.Success };
        }
    }
}
