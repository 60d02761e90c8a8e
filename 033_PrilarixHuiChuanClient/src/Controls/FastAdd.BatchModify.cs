/*
 * Implements the FastAdd control's batch-edit actions. Each action takes the selected rows and
 * checks that they can be edited together. It then opens a popup editor through
 * ShellWindow.PopupShowDialog and, only when that returns true, writes the chosen values into each
 * row's Plan and display fields before calling Verify on the row. The app-information and
 * template-mode edits use a PlanEditorBox whose getConent callback builds one editor per distinct
 * account from checkedRows, and the results are matched back to rows by accId. Every action sends
 * a tracking click before its dialog and another after applying changes, and logs exceptions
 * instead of letting them escape.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.HuiChuan.Client.Controls.Modules;
using Prilarix.HuiChuan.Common;
using QuaveNor.Feed.Lanmenia;
using static QuaveNor.Ellanix.Account;
using EResultState = Prilarix.HuiChuan.Client.Controls.ResultState;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// 快捷 - 新建
    /// </summary>
    public partial class FastAdd : UserControlPopup, IResultFilter<MFastAddInfo>
    {
        #region - Func -

        #region + BatchModify_TemplateMode +

        /// <summary>
        /// 批量修改投放方式
        /// </summary>
        /// <param name="a"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BatchModify_Delivery(List<MFastAdd> a)
        {
            try
            {
                #region + 验证 +

                // Rows are grouped by their plan's optimization target, and a missing Plan counts
                // as the enum default. More than one group means the targets are mixed, so the
                // edit is refused with a message.
                List<IGrouping<EOptTarget, MFastAdd>> g = a.GroupBy(b => b.Plan?.OptTarget ?? default(EOptTarget))
                                                            .ToList();
                if (g.Count > 1)
                {
                    JwMessageBox.Show("请勾选同一个优化目标的账户，才能进行批量操作");
                    return;
                }

                #endregion

                // The first row's target stands for all rows, because the check above leaves at
                // most one distinct value.
                EOptTarget? optTarget = a[0].Plan?.OptTarget;
                // The current delivery is preselected only when a single row is edited; with
                // several rows the editor starts from null.
                EDelivery? delivery = null;
                if (a.Count == 1)
                {
                    delivery = a[0].Plan?.Delivery;
                    // A single row whose target is 3 and whose account passes
                    // AppConfig.GetAccountWhiteList is refused outright. With several rows, the
                    // same condition only makes the loop below skip those rows.
                    if (3 == (int?)optTarget && AppConfig.GetAccountWhiteList(a[0].AccountId.ToLong()))
                    {
                        JwMessageBox.Show("当前优化目标无法批量编辑投放方式！");
                        return;
                    }
                }

                TrackingManager.ClickAsync(ETrackCode.辉川FastAdd批量修改, 3002000, "期望注册", "方式批量修改");

                var vModule = new ModuleDelivery();
                vModule.SetType(optTarget, delivery);
                if (ShellWindow.PopupShowDialog("修改投放方式", vModule, Window.GetWindow(this)))
                {
                    // Result.Data holds the delivery chosen in the popup, and it is applied to
                    // every row that is not skipped.
                    var vValue = vModule.Result.Data;
                    for (int i = 0; i < a.Count; i++)
                    {
                        // A row without a plan gets an empty PlanEdit so the delivery has
                        // somewhere to be stored.
                        if (a[i].Plan == null)
                            a[i].Plan = new QuaveNor.Feed.Lanmenia.Model.PlanEdit();

                        // Rows meeting the same target-3 and white-listed-account condition keep
                        // their delivery and are not re-verified.
                        if (3 == (int?)optTarget && AppConfig.GetAccountWhiteList(a[i].AccountId.ToLong()))
                        {
                            continue;
                        }
                        a[i].Plan.Delivery = vValue.delivery;
                        // Each changed row is re-checked with Verify right after its delivery is
                        // set.
                        a[i].Verify();
                    }
                    TrackingManager.ClickAsync(ETrackCode.辉川FastAdd批量修改, 3002001, "完成修改", "");
                }
            }
            catch (Exception ccf7c)
            {
                LogHelper.Logger.Error("BatchModify_Delivery()", ccf7c);
            }
        }

        /// <summary>
        /// Opens ModuleLandingUrl for the rows and applies whichever result lists come back.
        /// CommonUrls and CommonSiteIds give every row the same landing target, while MuiltyUrls
        /// holds one URL list per row, matched by index. The three blocks run in this order, so
        /// when several lists are filled, a later block overwrites what an earlier one wrote.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BatchModify_LandingUrl(List<MFastAdd> a)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.辉川FastAdd批量修改, 3002000, "期望注册", "落地页批量修改");

                var vModule = new ModuleLandingUrl();
                vModule.SetSource(a);
                if (ShellWindow.PopupShowDialog("修改落地页", vModule, Window.GetWindow(this)))
                {
                    var vData = vModule.Result.Data;
                    // Common URL mode: the first URL becomes the main landing URL, and all URLs,
                    // the first included, form the group list.
                    if (vData.CommonUrls != null && vData.CommonUrls.Count > 0)
                    {
                        // muiltyUrl starts as null, and string concatenation treats null as empty.
                        // So for the URLs x and y it ends as "x\ry\r", with a trailing carriage
                        // return after each entry.
                        string muiltyUrl = null;
                        string url = vData.CommonUrls[0];

                        var groupTargets = new List<QuaveNor.Feed.Lanmenia.Model.UrlType>();
                        for (int i = 0; i < vData.CommonUrls.Count; i++)
                        {
                            muiltyUrl = muiltyUrl + vData.CommonUrls[i] + "\r";
                            groupTargets.Add(new QuaveNor.Feed.Lanmenia.Model.UrlType
                            {
                                targetUrl = vData.CommonUrls[i]
                            });
                        }

                        // Every row receives the same first URL, the same joined string and its
                        // own copy of the group array.
                        foreach (var item in a)
                        {
                            item.LandingUrl = url;
                            item.GroupTargetUrl = muiltyUrl;

                            if (item.Plan == null)
                                item.Plan = new QuaveNor.Feed.Lanmenia.Model.PlanEdit();

                            if (item.Plan.Objectives == null)
                                item.Plan.Objectives = new QuaveNor.Feed.Lanmenia.Model.Objective[] { new QuaveNor.Feed.Lanmenia.Model.Objective() };

                            // Only the first objective is changed. Its SiteId and old group list
                            // are cleared, so a page chosen earlier by site id gives way to the
                            // plain URL.
                            item.Plan.Objectives[0].SiteId = null;
                            item.Plan.Objectives[0].GroupTargetUrl = null;

                            item.Plan.Objectives[0].TargetUrl = url;
                            if (groupTargets.Count > 0)
                                item.Plan.Objectives[0].GroupTargetUrl = groupTargets.ToArray();
                            item.Verify();
                        }
                    }
                    // Site mode: the first pair's Value is shown as the row's landing URL, and its
                    // Key, converted to long, becomes the objective's SiteId.
                    if (vData.CommonSiteIds != null && vData.CommonSiteIds.Count > 0)
                    {
                        var sitesId = vData.CommonSiteIds[0];
                        string muiltyUrl = null;
                        var groupTargets = new List<QuaveNor.Feed.Lanmenia.Model.UrlType>();
                        for (int i = 0; i < vData.CommonSiteIds.Count; i++)
                        {
                            muiltyUrl = muiltyUrl + vData.CommonSiteIds[i].Value + "\r";
                            // When a pair's Tag is a ModuleSitePageItem, it supplies the page's
                            // public URL; otherwise the target URL is an empty string while the
                            // site id is still kept.
                            var vItem = vData.CommonSiteIds[i].Tag as ModuleSitePageItem;
                            groupTargets.Add(new QuaveNor.Feed.Lanmenia.Model.UrlType
                            {
                                siteId = vData.CommonSiteIds[i].Key.ToLong(),
                                targetUrl = vItem == null ? "" : vItem.PublicUrl
                            });
                        }

                        foreach (var item in a)
                        {
                            item.LandingUrl = sitesId.Value;

                            item.GroupTargetUrl = muiltyUrl;

                            if (item.Plan == null)
                                item.Plan = new QuaveNor.Feed.Lanmenia.Model.PlanEdit();

                            if (item.Plan.Objectives == null)
                                item.Plan.Objectives = new QuaveNor.Feed.Lanmenia.Model.Objective[] { new QuaveNor.Feed.Lanmenia.Model.Objective() };

                            // TargetUrl and the group list are cleared, so the first objective
                            // refers to the chosen site instead of a plain URL set earlier.
                            item.Plan.Objectives[0].TargetUrl = null;
                            item.Plan.Objectives[0].GroupTargetUrl = null;

                            if (item.Plan == null)
                                item.Plan = new QuaveNor.Feed.Lanmenia.Model.PlanEdit();

                            if (item.Plan.Objectives == null)
                                item.Plan.Objectives = new QuaveNor.Feed.Lanmenia.Model.Objective[] { new QuaveNor.Feed.Lanmenia.Model.Objective() };

                            item.Plan.Objectives[0].SiteId = sitesId.Key.ToLong(0L);
                            if (groupTargets.Count > 0)
                                item.Plan.Objectives[0].GroupTargetUrl = groupTargets.ToArray();
                            item.Verify();
                        }
                    }
                    // Per-row mode: entry j of MuiltyUrls goes to row a[j], so the list must hold
                    // no more entries than there are rows. Each entry's first URL becomes that
                    // row's landing URL, and all its URLs form its group.
                    if (vData.MuiltyUrls != null && vData.MuiltyUrls.Count > 0)
                    {
                        for (int j = 0; j < vData.MuiltyUrls.Count; j++)
                        {
                            var item = vData.MuiltyUrls[j];
                            // Here muiltyUrl starts as an empty string, which gives the same
                            // "x\ry\r" form as the common URL mode.
                            string muiltyUrl = "";
                            string url = item[0];
                            var groupTargets = new List<QuaveNor.Feed.Lanmenia.Model.UrlType>();
                            for (int i = 0; i < item.Count; i++)
                            {
                                muiltyUrl = muiltyUrl + item[i] + "\r";
                                groupTargets.Add(new QuaveNor.Feed.Lanmenia.Model.UrlType
                                {
                                    targetUrl = item[i]
                                });
                            }
                            {
                                a[j].LandingUrl = url;

                                a[j].GroupTargetUrl = muiltyUrl;

                                if (a[j].Plan == null)
                                    a[j].Plan = new QuaveNor.Feed.Lanmenia.Model.PlanEdit();
                                // A missing or empty objectives array gets a fresh objective, so
                                // the new URL is stored in the plan as well.
                                if (a[j].Plan.Objectives == null || a[j].Plan.Objectives.Length == 0)
                                    a[j].Plan.Objectives = new QuaveNor.Feed.Lanmenia.Model.Objective[] { new QuaveNor.Feed.Lanmenia.Model.Objective() };
                                {
                                    a[j].Plan.Objectives[0].TargetUrl = url;
                                    a[j].Plan.Objectives[0].GroupTargetUrl = groupTargets.ToArray();
                                }
                                

                                a[j].Verify();
                            }
                        }
                    }
                    // Reached after any of the three modes, or none, so the completion click is
                    // sent even when every result list was empty.
                    TrackingManager.ClickAsync(ETrackCode.辉川FastAdd批量修改, 3002001, "完成修改", "");
                }
            }
            catch (Exception ccf7c)
            {
                LogHelper.Logger.Error("BatchModify_LandingUrl()", ccf7c);
            }
        }

        /// <summary>
        /// 批量修改APP
        /// </summary>
        /// <param name="a"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BatchModify_AppInformation(List<MFastAdd> a)
        {
            try
            {
                #region + 验证 +

                // When SelectedObjective is set, it decides the objective for all rows. Only when
                // it is null must the rows share one VObjective, and then the first row's value is
                // used.
                var convertTo = SelectedObjective;
                if (convertTo == null)
                {
                    List<IGrouping<EObjectiveType, MFastAdd>> g = a.GroupBy(b => b.VObjective)
                                                .ToList();
                    if (g.Count > 1)
                    {
                        JwMessageBox.Show("请勾选同一个推广目的的账户，才能进行批量操作");
                        return;
                    }
                    convertTo = a[0].VObjective;
                }
                // The 期望发现 objective has no app fields to edit, so the action stops with an error
                // before any tracking or dialog.
                if (convertTo == EObjectiveType.期望发现)
                {
                    JwxMessageBox.ShowError("当前推广目的无此修改项", "", false);
                    return;
                }
                #endregion

                TrackingManager.ClickAsync(ETrackCode.辉川FastAdd批量修改, 3002000, "期望注册", "创意/APP修改");

                var vModule = new PlanEditorBox();
                // VModule_getConent is attached as the content source, and it builds the
                // per-account app editors the box shows.
                vModule.getConent += VModule_getConent;
                vModule.MaxHeight = 700;
                vModule.Width = 510;
                if (ShellWindow.PopupShowDialog("创意/APP修改", vModule, Window.GetWindow(this)))
                {
                    // A confirmed dialog whose Data is null is handled like a cancel: a message is
                    // shown and no row is touched.
                    if (vModule.Result.Data == null)
                    {
                        JwxMessageBox.ShowError("取消修改", "", false);
                        return;
                    }

                    // Results are indexed by account id, so a later result for the same accId
                    // replaces an earlier one.
                    var tIndex = new Dictionary<long, ModuleAndroidIOSAppItem>();
                    foreach (var item in vModule.Result.Data)
                    {
                        tIndex[item.accId] = (item.Result as Result<ModuleAndroidIOSAppItem>).Data;
                    }

                    // Every selected row of an account receives that account's app. Rows whose
                    // account has no entry, or a null entry, are left as they were.
                    foreach (var item in a)
                    {
                        var accId = item.AccountId.ToLong();

                        ModuleAndroidIOSAppItem vData;
                        if (tIndex.TryGetValue(accId, out vData))
                        {
                            if (vData != null)
                            {
                                if (item.Plan == null)
                                    item.Plan = new QuaveNor.Feed.Lanmenia.Model.PlanEdit();

                                if (item.Plan.Objectives == null || item.Plan.Objectives.Length == 0)
                                    item.Plan.Objectives = new QuaveNor.Feed.Lanmenia.Model.Objective[] { new QuaveNor.Feed.Lanmenia.Model.Objective() };

                                // The iOS branch sets only the app key and name. The Android
                                // branch also copies the package, version, developer, permission,
                                // privacy, update time and logo into both the row and the first
                                // plan objective.
                                if (convertTo == EObjectiveType.期望APP下载_IOS)
                                {
                                    item.IOSName = vData.appName;
                                    item.Plan.Objectives[0].AppKey = vData.appKey;
                                    item.Plan.Objectives[0].AppName = vData.appName;
                                    item.AppName = item.IOSName;
                                }
                                else if (convertTo == EObjectiveType.期望APP下载_安卓)
                                {
                                    item.AndroidAppName = vData.appName;
                                    item.AppName = item.AndroidAppName;
                                    item.Plan.Objectives[0].AppName = vData.appName;
                                    // A positive appKey is stored together with its package key
                                    // and SelectAndroid. With zero or less, the row's AndroidUrl
                                    // takes the download URL instead, and the objective's AppKey
                                    // and PackageKey keep their old values.
                                    if (vData.appKey > 0)
                                    {
                                        item.Plan.Objectives[0].AppKey = vData.appKey;
                                        item.SelectAndroid = vData.appName;
                                        item.Plan.Objectives[0].PackageKey = vData.packageKey;
                                    }
                                    else
                                    {
                                        item.AndroidUrl = vData.downloadUrl;
                                    }
                                    item.AndroidePackageName = vData.packageName;
                                    item.Plan.Objectives[0].PackageName = vData.packageName;
                                    item.Version = vData.versionName;
                                    item.Plan.Objectives[0].VersionName = vData.versionName;
                                    item.Developer = vData.developer;
                                    item.Plan.Objectives[0].Developer = vData.developer;
                                    item.Permission = vData.permission;
                                    item.Plan.Objectives[0].Permission = vData.permission;
                                    item.Privacy = vData.privacy;
                                    item.Plan.Objectives[0].Privacy = vData.privacy;
                                    item.UpdateTime = vData.updateTime;
                                    item.Plan.Objectives[0].UpdateTime = vData.updateTime;
                                    item.AppLogo = vData.appLogo;
                                    item.Plan.Objectives[0].AppLogo = vData.appLogo;
                                }

                                // For any other objective no field is changed, but the row is
                                // still re-verified.
                                item.Verify();
                            }
                        }
                    }

                    TrackingManager.ClickAsync(ETrackCode.辉川FastAdd批量修改, 3002001, "完成修改", "");
                }
            }
            catch (Exception ccf7c)
            {
                LogHelper.Logger.Error("BatchModify_AppInformation()", ccf7c);
            }
        }

        /// <summary>
        /// Builds the editor content for PlanEditorBox by grouping the checkedRows selection by
        /// account id. Each account gets one ModuleAndroidIOSApp, stored in a one-entry dictionary
        /// under an "accName-accId" label, and that dictionary is keyed by the account id. An
        /// editor is prefilled only when its account has exactly one selected row, since several
        /// rows may hold different apps. Returns null if anything throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Dictionary<long, Dictionary<string, object>> VModule_getConent()
        {
            try
            {
                var dictSrc = new Dictionary<long, List<MFastAdd>>();

                // Rows are taken from checkedRows, the control's current selection, rather than
                // from the list passed to BatchModify_AppInformation.
                foreach (var item in checkedRows)
                {
                    var accId = item.AccountId.ToLong();
                    if (!dictSrc.ContainsKey(accId))
                        dictSrc[accId] = new List<MFastAdd>();

                    dictSrc[accId].Add(item);
                }
                var result = new Dictionary<long, Dictionary<string, object>>();
                var tFilterTexts = new Dictionary<long, string>();
                foreach (var accId in dictSrc.Keys)
                {
                    string filterText;
                    if (!tFilterTexts.TryGetValue(accId, out filterText))
                    {
                        // The label text is the AccName of the account's first selected row.
                        filterText = dictSrc[accId][0].AccName;
                        tFilterTexts[accId] = filterText;
                    }

                    var box = new ModuleAndroidIOSApp();
                    box.JwGroupBox_Link.Visibility = Visibility.Collapsed;
                    // Every box is given the objective of the first checked row, whichever account
                    // it belongs to.
                    box.SetAccId(accId, checkedRows[0].VObjective);
                    if (dictSrc[accId].Count == 1)
                    {
                        // sthLinkDisable is true when the row has no plan or its PlanId is null,
                        // zero or negative, for example a plan whose PlanId is 0.
                        bool sthLinkDisable = (dictSrc[accId][0].Plan?.PlanId).GetValueOrDefault() <= 0;

                        box.SetValue(PreInfo(dictSrc[accId][0]), sthLinkDisable);
                    }
                    // For an account named "Shop" with id 42, the label is "Shop-42".
                    result[accId] = new Dictionary<string, object> { { $"{filterText}-{accId.ToString()}", box } };
                }
                return result;
            }
            catch (Exception ex)
            {

                LogHelper.Logger.Error("VModule_getConent()", ex);
                return null;
            }
        }

        /// <summary>
        /// Copies the app fields of the row's first plan objective into a ModuleAndroidIOSAppItem
        /// to prefill the editor, with a null AppKey or PackageKey becoming 0. It returns null for
        /// a null row. It also returns null when the row has no plan or objective, because the
        /// resulting exception is caught and logged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ModuleAndroidIOSAppItem PreInfo(MFastAdd a)
        {
            try
            {
                if (a == null)
                    return null;
                return new ModuleAndroidIOSAppItem
                {
                    appKey = a.Plan.Objectives[0].AppKey ?? 0,
                    appLogo = a.Plan.Objectives[0].AppLogo,
                    appName = a.Plan.Objectives[0].AppName,
                    developer = a.Plan.Objectives[0].Developer,
                    downloadUrl = a.Plan.Objectives[0].DownloadUrl,
                    packageKey = a.Plan.Objectives[0].PackageKey ?? 0,
                    packageName = a.Plan.Objectives[0].PackageName,
                    permission = a.Plan.Objectives[0].Permission,
                    privacy = a.Plan.Objectives[0].Privacy,
                    schemeUrl = a.Plan.Objectives[0].SchemeUrl,
                    versionName = a.Plan.Objectives[0].VersionName,
                    updateTime = a.Plan.Objectives[0].UpdateTime
                };
            }
            catch (Exception ex)
            {

                LogHelper.Logger.Error("Get_PreInfo()", ex);
                return null;
            }
        }

        /// <summary>
        /// 批量修改定向包
        /// </summary>
        /// <param name="a"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BatchModify_TargetPackage(List<MFastAdd> a)
        {
            try
            {
                #region + 验证 +

                // This uses the same objective rule as the app edit: an explicit SelectedObjective
                // wins, and otherwise all rows must share one VObjective. No objective is refused
                // here.
                var convertTo = SelectedObjective;
                if (convertTo == null)
                {
                    List<IGrouping<EObjectiveType, MFastAdd>> g = a.GroupBy(b => b.VObjective)
                                                                .ToList();
                    if (g.Count > 1)
                    {
                        JwMessageBox.Show("请勾选同一个推广目的的账户，才能进行批量操作");
                        return;
                    }
                    convertTo = a[0].VObjective;
                }

                #endregion

                TrackingManager.ClickAsync(ETrackCode.辉川FastAdd批量修改, 3002000, "期望注册", "定向包批量修改");

                // mFilterAccItems keeps one AccItem per distinct account, in first-seen order, and
                // mFilterTargetings keeps the targeting used to prefill each account.
                List<AccItem> mFilterAccItems = new List<AccItem>();
                Dictionary<long, TargetingModel> mFilterTargetings = new Dictionary<long, TargetingModel>();

                foreach (var item in a)
                {
                    var _AccId = item.AccountId.ToLong();

                    if (mFilterAccItems.Find(t => t._AccId == _AccId) == null)
                    {
                        var vAccInfo = AppConfig.AccountList.Find(t => t._AccId == _AccId);
                        mFilterAccItems.Add(vAccInfo);
                        // An account's first row seeds the prefill with that plan's first
                        // targeting.
                        mFilterTargetings[_AccId] = new TargetingModel { Targeting = item.Plan.Targetings[0] };
                    }
                    else
                    {
                        // A later row of the same account replaces the seed with the objective's
                        // default GetTargeting when its package id differs or the seed has no
                        // positive package id. For example, rows with package ids 5 and 5 keep
                        // package 5, while rows with 5 and 7 fall back to the default.
                        if (mFilterTargetings[_AccId].Targeting.TargetingPackageId != item.Plan.Targetings[0].TargetingPackageId
                            || 0 >= mFilterTargetings[_AccId].Targeting.TargetingPackageId.ToInt())
                        {
                            mFilterTargetings[_AccId] = new TargetingModel
                            {
                                Targeting = convertTo.Value.GetTargeting()
                            };
                        }
                    }
                }
                // The editor is set up before it opens: the objective type, the distinct accounts
                // and the 关键词自动 delivery mode. A single row also passes its optimization target,
                // and the per-account prefill is set last.
                var vTargeting = new TargetingAdd();
                vTargeting.SetObjectiveType(convertTo.Value);
                vTargeting.SetSource(mFilterAccItems);
                vTargeting.SetDeliveryMode(EDeliveryMode.关键词自动);

                if (a.Count == 1)
                    vTargeting.SetOptTarget(a[0].VOptTarget);

                vTargeting.SetValue(mFilterTargetings);
                vTargeting.mConvertFilterCollpased = false;

                if (ShellWindow.PopupShowDialog("修改定向包", vTargeting, Window.GetWindow(this)))
                {
                    // Any result other than a successful one with data leaves the rows untouched
                    // and skips the completion click.
                    if (vTargeting.Result.State != EResultState.Success || vTargeting.Result.Data == null)
                        return;

                    var tFiltrerTargetings = vTargeting.Result.Data;

                    // Result data is keyed by account id, so every row of one account is given the
                    // same Targeting object.
                    foreach (var item in a)
                    {
                        var _AccId = item.AccountId.ToLong();

                        TargetingModel tFilterTargeting;
                        if (tFiltrerTargetings.TryGetValue(_AccId, out tFilterTargeting))
                        {
                            if (item.Plan == null)
                                item.Plan = new QuaveNor.Feed.Lanmenia.Model.PlanEdit();

                            if (item.Plan.Targetings == null || item.Plan.Targetings.Length == 0)
                                item.Plan.Targetings = new QuaveNor.Feed.Lanmenia.Model.Targeting[] { new QuaveNor.Feed.Lanmenia.Model.Targeting() };

                            // Only the first targeting slot is replaced; any further targetings in
                            // the plan stay as they were.
                            item.Plan.Targetings[0] = tFilterTargeting.Targeting;
                            // A positive package id shows that package's name; a null, zero or
                            // negative id labels the row 自定义.
                            if (tFilterTargeting.Targeting.TargetingPackageId != null && tFilterTargeting.Targeting.TargetingPackageId > 0)
                                item.VTargetingName = tFilterTargeting.Targeting.Name;
                            else
                                item.VTargetingName = "自定义";

                            item.Verify();
                        }
                    }
                    TrackingManager.ClickAsync(ETrackCode.辉川FastAdd批量修改, 3002001, "完成修改", "");
                }
            }
            catch (Exception ccf7c)
            {
                LogHelper.Logger.Error("BatchModify_TargetPackage()", ccf7c);
            }
        }

        /// <summary>
        /// 批量修改投放模式
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BatchModify_TemplateMode()
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.辉川FastAdd批量修改, 3002000, "期望注册", "修改投放模式");

                // Works like the app edit, but each account's editor is a ModuleAccVideo built by
                // this inline handler. It uses the same grouping by account and the same
                // "accName-accId" label. SetPreValueBox prefills only accounts that have a single
                // selected row.
                var vModule = new PlanEditorBox();
                vModule.getConent += delegate
                {
                    var dictSrc = new Dictionary<long, List<MFastAdd>>();

                    foreach (var item in checkedRows)
                    {
                        var accId = item.AccountId.ToLong();
                        if (!dictSrc.ContainsKey(accId))
                            dictSrc[accId] = new List<MFastAdd>();

                        dictSrc[accId].Add(item);
                    }
                    var result = new Dictionary<long, Dictionary<string, object>>();
                    var tFilterTexts = new Dictionary<long, string>();
                    foreach (var accId in dictSrc.Keys)
                    {
                        string filterText;
                        if (!tFilterTexts.TryGetValue(accId, out filterText))
                        {
                            filterText = dictSrc[accId][0].AccName;
                            tFilterTexts[accId] = filterText;
                        }

                        var box = new ModuleAccVideo();
                        box.JwGroupBox_Link.Visibility = Visibility.Collapsed;
                        box.SetAccId(accId, checkedRows[0].VObjective);
                        if (dictSrc[accId].Count == 1)
                        {
                            SetPreValueBox(box, dictSrc[accId][0]); //设置初始信息
                        }
                        result[accId] = new Dictionary<string, object> { { $"{filterText}-{accId.ToString()}", box } };
                    }
                    return result;
                };
                vModule.MaxHeight = 600;
                vModule.Width = 500;
                if (ShellWindow.PopupShowDialog("修改投放模式", vModule, Window.GetWindow(this)))
                {
                    if (vModule.Result.Data == null)
                    {
                        JwxMessageBox.ShowError("取消修改", "", false);
                        return;
                    }

                    // Each result is matched to the checked rows of its own account, and a result
                    // with no such rows is skipped.
                    foreach (var item in vModule.Result.Data)
                    {
                        var vFilter = checkedRows.FindAll(t => t.AccountId.ToLong() == item.accId); //相同账户的选中
                        if (vFilter == null || vFilter.Count == 0)
                            continue;

                        // The account's white-list flag decides which result type to expect.
                        // White-listed accounts return a PlanConvertInfoType, passed to the
                        // two-argument BatchModify_TemplateMode; the rest return a KeyValueItem,
                        // passed to SelectTemplateMode. A result of the other type casts to null
                        // and is ignored.
                        if (AppConfig.GetAccountWhiteList(item.accId))
                        {
                            var vData = (item.Result as Result<Prilarix.HuiChuan.Model.AddModel.PlanConvertInfoType>);
                            if (vData != null && vData.Data != null)             //数据正常返回
                            {
                                BatchModify_TemplateMode(vFilter, vData.Data);
                            }
                        }
                        else
                        {
                            var vData = (item.Result as Result<Prilarix.Common.KeyValueItem>);
                            if (vData != null && vData.Data != null)            //获取数据数据正常
                            {
                                SelectTemplateMode(vFilter, vData.Data);
                            }
                        }

                    }
                    // The completion click is sent once after all accounts are processed, even if
                    // every result was skipped.
                    TrackingManager.ClickAsync(ETrackCode.辉川FastAdd批量修改, 3002001, "完成修改", "");
                }
            }
            catch (Exception ccf7c)
            {
                LogHelper.Logger.Error("BatchModify_TemplateMode()", ccf7c);
            }
        }

        #endregion

        #endregion
    }
}
