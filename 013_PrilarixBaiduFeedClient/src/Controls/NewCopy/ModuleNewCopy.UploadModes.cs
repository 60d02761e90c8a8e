/*
 * Builds the plan, group and creative edit models that a copy operation will upload. It loads
 * source-account records and then overwrites their fields with the target values the user chose in
 * allCopyItems. Each Get…UploadModes method filters allCopyItems by one level and loads the
 * matching records through MaterialDataLoader for mSourceAccountId. It then walks that level's
 * items and applies each one according to its Filed value. Groups are keyed by the plan-level
 * items' ids, and creatives by the group-level items' ids. getPlanByGroupId and GetPlanReaderByIds
 * query the database directly instead; getPlanByGroupId keeps its reader in XBOHmKDcOIN.
 */
using Prilarix.Baidu.Feed.Client.Common;
using QuaveNor.Feed.Baidu.Model;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using Prilarix.Baidu.Feed.Client.Controls.NewCopy.Models;
using QuaveNor.Feed.Baidu;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Baidufeed;
using Prilarix.Common;
using Prilarix.Baidu.Feed.Client.Controls.NewCopy.Enum;
using QuaveNor;
using QuaveNor.Model;
using System;
using Prilarix.Login.V3;
using System.Windows;
using GroupEdit = QuaveNor.Model.GroupBfEdit;
using IdeaEdit = QuaveNor.Model.IdeaBfEdit;
using PlanEdit = QuaveNor.Model.PlanBfEdit;
using AppinfoType = QuaveNor.Baidu.Feed.Model.AppinfoType;
using MaterialDataLoader = Prilarix.Baidu.Feed.Bll.DataManager;

namespace Prilarix.Baidu.Feed.Client.Controls.NewCopy
{
    using Idea = QuaveNor.Baidu.Feed.Idea;
    /// <summary>
    /// ModuleNewCopy.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleNewCopy : UserControlPopup, IResultFilter<HashSet<NewCopyDataItem>>
    {
        /// <summary>
        /// Reads the plan rows whose PlanId is among b from the store chosen by
        /// DBKeyHelper.GetTableIndex(9, a), sorted on PlanId, and maps each row into a PlanEdit.
        /// Column text is parsed with fallbacks rather than exceptions: an unparseable id, DocId or
        /// ChannelId becomes 0, and unparseable nullable fields become null.
        /// </summary>
        private List<PlanEdit> getPlanByGroupId(long a, List<long> b)
        {
            List<Value> aGroupIds = new List<Value>();
            // A null or empty b leaves the id list empty, so the filter below is still built, just
            // with an empty array.
            if (b != null && b.Count > 0)
            {
                foreach (var item in b)
                {
                    aGroupIds.Add(item);
                }
            }
            WhereBuilder a2 = new WhereBuilder();
            a2.And(BaiduFeed.Plan.PlanId == aGroupIds.ToArray());
            var resultData = new List<PlanEdit>();

            Command command = BaiduFeed.Plan.Select(
                BaiduFeed.Plan.PlanId,
                BaiduFeed.PlanList.PlanName,
                BaiduFeed.Plan.Pause,
                BaiduFeed.Plan.Subject,
                BaiduFeed.Plan.Budget,
                BaiduFeed.Plan.Starttime,
                BaiduFeed.Plan.Endtime,
                BaiduFeed.Plan.Schedule,
                BaiduFeed.Plan.Bgtctltype,
                BaiduFeed.Plan.Pause,
                BaiduFeed.Plan.Bstype,
                BaiduFeed.Plan.CampaignType,
                BaiduFeed.Plan.Objective,
                BaiduFeed.Plan.AppName,
                BaiduFeed.Plan.ApkName,
                BaiduFeed.Plan.AppUrl,
                BaiduFeed.Plan.DocId,
                BaiduFeed.Plan.ChannelId,
                BaiduFeed.Plan.Openurl,
                BaiduFeed.Plan.EshopType

                );
            command.WhereBuilder = a2;
            command.Sort = new Sort(BaiduFeed.Plan.PlanId, false);
            // The reader is stored in the XBOHmKDcOIN field rather than a local, so it stays
            // reachable after this method returns.
            this.XBOHmKDcOIN = command.ExecuteDataReader(DBKeyHelper.GetTableIndex(9, a));
            foreach (DataReaderItem item in this.XBOHmKDcOIN?.Read())
            {
                long aGroupId = MyConvert.ToLong((string)item[BaiduFeed.Plan.PlanId], 0L);
                string name = item[BaiduFeed.PlanList.PlanName].ToString();
                // Pause is true only when the column parses to 1; empty or non-numeric text falls
                // back to 0 and gives false.
                bool pause = MyConvert.ToInt((string)item[BaiduFeed.Plan.Pause], 0) == 1;
                int? subject = MyConvert.ToNullableInt(item[BaiduFeed.Plan.Subject]);
                double? budget = MyConvert.ToNullableDouble(item[BaiduFeed.Plan.Budget]);
                DateTime? starttime = MyConvert.ToNullableDateTime(item[BaiduFeed.Plan.Starttime]);
                PlanSchedule[] schedule = getTimeSX(item[BaiduFeed.Plan.Schedule]);
                
                int? bgtctltype = MyConvert.ToNullableInt(item[BaiduFeed.Plan.Bgtctltype]);
                int? bstype = MyConvert.ToNullableInt(item[BaiduFeed.Plan.Bstype]);
                int? objective = MyConvert.ToNullableInt(item[BaiduFeed.Plan.Objective]);
                // CampaignType wraps a parse with fallback 0, so it is never null even when the
                // column is empty.
                PlanEdit planEdit = new PlanEdit
                {
                    PlanId = aGroupId,
                    PlanName = name,
                    Pause = pause,
                    Subject = subject,
                    Budget = budget,
                    StartTime = System.DateTime.Now,
                    Schedule = schedule,
                    Bgtctltype = bgtctltype,
                    BsType = bstype,
                    Objective = objective,
                    CampaignType = new int?(MyConvert.ToInt((string)item[BaiduFeed.Plan.CampaignType], 0))
                };
                int? num = subject;
                int? num2 = 7;
                // This is the lifted form of subject == 7. For subject null, GetValueOrDefault
                // gives 0 and HasValue is false, so the test fails; for 7 both parts hold.
                if (num.GetValueOrDefault() == num2.GetValueOrDefault() & num.HasValue)
                {
                    var eshopType = MyConvert.ToNullableInt(item[BaiduFeed.Plan.EshopType]);
                    // Calling ToString on a null int? returns an empty string, so a missing
                    // EshopType is stored as "" and not as null.
                    planEdit.EshopType = eshopType.ToString();
                }
                // An empty Endtime column leaves EndTime at its default instead of handing empty
                // text to ToDateTime.
                if (item[BaiduFeed.Plan.Endtime].ToString() == "")
                {
                    planEdit.EndTime = default;
                }
                else
                {
                    planEdit.EndTime = MyConvert.ToDateTime((string)item[BaiduFeed.Plan.Endtime]);
                }
                // Appinfo is filled for every row whatever the subject, so non-app plans also
                // carry an AppinfoType with whatever the app columns hold.
                planEdit.Appinfo = new AppinfoType
                {
                    AppName = item[BaiduFeed.Plan.AppName].ToString(),
                    ApkName = item[BaiduFeed.Plan.ApkName].ToString(),
                    AppUrl = item[BaiduFeed.Plan.AppUrl].ToString(),
                    DocId = new long?(MyConvert.ToLong((string)item[BaiduFeed.Plan.DocId], 0L)),
                    ChannelId = new long?(MyConvert.ToLong((string)item[BaiduFeed.Plan.ChannelId], 0L)),
                    Openurl = item[BaiduFeed.Plan.Openurl].ToString()
                };
                resultData.Add(planEdit);
            }

            return resultData;
        }

      

        /// <summary>
        /// Clamps a date so it is not before today. Null stays null. Yesterday at 10:00 becomes
        /// today at 00:00. Today at 15:00 is returned unchanged, because only the date parts are
        /// compared.
        /// </summary>
        private DateTime? checkTime(DateTime? b)
        {
            if (!b.HasValue)
            {
                return null;
            }
            if (b.Value.Date < DateTime.Now.Date)
            {
                return DateTime.Now.Date;
            }
            return b;
        }
        /// <summary>
        /// 获取创意单元数据
        /// </summary>
        /// <returns></returns>
        public List<PlanEdit> GetPlanUploadModes()
        {
            // Plan ids are the MaterialId of each plan-level item, kept in order and with any
            // duplicates.
            List<long> list = new List<long>();
            var items = allCopyItems.FindAll(x => x.Level == LevelType.计划级别).ToList();
            foreach (var item in items)
            {
                list.Add(item.TargetValue.MaterialId);

            }
            // The plans come from the source account, and the returned objects are edited in place
            // below and returned as the upload models.
            List<PlanEdit> result = MaterialDataLoader.Instance.GetPlans(this.mSourceAccountId, list);
            var resultListByPlan = new List<PlanEdit>();
            foreach (var resultItemByPlan in result)
            {
                // Every plan-level item is applied to every loaded plan. If two Plan items carry
                // names "A" then "B", every plan ends up named "B", because the later item
                // overwrites.
                var resultItems = allCopyItems.FindAll(x => x.Level == LevelType.计划级别).ToList();
                foreach (var resultItem in resultItems)
                {
                    switch (resultItem.Filed)
                    {
                        case ENewCopyField.Plan:
                            resultItemByPlan.PlanName = resultItem.TargetValue.Value.ToString();
                            // For subject 7, renaming the plan also sets EshopType to
                            // GetHashedName(1128).
                            if (resultItemByPlan.Subject.Value == 7)
                            {
                                resultItemByPlan.EshopType = EntityExtTableNames.GetHashedName(1128);
                            }
                            break;
                        case ENewCopyField.AppIOSLink://appIOS链接
                            resultItemByPlan.Appinfo.AppUrl = resultItem.TargetValue.Value.ToString();
                            break;
                        case ENewCopyField.AppIOSName://appIOS下载应用
                            resultItemByPlan.Appinfo.AppName = resultItem.TargetValue.Value.ToString();
                            break;
                        case ENewCopyField.App://应用下载 唤起选择应用
                            // appModel is null when the item's value is not an AppinfoTypeModel.
                            var appModel = resultItem.TargetValue.Value as AppinfoTypeModel;
                            if (resultItemByPlan.Appinfo != null)
                            {
                                if (resultItemByPlan.Subject.Value == 3) //唤起场景
                                {
                                    // Openurl gets one of two GetHashedName values, chosen by
                                    // isUpChannel for this item.
                                    resultItemByPlan.Appinfo.Openurl = isUpChannel(resultItem) ? EntityExtTableNames.GetHashedName(1128) : EntityExtTableNames.GetHashedName(5266);
                                    resultItemByPlan.Appinfo.ChannelId = appModel.AppinfoType.ChannelId;
                                    // Only the text before the first '(' is kept, so "Demo(v2)"
                                    // becomes "Demo"; a name with no '(' is kept whole.
                                    resultItemByPlan.Appinfo.AppName = appModel.AppName.Split('(')[0];
                                    resultItemByPlan.Appinfo.DocId = appModel.AppinfoType.DocId;
                                    resultItemByPlan.Appinfo.AppStatus = resultItemByPlan.Appinfo.AppStatus;
                                    // This break leaves the switch, so on the subject-3 path
                                    // Appinfo.Name is not set. Other subjects fall through to the
                                    // Name assignment below.
                                    break; 
                                }
                            }
                            
                            // Name receives the item's value in text form, as produced by that
                            // value's ToString.
                            resultItemByPlan.Appinfo.Name = resultItem.TargetValue.Value.ToString();
                            break;
                    }
                }
                resultListByPlan.Add(resultItemByPlan);
            }
            return resultListByPlan;
        }


        /// <summary>
        /// 获取组数据
        /// </summary>
        /// <returns></returns>
        public List<GroupEdit> GetGroupUploadModes()
        {
            // Plan ids come from the plan-level items, and groups are loaded once per id in that
            // list. A plan id listed twice therefore has its groups loaded and added to the result
            // twice.
            List<NewCopyDataItem> needPlanTargets = allCopyItems.FindAll(x => x.Level == LevelType.计划级别).ToList();
            List<NewCopyDataItem> needGroupTargets = new List<NewCopyDataItem>();
            List<long> aPlanIds = new List<long>();
            foreach (var item in needPlanTargets)
            {
                var a = allCopyItems.FindAll(x => x.Level == LevelType.组级别);
                aPlanIds.Add(item.TargetValue.MaterialId);
                needGroupTargets.AddRange(a);
            }

            List<long> aGroupIds = new List<long>();
            foreach (var item in needGroupTargets)
            {
                aGroupIds.Add(item.TargetValue.MaterialId);
            }
            GetPlanReaderByIds(aGroupIds).Read();
            List<GroupEdit> result = new List<GroupEdit>();
            foreach (var aPlanId in aPlanIds)
            {
                // GetGroups returns the GroupEdit objects under aPlanId in the source account;
                // each one is edited in place and then added to the result.
                var plans = MaterialDataLoader.Instance.GetGroups(this.mSourceAccountId, aPlanId);
                if (plans.Count > 0)
                {
                    foreach (var planItem in plans)
                    {
                        // As with plans, every group-level item is applied to every loaded group,
                        // and a later item of the same field overwrites an earlier one.
                        var items = allCopyItems.FindAll(x => x.Level == LevelType.组级别).ToList();
                        foreach (var item in items)
                        {
                            switch (item.Filed)
                            {
                                case ENewCopyField.Group:
                                    planItem.GroupName = item.TargetValue.Value.ToString();
                                    break;
                                case ENewCopyField.Convert:
                                    // The conversion target is applied only to groups that already
                                    // have bid type 3 and an Ocpc object. Ocpc is replaced with
                                    // the item's oCPC, and for plan subject 4 the two bids and the
                                    // skip-stage flag are then cleared.
                                    if (planItem.Bidtype == 3 && planItem.Ocpc != null)
                                    {
                                        var ocpc = item.TargetValue.Value as OcpcConver;
                                        planItem.Ocpc = ocpc.oCPC;
                                        if (this.getPlanSubject(item) == 4)
                                        {
                                            planItem.Ocpc.DeepOcpcBid = null;
                                            planItem.Ocpc.IsSkipStageOne = null;
                                            planItem.Ocpc.OcpcBid = null;
                                        }
                                        
                                    }
                                    break;
                                case ENewCopyField.Link:
                                    // The landing URL is only rewritten for subject 1 groups that
                                    // have bid type 3 and an existing Ocpc; other groups keep
                                    // their loaded LpUrl.
                                    if (this.GetPlanSusject(item) == 1) //判断投放场景 营销推广场景
                                    {
                                        if (planItem.Bidtype == 3 && planItem.Ocpc != null)
                                        {
                                            // A site-page value supplies its OnlineUrl. Any other
                                            // value supplies its text form.
                                            var itemPSite = item.TargetValue.Value as ModuleSitePageItem;
                                            if (itemPSite != null)
                                            {
                                                planItem.Ocpc.LpUrl = itemPSite.OnlineUrl;
                                            }
                                            else
                                            {
                                                planItem.Ocpc.LpUrl = item.TargetValue.Value.ToString();
                                            }
                                            
                                        }  
                                    }
                                    break;
                                case ENewCopyField.TargetingPackage://定向包设置
                                    var tp = item.TargetValue.Value as TargetingPackage;
                                    // Only a package with a positive AtpFeedId replaces the
                                    // group's; a null package or an id of 0 keeps the loaded
                                    // value.
                                    if (tp != null && tp.AtpFeedId > 0)
                                    {
                                        planItem.AtpFeedId = tp.AtpFeedId;
                                    }
                                    break;
                                // Android and IOS items are matched here but change nothing on the
                                // group.
                                case ENewCopyField.Android:

                                    break;
                                case ENewCopyField.IOS:

                                    break;

                            }
                        }
                        result.Add(planItem);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 获取创意数据
        /// </summary>
        /// <returns></returns>
        public List<IdeaEdit> GetIdeaUploadModes()
        {
            // The group ids are taken once from the group-level items, so each group's creatives
            // are loaded once.
            //获取组数据
            List<NewCopyDataItem> needGroupTargets = allCopyItems.FindAll(x => x.Level == LevelType.组级别).ToList();
            List<long> needMateriaIdeaId = new List<long>();
            foreach (var item in needGroupTargets)
            {
                needMateriaIdeaId.Add(item.TargetValue.MaterialId);
            }
            List<IdeaEdit> result = new List<IdeaEdit>();
            foreach (var groupId in needMateriaIdeaId.Distinct())
            {
                // GetIdeas returns the creatives under groupId in the source account; each one is
                // adjusted in place and added to the result.
                var groups = MaterialDataLoader.Instance.GetIdeas(this.mSourceAccountId, groupId);
                if (groups.Count > 0)
                {
                    foreach (var groupItem in groups)
                    {
                        //如果无横版封面，调列表接口获取一次
                        if (groupItem.Material.HorizontalCover == null &&
                            (groupItem.Materialstyle == 111 || groupItem.Materialstyle == 112))
                        {
                            // The extra list call is made only for styles 111 and 112 when no
                            // horizontal cover was loaded. An IdeaId of null is sent as 0, and a
                            // null Datas leaves the cover null.
                            var infos = Idea.List(
                                mSourceAccountId,
                                EIdType.创意, new long[] { groupItem.IdeaId.GetValueOrDefault() }).Datas;
                            groupItem.Material.HorizontalCover = infos?[0].Material.HorizontalCover;
                        }

                        if (groupItem.Material.HorizontalCover != null) //智能裁剪
                        {
                            // Any cover, whether loaded or fetched above, is passed through
                            // SmartCropImage with both account ids and the style, and the returned
                            // value replaces it.
                            groupItem.Material.HorizontalCover = MaterialStyleHelper.SmartCropImage(
                                mSourceAccountId, mTargetAccountId, groupItem.Material.HorizontalCover,
                                (int)groupItem.Materialstyle.GetValueOrDefault());
                        }

                        // Copies inside one account keep the material as loaded. Cross-account
                        // copies reprocess Poster, Elements and Pictures for the creative's style
                        // and replace the source values.
                        if (mSourceAccountId != mTargetAccountId)
                        {
                            groupItem.Material.Poster = this.GetImage(groupItem.Material.Poster, (int)groupItem.Materialstyle.GetValueOrDefault());
                            groupItem.Material.Elements = CropImage(groupItem.Material, (int)groupItem.Materialstyle.GetValueOrDefault());
                            groupItem.Material.Pictures = GetPicture(groupItem.Material.Pictures, (int)groupItem.Materialstyle.GetValueOrDefault());
                            // The video is looked up by the source Videoid's text. On a match its
                            // VideoId replaces the old one; otherwise the source id is kept.
                            VideoSimpleInfo videoSimpleInfo = GetVideoByVideoName(groupItem.Material.Videoid.ToString());
                            if (null != videoSimpleInfo)
                            {
                                groupItem.Material.Videoid = videoSimpleInfo.VideoId;
                            }
                            // Posterid and HorizontalCoverId are cleared, leaving only the
                            // processed image values on the material.
                            groupItem.Material.Posterid = null;
                            groupItem.Material.HorizontalCoverId = null;
                        }

                        // Every creative-level item is applied to every creative, with later items
                        // of the same field overwriting earlier ones.
                        var items = allCopyItems.FindAll(x => x.Level == LevelType.创意级别);
                        foreach (var item in items)
                        {
                            switch (item.Filed)
                            {
                                case ENewCopyField.Idea:
                                    groupItem.IdeaName = item.TargetValue.Value.ToString();
                                    break;
                                case ENewCopyField.BrandPromotion:
                                    var value = item.TargetValue.Value as BrandPromotion;
                                    if (value != null)
                                    {
                                        // ImgUrl goes into both UserPortraitEshop and
                                        // UserPortrait. A value that is not a BrandPromotion is
                                        // ignored.
                                        groupItem.Material.Brand = value.BrandName;
                                        groupItem.Material.UserPortraitEshop = value.ImgUrl;
                                        groupItem.Material.MonitorUrl = value.MonitorUrl;
                                        groupItem.Material.UserPortrait = value.ImgUrl;
                                    }
                                    break;
                            }
                        }
                        result.Add(groupItem);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Selects group rows from the source account's database, inner-joined to GroupList and
        /// GroupOcpcList on group id and filtered to the given ids. Because the joins are inner, a
        /// group with no matching row in either list table is left out of the result.
        /// </summary>
        public DataReader GetPlanReaderByIds(List<long> aGroupIds)
        {
            var command = BaiduFeed.Group.Select();
            command.InnerJoin(BaiduFeed.GroupList,
                new ColumnPair(BaiduFeed.GroupList.GroupId, BaiduFeed.Group.GroupId));
            command.InnerJoin(BaiduFeed.GroupOcpcList,
                new ColumnPair(BaiduFeed.GroupOcpcList.GroupId, BaiduFeed.GroupList.GroupId));
            command.WhereBuilder = BaiduFeed.GroupList.GroupId == aGroupIds.ToArray();
            return command.ExecuteDataReader(DBKeyHelper.GetDBIndex(this.mSourceAccountId));
        }

    }
}
