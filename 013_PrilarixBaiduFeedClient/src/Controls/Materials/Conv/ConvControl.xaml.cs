/*
 * Shows the conversion links of the accounts picked in the left tree in a grid, and runs create,
 * edit, copy-to-account and bulk re-sync operations on them. The grid pulls its rows through
 * LoadDataGridItems, which reads each selected account's links through BAdConvert and maps them to
 * MConvGridItem. RefreshData asks the grid to reload them. Create, edit and copy hand their work
 * to OperateHelper.OperateList as Progress objects, whose run functions call the Ocpc or
 * AssetShareFeed SDK methods and record each failure with WriteLog. Finished background downloads
 * whose key begins with the static key, and accepted dialogs, both end in RefreshData. Grid
 * search, sort and filter actions, and the buttons, are reported through TrackingManager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Threading;
using Prilarix.Baidu.Feed.Client.Common;
using Prilarix.Baidu.Feed.Model;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Baidu.Feed.Bll;
using Prilarix.Control;
using Prilarix.ExControl;
using QuaveNor;
using QuaveNor.Feed.Baidu;
using QuaveNor.Feed.Baidu.Model;
using QuaveNor.Ellanix;
using static QuaveNor.Ellanix.Account;
// EPlatform is in Prilarix.Common and in QuaveNor: the screens name the Prilarix.Common one.
using EPlatform = Prilarix.Common.EPlatform;
// The conversion links and their SDK calls are QuaveNor.Baidu.Feed's (its Model's OcpcTransFeedInfo, Ocpc
// and QuaveNor.Auth); the result states are the client's ResultState.
using OcpcTransFeedInfo = QuaveNor.Baidu.Feed.Model.OcpcTransFeedInfo;
using OcpcTransFeedEdit = QuaveNor.Baidu.Feed.Model.OcpcTransFeedEdit;
using Ocpc = QuaveNor.Baidu.Feed.Ocpc;
using Auth = QuaveNor.Auth;
using EExecState = Prilarix.Baidu.Feed.Client.Controls.ResultState;

namespace Prilarix.Baidu.Feed.Client.Controls.Materials.Conv
{
    /// <summary>
    /// ConvControl.xaml 的交互逻辑
    /// </summary>
    public partial class ConvControl : MainControlContent
    {
        //缓存数据key
        private static string key = SDKTools.GetProgressKey(EPlatform.WuJiFeedOcpcMaterial, EProgressKeyFlag.DownMaterial);

        /// <summary>
        /// Wires the grid, the buttons and the download pool to this control. Apart from
        /// InitializeComponent, the steps touch no data until the grid first calls LoadDataSource.
        /// </summary>
        public ConvControl()
        {
            // Stores this instance in ControlManager.ConvControl; a later ConvControl replaces it
            // there.
            ControlManager.ConvControl = this;

            // Starting with an empty list makes the first grid load return an empty array instead
            // of null, until a tree selection replaces the list.
            SelectTreeItems = new List<MLeftTreeFilter>();
            InitializeComponent();
            // Every progress the material pool announces goes through
            // Progress_MaterialsConv_ChangeEvent. Only the ones for this page's key lead to a
            // refresh.
            AppConfig.DownMaterialConvPool.AddCallbackEvent += Progress_MaterialsConv_ChangeEvent;
            // The unique search id comes out as "DataGrid_Conv304".
            this.JwDataGrid_Conv.SearchUnique = "DataGrid_Conv" + 304.ToString();
            // The grid calls LoadDataGridItems itself whenever it loads or ToRefreshData is
            // called, so rows are always rebuilt from BAdConvert and never patched in place.
            this.JwDataGrid_Conv.LoadDataSource = LoadDataGridItems;
           this.JwButton_Copy.Click += JwButton_Copy_Click;
           this.JwButton_Download.Click += JwButton_DownAll_Click;
            JwDataGrid_Conv.TrackingFilterEvent += JwDataGrid_TrackingFilterEvent;
            JwDataGrid_Conv.TrackingSortChangedEvent += JwDataGrid_TrackingSortChangedEvent;
            JwDataGrid_Conv.TrackingTextSearchEvent += JwDataGrid_TrackingTextSearchEvent;
            // These filter values are the raw TransStatus numbers. LoadDataGridItems maps a raw 0
            // to ETransStatus.unfinished.
            this.JwColumn_TransStatus.FilterEnumSource = new List<MEnumFilterItem>()
            {
                new MEnumFilterItem(){Text = "都已使用", Value = 0},
                new MEnumFilterItem(){Text = "未完成", Value = 1},
                new MEnumFilterItem(){Text = "已失败", Value = 2},
            };

            // Filter values for AppType: 2, 1 and 3 label the three promotion kinds offered in the
            // filter.
            this.JwColumn_AppType.FilterEnumSource = new List<MEnumFilterItem>()
            {
                new MEnumFilterItem(){Text = "APP推广", Value = 2},
                new MEnumFilterItem(){Text = "Deeplink", Value = 1},
                new MEnumFilterItem(){Text = "渠道推广", Value = 3},
            };

        }

        /// <summary>
        /// 加载数据时，同步载入数据源
        /// </summary>
        /// <returns></returns>
        private MConvGridItem[] LoadDataGridItems()
        {
            // A null selection yields null, while an empty selection yields an empty array.
            if (SelectTreeItems == null)
            {
                return null;
            }
            // Rows from all selected accounts go into one list, in tree-selection order, then in
            // the order BAdConvert returns each account's links.
            List<MConvGridItem> list = new List<MConvGridItem>();
            foreach (var _TreeItem in SelectTreeItems)
            {
                // One BAdConvert call per selected account. A null result skips that account
                // without adding rows.
                List<OcpcTransFeedInfo> adConvertList = Prilarix.Baidu.Feed.Bll.BAdConvert.GetAdConvertList(_TreeItem.accId);
                if (null != adConvertList)
                {
                    // Find returns null if the account is missing from AppConfig.AccountList,
                    // and the name is then left null.
                    string name = AppConfig.AccountList.Find(c => c.Aid == _TreeItem.accId)?.AName;
                    // Each kept link becomes one row. For example, AppType 2 is cast to its
                    // EAppType, while a null AppType becomes EAppType.Channel.
                    foreach (OcpcTransFeedInfo info in adConvertList)
                    {
                        // Links whose TransFrom is 2 are never shown. A null TransFrom passes this
                        // check and is shown with the default ETransFrom.
                        if (info.TransFrom != null && info.TransFrom == 2)
                        {
                            continue;
                        }
                        // TransTypes and DeepTransTypes stay null when the source is null.
                        // Otherwise each number is cast to its enum, keeping order.
                        MConvGridItem item = new MConvGridItem
                        {
                            AccId = _TreeItem.accId,
                            AccName = name,
                            AppTransId = info.AppTransId,
                            TransName = info.TransName,
                            ApkName = info.ApkName,
                            AppName = info.AppName,
                            VTransTypes = info.TransTypes?.Select(c => (ETransTypes)c).ToArray(),
                            DeppTran = info.DeepTransTypes?.Select(c => (EDeepTransTypes)c).ToArray(),
                            AppType = info.AppType==null|| info.AppType.ToString().Length<=0?EAppType.Channel:(EAppType)(info.AppType),
                            ChannelId = info.ChannelId,
                            TransStatus = info.TransStatus.Value==0?ETransStatus.unfinished:(ETransStatus)info.TransStatus.Value,
                            DownloadUrl = info.DownloadUrl,
                            ExposureUrl = info.ExposureUrl,
                            TransFrom = info.TransFrom.HasValue ? (ETransFrom)info.TransFrom.Value : default(ETransFrom),
                            Docid=info.Docid.ToString()
                        };
                       
                        // Rows are added in the order the links arrive, with no de-duplication
                        // across accounts.
                        list.Add(item);
                    }
                }
            }
            return list.ToArray();
        }

        /// <summary>
        /// 重载刷新接口
        /// </summary>
        public override void RefreshData()
        {
            // Only triggers the grid, which then calls back into LoadDataGridItems.
            JwDataGrid_Conv.ToRefreshData();
        }

        /// <summary>
        /// 下载素材数据完成后，自动刷新
        /// </summary>
        /// <param name="p"></param>
        private void Progress_MaterialsConv_ChangeEvent(IProgress p = null)
        {
            // Errors while attaching the handler are logged and not rethrown, so a bad progress
            // object cannot break the pool's event.
            try
            {
                // The prefix check lets keys that extend the page's key (for example, with an
                // account suffix) also trigger a refresh. A null progress is ignored.
                if (p != null && p.Key.StartsWith(key))
                {
                    // The refresh happens when that progress completes, not when it is announced.
                    p.CompleteCallback += Progress_OnCompleteCallback;
                }
            }
            catch (Exception err)
            {
                this.Log().Error("AdSpace Component Progress Changed Callback", err);
            }
        }

        /// <summary>
        /// 下载所有
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_DownAll_Click(object sender, RoutedEventArgs e)
        {
            // Reports the click before any dialog is shown, so a cancelled dialog is still
            // tracked.
            TrackingManager.ClickAsync(ETrackCode.SearchClick, 1016000, "转化链接页面一键复制", PageCode);
            List<string> aAccIdList = new List<string>();
            // Only the accounts currently picked in the tree are offered in the account dialog, as
            // strings.
            foreach (var _TreeItem in SelectTreeItems)
            {
                aAccIdList.Add(_TreeItem.accId.ToString());
            }
            ModuleSelectAccount module = new ModuleSelectAccount();
            module.SetTitle("可以复制当前项转化链接账户");
            module.SetAccList(aAccIdList);
            // The dialog's bool return is not used here. The outcome is read from module.Result
            // after it closes.
            ShellWindow.PopupShowDialog("TransLinkCopy", module, Window.GetWindow(this));
            // Runs the work only when the dialog result is OK and at least one account was chosen.
            // An empty choice does nothing.
            if (module.Result.State == EExecState.OK)
            {
                //转化数据为0 不允许复制
                if (module.Result.Data != null && module.Result.Data != null && module.Result.Data.Count > 0)
                {
                    // The chosen AccItems are reduced to their Aid values for the worker.
                    List<long> accIdList = new List<long>();
                    foreach (AccItem item in module.Result.Data)
                    {
                        accIdList.Add(item.Aid);
                    }
                    JwButton_DownAllFunc(accIdList);
                }
            }
        }

        /// <summary>
        /// JwButton_DownAll_Click单独实现逻辑辑
        /// </summary>
        /// <param name="aAccIdList"></param>
        private void JwButton_DownAllFunc(List<long> aAccIdList)
        {
            // This catch covers only the UI changes and the scheduling. Work inside the pool
            // thread has its own catch.
            try
            {
                // The button shows a loading state and new text until the worker posts back on the
                // UI thread.
                JwButton_Download.IsLoading = true;
                JwButton_Download.Content = "复制转化链接...";
                ThreadPoolHelper.Work(() =>
                {
                    try
                    {
                    // Accounts are handled one after another on the same pool thread. An exception
                    // stops the loop for the remaining accounts, because the catch is outside the
                    // loop.
                    for (int i = 0; i < aAccIdList.Count; i++)
                    {
                        //获取转化列表，不分页
                        List<OcpcTransFeedInfo> list = Prilarix.Baidu.Feed.Bll.BAdConvert.GetAdConvertList(aAccIdList[i]);

                        // Collects the trimmed copies built from the Ocpc.List result for this
                        // account.
                        List<OcpcTransFeedInfo> createList = new List<OcpcTransFeedInfo>();

                        // One Update auth per account is reused for both the Delete calls and the
                        // final Ocpc.List call.
                        Auth auth = Auth.GetAuth(EPlatform.WuJiFeed, aAccIdList[i], DataOperation.Update);

                        // Every link BAdConvert returns for the account is passed to Ocpc.Delete
                        // by its AppTransId, converted with MyConvert.ToLong.
                        if (list != null)
                        {
                            foreach (OcpcTransFeedInfo info in list)
                            {
                                Ocpc.Delete(auth, MyConvert.ToLong(info.AppTransId));
                            }
                        }

                        //获取账户下所有转化列表
                        ReturnArray<OcpcTransFeedInfo> res = Ocpc.List(aAccIdList[i], 0);


                        // When Ocpc.List returns no Datas, the account is skipped and
                        // Ocpc.List(auth, ...) is not called for it.
                        if (res.Datas != null)
                        {
                            // Applies the same TransFrom == 2 exclusion as the grid, so the links
                            // passed on match what the grid shows.
                            foreach (OcpcTransFeedInfo info in res.Datas)
                            {
                                if (info.TransFrom != null && info.TransFrom == 2)
                                {
                                    continue;
                                }
                                //去掉Ocpc新增、修改不需要的属性信息
                                OcpcTransFeedInfo item = new OcpcTransFeedInfo()
                                {
                                    TransName = info.TransName,
                                    TransTypes = info.TransTypes,
                                    DeepTransTypes = info.DeepTransTypes,
                                    ApkName = info.ApkName,
                                    MonitorUrl = info.MonitorUrl,
                                    DownloadUrl = info.DownloadUrl,
                                    AppTransId = info.AppTransId,
                                    AppName = info.AppName,
                                    Docid = info.Docid,
                                    AppType = info.AppType,
                                    ChannelId = info.ChannelId,
                                    Mode = info.Mode,
                                    ExposureUrl = info.ExposureUrl,
                                    TransFrom = info.TransFrom,
                                    TransStatus = info.TransStatus
                                };
                                // The copies keep AppTransId and TransStatus, so each entry still
                                // refers to its source link.
                                createList.Add(item);

                            }
                            // Called once per account with all the copies in one array, after the
                            // loop over Datas ends.
                            Ocpc.List(auth, createList.ToArray());
                        }
                    }
                    }
                    catch (Exception err)
                    {
                        // Logging here is the only trace of a failure. The button is still reset
                        // and the grid refreshed below.
                        this.Log().Error("DownConv切换导航", err);
                    }

                    // The loop runs on a pool thread, so button state and the refresh must go back
                    // through InvokeHelper to the UI thread. Errors inside the worker are logged
                    // there, because the outer catch covers only scheduling the work.
                    InvokeHelper.Invoke(() =>
                    {
                        JwButton_Download.IsLoading = false;
                        JwButton_Download.Content = "复制转化链接";
                        RefreshData();
                    }, null, true, DispatcherPriority.Normal);
                    // Runs on the pool thread after the UI update is posted, whether or not the
                    // loop succeeded.
                    TrackingManager.ClickAsync(ETrackCode.DataMarketFilter, 1016001, "择阔转化链接", PageCode);

                }, "");
            }
            catch (Exception ex)
            {
                this.Log().Error("DownConv切换导航", ex);
            }
        }

        /// <summary>
        /// 当数据下载完成(进度)，刷新界面Item控件数据
        /// </summary>
        /// <param name="a"></param>
        private void Progress_OnCompleteCallback(ProgressNotice a)
        {
            // Any finished download for this page reloads the whole grid.
            RefreshData();
        }

        /// <summary>
        /// 新建转化链接
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_AddConv_Click(object sender, RoutedEventArgs e)
        {
            // Errors while building or showing the dialog are logged under "AddAdSpace" and the
            // grid is not refreshed.
            try
            {
                // No permission check is made here, unlike the edit button.
                TrackingManager.ClickAsync(ETrackCode.DataMarketFilter, 1013000, $"新建转化链接按钮-{PageCode}", "");
                CreateConvs dialog = new CreateConvs();
                // The submit handler returns OperateList's result to the popup, which uses it to
                // decide whether the dialog closes as a change.
                dialog.ClickSubmit += delegate (UserControlPopup.ButtonType bt, UserControlPopup obj)
                {
                    CreateConvs module = (CreateConvs)obj;
                    // Each entry holds one account (accId) and the edit items (keys) to add to it.
                    // OperateList builds one Progress per entry.
                    List<SelectedIndex<OcpcTransFeedEdit>> itemAdd = module.Result.Data;
                    return OperateHelper.OperateList(() => itemAdd, (item) =>
                     {
                         Prilarix.Common.Progress sp = new Prilarix.Common.Progress();
                         sp.StartRunFunction = (p, parent) =>
                         {
                             // The auth is fetched before Ocpc.Add, so it is requested even when
                             // the add fails.
                             Auth auth = Auth.GetAuth(EPlatform.WuJiFeed, item.accId, DataOperation.Update);

                             // All keys of the account go to Ocpc.Add in one call.
                             ReturnArray<OcpcTransFeedInfo> res = Ocpc.Add(item.accId, item.keys.ToArray());
                             if (res.Status == EStatus.OK)
                             {
                                 OcpcTransFeedInfo Addinfo = new OcpcTransFeedInfo();
                                 // On success, each key is turned into an OcpcTransFeedInfo with
                                 // ToInfo and passed on by its own Ocpc.List call. Three keys mean
                                 // three calls.
                                 for (int i = 0; i < item.keys.Count; i++)
                                 {
                                     Addinfo = item.keys[i].ToInfo();
                                     Ocpc.List(auth, Addinfo);
                                 }
                             }
                             // On failure, each Fail is logged with the TransName of the key it
                             // points to, found through fail.GetItem(item.keys).
                             if (res.Status != EStatus.OK)
                             {
                                 foreach (Fail fail in res.Fails)
                                 {
                                     sp.WriteLog(
                                         EPlatform.WuJiFeedOcpcMaterial.ToString(),
                                         item.accId.ToString(),
                                         fail.GetItem(item.keys).TransName,
                                         fail.Code.ToString(),
                                         fail.Message
                                     );
                                 }
                             }
                             // Returns Completed in both cases, so failures show only through the
                             // logged entries, not through the progress state.
                             return ProgressState.Completed;
                         };
                         return sp;
                     }, "");
                };
                //hasChange：true需要刷新
                if (ShellWindow.PopupShowDialog("CreateConv", dialog, Window.GetWindow(this)))
                {
                    // Refresh and the second tracking call happen only when the dialog reports a
                    // change.
                    RefreshData();
                    TrackingManager.ClickAsync(ETrackCode.DataMarketFilter, 1013001, $"新建转化链接弹窗-{PageCode}", "");
                }
            }
            catch (Exception err)
            {
                this.Log().Error("AddAdSpace", err);
            }
        }

        /// <summary>
        /// 修改转化链接弹窗
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_Edit_Click(object sender, RoutedEventArgs e)
        {
            // Same flow as creation, but behind a permission check and using the single-item
            // CreateConv dialog.
            try
            {
                TrackingManager.ClickAsync(ETrackCode.DataMarketFilter, 1013000, $"修改转化链接按钮-{PageCode}", "");
                // Without the EditMaterials permission the method returns quietly after the click
                // has been tracked.
                if (!OperateHelper.CurrLocalDataPermission(EPermissionOper.EditMaterials))
                {
                    return;
                }
                CreateConv dialog = new CreateConv();

                dialog.ClickSubmit += delegate (UserControlPopup.ButtonType bt, UserControlPopup obj)
                {
                    CreateConv module = (CreateConv)obj;
                    List<SelectedIndex<OcpcTransFeedEdit>> itemAdd = module.Result.Data;
                    return OperateHelper.OperateList(() => itemAdd, (item) =>
                    {
                        Prilarix.Common.Progress sp = new Prilarix.Common.Progress();
                        sp.StartRunFunction = (p, parent) =>
                        {
                            // Edits are sent through Ocpc.Add with the edited keys, as in
                            // creation.
                            ReturnArray<OcpcTransFeedInfo> res = Ocpc.Add(item.accId, item.keys.ToArray());
                            if (res.Status == EStatus.OK)
                            {
                                // Here the auth is fetched only after a successful add.
                                Auth auth = Auth.GetAuth(EPlatform.WuJiFeed, item.accId, DataOperation.Update);
                                OcpcTransFeedInfo Addinfo = new OcpcTransFeedInfo();
                                for (int i = 0; i < item.keys.Count; i++)
                                {
                                    Addinfo = item.keys[i].ToInfo();
                                    Ocpc.List(auth, Addinfo);
                                }
                            }
                            // Failures are logged per Fail. The progress still ends Completed.
                            if (res.Status != EStatus.OK)
                            {
                                foreach (Fail fail in res.Fails)
                                {
                                    sp.WriteLog(
                                        EPlatform.WuJiFeedOcpcMaterial.ToString(),
                                        item.accId.ToString(),
                                        fail.GetItem(item.keys).TransName,
                                        fail.Code.ToString(),
                                        fail.Message
                                    );
                                }
                            }
                            return ProgressState.Completed;
                        };
                        return sp;
                    }, "");
                };
                //hasChange：true需要刷新
                if (ShellWindow.PopupShowDialog("EditConv", dialog, Window.GetWindow(this)))
                {
                    // Refresh follows only a dialog that reports a change. No second tracking call
                    // is made here.
                    RefreshData();
                }
            }
            catch (Exception err)
            {
                this.Log().Error("AddAdSpace", err);
            }
        }

        /// <summary>
        /// 获取选中项
        /// </summary>
        /// <returns></returns>
        private List<MConvGridItem> Get_SelectItems()
        {
            //获取选中的项
            List<MConvGridItem> itemListSelect = JwDataGrid_Conv.GetSelectedDataList<MConvGridItem>();
            // Copies the grid's selection into a fresh list, so the caller can change it without
            // touching the grid's list.
            List<MConvGridItem> Jw_itemListSelect = new List<MConvGridItem>();
            foreach (var item in itemListSelect)
            {
                Jw_itemListSelect.Add(item);
            }
            return Jw_itemListSelect;
        }
        /// <summary>
        /// 复制转化链接
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_Copy_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The selection is read here only for the empty check and the count in the
                // description. The submit handler reads it again.
                List<MConvGridItem> itemListSelect = Get_SelectItems();
                TrackingManager.ClickAsync(ETrackCode.SearchClick, 1001000, $"复制转化链接{PageCode}", PageCode);
                List<string> aAccIdList = new List<string>();
                // With nothing selected, an alert is shown and no dialog opens.
                if (null == itemListSelect || itemListSelect.Count == 0)
                {
                    PopupMessage.Alert("提示", "请选择需要复制的数据");
                    return;
                }
                // As with bulk copy, the target accounts offered are those picked in the tree.
                foreach (var _TreeItem in SelectTreeItems)
                {
                    aAccIdList.Add(_TreeItem.accId.ToString());
                }
                ModuleSelectAccount module = new ModuleSelectAccount();
                module.SetTitle("复制转化链接");
                module.SetAccList(aAccIdList);
                module.SetDesc("已选【" + itemListSelect.Count.ToString() + "】个转化，请选择要复制到的账户");
                // Runs when the user confirms. It groups the share requests by source account,
                // then runs them in chunks.
                module.ClickSubmit += delegate (UserControlPopup.ButtonType bt, UserControlPopup obj)
                {
                    ModuleSelectAccount asSlectAccouts = (ModuleSelectAccount)obj;
                    List<AccItem> aSlectAccoutList = asSlectAccouts.Result.Data;
                    // Reads the selection again at submit time, so the rows shared are those
                    // selected when the dialog is confirmed.
                    List<MConvGridItem> itemListSelectNow = Get_SelectItems();
                    // Maps each source account to (target account, AppTransId) pairs. For example,
                    // rows (acc 1, link 10) and (acc 1, link 11), with targets 2 and 3 both
                    // shareable, give 1 → [(2,10),(3,10),(2,11),(3,11)].
                    Dictionary<long, List<KeyValuePair<long, long>>> avCache = new Dictionary<long, List<KeyValuePair<long, long>>>();
                    foreach (MConvGridItem Values in itemListSelectNow)
                    {
                        //将转化进行分组，需要推送的用户ID分组
                        var info = aSlectAccoutList.FindAll(a => a.Aid != Values.AccId && ShareHelper.CanShare(Values.AccId, a.Aid, Values.AppTransId ?? 0))?
                                    .Select(c => new
                                    KeyValuePair<long, long>(c.Aid, Values.AppTransId ?? 0)
                                    ).ToList();
                        // A row with no usable target adds nothing, so a source account can be
                        // missing from avCache altogether.
                        if (info != null && info.Count > 0)
                        {
                            List<KeyValuePair<long, long>> vdErr;
                            if (!avCache.TryGetValue(Values.AccId, out vdErr))
                            {
                                // The first row of an account stores its own pair list. Later rows
                                // of the same account append to that list.
                                avCache[Values.AccId] = vdErr = info;
                            }
                            else
                            {
                                vdErr.AddRange(info);
                            }
                        }
                    }

                    // OperateList receives one entry per source account, tagged with the
                    // WuJiFeedOcpcMaterial platform number, and returns one Progress per chunk of
                    // that account's pairs.
                    IResult result = OperateHelper.OperateList(() => avCache
                    .Select(c => new SelectedIndex<KeyValuePair<long, long>>(
                        (int)EPlatform.WuJiFeedOcpcMaterial, c.Key, c.Value
                        )
                        )
                        .ToList(),
                        item =>
                        {
                            // The chunk size is the push limit OperManager gives for OCPC material
                            // on this platform.
                            int quantityLimit = OperManager.GetQuantityLimit((EPlatform)(item.plat), EMaterialType.OcpcMaterial, EOperationType.Push);
                            // Each group from SplitByCount becomes its own Progress and its own
                            // AddAssetShareFeed call.
                            var idGroups = ListSplitHelper<KeyValuePair<long, long>>.SplitByCount(item.keys, quantityLimit);
                            var sps = new List<IProgress>();
                            foreach (var idList in idGroups)
                            {
                                var sp = new Prilarix.Common.Progress();
                                sp.StartRunFunction = (p, parent) =>
                                {
                                    // Each pair becomes a share item: the pair's value is the
                                    // source link id and its key is the target user id.
                                    var res = AssetShareFeed.AddAssetShareFeed(item.accId, idList.Select(
                                        kv => new AssetShareFeedItem { Type = (EShareType)3, SrcAssetId = kv.Value, ToUserId = kv.Key })
                                        .ToArray());
                                    // On any non-zero status, each Fail is logged with the link id
                                    // it points to. The message goes through HisMess.
                                    if (res.Status != 0)
                                    {
                                        foreach (var fail in res.Fails)
                                        {
                                            sp.WriteLog(EPlatform.WuJiFeedOcpcMaterial.ToDesc(), item.accId.ToString(), fail.GetItem(idList).Value.ToString(), fail.Code.ToString(), HisMess(fail.Code, fail.Message));
                                        }
                                    }
                                    return ProgressState.Completed;
                                };
                                sps.Add(sp);
                            }
                            // Returning the whole list lets OperateList run every chunk of the
                            // account.
                            return sps;
                        }, "");

                    // On success the popup receives the account dialog's own result. Otherwise it
                    // receives the operation's result.
                    if (result.State == EExecState.OK)
                    {
                        return asSlectAccouts.Result;
                    }
                    return result;
                };
                // Tracking and refresh follow only when the popup reports that something was done.
                if (ShellWindow.PopupShowDialog("TransLinkCopy", module, Window.GetWindow(this)))
                {
                    TrackingManager.ClickAsync(ETrackCode.DataMarketFilter, 1001001, $"复制转化链接{PageCode}选择框", PageCode);
                    RefreshData();
                }
            }
            catch (Exception err)
            {
                // Any exception from selection, dialog or tracking is only logged.
                this.Log().Error("xxxxxxxxxADSPace", err);
            }
        }

        /// <summary>
        /// 失败原因自定义描述： 误杀
        /// </summary>
        /// <param name="code"></param>
        /// <param name="message"></param>
        /// <returns></returns>
        private string HisMess(long code, string message)
        {
            // Only this one code gets the fixed Chinese text. Every other code keeps the server
            // message, including a null one.
            if (code == 9124012002)
            {
                return "不可分享：依赖APP在客户账户下存在推广计划";
            }
            return message;
        }

        /// <summary>
        ///  跟踪：搜索
        /// </summary>
        /// <param name="value"></param>
        private void JwDataGrid_TrackingTextSearchEvent(object value)
        {
            // The searched value is not included in the tracked text.
            TrackingManager.ClickAsync(ETrackCode.SearchClick, 2001001, $"搜索-{PageCode}", PageCode);
        }

        /// <summary>
        /// 跟踪：排序
        /// </summary>
        /// <param name="value"></param>
        private void JwDataGrid_TrackingSortChangedEvent(object value)
        {
            // Falls back to an empty description when the value is not a JwDataGridColumnSort. The
            // tracked text is then "排序-" followed by PageCode.
            string desc = string.Empty;
            if (value is JwDataGridColumnSort obj)
            {
                desc = obj.ColumnSortName;
            }
            TrackingManager.ClickAsync(ETrackCode.SearchClick, 2003001, $"排序{desc}-{PageCode}", PageCode);
        }

        /// <summary>
        /// 跟踪：筛选
        /// </summary>
        /// <param name="value"></param>
        private void JwDataGrid_TrackingFilterEvent(object value)
        {
            // Other value types are ignored, so no filter event is tracked for them.
            if (value is ExGridDataColumn obj)
            {
                TrackingManager.ClickAsync(ETrackCode.SearchClick, 2002001, $"筛选{obj.ColumnName}-{PageCode}", PageCode);
            }
        }


    }
}
