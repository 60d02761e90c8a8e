/*
 * Shows the conversion tracking entries of the accounts in SelectTreeItems in one grid, and runs
 * the batch create, edit, copy and resync actions on them. The grid pulls its rows through
 * LoadData_JwDataGrid, which reads each account's stored list via BAdConvert. Each action opens a
 * popup, then hands per-account work to ThreadHelper.ProccessUpdate or ThreadPoolHelper, which
 * call the SDK AdConvert Add, Delete and List methods. RefreshData reloads the grid in three
 * cases: a popup returns true, the resync worker finishes, or a pooled progress whose key starts
 * with ProgressKey completes. The remaining handlers only send TrackingManager events.
 */
using Prilarix.LanmeNia;
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using QuaveNor.Ellanix;
using static QuaveNor.Ellanix.Account;
using Auth = QuaveNor.Auth;
using EPlatform = Prilarix.Common.EPlatform;
using InvokeHelper = Prilarix.Control.InvokeHelper;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// ConvControl.xaml 的交互逻辑
    /// </summary>
    public partial class ConvControl : MainControlContent
    {
        /// <summary>
        /// Computes the shared progress-key prefix once per type, before any instance subscribes to
        /// the download pool. DownMaterialPool_AddCallbackEvent compares each new progress key
        /// against this prefix.
        /// </summary>
        static ConvControl()
        {
            ConvControl.ProgressKey = (SDKTools.GetProgressKey(EPlatform.HuiChuan, EProgressKeyFlag.Conv));
        }

        public ConvControl()
        {
            // Publishes this instance through ControlManager. Each new instance overwrites the
            // previous one, so the most recently built control is the one exposed.
            ControlManager.ConvControl = this;

            // Assigned before InitializeComponent and before the grid gets its loader. Because of
            // this, an early load sees an empty list and returns an empty array rather than null.
            SelectTreeItems = new List<MLeftTreeFilter>();

            this.InitializeComponent();

            // Any progress added to the shared conversion pool is passed to
            // DownMaterialPool_AddCallbackEvent. That method decides whether this control should
            // refresh when the progress completes.
            AppConfig.DownMaterialConvPool.AddCallbackEvent += DownMaterialPool_AddCallbackEvent;

            // The key is a constant string plus 307, so it is identical on every run.
            JwDataGrid_Conv.SearchUnique = ("C2C3C4C5ConvControl" + 307.ToString());


            // The grid fetches its rows through this delegate, so RefreshData and every grid
            // reload end up in LoadData_JwDataGrid.
            JwDataGrid_Conv.LoadDataSource = LoadData_JwDataGrid;


            JwButton_BatchAdd.Click += JwButton_Add_Click;
            JwButton_Edit.Click += JwButton_Edit_Click;

            this.JwButton_Copy.Click += BtnCopy_Click;

            JwButton_Download.Click += JwButton_Download_Click;

            JwDataGrid_Conv.TrackingFilterEvent += JwDataGrid_Conv_TrackingFilterEvent;

            JwDataGrid_Conv.TrackingSortChangedEvent += JwDataGrid_Conv_TrackingSortChangedEvent;

            JwDataGrid_Conv.TrackingTextSearchEvent += JwDataGrid_Conv_TrackingTextSearchEvent;

            // The Status filter values 0 and 1 are the same codes that LoadData_JwDataGrid casts
            // from ConnectState into Status. Add writes 0 and Edit writes 1 into ConnectState.
            Column_Status.FilterEnumSource = new List<MEnumFilterItem>
            {
                new MEnumFilterItem
                {
                    Text = "在线",
                    Value = 0
                },
                new MEnumFilterItem
                {
                    Text = "不在线",
                    Value = 1
                }
            };

            // The conversion-type filter offers the numeric values 10, 1 and 0. They are matched
            // against ConvType, which LoadData_JwDataGrid casts from ConvertType.
            Column_ConvType.FilterEnumSource = new List<MEnumFilterItem>
            {
                new MEnumFilterItem
                {
                    Text = "只投放效果",
                    Value = 10
                },
                new MEnumFilterItem
                {
                    Text = "双重优化",
                    Value = 1
                },
                new MEnumFilterItem
                {
                    Text = "只投放深度转化",
                    Value = 0
                }
            };
        }

        /// <summary>
        /// Builds one grid row per stored conversion entry, across all selected accounts, in
        /// selection order. A null selection returns null, while an empty selection or accounts
        /// with no stored entries give an empty array.
        /// </summary>
        private MConvGridItem[] LoadData_JwDataGrid()
        {
            if (SelectTreeItems == null)
            {
                return null;
            }

            var _List = new List<MConvGridItem>();

            foreach (var _TreeItem in SelectTreeItems)
            {
                // Reads the locally stored list for one account. A null result skips the account,
                // so it contributes no rows.
                var _ConvertList = BAdConvert.GetAdConvertList(_TreeItem.accId);
                if (_ConvertList != null)
                {
                    // The account name is looked up once per account in AppConfig.AccountList by
                    // matching Aid. It is then copied onto every row of that account.
                    var _AccName = AppConfig.AccountList.Find((item) => { return item.Aid == _TreeItem.accId; }).AName;

                    foreach (var _Item in _ConvertList)
                    {
                        var _Model = new MConvGridItem();
                        _Model.AccId = _TreeItem.accId;
                        _Model.AccName = _AccName;
                        _Model.ConvId = _Item.Id;
                        _Model.ConvName = _Item.Name;
                        // The raw numeric fields are cast directly into the grid's enum types. The
                        // Status, ConvType and DeepConvType columns therefore show whatever codes
                        // the stored record holds.
                        _Model.ConvType = (EConvertType)_Item.ConvertType;
                        _Model.DeepConvType = (EDeepConvertType)_Item.DeepConvertType;
                        _Model.Status = (ECStatus)_Item.ConnectState;
                        _Model.PostbackType = _Item.TrackMode;
                        _Model.Object = (ECobject)(_Item.Platform);
                        _Model.ConvertTypes = _Item.PassedConvertTypes;
                        _Model.ConvertChainName = _Item.ConvertChainName;
                        _Model.PostbackType = _Item.TrackMode;
                        _List.Add(_Model);
                    }
                }
            }
            return _List.ToArray();
        }

        public override void RefreshData()
        {
            // Asks the grid to reload. The rows come from LoadData_JwDataGrid through
            // LoadDataSource, using the current SelectTreeItems.
            JwDataGrid_Conv.ToRefreshData();
        }

        private static string ProgressKey;
        /// <summary>
        /// Runs for every progress added to the conversion pool. Only progresses whose Key begins
        /// with this type's ProgressKey get a completion handler, which makes this control refresh
        /// when that work ends. A null progress is ignored.
        /// </summary>
        private void DownMaterialPool_AddCallbackEvent(IProgress sp = null)
        {
            try
            {
                if (sp != null)
                {
                    if (sp.Key.StartsWith(ProgressKey))
                    {
                        sp.CompleteCallback += ProgressFund_CompleteCallback;
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures while attaching the handler are logged and swallowed, so adding to the
                // pool is never interrupted by this control.
                AppLog.Log.Error("创意下载-委托完成失败", ex);
            }
        }
        /// <summary>
        /// 重新同步所选账户的转化跟踪
        /// </summary>
        private void JwButton_Download_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Resync starts here: the picked accounts are passed to DownMaterialsConv.
            TrackingManager.ClickAsync(ETrackCode.Click, 1016000, "d", "d");

            var _SeleTreeNames = new List<string>();
            // The currently selected account ids, as strings, seed the account picker.
            foreach (var _item in SelectTreeItems)
            {
                _SeleTreeNames.Add(_item.accId.ToString());
            }
            var module = new ModuleSelectAccount();
            module.SetTitle("请选择要复制到的账户");
            module.SetAccList(_SeleTreeNames);

            // The dialog is modal, so module.Result is read only after the user closes it.
            ShellWindow.PopupShowDialog("选择账户", module, System.Windows.Window.GetWindow(this));

            // Continues only on a Success result with at least one account. Cancelling or choosing
            // nothing leaves everything unchanged.
            if (module.Result.State == ResultState.Success && module.Result.Data != null &&
                module.Result.Data != null && module.Result.Data.Count > 0)
            {
                List<long> _values = new List<long>();

                foreach (var _item in module.Result.Data)
                {
                    _values.Add(_item.Aid);
                }

                DownMaterialsConv(_values);
            }
        }

        /// <summary>
        /// For each chosen account, deletes every locally listed conversion entry through the SDK.
        /// It then fetches the remote entries for six track modes and passes the mapped records to
        /// AdConvert.List with a modify auth. The button shows a busy state until the background
        /// loop ends.
        /// </summary>
        private void DownMaterialsConv(List<long> aAccIdList)
        {
            try
            {

                this.JwButton_Download.IsLoading = true;
                this.JwButton_Download.Content = "正在复制..";
                // All SDK calls run on a pool thread, keeping the UI responsive. The try/catch
                // around this call only wraps queuing the work.
                ThreadPoolHelper.Work(() =>
                {
                    for (var i = 0; i < aAccIdList.Count; i++)
                    {
                        var noConvertAccountList = BAdConvert.GetAdConvertList(aAccIdList[i]);
                        // Created per account, so records gathered for one account are never sent
                        // under another account's auth.
                        List<AdConvertInfo> keys = new List<AdConvertInfo>();
                        // A modify-level auth for this account is used for the deletes and the
                        // List calls that take records.
                        var auth = Auth.GetAuth(EPlatform.HuiChuan, aAccIdList[i], DataOperation.Modify);
                        ETrackMode[] ETrackModeList = new ETrackMode[]
                        {ETrackMode.oCPC, ETrackMode.Widget, ETrackMode.HTTP_GET, ETrackMode.HTTP_POST, ETrackMode.oCPA, ETrackMode.PXGame};
                        // Delete is called once per stored entry, each with a one-id array. An
                        // entry whose Id does not parse becomes 0 through MyConvert.ToLong's
                        // default.
                        if (noConvertAccountList != null && noConvertAccountList.Count > 0)
                        {
                            foreach (var item in noConvertAccountList)
                            {
                                var noConvert = AdConvert.Delete(auth, new long[] { MyConvert.ToLong(item.Id, 0) });
                            }
                        }
                        // Each listed track mode is queried separately. A mode whose Datas is null
                        // is skipped.
                        foreach (var trackMode in ETrackModeList)
                        {
                            var oldConvert = SDK.Feed.Lanmenia.AdConvert.List(aAccIdList[i], trackMode);
                            if (oldConvert.Datas != null)
                            {
                                for (int j = 0; j < oldConvert.Datas.Length; j++)
                                {
                                    // Copies the remote fields one to one into an AdConvertInfo,
                                    // keeping the remote Id and ConnectState.
                                    AdConvertInfo info = new AdConvertInfo
                                    {
                                        Name = oldConvert.Datas[j].Name,
                                        ConvertType = oldConvert.Datas[j].ConvertType,
                                        DeepConvertType = oldConvert.Datas[j].DeepConvertType,
                                        PackageName = oldConvert.Datas[j].PackageName,
                                        FeedbackUrl = oldConvert.Datas[j].FeedbackUrl,
                                        DownloadUrl = oldConvert.Datas[j].DownloadUrl,
                                        Platform = oldConvert.Datas[j].Platform,
                                        TrackMode = oldConvert.Datas[j].TrackMode,
                                        ConnectState = oldConvert.Datas[j].ConnectState,
                                        Id = oldConvert.Datas[j].Id,
                                        AppId = oldConvert.Datas[j].AppId,
                                        CallbackUrl = oldConvert.Datas[j].CallbackUrl
                                    };
                                    keys.Add(info);

                                }

                                var convertAdd = SDK.Feed.Lanmenia.AdConvert.List(auth, keys.ToArray());
                            }
                        }
                    }

                    // UI state may only be touched on the UI thread, so resetting the button and
                    // reloading the grid is marshalled back before the final tracking call.
                    InvokeHelper.Invoke(() =>
                    {
                        this.JwButton_Download.IsLoading = false;
                        this.JwButton_Download.Content = "批量复制";
                        RefreshData();
                    });
                    TrackingManager.ClickAsync(ETrackCode.Operate, 1016001, "r", "d");
                });

            }
            catch (Exception ex)
            {
                AppLog.Log.Error("创意导入-处理错误", ex);
            }
        }


        /// <summary>
        /// Completion of a matching pooled progress reloads the grid.
        /// </summary>
        private void ProgressFund_CompleteCallback(ProgressNotice progress)
        {
            RefreshData();
        }
        /// <summary>
        /// 批量新建转化跟踪
        /// </summary>
        private void JwButton_Add_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Operate, 1013000, "A3111043", string.Empty);

                var control = new CreateConvs();
                control.ClickSubmit += (a, b) =>
                {
                    var _Value = (CreateConvs)b;

                    var itemAdd = _Value.Result.Data;

                    // ProccessUpdate receives the data provider and a factory that builds one
                    // Progress per AdConvertEdit item. Whatever it returns is passed back to the
                    // popup as the submit result.
                    return ThreadHelper<AdConvertEdit>.ProccessUpdate(() =>
                     {
                         return itemAdd;
                     }, (item) =>
                     {
                         var sp = new Prilarix.Common.Progress();
                         sp.StartRunFunction = (p, parent) =>
                         {
                             var auth = Auth.GetAuth(EPlatform.HuiChuan, item.accId,
                                 DataOperation.Modify);
                             // One Add call per account sends all of that item's keys together.
                             var _ReturnArray = SDK.Feed.Lanmenia.AdConvert.Add(item.accId, item.keys.ToArray());
                             if (_ReturnArray.Status == EStatus.Success)
                             {
                                 AdConvertInfo re = new AdConvertInfo();
                                 // The returned Datas are read by the same index as item.keys. For
                                 // example, keys[2] takes Datas[2].Id, so the code relies on the
                                 // response keeping the request order.
                                 for (int i = 0; i < item.keys.Count; i++)
                                 {
                                     re = item.keys[i].ToInfo();
                                     re.Id = _ReturnArray.Datas[i].Id;
                                     // New entries are recorded with ConnectState 0, the value of
                                     // the first Status filter entry.
                                     re.ConnectState = 0;
                                     SDK.Feed.Lanmenia.AdConvert.List(auth, new AdConvertInfo[] { re });
                                 }
                             }


                             // On a non-success status, one log line is written per failure,
                             // naming the source edit through GetItem against item.keys. The
                             // progress still returns Normal.
                             if (_ReturnArray.Status != EStatus.Success)
                             {
                                 foreach (var _fail in _ReturnArray.Fails)
                                 {
                                     sp.WriteLog((EPlatform.HuiChuan).ToString(),
                                         item.accId.ToString(),
                                         _fail.GetItem<AdConvertEdit>(item.keys).Name,
                                         _fail.Code.ToString(),
                                         _fail.Message);
                                 }
                             }
                             return ProgressState.Normal;
                         };
                         return sp;
                     }, "新增跟踪");
                };
                // PopupShowDialog returns true only when the popup finishes successfully. Only
                // then are the grid reloaded and the completion event sent.
                if (ShellWindow.PopupShowDialog("批量新建转化跟踪", control, System.Windows.Window.GetWindow(this)))
                {
                    RefreshData();
                    TrackingManager.ClickAsync(ETrackCode.Operate, 1013001, "-", string.Empty);
                }

            }
            catch (Exception ex)
            {
                AppLog.Log.Error("新建转化跟踪-按钮点击", ex);
            }
        }
        /// <summary>
        /// 编辑转化跟踪
        /// </summary>
        private void JwButton_Edit_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Operate, 1013000, "编辑转化跟踪", string.Empty);
                if (!ExAuthHelper.CheckPermission(EPermissionOper.ConvEdit))
                {
                    return;
                }
                var control = new CreateConv();
                UserControlPopup.ButtonClickEventHandler _Bg = (a, b) =>
                {
                    var _Value = (CreateConv)b;

                    var itemAdd = _Value.Result.Data;

                    // Runs the same flow as the batch add, including the AdConvert.Add call. The
                    // differences are that auth is fetched only on success and that records are
                    // stored with ConnectState 1.
                    return ThreadHelper<AdConvertEdit>.ProccessUpdate(() =>
                     {
                         return itemAdd;
                     }, (item) =>
                     {
                         var sp = new Prilarix.Common.Progress();
                         sp.StartRunFunction = (p, parent) =>
                         {
                             var _ReturnArray = SDK.Feed.Lanmenia.AdConvert.Add(item.accId, item.keys.ToArray());
                             if (_ReturnArray.Status == EStatus.Success)
                             {
                                 var auth = Auth.GetAuth(EPlatform.HuiChuan, item.accId,
                                     DataOperation.Modify);
                                 AdConvertInfo re = new AdConvertInfo();
                                 for (int i = 0; i < item.keys.Count; i++)
                                 {
                                     re = item.keys[i].ToInfo();
                                     // As in the add path, the response ids are matched to keys by
                                     // position.
                                     re.Id = _ReturnArray.Datas[i].Id;
                                     re.ConnectState = 1;
                                     SDK.Feed.Lanmenia.AdConvert.List(auth, new AdConvertInfo[] { re });
                                 }
                             }

                             if (_ReturnArray.Status != EStatus.Success)
                             {
                                 foreach (var _fail in _ReturnArray.Fails)
                                 {
                                     sp.WriteLog((EPlatform.HuiChuan).ToString(),
                                         item.accId.ToString(),
                                         _fail.GetItem<AdConvertEdit>(item.keys).Name,
                                         _fail.Code.ToString(),
                                         _fail.Message);
                                 }
                             }

                             return ProgressState.Normal;
                         };
                         return sp;
                     }, "编辑转化跟踪");

                };
                control.ClickSubmit += _Bg;
                if (ShellWindow.PopupShowDialog("编辑转化跟踪", control, System.Windows.Window.GetWindow(this)))
                {
                    RefreshData();
                }
            }
            catch (Exception ex)
            {
                AppLog.Log.Error("编辑转化跟踪-按钮点击", ex);
            }

        }
        /// <summary>
        /// 获取选择的转化跟踪列表
        /// </summary>
        /// <returns></returns>
        private List<MConvGridItem> GetSelectedConvList()
        {
            var _Selecteds = JwDataGrid_Conv.GetSelectedDataList<MConvGridItem>();
            var _Values = new List<MConvGridItem>();
            foreach (var _Selected in _Selecteds)
            {
                _Values.Add(_Selected);
            }
            return _Values;
        }
        /// <summary>
        /// 批量复制转化跟踪到其他账户
        /// </summary>
        private void BtnCopy_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                var SelValues = GetSelectedConvList();
                TrackingManager.ClickAsync(ETrackCode.Click, 1001000, "A3111006", string.Empty);
                List<string> _SeleTreeNames = new List<string>();
                // With nothing selected, only a message is shown and no popup opens.
                if (SelValues == null || SelValues.Count == 0)
                {
                    ShellWindow.PopupShowMsg("提示", "请先从下方列表选择要复制的数据");
                }
                else
                {
                    foreach (var _item in SelectTreeItems)
                    {
                        _SeleTreeNames.Add(_item.accId.ToString());
                    }
                    var module = new ModuleSelectAccount();

                    module.SetTitle("复制设置");

                    module.SetAccList(_SeleTreeNames);

                    // The description embeds the selection count, for example 3 selected rows give
                    // "已选择3个转化…".
                    module.SetDesc("已选择" + SelValues.Count + "个转化，请选择要复制到的账户");

                    module.ClickSubmit += (a, b) =>
                    {
                        var copyValue = ((ModuleSelectAccount)b).Result.Data;

                        List<SelectedIndex<MConvGridItem>> result = new List<SelectedIndex<MConvGridItem>>();
                        // Builds one SelectedIndex per chosen account, each carrying that
                        // account's Aid and the same full selection list. Every target account
                        // therefore receives all selected conversions.
                        result.AddRange(copyValue.Select((aa) => { return new SelectedIndex<MConvGridItem>(8, aa.Aid, SelValues); }).ToList());


                        ThreadHelper<MConvGridItem>.ProccessUpdate(() =>
                         {
                             return result;
                         }, (item) =>
                         {
                             var sp = new Prilarix.Common.Progress();
                             sp.StartRunFunction = (p, parent) =>
                             {
                                 int _Index = 1;

                                 List<AdConvertEdit> values = new List<AdConvertEdit>();

                                 // One digit from 0 to 9 is drawn per target account. Every long
                                 // name copied into that account gets the same digit.
                                 var Dx = new Random().Next(0, 10);

                                 foreach (var _conv in item.keys)
                                 {
                                     // The source record is read by the row's own AccId and
                                     // ConvId, not the target account's.
                                     var dta = BAdConvert.GetAdConvertbyConid(_conv.AccId, _conv.ConvId);
                                     // Names longer than 20 characters get only the single random
                                     // digit appended. Shorter names get a 10-digit MMddhhmmss
                                     // stamp, where hh is the 12-hour clock. A 4-character name
                                     // therefore becomes 14 characters.
                                     if (dta.Name.Length > 20)
                                     {
                                         dta.Name = dta.Name + Dx.ToString();
                                     }
                                     else
                                     {
                                         dta.Name = dta.Name + DateTime.Now.ToString("MMddhhmmss");
                                     }
                                     values.Add(dta);
                                     // Progress advances by one per copied conversion, starting at
                                     // 1.
                                     p.SetValue(_Index++);
                                 }

                                 // All renamed records for this target account go to the SDK in
                                 // one Add call under the target account id.
                                 var _ReturnArray = SDK.Feed.Lanmenia.AdConvert.Add(item.accId, values.ToArray());

                                 if (_ReturnArray.Status != EStatus.Success)
                                 {
                                     foreach (var _fail in _ReturnArray.Fails)
                                     {
                                         // Failures here are logged with an empty name, because no
                                         // source item is looked up.
                                         sp.WriteLog((EPlatform.HuiChuan).ToString(),
                                             item.accId.ToString(),
                                             string.Empty,
                                             _fail.Code.ToString(),
                                             _fail.Message);
                                     }
                                 }
                                 return ProgressState.Normal;
                             };
                             return sp;
                         }, "复制转化");

                        // Hands the picker's own Result back as the submit result, once the work
                        // has been queued.
                        return ((ModuleSelectAccount)b).Result;
                    };

                    if (ShellWindow.PopupShowDialog("选择账户", module, System.Windows.Window.GetWindow(this)))
                    {
                        TrackingManager.ClickAsync(ETrackCode.Operate, 1001001, "修改转化跟踪", string.Empty);
                        RefreshData();
                    }
                }
            }
            catch (Exception ex)
            {
                AppLog.Log.Error("编辑素材-保存按钮", ex);
            }
        }

        /// <summary>
        /// Only reports that a text search happened. The search text is not sent.
        /// </summary>
        private void JwDataGrid_Conv_TrackingTextSearchEvent(object ct)
        {
            TrackingManager.ClickAsync(ETrackCode.Click, 2001001, "转化跟踪名称", string.Empty);
        }

        /// <summary>
        /// Sends the sorted column's name when the event carries a JwDataGridColumnSort. Otherwise
        /// the name part is empty.
        /// </summary>
        private void JwDataGrid_Conv_TrackingSortChangedEvent(object ct)
        {
            string _ColumnName = string.Empty;
            var _Sort = ct as JwDataGridColumnSort;
            if (_Sort != null)
            {
                _ColumnName = _Sort.ColumnSortName;
            }
            TrackingManager.ClickAsync(ETrackCode.Click, 2003001, "排序列表" + _ColumnName + "字段排序", string.Empty);
        }

        /// <summary>
        /// Sends the filtered column's name. An event that is not an ExGridDataColumn sends
        /// nothing.
        /// </summary>
        private void JwDataGrid_Conv_TrackingFilterEvent(object ct)
        {
            var a = ct as ExGridDataColumn;
            if (a != null)
            {
                TrackingManager.ClickAsync(ETrackCode.Click, 2002001, "过滤列表" + a.ColumnName + "字段名称", string.Empty);
            }
        }
    }
}
