/*
 * Lets the user re-edit the copied target values of single rows before a copy is submitted, and
 * looks up a plan id by plan name within a group. Each click handler takes one NewCopyDataItem,
 * seeds a modal editor from its TargetValue.Value, and opens it with ShellWindow.PopupShowDialog.
 * On confirm, the handler writes the edited value back and usually marks the row Success. When the
 * editor's all-set checkbox is ticked, the same value is also written to the matching rows of
 * every plan, as collected by GetNewCopyDataItemsByField from CopyRows. Most paths then call
 * EnableSubmit, so the submit state is recomputed after each edit.
 */
#pragma warning disable CS1591

namespace Prilarix.HuiChuan.Client.Controls
{
    using Prilarix.Common;
    using Prilarix.Control;
    using Prilarix.Data.V3;
    using Prilarix.Data.V3.Ellanix;
    using Prilarix.HuiChuan.Bll;
    using Prilarix.HuiChuan.Client.Controls.Models;
    using Prilarix.HuiChuan.Client.Controls.Modules;
    using Prilarix.HuiChuan.Model.AddModel;
    using QuaveNor;
    using QuaveNor.Feed.Lanmenia;
    using QuaveNor.Feed.Lanmenia.Model;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Input;


    /// <summary>
    /// ModuleNewCopy.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleNewCopy : UserControlPopup, IResultFilter<HashSet<NewCopyDataItem>>
    {

        /// <summary>
        /// 根据计划名称和组Id查询计划ID
        /// </summary>
        /// <param name="aNewValue"></param>
        /// <param name="aGroupId"></param>
        /// <returns></returns>
        public long GetPlanIdByName(string aNewValue, long aGroupId)
        {
            // Selects PlanEditor.PlanId and joins PlanList and GroupEditor, so that a plan name
            // can be filtered by the group the plan belongs to.
            Command tCommand = HuiChuan.PlanEditor.Select(HuiChuan.PlanEditor.PlanId);
            tCommand.InnerJoin(HuiChuan.PlanList, new ColumnPair(HuiChuan.PlanEditor.PlanId, HuiChuan.PlanList.PlanId));
            tCommand.InnerJoin(HuiChuan.GroupEditor, new ColumnPair(HuiChuan.PlanList.GroupId, HuiChuan.GroupEditor.GroupId));
            // The plain assignment replaces any earlier condition on the builder, and the And call
            // then narrows the result to the requested group.
            tCommand.WhereBuilder = HuiChuan.PlanEditor.PlanName == aNewValue;
            tCommand.WhereBuilder.And(HuiChuan.GroupEditor.GroupId == aGroupId);
            // The query runs against the database index for TargetAccount. If several plans share
            // the name in the group, ExecuteScalar yields the first column of the first row only.
            object planId = tCommand.ExecuteScalar(Helper.DBKeyHelper.GetDBIndex(TargetAccount));
            // A result of 0 means no plan with that name exists in that group, so callers must
            // treat 0 as not found.
            if (planId != null) return planId.ToLong();
            return 0;
        }


        /// <summary>
        /// 推广目标url
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        private INewCopyValue PromotionUrl(NewCopyDataItem a)
        {

            // 获取APP信息
            var value = (a.TargetValue.Value as Objective[])[0];
            // Copies the row's first Objective into the editor model. AppKey and PackageKey are
            // turned into long values through ToLong.
            var appData = new ModuleAndroidIOSAppItem()
            {
                appKey = value.AppKey.ToLong(),
                appLogo = value.AppLogo,
                appName = value.AppName,
                developer = value.Developer,
                downloadUrl = value.DownloadUrl,
                packageKey = value.PackageKey.ToLong(),
                packageName = value.PackageName,
                permission = value.Permission,
                privacy = value.Privacy,
                schemeUrl = value.SchemeUrl,
                versionName = value.VersionName,
                updateTime = value.UpdateTime,
            };

            var androidIOSAppUC = new ModuleAndroidIOSApp();
            // Configures the app editor for the target account and the Android app objective type.
            androidIOSAppUC.SetAccId(TargetAccount, EObjectiveType.AndroidApp);

            // Hides the link group box and shows the all-set checkbox, which is read after the
            // dialog closes.
            androidIOSAppUC.JwGroupBox_Link.Visibility = Visibility.Collapsed;
            androidIOSAppUC.ShowAllSet(true);
            // When the stored app has no name, the editor gets null and opens empty instead of
            // showing partial data.
            androidIOSAppUC.SetValue(appData.appName == null ? null : appData, true);
            // The row changes only when the dialog is confirmed. A cancel leaves the row as it
            // was, but EnableSubmit still runs below.
            if (ShellWindow.PopupShowDialog(CopyConfirm, androidIOSAppUC, Window.GetWindow(this)))
            {
                var data = androidIOSAppUC.GetValue().Data;
                var listInfo = new List<Objective>();
                // 重新赋值
                var objInfo = new Objective();
                // Even when the editor returns no data, an empty Objective is stored and the row
                // is still marked Success.
                if (data != null)
                {
                    objInfo.AppKey = data.appKey;
                    objInfo.AppLogo = data.appLogo;
                    objInfo.AppName = data.appName;
                    objInfo.Developer = data.developer;
                    objInfo.DownloadUrl = data.downloadUrl;
                    objInfo.PackageKey = data.packageKey;
                    objInfo.PackageName = data.packageName;
                    objInfo.Permission = data.permission;
                    objInfo.Privacy = data.privacy;
                    objInfo.SchemeUrl = data.schemeUrl;
                    // UpdateTime is read into the editor above but is not written back to the new
                    // Objective.
                    objInfo.VersionName = data.versionName;
                }

                listInfo.Add(objInfo);
                // Replaces the whole array with a one-element array holding the edited Objective.
                a.TargetValue.Value = listInfo.ToArray();
                a.MatchStatus = ENewCopyMatchStatus.Success;
                a.MatchStatusToolTip = ResHelper.GetString("Success");

                // 所有字段赋值推广目标
                if (androidIOSAppUC.JwCheckBox_AllSet.IsChecked == true)
                {
                    // Reaches the Android row of every plan, which can include row a itself. Each
                    // row gets its own array, but all arrays share the same objInfo instance.
                    foreach (var col in GetNewCopyDataItemsByField(ENewCopyField.Android))
                    {
                        col.TargetValue.Value = listInfo.ToArray();
                        col.MatchStatus = ENewCopyMatchStatus.Success;
                        col.MatchStatusToolTip = ResHelper.GetString("Success");
                    }
                }
            }
            EnableSubmit();
            return a.TargetValue;
        }


        /// <summary>
        /// android的应用宝
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        private INewCopyValue AnTongBao(NewCopyDataItem a)
        {

            // 获取应用宝信息
            var value = (a.TargetValue.Value as Objective[])[0];
            // This path keeps only AppKey. Every other Objective field of the row is replaced by
            // an empty Objective, and the row is marked as a success on confirm.
            var appData = new ModuleName();
            // The nullable AppKey is shown as text, and a null key shows as an empty string.
            appData.SetValue(value.AppKey.ToString());
            if (ShellWindow.PopupShowDialog(CopyConfirm, appData, Window.GetWindow(this)))
            {
                var listInfo = new List<Objective>();
                var objInfo = new Objective();
                // 重新赋值
                objInfo.AppKey = appData.GetValue().Data.ToLong();
                listInfo.Add(objInfo);
                a.TargetValue.Value = listInfo.ToArray();
                a.MatchStatus = ENewCopyMatchStatus.Success;
                a.MatchStatusToolTip = ResHelper.GetString("Success");
            }
            EnableSubmit();
            return a.TargetValue;
        }

        /// <summary>
        /// ios的应用宝
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        private INewCopyValue IOSAnTongBao(NewCopyDataItem a)
        {

            // 获取APP信息
            var value = (a.TargetValue.Value as Objective[])[0];
            // For iOS only AppKey, AppName and DownloadUrl are carried into the editor, and the
            // same three come back on confirm.
            var appData = new ModuleAndroidIOSAppItem()
            {
                appKey = value.AppKey.ToLong(),
                appName = value.AppName,
                downloadUrl = value.DownloadUrl,
            };

            var androidIOSAppUC = new ModuleAndroidIOSApp();
            // Same flow as PromotionUrl, but the editor is set to the iOS app objective type.
            androidIOSAppUC.SetAccId(TargetAccount, EObjectiveType.IOSApp);

            androidIOSAppUC.JwGroupBox_Link.Visibility = Visibility.Collapsed;
            androidIOSAppUC.ShowAllSet(true);
            androidIOSAppUC.SetValue(appData.appName == null ? null : appData, true);
            if (ShellWindow.PopupShowDialog(CopyConfirm, androidIOSAppUC, Window.GetWindow(this)))
            {
                var data = androidIOSAppUC.GetValue().Data;
                var listInfo = new List<Objective>();
                // 重新赋值
                var objInfo = new Objective();
                if (data != null)
                {
                    objInfo.AppKey = data.appKey;
                    objInfo.AppName = data.appName;
                    objInfo.DownloadUrl = data.downloadUrl;
                }

                listInfo.Add(objInfo);
                a.TargetValue.Value = listInfo.ToArray();
                a.MatchStatus = ENewCopyMatchStatus.Success;
                a.MatchStatusToolTip = ResHelper.GetString("Success");

                // 所有字段赋值推广目标
                if (androidIOSAppUC.JwCheckBox_AllSet.IsChecked == true)
                {
                    // Applies the edited iOS Objective to the IOS row of every plan.
                    foreach (var col in GetNewCopyDataItemsByField(ENewCopyField.IOS))
                    {
                        col.TargetValue.Value = listInfo.ToArray();
                        col.MatchStatus = ENewCopyMatchStatus.Success;
                        col.MatchStatusToolTip = ResHelper.GetString("Success");
                    }
                }
            }
            EnableSubmit();
            return a.TargetValue;
        }

        /// <summary>
        /// 选择匹配站点及落地页
        /// </summary>
        /// <returns></returns>
        private INewCopyValue TargetUrlClick(NewCopyDataItem a)
        {
            // A row whose value is not a LinkModel returns null here, before EnableSubmit, unlike
            // the other exits.
            var value = a.TargetValue.Value as LinkModel;
            var model = new LinkModel();
            if (value == null)
            {
                return null;
            }

            // 推广链接
            var targetUrl = new Modules.PlanEditor.TargetUrl(TargetAccount, "推广链接");
            var urls = value.GroupTargeturl;
            // When the link has no group URL list, a one-entry list is built from its SiteId and
            // LinkUrl, so the editor always receives at least one URL.
            if (urls == null || urls.Count == 0)
            {
                urls = new List<UrlType>();
                urls.Add(new UrlType() { siteId = value.SiteId, targetUrl = value.LinkUrl });
            }
            targetUrl.SetValue(urls);
            targetUrl.Width = 400;
            targetUrl.ShowAllSet(true);
            if (ShellWindow.PopupShowDialog("修改推广链接", targetUrl, Window.GetWindow(this)))
            {
                // A confirmed dialog with no selected URLs returns the row unchanged and skips
                // EnableSubmit.
                if (targetUrl.Result.Data == null || targetUrl.Result.Data.Count == 0)
                {
                    return a.TargetValue;
                }

                var selectUrls = targetUrl.Result.Data;
                // The first selected URL supplies SiteId and LinkUrl, and the full list is kept in
                // GroupTargeturl. For example, selecting (site "5", url X) then (site "7", url Y)
                // gives SiteId 5, LinkUrl X and both entries in the list.
                model.SiteId = selectUrls.First().siteId.ToLong();
                // The site name is looked up again for the target account from the chosen site id,
                // instead of being taken from the source link.
                model.SiteName = MyDataHelper.GetSiteName(TargetAccount, model.SiteId);
                model.LinkUrl = selectUrls.First().targetUrl;
                model.GroupTargeturl = selectUrls;

                a.TargetValue.Value = model;
                a.MatchStatus = ENewCopyMatchStatus.Success;
                a.MatchStatusToolTip = ResHelper.GetString("Success");

                // 全部字段赋值
                if (targetUrl.JwCheckBox_AllSet.IsChecked == true)
                {
                    // Every plan's Link row receives the same LinkModel instance, so a later
                    // change to one of them is seen by all.
                    foreach (var col in GetNewCopyDataItemsByField(ENewCopyField.Link))
                    {
                        if (col != null)
                        {
                            col.TargetValue.Value = model;
                            col.MatchStatus = ENewCopyMatchStatus.Success;
                            col.MatchStatusToolTip = ResHelper.GetString("Success");
                        }
                    }
                }
            }
            EnableSubmit();
            return a.TargetValue;
        }

        /// <summary>
        /// 选择落地页
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        private INewCopyValue SitePageClick(NewCopyDataItem a)
        {
            var value = a.TargetValue.Value as ModuleSitePageItem;
            var pageItem = new ModuleSitePageItem();
            // A positive Id marks an existing landing page chosen from a list. Otherwise the row
            // holds a typed URL and the text editor further down is used.
            if (value.Id > 0)
            {
                // 已有落地页
                var sitePage = new ModuleSitePage(TargetAccount, DataGridSelectionMode.Single);
                sitePage.ShowAllSet(true);
                if (ShellWindow.PopupShowDialog("选择落地页", sitePage, Window.GetWindow(this)))
                {
                    if (sitePage.Result.Data == null || sitePage.Result.Data.Count == 0)
                    {
                        // An empty selection leaves the row unchanged and skips EnableSubmit.
                        return a.TargetValue;
                    }

                    pageItem = sitePage.Result.Data[0];
                    a.TargetValue.Value = pageItem;
                    a.MatchStatus = ENewCopyMatchStatus.Success;
                    a.MatchStatusToolTip = ResHelper.GetString("Success");

                    // 全部字段赋值
                    if (sitePage.JwCheckBox_AllSet.IsChecked == true)
                    {
                        foreach (var col in GetNewCopyDataItemsByField(ENewCopyField.Link))
                        {
                            // All-set only replaces rows that also hold an existing page (Id above
                            // 0). Rows holding a typed URL are left alone.
                            if (col != null && (col.TargetValue.Value as ModuleSitePageItem)?.Id > 0)
                            {
                                col.TargetValue.Value = pageItem;
                                col.MatchStatus = ENewCopyMatchStatus.Success;
                                col.MatchStatusToolTip = ResHelper.GetString("Success");
                            }
                        }
                    }
                }
                EnableSubmit();
                return a.TargetValue;
            }

            // 落地页链接
            var moduleName = new ModuleName();
            moduleName.SetTipName("落地页链接", 1024, false, true, "请输入落地页链接");
            // Seeds the text editor with the row's current public URL.
            moduleName.SetValue(value.PublicUrl);
            if (ShellWindow.PopupShowDialog("修改落地页", moduleName, Window.GetWindow(this)))
            {
                string publicUrl = moduleName.GetValue().Data;
                // Id 0 marks the page as a typed URL, which is what the Id test above and the Id
                // <= 0 filter below rely on.
                pageItem.Id = 0;
                pageItem.PublicUrl = publicUrl;

                // 全部字段赋值
                if (moduleName.JwCheckBox_AllSet.IsChecked == true)
                {
                    // In this branch neither row a nor the other rows get their MatchStatus or
                    // tooltip changed, only their value.
                    foreach (var col in GetNewCopyDataItemsByField(ENewCopyField.Link))
                    {
                        // Only rows whose current page is not an existing one (Id 0 or less) take
                        // the typed URL. All of them share one pageItem instance.
                        if (col != null && (col.TargetValue.Value as ModuleSitePageItem)?.Id <= 0)
                        {
                            col.TargetValue.Value = pageItem;
                        }
                    }
                }
                // Row a is assigned after the loop, so it gets the new value whether or not it was
                // among the matched rows.
                a.TargetValue.Value = pageItem;
            }
            EnableSubmit();
            return a.TargetValue;
        }

        /// <summary>
        /// 响应深度转化和出价方式选择
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        private INewCopyValue DeepConvertClick(NewCopyDataItem a)
        {
            // Any exception in either path is logged and swallowed. EnableSubmit still runs and
            // the row is returned as it stands.
            try
            {
                // Whitelisted accounts edit a PlanConvertInfoType through ConvertClick. All other
                // accounts edit a ConvertAndBidInfo through the deep-convert editor below.
                if (AppConfig.GetAccountWhiteList(TargetAccount))
                {
                    ConvertClick(TargetAccount, a);
                }
                else
                {
                    long materialId = a.TargetValue.MaterialId;
                    // The source plan is read by the row's material id to get the plan Type and
                    // the objective SiteId, which decide the link kind.
                    DataReader planReader = GetPlanReaderById(materialId);
                    // The app download URL row and the Android app row are looked up through
                    // IsMatch. Either may be null, and each is used only when present.
                    var appNameRow = IsMatch(ENewCopyField.AppDownLoadUrl);
                    var AppId = IsMatch(ENewCopyField.AndroidAppBao);
                    var planType = planReader[HuiChuan.PlanEditor.Type];
                    var siteId = planReader[HuiChuan.PlanEditorObjective.SiteId];

                    // 获取转化目标和出价方式
                    var value = a.TargetValue.Value as ConvertAndBidInfo;
                    var adConvertInfo = value.AdConvertInfo;
                    var bidType = value.BidType;
                    // isCheck starts false and is passed to the editor as unchecked. It is
                    // overwritten from the dialog result before the all-set step.
                    var isCheck = false;
                    ConvertAndBidInfo convertAndBidInfo = new ConvertAndBidInfo();
                    convertAndBidInfo.OptTarget = value.OptTarget;
                    AdConvertInfo ConvertInfo = new AdConvertInfo();
                    BidType bid = new BidType();
                    // 深度转化和出价方式
                    var moduleNewDeepConvertBid = new ModuleNewDeepConvertBid(false) { MaxHeight = 500 };

                    // APP名称填充
                    #region App名称设置
                    if (appNameRow != null)
                    {
                        var objectiveStruct = (appNameRow.TargetValue.Value as Objective[])[0];
                        // A null AppKey becomes 0 before the app name is looked up for the target
                        // account.
                        var appId = objectiveStruct.AppKey.HasValue ? objectiveStruct.AppKey.ToLong() : 0;
                        var appName = MyDataHelper.GetAppName(TargetAccount, appId);
                        moduleNewDeepConvertBid.ModuleConvert_Default.SetAppName(appName);

                    }
                    if (AppId != null)
                    {
                        // The AppKey of the Android app row's first Objective is what is passed to
                        // SetPackageName.
                        var AppName = (AppId.TargetValue.Value as Objective[])[0].AppKey;
                        moduleNewDeepConvertBid.ModuleConvert_Default.SetPackageName(AppName);
                    }

                    #endregion

                    // 匹配转化目标
                    #region 匹配转化目标
                    moduleNewDeepConvertBid.ModuleConvert_Default.DataBinding(TargetAccount);
                    // The link kind defaults to 2. For plan Type 1 it becomes 1 when the site id
                    // is positive and 0 otherwise. For example, Type 1 with SiteId 12 gives 1,
                    // Type 1 with SiteId 0 gives 0, and Type 3 gives 2.
                    var linkKindType = 2;
                    if ((int)planType == 1)
                    {
                        linkKindType = (int)siteId > 0 ? 1 : 0;
                    }
                    moduleNewDeepConvertBid.ModuleConvert_Default.SetLinkType(linkKindType);

                    Prilarix.Common.KeyValueItem Conv = new Prilarix.Common.KeyValueItem();
                    // The branches are tried in order and the first match wins. For example, kind
                    // 1 with Id 0 gives (-2, ConvertType); kind 0 with Id 0 and ConvertType 0
                    // gives (0, ""); kind 2 with Id 0 and ConvertType 5 gives (-2, "5"); kind 0
                    // with Id 0 and ConvertType 5 falls through to the resource text.
                    if (linkKindType == 1 && adConvertInfo.Id == 0)
                    {
                        Conv = new Prilarix.Common.KeyValueItem(-2, adConvertInfo.ConvertType.ToString());
                    }
                    else if (adConvertInfo.ConvertType == 0)
                    {
                        Conv = new Prilarix.Common.KeyValueItem(0, "");
                    }
                    else if (adConvertInfo.Id > 0)
                    {
                        // A positive Id is resolved against the account's stored conversions. When
                        // none is found or its TrackMode is null, Conv stays an empty
                        // KeyValueItem.
                        AdConvertInfo adConv = BAdConvert.GetAdConvert(TargetAccount, adConvertInfo.Id.ToLong());
                        if (adConv != null)
                        {
                            if (adConv.TrackMode != null)
                            {
                                ETrackMode TrackMode = adConv.TrackMode.Value;
                                // The key carries the track mode as a number and the value carries
                                // the conversion id as text, with "0" when the id is null.
                                Conv = new Prilarix.Common.KeyValueItem(((int)TrackMode), adConv.Id != null ? adConv.Id.ToString() : "0");
                            }
                        }
                    }
                    else if (adConvertInfo.Id == -1)
                    {
                        Conv = new Prilarix.Common.KeyValueItem(-1, ((int)ETrackMode.Null).ToString());
                    }
                    else if (linkKindType > 0)
                    {
                        Conv = new Prilarix.Common.KeyValueItem(-2, adConvertInfo.ConvertType.ToString());
                    }
                    else if (linkKindType == 2 && adConvertInfo.Id == -2)
                    {
                        Conv = new Prilarix.Common.KeyValueItem(-2, adConvertInfo.ConvertType.ToString());
                    }
                    else
                    {
                        Conv = new Prilarix.Common.KeyValueItem(-1, ResHelper.GetString("convert_bid_input"));
                    }

                    #endregion

                    // 设置深度转化出价值
                    moduleNewDeepConvertBid.SetValue(new ModuleDeepConvertBidItem()
                    {
                        Bid = bidType.Bid,
                        OptBid = bidType.OptBid,
                        LBidType = bidType.DeepConvertStrategy,
                        DeepBid = bidType.DeepBid,
                        RoiTarget = bidType.RoiTarget,
                        Conv = Conv,
                        IsChecked = isCheck
                    }, value.OptTarget);

                    // 深度转化和出价
                    if (ShellWindow.PopupShowDialog(CoverEdit, moduleNewDeepConvertBid, Window.GetWindow(this)))
                    {
                        // Null result data or a result state other than Ok returns the row
                        // unchanged. Only the checkbox state has been read by then.
                        if (moduleNewDeepConvertBid.Result.Data == null)
                        {
                            return a.TargetValue;
                        }
                        var result = moduleNewDeepConvertBid.GetValue();
                        isCheck = result.Data.IsChecked;
                        if (result.State != EResultStatus.Ok)
                        {
                            return a.TargetValue;
                        }

                        var data = result.Data;
                        // A non-empty key means a concrete conversion was picked, and its
                        // AdConvertInfo travels in the Tag. If the Tag is not an AdConvertInfo,
                        // the conversion keeps its defaults but the row is still marked Success.
                        if (!string.IsNullOrEmpty(data.Conv.Key))
                        {
                            var targetData = data.Conv.Tag as AdConvertInfo;
                            if (targetData != null)
                            {
                                // A missing ConvertType is stored as 0.
                                ConvertInfo.ConvertType = targetData.ConvertType ?? 0;
                                ConvertInfo.Name = data.Conv.Value;
                                ConvertInfo.Id = targetData.Id;
                                ConvertInfo.DeepConvertType = targetData.DeepConvertType;
                            }
                            bid.OptBid = data.OptBid;
                            bid.Bid = data.Bid;
                            // Deep strategy, deep bid and ROI target are copied only for OptTarget
                            // 3. For any other target they stay at the defaults of a new BidType.
                            if (value.OptTarget == 3)
                            {
                                bid.DeepConvertStrategy = data.LBidType;
                                bid.DeepBid = data.DeepBid;
                                bid.RoiTarget = data.RoiTarget;
                            }
                            convertAndBidInfo.AdConvertInfo = ConvertInfo;
                            convertAndBidInfo.BidType = bid;
                            a.TargetValue.Value = convertAndBidInfo;
                            a.MatchStatus = ENewCopyMatchStatus.Success;
                            a.MatchStatusToolTip = ResHelper.GetString("Success");

                        }
                        else
                        {
                            // 当匹配转化目标为无或系统推荐时，设置优化指标字段
                            ConvertInfo.Id = 0;
                            // An empty key means none or system recommended. The conversion gets
                            // Id 0, no deep type, the system-recommended name and no deep bid, and
                            // only Bid is kept from the editor.
                            ConvertInfo.DeepConvertType = null;
                            bid.DeepBid = null;
                            ConvertInfo.Name = ResHelper.GetString("convert_type_system");
                            bid.Bid = data.Bid;
                            convertAndBidInfo.AdConvertInfo = ConvertInfo;
                            convertAndBidInfo.BidType = bid;
                            // Outside OptTarget 3 the row's match status is left as it was. For
                            // OptTarget 3 the row is marked Fail with the app-name-or-app-store
                            // tooltip.
                            a.TargetValue.Value = convertAndBidInfo;
                            // 当推广目标是应用推广的时候，APP名称、应用宝不存在、转化目标设为系统推荐为匹配错误
                            if (value.OptTarget == 3)
                            {
                                a.MatchStatus = ENewCopyMatchStatus.Fail;
                                a.MatchStatusToolTip = ResHelper.GetString("not_match_convert_AppNameOrAndroidApp");

                            }
                        }

                        // 所有字段赋值转化目标
                        #region 设置所有字段
                        var quickCols = GetNewCopyDataItemsByField(ENewCopyField.Convert);
                        // Copies to each plan's Convert row that has the same OptTarget as row a.
                        // It carries a's status and tooltip, so a Fail spreads too, and all rows
                        // share one ConvertAndBidInfo instance.
                        if (isCheck == true)
                        {
                            foreach (var col in quickCols)
                            {
                                // 只赋值出价方式相同的
                                if ((col.TargetValue.Value as ConvertAndBidInfo).OptTarget == value.OptTarget)
                                {
                                    col.TargetValue.Value = convertAndBidInfo;
                                    col.MatchStatus = a.MatchStatus;
                                    col.MatchStatusToolTip = a.MatchStatusToolTip;
                                }
                            }
                        }
                        #endregion
                    }
                }
            }
            catch (Exception E)
            {
                // Errors from the plan reader, the lookups or the dialog end up here, and the row
                // keeps whatever it had reached.
                log.Error("深度转化和出价过程中出现错误", E);
            }

            // Also runs after the whitelist path, since ConvertClick itself does not call
            // EnableSubmit.
            EnableSubmit();
            return a.TargetValue;
        }

        /// <summary>
        /// 响应转化目标和出价方式选择
        /// </summary>
        /// <param name="aAccId"></param>
        /// <param name="a"></param>
        private void ConvertClick(long aAccId, NewCopyDataItem a)
        {
            // 转化目标和出价方式
            var convertEditor = new ConvertEditorModel(aAccId);
            // Shows the all-set checkbox, which is read after the dialog closes.
            convertEditor.ShowAllSet(true);
            var value = a.TargetValue.Value as PlanConvertInfoType;
            if (value != null)
            {
                // The editor is seeded only when the row holds a PlanConvertInfoType, together
                // with that value's OptTarget.
                convertEditor.SetValue(value, value?.OptTarget.Value, false);
            }

            if (ShellWindow.PopupShowDialog(CoverEdit, convertEditor, Window.GetWindow(this)))
            {
                // 转化目标和出价方式
                {
                    var isCheck = convertEditor.JwCheckBox_AllSet.IsChecked;
                    var nValue = convertEditor.Result.Data;
                    // The edited result keeps the row's original OptTarget, so the editor cannot
                    // change which promotion target the row belongs to.
                    nValue.OptTarget = value.OptTarget;
                    a.TargetValue.Value = nValue;
                    a.MatchStatus = ENewCopyMatchStatus.Success;
                    a.MatchStatusToolTip = ResHelper.GetString("Success");

                    // Collects each plan's Convert row. It is gathered even when all-set is off,
                    // but it is used only when the checkbox is ticked.
                    var quickCols = GetNewCopyDataItemsByField(ENewCopyField.Convert);

                    // 全部字段赋值
                    if (isCheck == true)
                    {
                        foreach (var col in quickCols)
                        {
                            // 只赋值推广目标相同的
                            if ((col.TargetValue.Value as PlanConvertInfoType).OptTarget == value.OptTarget)
                            {
                                col.TargetValue.Value = nValue;
                                col.MatchStatus = a.MatchStatus;
                                col.MatchStatusToolTip = a.MatchStatusToolTip;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 获取每个计划下指定字段的数据项
        /// </summary>
        /// <param name="aFiled"></param>
        /// <returns></returns>
        private List<NewCopyDataItem> GetNewCopyDataItemsByField(ENewCopyField aFiled)
        {
            // Each PlanName row stands for one plan, and the result follows the order of those
            // rows in CopyRows.
            var plans = CopyRows.FindAll(_ => _.Field == ENewCopyField.PlanName);
            var items = new List<NewCopyDataItem>();
            foreach (var plan in plans)
            {
                // Takes the first row with the requested field for that plan and skips plans that
                // lack one. For example, rows PlanName(1), Link(1), PlanName(2) asked for Link
                // give [Link(1)].
                var item = CopyRows.Find(_ => _.Field == aFiled && _.PlanId == plan.PlanId);
                if (item != null)
                {
                    items.Add(item);
                }
            }
            return items;
        }

    }
}
