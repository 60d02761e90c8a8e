/*
 * A popup that lists the promotion plans of one account, lets the user filter and tick them, and
 * starts an account download from that choice. The constructor wires the clear-local-data checkbox
 * and the completion handler, then InitLoad fills the account labels and hooks the filter and sort
 * controls. After Loaded, plans are fetched on a thread-pool thread and bound to the grid on the
 * UI thread. GetValue builds a DownloadPara from the visible ticked rows and rejects it while a
 * progress for the same account is waiting or downloading. On completion, DownloadCompleteCallback
 * turns Result.Data into a ProgressGroup, starts DownloadManager.DownloadAccount and registers the
 * progress in the account pool and the history task list.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Threading;

using Prilarix.Baidu.Feed.Model;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using static Prilarix.Data.V3.Ellanix.DataManager;
using QuaveNor;
using QuaveNor.Feed.Baidu;
using QuaveNor.Feed.Baidu.Model;
using QuaveNor.Ellanix;
// The task list the download screens hand their progresses to (AddTask, OpenHistoryTasks), not the Data.V3 table of that name.
using HistoryTask = QuaveNor.Ellanix.V4.HistoryTask;
// EPlatform is in Prilarix.Common and in QuaveNor: the screens name the Prilarix.Common one.
using EPlatform = Prilarix.Common.EPlatform;
// Auth is in QuaveNor and QuaveNor.Ellanix: the download takes QuaveNor's (GetAuth by Prilarix.Common.EPlatform, as DownloadManager.DownloadAccount expects).
using Auth = QuaveNor.Auth;
// DataManager is in QuaveNor and Prilarix.Data.V3.Ellanix: the clear-flag calls are the Ellanix DataMethods'.
using DataManager = Prilarix.Data.V3.Ellanix.DataManager;
// The Baidu feed SDK's plan calls (SimpleList by account id) stand in 008 QuaveNor.Baidu.Feed.
using Plan = QuaveNor.Baidu.Feed.Plan;
// Logger is in QuaveNor and Prilarix.Control: the error log is QuaveNor's (Error(message, ex)).
using Logger = QuaveNor.Logger;

namespace Prilarix.Baidu.Feed.Client.Controls.Download;

/// <summary>
/// 下载单账户
/// </summary>
public partial class DownloadSingle : UserControlPopup, IResultFilter<DownloadPara>
{
    #region 成员变量

    /// <summary>
    /// 账户ID
    /// </summary>
    private long _accountId;

    /// <summary>
    /// 推广计划集合
    /// </summary>
    private ObservableCollection<DownloadViewModel> _dataGridItems;

    /// <summary>
    /// 搜索状态的Model指代
    /// </summary>
    private SearchModel _searchModel;

    /// <summary>
    /// 当前账户下的所有推广计划数量
    /// </summary>
    private Int32 _countAllPlans;

    /// <summary>
    /// 返回的参数集合
    /// </summary>
    private Result<DownloadPara> _result;
    #endregion

    #region 公共属性


    /// <summary>
    /// 返回结果集
    /// </summary>
    public Result<DownloadPara> Result
    {
        get => _result;
        private set => _result = value;
    }

    #endregion
    /// <summary>
    ///     下载单账户
    /// </summary>
    /// <param name="_accountId">账户ID</param>
    public DownloadSingle(long _accountId)
    {
        // The collection is created once and is not replaced in this class; LoadAccountPlans
        // appends to it and only then binds it as the grid's ItemsSource.
        _dataGridItems = new ObservableCollection<DownloadViewModel>();
        _searchModel = new SearchModel();
        Result = new Result<DownloadPara>();
        InitializeComponent();
        this._accountId = _accountId;
        // The checkbox starts from the stored clear flag; the handlers are attached after this
        // assignment, so setting the initial state does not write the flag back.
        checkBox_ClearOther.IsChecked = DataManager.Methods.GetDownDataClearFlagEvent();
        checkBox_ClearOther.Checked += CheckBox_ClearOther_Checked;
        checkBox_ClearOther.Unchecked += CheckBox_ClearOther_Checked;
        // The handler does not look at the button type; whether a download starts depends only on
        // Result.Data being non-null.
        CompletedEvent += DownloadCompleteCallback;
        // InitLoad returns before hooking anything when the account is not found, so an unknown id
        // leaves the plan list unloaded and the filter controls inert.
        InitLoad();
    }


    #region 公共方法

    /// <summary>
    ///     过滤返回值
    /// </summary>
    /// <returns></returns>
    public override IResult ResultFilter()
    {
        // Delegates to GetValue, so the popup base receives the validated Result rather than a raw
        // parameter.
        return GetValue();
    }

    /// <summary>
    ///     过滤返回值
    /// </summary>
    /// <returns></returns>
    public Result<DownloadPara> GetValue()
    {
        try
        {
            // Null here means plans were loaded but none of the visible rows is ticked; an empty
            // or unbound grid yields a para carrying only AccID instead.
            var para = GetDownloadPara();
            if (para is null)
            {
                return Result.Fail(UI.DownloadSingle_GetResultFilter_请选择推广计划);
            }

            // The key is built from the same platform, flag and account id that
            // DownloadCompleteCallback uses, so this lookup finds a progress that an earlier
            // confirmation added to DownAccountPool.
            var key = SDKTools.GetProgressKey(EPlatform.Baidu, EProgressKeyFlag.DownloadAccount, para.AccID);
            var progress = AppConfig.DownAccountPool.GetPogressByKey(key);
            if (progress is not null)
            {
                // Only Download and Wait block a new request; a progress in any other state under
                // the same key lets the download go ahead.
                if (progress.State is ProgressState.Download or ProgressState.Wait)
                {
                    return Result.Fail(UI.DownloadSingle_GetResultFilter_当前账户数据已在下载队列中);
                }
            }

            return Result.Success(para);
        }
        catch (Exception ex)
        {
            // Any exception is logged and turned into a generic failure, so the caller always
            // receives a Result instead of an exception.
            Logger.Error(UI.DownloadSingle_GetResultFilter_获取结果集异常, ex);
            return Result.Fail(UI.DownloadSingle_GetResultFilter_未知异常);
        }
    }

    /// <summary>
    ///     设置返回值
    /// </summary>
    /// <param name="data"></param>
    public void SetValue(DownloadPara data)
    {
    }
    #endregion

    #region 私有方法

    /// <summary>
    ///     初始加载
    /// </summary>
    private void InitLoad()
    {
        try
        {
            // The account must match both the id and the Baidu platform value; AccountList may
            // also hold accounts of other platforms with the same id.
            var account = AppConfig.AccountList.Find(a => a.Aid == _accountId && a.Plat == EPlatform.Baidu);
            if (account is null)
            {
                return;
            }

            Label_Name.Content = account.AName;
            Label_ID.Content = account.Aid.ToString();
            // Loading waits for Loaded and runs off the UI thread; the id is passed as the state
            // object that LoadAccountPlans casts back to Int64.
            Loaded += (_, _) => { ThreadPool.QueueUserWorkItem(LoadAccountPlans, _accountId); };
            RadioButton_All.Click += (_, _) =>
            {
                // Null for IsSearchEnable means no state test in the filter; PlatformType is reset
                // here but HandlbrilaVia does not read it.
                _searchModel.PlatformType = EPlatform.Unknown;
                _searchModel.IsSearchEnable = null;
                HandlbrilaVia();
            };
            RadioButton_EnablePlans.Click += (_, _) =>
            {
                _searchModel.IsSearchEnable = true;
                HandlbrilaVia();
            };
            RadioButton_DisEnablePlans.Click += (_, _) =>
            {
                _searchModel.IsSearchEnable = false;
                HandlbrilaVia();
            };
            TextBox_SearchAccountPlan.TextChanged += (_, _) =>
            {
                // The text is trimmed before matching, so whitespace-only input shows every row
                // that passes the state test.
                _searchModel.SearchText = TextBox_SearchAccountPlan.Text.Trim();
                HandlbrilaVia();
            };
            DataGrid_Plan.Sorting += (a, b) =>
            {
                try
                {
                    // Replaces all sort descriptions with a single one for the clicked column,
                    // using its SortDirection and SortMemberPath, so only one column sorts at a
                    // time.
                    var dataGrid = (ListCollectionView) CollectionViewSource.GetDefaultView(DataGrid_Plan.ItemsSource);
                    dataGrid.SortDescriptions.Clear();
                    dataGrid.SortDescriptions.Add(new SortDescription
                    {
                        Direction = b.Column.SortDirection.Value, PropertyName = b.Column.SortMemberPath
                    });
                }
                catch (Exception ex)
                {
                    Logger.Error(UI.DownloadSingle_InitLoad_初始化UI异常, ex);
                }
            };
        }
        catch (Exception ex)
        {
            Logger.Error(UI.DownloadSingle_InitLoad_初始化UI异常, ex);
        }
    }

    /// <summary>
    ///     清除本地数据选项变更
    /// </summary>
    private void CheckBox_ClearOther_Checked(object sender, RoutedEventArgs e)
    {
        // A three-state null is stored as false, so the persisted flag is always a plain true or
        // false.
        if (checkBox_ClearOther.IsChecked.HasValue)
        {
            DataManager.Methods.SetDownDataClearFlagEvent(checkBox_ClearOther.IsChecked.Value);
        }
        else
        {
            DataManager.Methods.SetDownDataClearFlagEvent(false);
        }
    }

    /// <summary>
    ///     弹窗完成，开始下载
    /// </summary>
    private void DownloadCompleteCallback(ButtonType type, UserControlPopup control)
    {
        // With no Result data, the popup closes without queuing anything.
        if (Result.Data is null)
        {
            return;
        }

        var para = Result.Data;
        var key = SDKTools.GetProgressKey(EPlatform.Baidu, EProgressKeyFlag.DownloadAccount, para.AccID);
        var authEntity = Auth.GetAuth(EPlatform.Baidu, para.AccID);
        var name = authEntity.GetUserName();
        // GetDownloadPara normally fills AccName from the label; only the empty-grid para leaves
        // it null, and then the name comes from the auth entity.
        para.AccName ??= name;
        // The title joins the platform description, the account text and the name; Key matches the
        // key GetValue checks, so a second request for this account is refused while this one
        // waits or runs.
        var progress = new ProgressGroup($"{EPlatform.Baidu.ToDesc()}{UI.DownloadSingle_DownloadCompleteCallback_账户}{para.AccName}", [
        ])
        {
            Key = key, Tag = para.AccID, Over = ProgressOver.End
        };
        // para.AccID is set from _accountId on every GetDownloadPara path, so this auth is for the
        // same account as authEntity above.
        var auth = Auth.GetAuth(EPlatform.Baidu, _accountId);

        var param = new AccountDown
        {
            Ids = para.ItemIds, DelLocalData = para.DelLocalData, IsEmptyMaterial = para.ItemIds is null
        };
        // The download is started first, then the progress goes into the pool that GetValue
        // consults, then into the history list, whose window opens only if OpenHistoryTasks has a
        // handler.
        DownloadManager.DownloadAccount(auth, param, progress);
        AppConfig.DownAccountPool.Add(progress);
        HistoryTask.AddTask(progress);
        HistoryTask.OpenHistoryTasks?.Invoke();
    }

    /// <summary>
    ///     处理搜索栏搜索逻辑
    /// </summary>
    private void HandlbrilaVia()
    {
        try
        {
            var dataGrid = (ListCollectionView) CollectionViewSource.GetDefaultView(DataGrid_Plan.ItemsSource);
            // The predicate reads _searchModel each time it runs, so reassigning it after any
            // change re-filters with the current state and text.
            dataGrid.Filter = null;
            dataGrid.Filter = o =>
            {
                var planEntity = o as DownloadViewModel;
                // Example: IsSearchEnable true hides paused plans, false hides running ones, null
                // keeps both; a paused plan named "Spring sale" with search text "sale" and
                // IsSearchEnable false passes both tests and is shown. The text match is
                // case-sensitive.
                if (_searchModel.IsSearchEnable.HasValue)
                {
                    if (_searchModel.IsSearchEnable == true && planEntity.Pause)
                    {
                        return false;
                    }

                    if (_searchModel.IsSearchEnable == false && !planEntity.Pause)
                    {
                        return false;
                    }
                }

                return string.IsNullOrEmpty(_searchModel.SearchText) || (planEntity.Name.Contains(_searchModel.SearchText));
            };
        }
        catch (Exception ex)
        {
            Logger.Error(UI.DownloadSingle_InitLoad_初始化UI异常, ex);
        }
    }

    /// <summary>
    ///     加载推广计划
    /// </summary>
    private void LoadAccountPlans(Object a)
    {
        try
        {
            // Runs on the worker thread, so SetLoadingStatus marshals to the UI thread; true
            // disables the search panel and shows both loading labels.
            SetLoadingStatus(true);
            var boardResult = QuaveNor.Baidu.Feed.Plan.SimpleList((Int64) a);
            if (boardResult.Status != EStatus.Success)
            {
                // On failure only Label_Loading is hidden; the content label stays visible with
                // the message, and the search panel stays disabled.
                MainWindowLoadCallback(false, UI.DownloadSingle_LoadAccountPlans_网络异常);
                return;
            }

            // GetDownloadPara compares the ticked count with this total to decide whether to send
            // plan ids at all.
            _countAllPlans = boardResult.Datas.Length;
            foreach (var base1 in boardResult.Datas)
            {
                // A null pause from the service counts as running for both Pause and the status
                // text; every plan starts ticked.
                var model = new DownloadViewModel
                {
                    ID = base1.planId,
                    Name =  base1.planName,
                    Pause = (base1.pause ?? false),
                    Platform = (Int32)EPlatform.Baidu ,
                    ProSelected = true,
                    VOnlineStatus = base1.pause == true ? UI.DownloadSingle_LoadAccountPlans_暂停 : UI.DownloadSingle_LoadAccountPlans_启用
                };
                // Items are added before the collection is bound, so no change notification
                // reaches the grid from this worker thread.
                _dataGridItems.Add(model);
            }

            // With zero plans the grid is never bound, and GetDownloadPara then returns a para
            // with only AccID, which downloads the whole account.
            if (_countAllPlans == 0)
            {
                MainWindowLoadCallback(false, UI.DownloadSingle_LoadAccountPlans_当前账户未获取到推广计划);
                return;
            }

            InvokeHelper.BeginInvoke(() =>
            {
                // Binding, selecting all rows and clearing the loading state run together on the
                // UI thread, after every item has been added.
                DataGrid_Plan.ItemsSource = _dataGridItems;
                DataGrid_Plan.SetSelectedAll();
                SetLoadingStatus();
            });
        }
        catch (Exception ex)
        {
            Logger.Error(UI.DownloadSingle_LoadAccountPlans_加载推广计划异常, ex);
            // The exception text is shown in the loading content label.
            MainWindowLoadCallback(false, ex.Message);
        }
    }

    /// <summary>
    ///     设置加载状态
    /// </summary>
    private void SetLoadingStatus(Boolean a = false)
    {
        void Action()
        {
            Panel_Search.IsEnabled = !a;
            if (a)
            {
                Label_Loading.Visibility = Visibility.Visible;
                Label_Loading_Content.Visibility = Visibility.Visible;
            }
            else
            {
                Label_Loading.Visibility = Visibility.Collapsed;
                Label_Loading_Content.Visibility = Visibility.Collapsed;
            }
        }

        try
        {
            InvokeHelper.BeginInvoke(Action);
        }
        catch (Exception ex)
        {
            Logger.Error(UI.DownloadSingle_SetLoadingStatus_设置加载状态异常, ex);
        }
    }

    /// <summary>
    ///     加载回调
    /// </summary>
    private void MainWindowLoadCallback(Boolean loading, String message)
    {
        // Only Label_Loading's visibility and the content label's text change; the search panel
        // and the content label's visibility stay as they were.
        InvokeHelper.BeginInvoke(() =>
        {
            Label_Loading.Visibility = loading ? Visibility.Visible : Visibility.Collapsed;
            Label_Loading_Content.Content = message;
        });
    }


    /// <summary>
    /// 获取下载参数结果集
    /// </summary>
    private DownloadPara GetDownloadPara()
    {
        try
        {
            var dataGrid = (ListCollectionView) CollectionViewSource.GetDefaultView(DataGrid_Plan.ItemsSource);
            if (dataGrid is null || _dataGridItems.Count == 0)
            {
                return new DownloadPara {AccID = _accountId};
            }

            var selectedParams = new List<DownloadViewModel>();
            // The view is iterated, not the collection, so only rows passing the current filter
            // count. Example: 10 plans all ticked with a search showing 4 gives 4 selected; 4
            // differs from 10, so those 4 ids are sent.
            foreach (var model in dataGrid)
            {
                var entity = model as DownloadViewModel;
                if (entity.ProSelected)
                {
                    selectedParams.Add(entity);
                }
            }

            if (selectedParams.Count == 0)
            {
                return null;
            }

            var paramResult = new DownloadPara();
            paramResult.AccID = _accountId;
            paramResult.AccName = Label_Name.Content.ToString();
            if (selectedParams.Count == _countAllPlans)
            {
                // Null ItemIds means every plan, letting the download fetch the account as a whole
                // rather than by a list of ids.
                paramResult.ItemIds = null;
            }
            else
            {
                paramResult.ItemIds = selectedParams.Select(a => a.ID).ToArray();
            }

            // DelLocalData is taken from the checkbox at the moment the result is built;
            // FilterPlan is always false from this popup.
            paramResult.DelLocalData = checkBox_ClearOther.IsChecked.Value;
            paramResult.FilterPlan = false;
            return paramResult;
        }
        catch (Exception ex)
        {
            // The exception is logged and null is returned, which GetValue reports as the
            // select-a-plan failure.
            Logger.Error(UI.DownloadSingle_GetDownloadPara_获取下载参数异常, ex);
        }

        return null;
    }
    #endregion
}
