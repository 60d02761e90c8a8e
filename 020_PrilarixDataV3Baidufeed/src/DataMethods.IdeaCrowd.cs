/*
 * Maps Baidu Feed model objects (ideas, external audience crowds, ATP audience packages, WTP
 * packages, custom media packages, OCPC conversion packages and videos) onto parameter rows and
 * writes them to the BaiduFeed tables through insert, update and delete commands. Each entity has
 * a private converter that turns one model object into a ParameterArray, and overloaded ListEvent
 * and EditEvent methods, plus a delete method per entity, build commands from those arrays and run
 * them with the SQL helper obtained from the auth object. Ideas and ATP packages span two tables:
 * the converter returns the main row and hands back the second row through an out parameter. The
 * idea insert and both ATP writes store that second row first and touch the main table only when
 * the first write reported affected rows. The idea insert also fills in missing plan ids by
 * reading group-to-plan pairs from GroupList before converting.
 */
using System.Collections.Generic;
using System.Linq;
using QuaveNor;
using IdeaInfo = QuaveNor.Model.IdeaBfInfo;

namespace Prilarix.Data.V3.Baidufeed
{
    public partial class DataMethods
    {
        /// <summary>
        /// Inserts ideas into IdeaList and Idea, first resolving PlanId from GroupList for ideas
        /// that arrive without one; the caller's items are changed in place.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int ListEvent(SDK.Auth auth, IdeaInfo[] infoArray)
        {
            List<Parameters> resultList = new List<Parameters>();
            List<Parameters> adgroupPacks = new List<Parameters>();
            // Maps group id to plan id for the groups looked up below; when GroupList returns the
            // same group twice, the last row read wins.
            Dictionary<long, long> adgroupPlans = new Dictionary<long, long>();
            // Only items with no PlanId need a lookup; a null GroupId becomes 0 through
            // GetValueOrDefault, so such an item queries for group 0.
            var adgroupIds = infoArray.FindAll(d => d.PlanId == null)?.Select(d => d.GroupId.GetValueOrDefault()).ToArray();
            if (adgroupIds != null && adgroupIds.Length > 0)
            {
                // Reads just the GroupId and PlanId columns, filtered by the group ids collected
                // above.
                var ds = BaiduFeed.GroupList.Select(BaiduFeed.GroupList.GroupId, BaiduFeed.GroupList.PlanId);
                ds.WhereBuilder = BaiduFeed.GroupList.GroupId == adgroupIds;
                var reader = ds.ExecuteDataReader(GetSqlHelper(auth));
                // A null reader leaves the map empty, so every item keeps the PlanId it came with.
                if (reader != null)
                {
                    foreach (var item in reader.Read())
                    {
                        // The values are unboxed as long, so both columns must come back as 64-bit
                        // integers or the cast throws InvalidCastException.
                        adgroupPlans[(long)item[BaiduFeed.GroupList.GroupId]] = (long)item[BaiduFeed.GroupList.PlanId];
                    }
                }

            }
            foreach (var item in infoArray)
            {
                long planid;
                // Any item whose GroupId was fetched gets that row's PlanId, even one that already
                // had a plan. Example: A (group 5, plan null) and B (group 5, plan 9); the lookup
                // returns plan 12 for group 5, and both end up with PlanId 12.
                if (adgroupPlans.TryGetValue(item.GroupId.GetValueOrDefault(), out planid))
                {
                    item.PlanId = planid;
                }
                ParameterArray adgroupPack;
                // GetParameters returns the Idea row and hands back the IdeaList row through the
                // out parameter, so the two lists stay index-aligned, one pair per item.
                resultList.Add(GetParameters(item, out adgroupPack));
                adgroupPacks.Add(adgroupPack);
            }
            // IdeaList rows are written first; the Idea rows go in only when that insert reports
            // at least one affected row, and the method returns the Idea insert count, or -1
            // otherwise.
            if (BaiduFeed.IdeaList.Insert(adgroupPacks.ToArray()).ExecuteNonQuery(GetSqlHelper(auth)) > 0)
            {
                return BaiduFeed.Idea.Insert(resultList.ToArray()).ExecuteNonQuery(GetSqlHelper(auth));
            }
            return -1;
        }

        /// <summary>
        /// 修改
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int EditEvent(SDK.Auth auth, IdeaInfo[] infoArray)
        {
            List<Command> updates = new List<Command>();
            // For each item two commands are queued, Idea then IdeaList, both matched on the
            // item's IdeaId and both fed from the same GetParameters call.
            foreach (var item in infoArray)
            {
                ParameterArray forList;
                updates.Add(BaiduFeed.Idea.UpdateIgnoreNull(GetParameters(item, out forList), BaiduFeed.Idea.IdeaId == item.IdeaId));
                updates.Add(BaiduFeed.IdeaList.UpdateIgnoreNull(forList, BaiduFeed.IdeaList.IdeaId == item.IdeaId));
            }
            // All queued commands run in one Operation.ExecuteNonQuery call, and its result is
            // returned; an empty input queues no commands.
            return Operation.ExecuteNonQuery(GetSqlHelper(auth), updates.ToArray());
        }

        /// <summary>
        /// 删除
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int DeleteIdeaEvent(SDK.Auth auth, long[] datas)
        {
            // An empty id array hands Delete a null condition instead of one built from zero ids;
            // what Delete does with a null condition is up to the query library.
            return BaiduFeed.Idea.Delete(datas.Length == 0 ? null : BaiduFeed.Idea.IdeaId == datas).ExecuteNonQuery(GetSqlHelper(auth));
        }


        /// <summary>
        /// 转换
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ParameterArray GetParameters(IdeaInfo item, out ParameterArray listPre)
        {
            // pre collects the IdeaList row: plan, group, idea id, name and, further down, the
            // material title.
            ParameterArray pre = new ParameterArray();
            pre.Add(BaiduFeed.IdeaList.PlanId, item.PlanId);
            pre.Add(BaiduFeed.IdeaList.GroupId, item.GroupId);
            pre.Add(BaiduFeed.IdeaList.IdeaId, item.IdeaId);
            pre.Add(BaiduFeed.IdeaList.Name, item.IdeaName);
            // parameterArray collects the Idea row, starting with the idea's own fields before the
            // material fields.
            ParameterArray parameterArray = new ParameterArray();
            parameterArray.Add(BaiduFeed.Idea.IdeaId, item.IdeaId);
            parameterArray.Add(BaiduFeed.Idea.MaterialStyle, item.Materialstyle);
            parameterArray.Add(BaiduFeed.Idea.Pause, item.Pause);
            parameterArray.Add(BaiduFeed.Idea.Status, item.Status);
            // Material is added here, before the null check below, so an idea without material
            // records its original null in this column.
            parameterArray.Add(BaiduFeed.Idea.Material, item.Material);
            parameterArray.Add(BaiduFeed.Idea.Refusereason, item.Refusereason);
            parameterArray.Add(BaiduFeed.Idea.IdeaType, item.IdeaType);
            parameterArray.Add(BaiduFeed.Idea.ShowMt, item.ShowMt);
            parameterArray.Add(BaiduFeed.Idea.AddTime, item.AddTime);
            parameterArray.Add(BaiduFeed.Idea.Pageid, item.Pageid);
            // A missing Material is replaced with an empty one so the property reads that follow
            // cannot throw; this also replaces the caller's item.Material, and the subfields then
            // carry whatever a new Material holds.
            if (item.Material == null)
            {
                item.Material = new SDK.Baidu.Feed.Model.Material();
            }
            pre.Add(BaiduFeed.IdeaList.Title, item.Material.Title);
            // The IdeaList row is complete once the title is added, so it is handed out here;
            // everything after this fills only the Idea row.
            listPre = pre;
            parameterArray.Add(BaiduFeed.Idea.Brand, item.Material.Brand);
            parameterArray.Add(BaiduFeed.Idea.Subtitle, item.Material.Subtitle);
            parameterArray.Add(BaiduFeed.Idea.UserPortrait, item.Material.UserPortrait);
            parameterArray.Add(BaiduFeed.Idea.Pictures, item.Material.Pictures);
            parameterArray.Add(BaiduFeed.Idea.PictureWidth, item.Material.PictureWidth);
            parameterArray.Add(BaiduFeed.Idea.PictureHeight, item.Material.PictureHeight);
            parameterArray.Add(BaiduFeed.Idea.Url, item.Material.Url);

            parameterArray.Add(BaiduFeed.Idea.DownloadUrl, item.Material.DownloadUrl);
            parameterArray.Add(BaiduFeed.Idea.Videoid, item.Material.Videoid);
            parameterArray.Add(BaiduFeed.Idea.Poster, item.Material.Poster);


            parameterArray.Add(BaiduFeed.Idea.VideoText1, item.Material.VideoText1);
            parameterArray.Add(BaiduFeed.Idea.VideoText2, item.Material.VideoText2);

            parameterArray.Add(BaiduFeed.Idea.NaUrl, item.Material.NaUrl);
            parameterArray.Add(BaiduFeed.Idea.MonitorUrl, item.Material.MonitorUrl);
            parameterArray.Add(BaiduFeed.Idea.ExposureUrl, item.Material.ExposureUrl);
            parameterArray.Add(BaiduFeed.Idea.BrandEshop, item.Material.BrandEshop);
            parameterArray.Add(BaiduFeed.Idea.UserPortraitEshop, item.Material.UserPortraitEshop);
            parameterArray.Add(BaiduFeed.Idea.UrlEshop, item.Material.UrlEshop);
            parameterArray.Add(BaiduFeed.Idea.IsDeprecatePictureSize, item.Material.IsDeprecatePictureSize);
            parameterArray.Add(BaiduFeed.Idea.IsDeleteDownloadUrl, item.Material.IsDeleteDownloadUrl);
            parameterArray.Add(BaiduFeed.Idea.Elements, item.Material.Elements);
            return parameterArray;
        }


        /// <summary>
        /// 添加
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int ListEvent(SDK.Auth auth, SDK.Baidu.Feed.Model.ExtAudienceInfo[] infoArray)
        {
            // Converts each crowd into a MaterialExtAudiencePackage row and inserts all of them in
            // one command, returning the count ExecuteNonQuery reports.
            List<Parameters> resultList = new List<Parameters>();
            foreach (var item in infoArray)
            {
                resultList.Add(GetExtAudienceParameters(item));
            }
            return BaiduFeed.MaterialExtAudiencePackage.Insert(resultList.ToArray()).ExecuteNonQuery(GetSqlHelper(auth));
        }

        /// <summary>
        /// 修改
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int EditEvent(SDK.Auth auth, SDK.Baidu.Feed.Model.ExtAudienceInfo[] infoArray)
        {
            List<Command> updates = new List<Command>();
            foreach (var item in infoArray)
            {
                // Crowds are matched on the GroupId column, which GetExtAudienceParameters fills
                // from CrowdId.
                updates.Add(BaiduFeed.MaterialExtAudiencePackage.UpdateIgnoreNull(GetExtAudienceParameters(item), BaiduFeed.MaterialExtAudiencePackage.GroupId == item.CrowdId));
            }
            return Operation.ExecuteNonQuery(GetSqlHelper(auth), updates.ToArray());
        }

        /// <summary>
        /// 删除
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int DeleteCrowdEvent(SDK.Auth auth, params long[] datas)
        {
            // Same empty-array rule as DeleteIdeaEvent: no ids give a null condition. As a params
            // method, it can be called with the ids listed directly.
            return BaiduFeed.MaterialExtAudiencePackage.Delete(datas.Length == 0 ? null : BaiduFeed.MaterialExtAudiencePackage.GroupId == datas).ExecuteNonQuery(GetSqlHelper(auth));
        }



        /// <summary>
        /// 转换
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ParameterArray GetExtAudienceParameters(SDK.Baidu.Feed.Model.ExtAudienceInfo item)
        {
            // Crowd properties map one to one onto the package's Group columns, with Status going
            // to GroupStatus; values are copied as they are, with no conversion.
            ParameterArray parameterArray = new ParameterArray();
            parameterArray.Add(BaiduFeed.MaterialExtAudiencePackage.GroupId, item.CrowdId);
            parameterArray.Add(BaiduFeed.MaterialExtAudiencePackage.GroupName, item.CrowdName);
            parameterArray.Add(BaiduFeed.MaterialExtAudiencePackage.GroupTypeDesc, item.CrowdTypeDesc);
            parameterArray.Add(BaiduFeed.MaterialExtAudiencePackage.GroupStatus, item.Status);
            parameterArray.Add(BaiduFeed.MaterialExtAudiencePackage.GroupCount, item.CrowdCount);
            parameterArray.Add(BaiduFeed.MaterialExtAudiencePackage.CreateTime, item.CreateTime);
            parameterArray.Add(BaiduFeed.MaterialExtAudiencePackage.ExpireTime, item.ExpireTime);
            parameterArray.Add(BaiduFeed.MaterialExtAudiencePackage.CreateBy, item.CreateBy);
            parameterArray.Add(BaiduFeed.MaterialExtAudiencePackage.DailyCount, item.DailyCount);
            parameterArray.Add(BaiduFeed.MaterialExtAudiencePackage.DspStats, item.DspStats);

            parameterArray.Add(BaiduFeed.MaterialExtAudiencePackage.DspStatus, item.DspStatus);
            return parameterArray;
        }


        /// <summary>
        /// 添加atp受众
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int ListEvent(SDK.Auth auth, SDK.Baidu.Feed.Model.AtpFeedInfo[] infoArray)
        {
            List<Parameters> resultList = new List<Parameters>();
            List<Parameters> listList = new List<Parameters>();
            foreach (var item in infoArray)
            {
                ParameterArray listPre;
                // Each item yields its package row and, through listPre, its targeting row for
                // MaterialAudience.
                resultList.Add(GetAtpFeedParameters(item, out listPre));
                listList.Add(listPre);
            }
            // Targeting rows are inserted first; the package rows follow only when that insert
            // affected rows, otherwise -1 is returned.
            if (BaiduFeed.MaterialAudience.Insert(listList.ToArray()).ExecuteNonQuery(GetSqlHelper(auth)) > 0)
            {
                return BaiduFeed.MaterialAudiencePackage.Insert(resultList.ToArray()).ExecuteNonQuery(GetSqlHelper(auth));
            }
            return -1;
        }

        /// <summary>
        /// 修改
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int EditEvent(SDK.Auth auth, SDK.Baidu.Feed.Model.AtpFeedInfo[] infoArray)
        {
            var updates = new List<Command>();
            var inserts = new List<Parameters>();
            foreach (var item in infoArray)
            {
                ParameterArray listPre;
                // Packages are updated in place by AtpFeedId, while their targeting is written as
                // new MaterialAudience rows instead of updated; an item without Audience gives a
                // null listPre and adds no row.
                updates.Add(BaiduFeed.MaterialAudiencePackage.UpdateIgnoreNull(GetAtpFeedParameters(item, out listPre), BaiduFeed.MaterialAudiencePackage.AtpFeedId == item.AtpFeedId));
                if (listPre != null)
                {
                    inserts.Add(listPre);
                }
            }
            // bl starts true, so when no item carries an Audience the updates still run; it turns
            // false only when the insert reports zero affected rows, and then -1 is returned
            // without running any update.
            bool bl = true;
            if(inserts.Count > 0) bl = BaiduFeed.MaterialAudience.Insert(inserts.ToArray()).ExecuteNonQuery(GetSqlHelper(auth)) > 0;
            if (bl)
            {
                // All package updates run together in one Operation.ExecuteNonQuery call.
                return Operation.ExecuteNonQuery(GetSqlHelper(auth), updates.ToArray());

            }
            return -1;
        }

        /// <summary>
        /// 删除
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int DeleteAtpFeedEvent(SDK.Auth auth, params long[] datas)
        {
            return BaiduFeed.MaterialAudiencePackage.Delete(datas.Length == 0 ? null : BaiduFeed.MaterialAudiencePackage.AtpFeedId == datas).ExecuteNonQuery(GetSqlHelper(auth));
        }



        /// <summary>
        /// 转换
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ParameterArray GetAtpFeedParameters(SDK.Baidu.Feed.Model.AtpFeedInfo item, out ParameterArray listPre)
        {
            // listPre stays null unless the item has an Audience, which is how EditEvent tells
            // whether a targeting row exists.
            listPre = null;
            ParameterArray parameterArray = new ParameterArray();
            if (item.Audience != null)
            {
                // The hash of the null-skipping JSON form of the Audience is stored in both the
                // targeting row and the package row, which links the two; audiences that serialize
                // to the same text share one TargetMd5.
                var md5 = Prilarix.Common.MyMD5.Encrypt(Prilarix.Common.MyJson.SerializeObjectIgnoreNull(item.Audience));
                ParameterArray pre = new ParameterArray();
                pre.Add(BaiduFeed.MaterialAudience.TargetMd5, md5);
                pre.Add(BaiduFeed.MaterialAudience.Age, item.Audience.Age);
                pre.Add(BaiduFeed.MaterialAudience.Sex, item.Audience.Sex);
                pre.Add(BaiduFeed.MaterialAudience.Education, item.Audience.Education);
                pre.Add(BaiduFeed.MaterialAudience.Region, item.Audience.Region);
                pre.Add(BaiduFeed.MaterialAudience.IntentTag, item.Audience.IntentTag);
                pre.Add(BaiduFeed.MaterialAudience.IntentIntension, item.Audience.IntentIntension);
                pre.Add(BaiduFeed.MaterialAudience.Keywords, item.Audience.Keywords);
                pre.Add(BaiduFeed.MaterialAudience.KeywordsExtend, item.Audience.KeywordsExtend);
                pre.Add(BaiduFeed.MaterialAudience.ArticleType, item.Audience.ArticleType);

                pre.Add(BaiduFeed.MaterialAudience.Place, item.Audience.Place);
                pre.Add(BaiduFeed.MaterialAudience.BizArea, item.Audience.BizArea);
                pre.Add(BaiduFeed.MaterialAudience.CustomArea, item.Audience.CustomArea);
                pre.Add(BaiduFeed.MaterialAudience.Useractiontype, item.Audience.Useractiontype);
                pre.Add(BaiduFeed.MaterialAudience.Device, item.Audience.Device);
                pre.Add(BaiduFeed.MaterialAudience.Net, item.Audience.Net);
                pre.Add(BaiduFeed.MaterialAudience.App, item.Audience.App);
                pre.Add(BaiduFeed.MaterialAudience.Crowd, item.Audience.Crowd);
                pre.Add(BaiduFeed.MaterialAudience.ExcludeCrowd, item.Audience.ExcludeCrowd);
                pre.Add(BaiduFeed.MaterialAudience.MediaBindType, item.Audience.MediaBindType);
                pre.Add(BaiduFeed.MaterialAudience.MediaCategoriesBindType, item.Audience.MediaCategoriesBindType);
                pre.Add(BaiduFeed.MaterialAudience.MediaCategories, item.Audience.MediaCategories);
                pre.Add(BaiduFeed.MaterialAudience.MediaidsBindType, item.Audience.MediaidsBindType);
                pre.Add(BaiduFeed.MaterialAudience.MediaPackage, item.Audience.MediaPackage);
                pre.Add(BaiduFeed.MaterialAudience.Mediaids, item.Audience.Mediaids);
                pre.Add(BaiduFeed.MaterialAudience.NewInterests, item.Audience.NewInterests);
                pre.Add(BaiduFeed.MaterialAudience.AndroidVersion, item.Audience.AndroidVersion);
                pre.Add(BaiduFeed.MaterialAudience.IosVersion, item.Audience.IosVersion);
                pre.Add(BaiduFeed.MaterialAudience.LifeStage, item.Audience.LifeStage);
                pre.Add(BaiduFeed.MaterialAudience.CustomMediaPackage, item.Audience.CustomMediaPackage);
                pre.Add(BaiduFeed.MaterialAudience.CustomAge, item.Audience.CustomAge);
                pre.Add(BaiduFeed.MaterialAudience.AutoExpansion, item.Audience.AutoExpansion);
                pre.Add(BaiduFeed.MaterialAudience.DeeplinkOnly, item.Audience.DeeplinkOnly);

                listPre = pre;

                // TargetMd5 is set on the package only inside this branch, so a package without
                // Audience carries no TargetMd5 parameter at all.
                parameterArray.Add(BaiduFeed.MaterialAudiencePackage.TargetMd5, md5);
            }

            parameterArray.Add(BaiduFeed.MaterialAudiencePackage.AtpFeedId, item.AtpFeedId);
            parameterArray.Add(BaiduFeed.MaterialAudiencePackage.AtpFeedName, item.AtpFeedName);
            parameterArray.Add(BaiduFeed.MaterialAudiencePackage.AtpFeedDesc, item.AtpFeedDesc);
            parameterArray.Add(BaiduFeed.MaterialAudiencePackage.Subject, item.Subject);
            // Ftypes is sorted in place, which also reorders the caller's array, so a given set of
            // types is stored in ascending order; Array.Sort throws ArgumentNullException on null,
            // so Ftypes must be set.
            System.Array.Sort(item.Ftypes);
            parameterArray.Add(BaiduFeed.MaterialAudiencePackage.Ftypes, item.Ftypes);
            parameterArray.Add(BaiduFeed.MaterialAudiencePackage.Producttypes, item.Producttypes);
            parameterArray.Add(BaiduFeed.MaterialAudiencePackage.RelatedAdgroupFeeds, item.RelatedAdgroupFeeds);
            parameterArray.Add(BaiduFeed.MaterialAudiencePackage.CampaignType, item.CampaignType);
            parameterArray.Add(BaiduFeed.MaterialAudiencePackage.Objective, item.Objective);
            // Only the first delivery type is stored; an empty DeliveryType stores the element
            // type's default value.
            parameterArray.Add(BaiduFeed.MaterialAudiencePackage.DeliveryType, item.DeliveryType.FirstOrDefault());
            return parameterArray;
        }


        /// <summary>
        /// 添加
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int ListEvent(SDK.Auth auth, SDK.Baidu.Feed.Model.WtpFeedInfo[] infoArray)
        {
            List<Parameters> resultList = new List<Parameters>();
            foreach (var item in infoArray)
            {
                resultList.Add(GetWtpParameters(item));
            }
            // All WtpFeedInfo rows go into Wtp in one insert, and the count ExecuteNonQuery
            // reports is returned.
            return BaiduFeed.Wtp.Insert(resultList.ToArray()).ExecuteNonQuery(GetSqlHelper(auth));
        }

        /// <summary>
        /// 修改
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int EditEvent(SDK.Auth auth, SDK.Baidu.Feed.Model.WtpFeedInfo[] infoArray)
        {
            var updates = new List<Command>();
            foreach (var item in infoArray)
            {
                // Each update is matched on WtpId, which GetWtpParameters also writes, so the key
                // column is set to its own value.
                updates.Add(BaiduFeed.Wtp.UpdateIgnoreNull(GetWtpParameters(item), BaiduFeed.Wtp.WtpId == item.WtpId));

            }
            return Operation.ExecuteNonQuery(GetSqlHelper(auth), updates.ToArray());
        }

        /// <summary>
        /// 删除
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int DeleteWtpFeedEvent(SDK.Auth auth, params long[] datas)
        {
            // Deletes Wtp rows by WtpId; no ids give a null condition, as in the other delete
            // methods.
            return BaiduFeed.Wtp.Delete(datas.Length == 0 ? null : BaiduFeed.Wtp.WtpId == datas).ExecuteNonQuery(GetSqlHelper(auth));
        }



        /// <summary>
        /// 转换
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ParameterArray GetWtpParameters(SDK.Baidu.Feed.Model.WtpFeedInfo item)
        {
            // Copies four fields across unchanged: id, name, keywords and estimate.
            ParameterArray parameterArray = new ParameterArray();
            parameterArray.Add(BaiduFeed.Wtp.WtpId, item.WtpId);
            parameterArray.Add(BaiduFeed.Wtp.WtpName, item.WtpName);

            parameterArray.Add(BaiduFeed.Wtp.Keywords, item.Keywords);

            parameterArray.Add(BaiduFeed.Wtp.Estimate, item.Estimate);
            return parameterArray;
        }

        /// <summary>
        /// 添加
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int ListEvent(SDK.Auth auth, SDK.Baidu.Feed.Model.CustomMPInfo[] infoArray)
        {
            List<Parameters> resultList = new List<Parameters>();
            foreach (var item in infoArray)
            {
                resultList.Add(GetMpParameters(item));
            }
            // All custom media packages go into Mp in one insert, and the reported count is
            // returned.
            return BaiduFeed.Mp.Insert(resultList.ToArray()).ExecuteNonQuery(GetSqlHelper(auth));
        }

        /// <summary>
        /// 修改
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int EditEvent(SDK.Auth auth, SDK.Baidu.Feed.Model.CustomMPInfo[] infoArray)
        {
            var updates = new List<Command>();
            foreach (var item in infoArray)
            {
                // Each update is matched on MpId; the commands run together below.
                updates.Add(BaiduFeed.Mp.UpdateIgnoreNull(GetMpParameters(item), BaiduFeed.Mp.MpId == item.MpId));

            }
            return Operation.ExecuteNonQuery(GetSqlHelper(auth), updates.ToArray());
        }

        /// <summary>
        /// 删除
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int DeleteMpFeedEvent(SDK.Auth auth, params long[] datas)
        {
            // Deletes Mp rows by MpId; an empty array gives a null condition.
            return BaiduFeed.Mp.Delete(datas.Length == 0 ? null : BaiduFeed.Mp.MpId == datas).ExecuteNonQuery(GetSqlHelper(auth));
        }



        /// <summary>
        /// 转换
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ParameterArray GetMpParameters(SDK.Baidu.Feed.Model.CustomMPInfo item)
        {
            // MediaIdCount is copied from the model, not computed from Mediaids, so the two values
            // are stored exactly as the caller supplied them.
            ParameterArray parameterArray = new ParameterArray();
            parameterArray.Add(BaiduFeed.Mp.MpId, item.MpId);
            parameterArray.Add(BaiduFeed.Mp.MpName, item.MpName);
            parameterArray.Add(BaiduFeed.Mp.MpType, item.MpType);
            parameterArray.Add(BaiduFeed.Mp.Mediaids, item.Mediaids);
            parameterArray.Add(BaiduFeed.Mp.MediaIdCount, item.MediaIdCount);
            parameterArray.Add(BaiduFeed.Mp.AdgroupFeedIds, item.AdgroupFeedIds);
            parameterArray.Add(BaiduFeed.Mp.FlowType, item.FlowType);
            return parameterArray;
        }

        /// <summary>
        /// 添加
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int ListEvent(SDK.Auth auth, SDK.Baidu.Feed.Model.OcpcTransFeedInfo[] infoArray)
        {
            List<Parameters> resultList = new List<Parameters>();
            foreach (var item in infoArray)
            {
                resultList.Add(GetOcpcParameters(item));
            }
            // All OCPC conversion packages go into GroupOcpcPackage in one insert, and the
            // reported count is returned.
            return BaiduFeed.GroupOcpcPackage.Insert(resultList.ToArray()).ExecuteNonQuery(GetSqlHelper(auth));
        }

        /// <summary>
        /// 修改
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int EditEvent(SDK.Auth auth, SDK.Baidu.Feed.Model.OcpcTransFeedInfo[] infoArray)
        {
            var updates = new List<Command>();
            foreach (var item in infoArray)
            {
                // Each update is matched on AppTransId, the same key the delete method uses.
                updates.Add(BaiduFeed.GroupOcpcPackage.UpdateIgnoreNull(GetOcpcParameters(item), BaiduFeed.GroupOcpcPackage.AppTransId == item.AppTransId));

            }
            return Operation.ExecuteNonQuery(GetSqlHelper(auth), updates.ToArray());
        }

        /// <summary>
        /// 删除
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int DeleteOcpcEvent(SDK.Auth auth, params long[] datas)
        {
            // Deletes GroupOcpcPackage rows by AppTransId; an empty array gives a null condition.
            return BaiduFeed.GroupOcpcPackage.Delete(datas.Length == 0 ? null : BaiduFeed.GroupOcpcPackage.AppTransId == datas).ExecuteNonQuery(GetSqlHelper(auth));
        }


        /// <summary>
        /// 转换
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ParameterArray GetOcpcParameters(SDK.Baidu.Feed.Model.OcpcTransFeedInfo item)
        {
            ParameterArray parameterArray = new ParameterArray();
            parameterArray.Add(BaiduFeed.GroupOcpcPackage.AppTransId, item.AppTransId);
            parameterArray.Add(BaiduFeed.GroupOcpcPackage.TransFrom, item.TransFrom);
            parameterArray.Add(BaiduFeed.GroupOcpcPackage.TransName, item.TransName);
            // ToList copies the arrays, so the additions below change only these lists and not the
            // item's TransTypes or DeepTransTypes; a null array stays null.
            var listTransTypes = item.TransTypes?.ToList();
            var listDeepTransTypes = item.DeepTransTypes?.ToList();


            // When TransFrom is 2, 90 is appended to the trans types. Then every trans type that
            // is also in values (the trans types the constructor lists) is appended to the deep trans types. For example, if the
            // trans types are [3] and values contains 90 but not 3, the trans types
            // become [3, 90] and 90 is added to the deep list.
            if (item.TransFrom == 2)
            {
                // 90 is added before the loop, so the loop always runs at least once.
                listTransTypes.Add(90);
                foreach (var item2 in listTransTypes)
                {
                    // When the item had no deep list, one is created on the first pass, so with
                    // TransFrom 2 DeepTransTypes is always stored as an array, possibly empty, and
                    // never as null.
                    if (listDeepTransTypes == null) listDeepTransTypes = new List<int>();
                    // Array.Find returns 0 when no element of values matches, so the non-zero test
                    // is what skips trans types absent from values. Example: trans types [5], deep
                    // [7], values holding 5 and 90; trans becomes [5, 90] and deep becomes [7, 5,
                    // 90].
                    var find = System.Array.Find(values, d => d == item2);
                    if (find != 0) listDeepTransTypes.Add(find);

                }
            }
            // The null-conditional ToArray keeps a null list as a null parameter instead of an
            // empty array; the deep list below is treated the same way.
            parameterArray.Add(BaiduFeed.GroupOcpcPackage.TransTypes, listTransTypes?.ToArray());
            parameterArray.Add(BaiduFeed.GroupOcpcPackage.MonitorUrl, item.MonitorUrl);
            parameterArray.Add(BaiduFeed.GroupOcpcPackage.AppType, item.AppType);
            parameterArray.Add(BaiduFeed.GroupOcpcPackage.DownloadUrl, item.DownloadUrl);
            parameterArray.Add(BaiduFeed.GroupOcpcPackage.ExposureUrl, item.ExposureUrl);
            parameterArray.Add(BaiduFeed.GroupOcpcPackage.Mode, item.Mode);
            parameterArray.Add(BaiduFeed.GroupOcpcPackage.TransStatus, item.TransStatus);
            parameterArray.Add(BaiduFeed.GroupOcpcPackage.DeepTransTypes, listDeepTransTypes?.ToArray());
            parameterArray.Add(BaiduFeed.GroupOcpcPackage.Docid, item.Docid);
            parameterArray.Add(BaiduFeed.GroupOcpcPackage.AppName, item.AppName);
            parameterArray.Add(BaiduFeed.GroupOcpcPackage.ApkName, item.ApkName);
            parameterArray.Add(BaiduFeed.GroupOcpcPackage.ChannelId, item.ChannelId);
            return parameterArray;
        }

        /// <summary>
        /// 添加
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int ListEvent(SDK.Auth auth, SDK.Baidu.Feed.Model.VideoInfo[] infoArray)
        {
            // Each VideoInfo is turned into a row by ToParameter_baiduVideo, and all rows go into
            // Video in one insert, returning the reported count.
            List<Parameters> resultList = new List<Parameters>();
            foreach (var item in infoArray)
            {
                resultList.Add(ToParameter_baiduVideo(item));
            }
            return BaiduFeed.Video.Insert(resultList.ToArray()).ExecuteNonQuery(GetSqlHelper(auth));
        }
    }
}
