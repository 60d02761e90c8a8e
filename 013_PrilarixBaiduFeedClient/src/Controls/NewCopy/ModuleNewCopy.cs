/*
 * Handles the per-field edit actions of the copy dialog. Each *_Action method opens a popup editor
 * for one field (app, targeting package, link or idea title). When the popup is confirmed, it
 * writes the chosen value back into the item's TargetValue, sets MatchStatus and its tooltip,
 * calls EnableSubmit and returns TargetValue. The "apply to all" paths use GetGroupItems to reach
 * the same field in every group through the shared allCopyItems list. GetPlanSusject and
 * GetCampaignType join GroupList to Plan in the source account's database, while link and page
 * lookups query the target account's database.
 */
using Prilarix.Baidu.Feed.Client.Controls.NewCopy.Enum;
using Prilarix.Baidu.Feed.Client.Controls.NewCopy.Interface;
using Prilarix.Baidu.Feed.Client.Controls.NewCopy.Models;
using Prilarix.Common;
using QuaveNor;
using QuaveNor.Feed.Baidu.Model;
using Prilarix.SDKV3.Feed.Baidu;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using JwLogger = Prilarix.Common.Log;
using Prilarix.Data.V3.Ellanix;
using QuaveNor.Ellanix;
using Prilarix.Data.V3;

#pragma warning disable CS1591

using Table = Prilarix.Data.V3.Table;
namespace Prilarix.Baidu.Feed.Client.Controls.NewCopy
{
    public partial class ModuleNewCopy : UserControlPopup, IResultFilter<HashSet<NewCopyDataItem>>
    {
        #region 窗口事件
        #region 应用
        /// <summary>
        /// 应用按钮点击
        /// </summary>
        /// <param name="dataItem"></param>
        /// <returns></returns>
        INewCopyValue MenuApp_Action(NewCopyDataItem dataItem)
        {
            // The existing model object is changed in place and then stored back, so anything
            // already holding this reference sees the new app.
            var oldValue = dataItem.TargetValue.Value as AppinfoTypeModel;
            // Only the options group box is shown; the app and URL boxes are collapsed, so the
            // popup is used purely to pick an app.
            ModuleAndriodIOSApps appModule = new ModuleAndriodIOSApps(false);
            appModule.JwGroupBox_apps.Visibility = Visibility.Collapsed;
            appModule.JwGroupBox_Opts.Visibility = Visibility.Visible;
            appModule.JwGroupBox_urls.Visibility = Visibility.Collapsed;
            // Initialized with the target account, so the choices come from the account being
            // copied into.
            appModule.Initialize(mTargetAccountId);
            // TargetValue changes only when the dialog is confirmed; on cancel the item is left as
            // it was, but EnableSubmit still runs.
            if (ShellWindow.PopupShowDialog("新增应用", appModule, Window.GetWindow(this)))
            {
                // Every selected result overwrites the same oldValue, so when several apps are
                // returned the last one wins. For example, selecting A then B leaves B. The name
                // is formatted as "Name(ChannelId)".
                foreach (var data in appModule.Result.Data)
                {
                    oldValue.AppName = $"{data.Appinfo?.AppName}({data.Appinfo?.ChannelId})";
                    oldValue.AppinfoType = data.Appinfo;
                    dataItem.TargetValue.Value = oldValue;
                    dataItem.MatchStatus = ENewCopyMatchStatus.Success;
                    dataItem.MatchStatusToolTip = "校验通过";
                }
            }
            // Called on every exit so the submit button state is recomputed after any edit.
            EnableSubmit();
            return dataItem.TargetValue;
        }
        /// <summary>
        /// 原始应用验证
        /// </summary>
        /// <param name="dataItem"></param>
        /// <returns></returns>
        bool CopyApp_Verify(NewCopyDataItem dataItem)
        {
            // Finds the first item in allCopyItems with the same group and field type. Group ids
            // are compared as longs, so "12" and 12 match. Its target value is read as a bool with
            // default false, so a value that does not convert counts as not verified.
            if (MyConvert.ToBool(QuaveNor.Extensions.Find(allCopyItems,
                    x => MyConvert.ToLong(x.GroupId) == MyConvert.ToLong(dataItem.GroupId)
                         && x.FieldType == dataItem.FieldType).TargetValue.Value, false))
            {
                return true;
            }
            return false;
        }

        #endregion
        #region 定向包
        /// <summary>
        /// 获取推广计划类型
        /// </summary>
        /// <param name="dataItem"></param>
        /// <returns></returns>
        int GetCampaignType(NewCopyDataItem dataItem)
        {
            // Unlike GetPlanSusject, the group id here is taken from the item's TargetValue.Value
            // rather than its GroupId.
            var row = QuaveNor.Extensions.Find(iQ3HmB1Lyap.Read(),
                   d => MyConvert.ToLong(d[Prilarix.Data.V3.BaiduFeed.GroupList.GroupId]) == MyConvert.ToLong(dataItem.TargetValue.Value));
            // Selects the plan's CampaignType by joining GroupList to Plan on PlanId, filtered to
            // the group found above. The query runs against the source account's database, and the
            // first row is cast to int.
            var command = BaiduFeed.GroupList.Select(new SqlColumn[1] { (SqlColumn)Prilarix.Data.V3.BaiduFeed.Plan.CampaignType });
            command.InnerJoin(BaiduFeed.Plan, new ColumnPair(Prilarix.Data.V3.BaiduFeed.GroupList.PlanId, Prilarix.Data.V3.BaiduFeed.Plan.PlanId));
            command.WhereBuilder = (WhereBuilder)(Prilarix.Data.V3.BaiduFeed.GroupList.GroupId == (string)row[Prilarix.Data.V3.BaiduFeed.Group.GroupId]);
            return (int)command.ExecuteDataReader(DBKeyHelper.GetDBIndex(mSourceAccountId))
                    .Read()
                    .First()[Prilarix.Data.V3.BaiduFeed.Plan.CampaignType];
        }
        /// <summary>
        /// 定向包
        /// </summary>
        /// <param name="dataItem"></param>
        /// <returns></returns>
        INewCopyValue TargetingPackage_Action(NewCopyDataItem dataItem)
        {
            // Any exception is logged and swallowed; execution then falls through to EnableSubmit
            // and returns the current TargetValue.
            try
            {
                // The plan subject is passed to the package picker so that the offered packages
                // fit that subject.
                int subject = GetPlanSusject(dataItem); // 推广计划主体
                var oldValue = dataItem.TargetValue.Value as TargetingPackage;
                var sourceValue = dataItem.SourceValue.Value as TargetingPackage;
                var packages = new List<int>();
                // With no source package, packages stays empty and the picker opens without any
                // preset types.
                if (sourceValue != null)
                {
                    var command = BaiduFeed.MaterialAudiencePackage.Select(new SqlColumn[1] { (SqlColumn)Prilarix.Data.V3.BaiduFeed.MaterialAudiencePackage.Ftypes });
                    command.WhereBuilder = (WhereBuilder)(Prilarix.Data.V3.BaiduFeed.MaterialAudiencePackage.AtpFeedId == (Value)sourceValue.AtpFeedId);
                    // Reads the Ftypes column of the source package from the source account's
                    // database.
                    DataReaderValue? ftypes = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(mSourceAccountId))
                                    ?.Read()
                                    ?.Select(x => x[Prilarix.Data.V3.BaiduFeed.MaterialAudiencePackage.Ftypes])
                                    .FirstOrDefault();
                    // Ftypes holds a JSON list of ints, for example "[1,3]" becomes {1,3}. A
                    // missing row deserializes through null to the supplied empty-list default.
                    packages = MyJson.Deserialize<List<int>>(ftypes.HasValue ? (string)ftypes.Value : null, new List<int>());
                }
                TargetPackage targetPackageModule = new TargetPackage(mTargetAccountId, subject, packages);
                targetPackageModule.JwCheckBox_Package.Visibility = Visibility.Visible;
                if (ShellWindow.PopupShowDialog("定向包", targetPackageModule, Window.GetWindow(this)))
                {
                    // Returns before EnableSubmit when the picker produced no data.
                    if (targetPackageModule.Result.Data == null) return dataItem.TargetValue;

                    oldValue.PackageName = targetPackageModule.Result.Data.Name;
                    oldValue.AtpFeedId = targetPackageModule.Result.Data.Id;
                    // Only a positive package id counts as a match. An id of 0 or below marks the
                    // item Warn, and TargetValue is not reassigned.
                    if (targetPackageModule.Result.Data.Id > 0)
                    {
                        dataItem.TargetValue.Value = oldValue;
                        dataItem.MatchStatus = ENewCopyMatchStatus.Success;
                        dataItem.MatchStatusToolTip = "校验通过";
                    }
                    else
                    {
                        dataItem.MatchStatus = ENewCopyMatchStatus.Warn;
                        dataItem.MatchStatusToolTip = "定向包技术包丢失";
                    }
                    // When the checkbox is ticked, the chosen package is spread to the
                    // TargetingPackage item of every group.
                    if (targetPackageModule.JwCheckBox_Package.IsChecked == true)
                    {
                        foreach (var item in GetGroupItems(ENewCopyField.TargetingPackage))
                        {
                            if (item != null)
                            {
                                GetPlanSusject(item);
                                var command = BaiduFeed.MaterialAudiencePackage.Select(new SqlColumn[1] { (SqlColumn)Prilarix.Data.V3.BaiduFeed.MaterialAudiencePackage.Ftypes });
                                command.WhereBuilder = (WhereBuilder)(Prilarix.Data.V3.BaiduFeed.MaterialAudiencePackage.AtpFeedId == (Value)sourceValue.AtpFeedId);
                                DataReaderValue? ftypes = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(mSourceAccountId))
                                    ?.Read()
                                    ?.Select(x => x[Prilarix.Data.V3.BaiduFeed.MaterialAudiencePackage.Ftypes])
                                    .FirstOrDefault();
                                // Deserialize falls back to a new empty list, so the null branch
                                // below is reached only if the default itself is replaced.
                                packages = MyJson.Deserialize<List<int>>(ftypes.HasValue ? (string)ftypes.Value : null, new List<int>());
                                if (packages != null)
                                {

                                    // Every group's item is given the same oldValue instance, so
                                    // they all share one package object.
                                    item.TargetValue.Value = oldValue;
                                    item.MatchStatus = ENewCopyMatchStatus.Success;
                                    item.MatchStatusToolTip = "校验通过";
                                }
                                else
                                {
                                    // Status is raised to Success only from states other than Fail
                                    // or Warn, so an existing failure or warning is kept while the
                                    // tooltip changes.
                                    if (item.MatchStatus != ENewCopyMatchStatus.Fail && item.MatchStatus != ENewCopyMatchStatus.Warn)
                                        item.MatchStatus = ENewCopyMatchStatus.Success;
                                    item.MatchStatusToolTip = "同一账户下组ID不存在";
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Prilarix.Common.Log.GetLogger("Prilarix.Baidu.Feed.Client").Error("获取定向包失败", ex);
            }
            EnableSubmit();
            return dataItem.TargetValue;
        }
        #endregion
        #region 原始链接、落地页
        /// <summary>
        /// 链接
        /// </summary>
        /// <param name="dataItem"></param>
        /// <returns></returns>
        INewCopyValue Link_Action(NewCopyDataItem dataItem)
        {
            // The current OnlineUrl seeds the link editor, and the plan subject determines the
            // editor's subject type.
            var oldValue = dataItem.TargetValue.Value as ModuleSitePageItem;
            var linkModule = new ModuleLink();
            linkModule.SetESubjectType((Prilarix.SDKV3.Feed.Baidu.Enum.ESubjectType)GetPlanSusject(dataItem));
            linkModule.SetValue(mTargetAccountId, oldValue.OnlineUrl, 1024, "落地页");
            if (ShellWindow.PopupShowDialog("调整链接", linkModule, Window.GetWindow(this)))
            {
                // Apply-to-all branch: the edited URL is written to the Link item of every group.
                if (linkModule.JwCheckBox_url.IsChecked == true)
                {
                    var items = GetGroupItems(ENewCopyField.Link);
                    // The URL is read once and reused for every group.
                    var value = linkModule.GetValue().Data.Value;
                    foreach (var link in items)
                    {
                        if (link != null)
                        {
                            if (value != null)
                            {
                                // oldValue is the edited item's own object and is assigned to each
                                // group's Link item, so all of them end up sharing it.
                                oldValue.OnlineUrl = value;
                                var command = BaiduFeed.BribevikSite.Select(new SqlColumn[3]
                                 {
                                    (SqlColumn) Prilarix.Data.V3.BaiduFeed.BribevikSite.SiteId,
                                    (SqlColumn) Prilarix.Data.V3.BaiduFeed.BribevikSite.PageName,
                                    (SqlColumn) Prilarix.Data.V3.BaiduFeed.BribevikSite.OnlineUrl
                                 });
                                var dbIndex = DBKeyHelper.GetDBIndex(mTargetAccountId);
                                command.WhereBuilder = (WhereBuilder)(Prilarix.Data.V3.BaiduFeed.BribevikSite.OnlineUrl == value);
                                // If the target account has a page with this URL, its PageName is
                                // copied. Otherwise PageName keeps its previous value, unlike the
                                // single-item branch, which clears it.
                                if (command.ExecuteCount(dbIndex) > 0)
                                    oldValue.PageName = (string)command.ExecuteDataReader(dbIndex).Read().First()[Prilarix.Data.V3.BaiduFeed.BribevikSite.PageName];

                                // Finds the same group's Convert item so that its oCPC LpUrl stays
                                // in step with the new landing URL.
                                var item = QuaveNor.Extensions.Find(allCopyItems,
                                    x => MyConvert.ToLong(x.GroupId) == MyConvert.ToLong(link.GroupId)
                                         && x.FieldType == ENewCopyField.Convert);
                                OcpcConver oldOcpcValue = new OcpcConver();
                                // A group's Link item is updated and marked Success only when that
                                // group also has a Convert item.
                                if (item != null)
                                {
                                    oldOcpcValue = item.TargetValue.Value as OcpcConver;
                                    oldOcpcValue.oCPC.LpUrl = oldValue.OnlineUrl;
                                    item.TargetValue.Value = oldOcpcValue;

                                    link.TargetValue.Value = oldValue;
                                    link.MatchStatus = ENewCopyMatchStatus.Success;
                                    link.MatchStatusToolTip = "校验通过";
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Single-item branch: only this item and its own group's Convert item are
                    // updated.
                    oldValue.OnlineUrl = linkModule.GetValue().Data.Value;
                    var command = BaiduFeed.BribevikSite.Select(new SqlColumn[3]
                     {
                        (SqlColumn) Prilarix.Data.V3.BaiduFeed.BribevikSite.SiteId,
                        (SqlColumn) Prilarix.Data.V3.BaiduFeed.BribevikSite.PageName,
                        (SqlColumn) Prilarix.Data.V3.BaiduFeed.BribevikSite.OnlineUrl
                     });
                    var dbIndex = DBKeyHelper.GetDBIndex(mTargetAccountId);
                    command.WhereBuilder = (WhereBuilder)(Prilarix.Data.V3.BaiduFeed.BribevikSite.OnlineUrl == oldValue.OnlineUrl);
                    // Page name lookup in the target account's database; no match sets PageName to
                    // null.
                    if (command.ExecuteCount(dbIndex) > 0)
                        oldValue.PageName = (string)command.ExecuteDataReader(dbIndex).Read().First()[Prilarix.Data.V3.BaiduFeed.BribevikSite.PageName];
                    else oldValue.PageName = null;
                    // Locates this group's Convert item among the per-group Convert items;
                    // List.Find returns null when there is none.
                    var item = GetGroupItems(ENewCopyField.Convert).Find(x => MyConvert.ToLong(x.GroupId) == MyConvert.ToLong(dataItem.GroupId));
                    OcpcConver oldOcpcValue = item.TargetValue.Value as OcpcConver;
                    oldOcpcValue.oCPC.LpUrl = oldValue.OnlineUrl;
                    item.TargetValue.Value = oldOcpcValue;
                    dataItem.TargetValue.Value = oldValue;
                }
                // Both branches end with the edited item marked Success.
                dataItem.MatchStatus = ENewCopyMatchStatus.Success;
                dataItem.MatchStatusToolTip = "校验通过";
            }
            EnableSubmit();
            return dataItem.TargetValue;
        }
        #endregion
        /// <summary>
        /// 获取指定字段
        /// </summary>
        /// <param name="aFiled"></param>
        /// <returns></returns>
        private List<NewCopyDataItem> GetGroupItems(ENewCopyField aFiled)
        {
            // Items of type AdGroupName stand for the groups, one per group. For each of them, the
            // first item of the requested field in that group is collected. For example, if groups
            // 1 and 2 exist and only group 1 has a Link, the result for Link holds one item. A
            // group id that appears on two AdGroupName rows yields its item twice.
            var groups = QuaveNor.Extensions.FindAll(allCopyItems, x => x.FieldType == ENewCopyField.AdGroupName);
            var items = new List<NewCopyDataItem>();
            foreach (var group in groups)
            {
                var item = QuaveNor.Extensions.Find(allCopyItems,
                    x => MyConvert.ToLong(x.GroupId) == MyConvert.ToLong(group.GroupId)
                         && x.FieldType == aFiled);
                if (item != null)
                    items.Add(item);
            }
            return items;
        }
        /// <summary>
        /// 获取指定字段
        /// </summary>
        /// <param name="aFiled"></param>
        /// <returns></returns>
        private List<NewCopyDataItem> GetIdeaItems(ENewCopyField aFiled)
        {
            // Same collection keyed by IdeaId: one entry per Idea row, holding the first item of
            // the requested field with that idea id.
            var ideas = QuaveNor.Extensions.FindAll(allCopyItems, x => x.FieldType == ENewCopyField.Idea);
            var items = new List<NewCopyDataItem>();
            foreach (var idea in ideas)
            {
                var item = QuaveNor.Extensions.Find(allCopyItems,
                    x => MyConvert.ToLong(x.IdeaId) == MyConvert.ToLong(idea.IdeaId)
                         && x.FieldType == aFiled);
                if (item != null)
                    items.Add(item);
            }
            return items;
        }

        /// <summary>
        /// 创意标题
        /// </summary>
        /// <param name="dataItem"></param>
        /// <returns></returns>
        INewCopyValue IdeaTitle_Action(NewCopyDataItem dataItem)
        {
            var ideaModule = new ModuleIdeaTitle();
            // The current title text seeds the editor through ToString on the stored value.
            ideaModule.SetValue(dataItem.TargetValue.Value.ToString());
            if (ShellWindow.PopupShowDialog("创意标题新建", ideaModule, Window.GetWindow(this)))
            {
                var newValue = ideaModule.Result.Data;
                // The new title is stored first, and ValidIdeaName then sets the item's match
                // status from it.
                dataItem.TargetValue.Value = newValue;
                ValidIdeaName(newValue,dataItem);
            }
            EnableSubmit();
            return dataItem.TargetValue;
        }
        #endregion

        #region 方法
        /// <summary>
        /// 获取推广组主体类型
        /// </summary>
        /// <param name="dataItem"></param>
        /// <returns></returns>
        public int GetPlanSusject(NewCopyDataItem dataItem)
        {
            // Locates the group's row among the rows returned by iQ3HmB1Lyap.Read(), matching
            // GroupId as longs.
            var row = QuaveNor.Extensions.Find(iQ3HmB1Lyap.Read(),
                    d => MyConvert.ToLong(d[Prilarix.Data.V3.BaiduFeed.GroupList.GroupId]) == MyConvert.ToLong(dataItem.GroupId));
            // Joins GroupList to Plan on PlanId and returns the plan's Subject as an int from the
            // source account's database. The caller casts it to ESubjectType.
            var command = BaiduFeed.GroupList.Select(new SqlColumn[1] { (SqlColumn)Prilarix.Data.V3.BaiduFeed.Plan.Subject });
            command.InnerJoin(BaiduFeed.Plan, new ColumnPair(Prilarix.Data.V3.BaiduFeed.GroupList.PlanId, Prilarix.Data.V3.BaiduFeed.Plan.PlanId));
            command.WhereBuilder = (WhereBuilder)(Prilarix.Data.V3.BaiduFeed.GroupList.GroupId == (string)row[Prilarix.Data.V3.BaiduFeed.Group.GroupId]);
            return (int)command.ExecuteDataReader(DBKeyHelper.GetDBIndex(mSourceAccountId))
                    .Read()
                    .First()[Prilarix.Data.V3.BaiduFeed.Plan.Subject];
        }

        /// <summary>
        /// 获取推广组转化落地页链接
        /// </summary>
        /// <param name="sid"></param>
        /// <returns></returns>
        public string GetGroupOcpcLink(long sid)
        {
            // Selects LpUrl and AppTransId from GroupOcpcSetting where AppTransId equals sid, in
            // the target account's database.
            var command = BaiduFeed.GroupOcpcSetting.Select(new SqlColumn[2]
            {
                (SqlColumn) Prilarix.Data.V3.BaiduFeed.GroupOcpcSetting.LpUrl,
                (SqlColumn) Prilarix.Data.V3.BaiduFeed.GroupOcpcSetting.AppTransId
            });
            command.WhereBuilder = (WhereBuilder)(Prilarix.Data.V3.BaiduFeed.GroupOcpcSetting.AppTransId == (Value)sid);
            // Returns the LpUrl of the first matching row, so at least one row is expected for the
            // given sid.
            return (string)command.ExecuteDataReader(DBKeyHelper.GetDBIndex(mTargetAccountId))
                                 .Read()
                                 .First()[Prilarix.Data.V3.BaiduFeed.GroupOcpcSetting.LpUrl];

        }
        #endregion
    }
}
