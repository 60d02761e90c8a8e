/*
 * Turns feed-package model objects into column parameter arrays and writes them in batches to
 * tables reached through FeedBaiduFeed, picking the database for every call with GetDBIndex(auth).
 * Each package kind has a private builder that maps one object to a Parameter[] in a fixed column
 * order. Add methods gather those arrays into one multi-row Insert per table. Update methods wrap
 * each array in its own Update command keyed by the record id and run them together through
 * Operation.ExecuteNonQuery, and delete methods filter by a list of ids. Only the AtpFeedInfo path
 * touches two tables: its builder also emits an audience row tagged with a hash of the audience
 * JSON, and audience rows are inserted before the package rows that refer to them.
 */
using Prilarix.Common;
using Prilarix.Data;
using Prilarix.Data.V3;
using QuaveNor.Baidu.Feed.Model;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;

namespace QuaveNor
{
    public partial class DataMethods
    {
        #region 人群包
        /// <summary>
        /// Maps one CrowdFeedInfo to nine MaterialCrowdPackage column parameters; every call adds
        /// the same columns in the same order, so arrays built from different objects line up as
        /// rows of one insert, and isNull is forwarded unchanged to each Add.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameter[] MaterialCrowdPackageParameter(CrowdFeedInfo data, bool isNull = false)
        {
            ParameterArray parameterArray = new ParameterArray();
            parameterArray.Add(FeedBaiduFeed.MaterialCrowdPackage.CrowdId, data.CrowdId, isNull);
            parameterArray.Add(FeedBaiduFeed.MaterialCrowdPackage.CrowdName, data.CrowdName, isNull);
            parameterArray.Add(FeedBaiduFeed.MaterialCrowdPackage.CrowdTypeDesc, data.CrowdTypeDesc, isNull);
            parameterArray.Add(FeedBaiduFeed.MaterialCrowdPackage.Status, data.Status, isNull);
            parameterArray.Add(FeedBaiduFeed.MaterialCrowdPackage.CrowdCount, data.CrowdCount, isNull);
            parameterArray.Add(FeedBaiduFeed.MaterialCrowdPackage.CreateTime, data.CreateTime, isNull);
            parameterArray.Add(FeedBaiduFeed.MaterialCrowdPackage.ExpireTime, data.ExpireTime, isNull);
            parameterArray.Add(FeedBaiduFeed.MaterialCrowdPackage.FromUserId, data.FromUserId, isNull);
            parameterArray.Add(FeedBaiduFeed.MaterialCrowdPackage.ToUserIds, data.ToUserIds, isNull);
            return parameterArray.ToArray();
        }
        #endregion

        #region 意向达人包

        /// <summary>
        /// 添加意向达人包
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AuFeedInfo_AddArrayEvent(Auth auth, BfCrowdInfo[] infoArray)
        {
            // One parameter array per BfCrowdInfo, built with isNull left at false, is collected
            // first so the whole batch is sent as a single Insert rather than one statement per
            // item.
            var commands = new List<Parameter[]>();
            foreach (var info in infoArray)
            {
                commands.Add(AuFeedInfo_Parameter(info));
            }
            // Returns the affected-row count reported by that one MaterialBfCrowdPackage insert
            // against the database chosen for auth.
            return FeedBaiduFeed.MaterialBfCrowdPackage.Insert(GetDBIndex(auth), commands.ToArray()).ExecuteNonQuery();
        }

        /// <summary>
        /// 格式化
        /// </summary>
        /// <param name="data"></param>
        /// <param name="isNull"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameter[] AuFeedInfo_Parameter(BfCrowdInfo data, bool isNull = false)
        {
            // Maps a BfCrowdInfo to eight MaterialBfCrowdPackage columns, GroupId through
            // GroupType, in the same order for every row so all arrays in one insert name
            // identical columns.
            ParameterArray parameterArray = new ParameterArray();
            parameterArray.Add(FeedBaiduFeed.MaterialBfCrowdPackage.GroupId, data.GroupId, isNull);
            parameterArray.Add(FeedBaiduFeed.MaterialBfCrowdPackage.GroupName, data.GroupName, isNull);
            parameterArray.Add(FeedBaiduFeed.MaterialBfCrowdPackage.GroupTypeDesc, data.GroupTypeDesc, isNull);
            parameterArray.Add(FeedBaiduFeed.MaterialBfCrowdPackage.GroupStatus, data.GroupStatus, isNull);
            parameterArray.Add(FeedBaiduFeed.MaterialBfCrowdPackage.GroupCount, data.GroupCount, isNull);
            parameterArray.Add(FeedBaiduFeed.MaterialBfCrowdPackage.CreateTime, data.CreateTime, isNull);
            parameterArray.Add(FeedBaiduFeed.MaterialBfCrowdPackage.ExpireTime, data.ExpireTime, isNull);
            parameterArray.Add(FeedBaiduFeed.MaterialBfCrowdPackage.GroupType, data.GroupType, isNull);
            return parameterArray.ToArray();
        }
        #endregion

        #region 通投包
        /// <summary>
        /// 添加通投包
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AtpFeedInfo_AddArrayEvent(Auth auth, AtpFeedInfo[] infoArray)
        {
            // commands gets one package row for every info, while target gets an audience row only
            // for infos whose Audience is set, so target can be shorter than commands or empty.
            var commands = new List<Parameter[]>();
            var target = new List<Parameter[]>();
            foreach (var info in infoArray)
            {
                // The builder returns the package row and hands the audience row back through
                // target2, which is null when the info has no Audience; only non-null rows are
                // kept.
                commands.Add(AtpFeedInfo_Parameter(info, out var target2));
                if (target2 != null)
                {
                    target.Add(target2);
                }
            }
            // Audience rows are inserted before packages so each package's TargetMd5 has a
            // matching audience row; with no audience data the insert is skipped, and if it
            // affects no rows the packages are not inserted and -1 is returned.
            if (target.Count == 0 || FeedBaiduFeed.MaterialAudience.Insert(GetDBIndex(auth), target.ToArray()).ExecuteNonQuery() > 0)
            {
                // Reached only when there was no audience data or the audience insert reported at
                // least one row, and the returned count covers package rows alone. Example: three
                // packages, two with audiences; the audience insert reports 2, so a three-row
                // package insert runs and its count is returned, whereas a report of 0 would leave
                // all three packages unwritten.
                return FeedBaiduFeed.MaterialAudiencePackage.Insert(GetDBIndex(auth), commands.ToArray()).ExecuteNonQuery();
            }
            return -1;
        }

        /// <summary>
        /// 更新通投包
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AtpFeedInfo_UpdateArrayEvent(Auth auth, AtpFeedInfo[] infoArray)
        {
            // Unlike the add path, each package becomes its own Update command filtered on its
            // AtpFeedId, because every row needs a different match condition; the commands are
            // only built here and run later.
            var commands = new List<Command>();
            var target = new List<Parameter[]>();
            bool boolean;
            foreach (var info in infoArray)
            {
                // The builder is called with isNull true for the package columns, yet the audience
                // row it hands back is still queued for a plain insert, not an update of an
                // existing audience row.
                commands.Add(FeedBaiduFeed.MaterialAudiencePackage.Update(GetDBIndex(auth), AtpFeedInfo_Parameter(info, out var target2, true), FeedBaiduFeed.MaterialAudiencePackage.AtpFeedId == info.AtpFeedId));
                if (target2 != null)
                {
                    target.Add(target2);
                }
            }
            // Starts as true so that a batch with no audience data at all still goes on to run its
            // package updates.
            boolean = true;
            if (target.Count > 0)
            {
                // Audience rows are inserted before any package update runs, so the TargetMd5 each
                // update writes already has a matching audience row; a result of zero rows turns
                // the flag false and blocks the updates.
                boolean = FeedBaiduFeed.MaterialAudience.Insert(GetDBIndex(auth), target.ToArray()).ExecuteNonQuery() > 0;
            }
            if (boolean)
            {
                // Runs every queued package Update together and returns the count
                // Operation.ExecuteNonQuery reports for the batch.
                return Operation.ExecuteNonQuery(commands.ToArray());
            }
            // Here -1 means the audience insert reported no rows, so no package update was
            // attempted.
            return -1;
        }

        /// <summary>
        /// 删除通投包
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AtpFeedInfo_DeleteArrayEvent(Auth auth, params long[] datas)
        {
            // The filter starts empty and is only narrowed when ids are supplied.
            var where = new ParameterBuilder();
            // With ids 5 and 9 each id is wrapped in a Value and AtpFeedId is compared to the
            // two-value array in one condition; with an empty params array no condition is added
            // before Delete runs.
            if (datas.Length > 0)
            {
                where.And(FeedBaiduFeed.MaterialAudiencePackage.AtpFeedId == datas.Select(t => new Value(t)).ToArray());
            }
            // Deletes from MaterialAudiencePackage only; rows in MaterialAudience that the deleted
            // packages referred to through TargetMd5 are not touched by this method.
            return FeedBaiduFeed.MaterialAudiencePackage.Delete(GetDBIndex(auth), where).ExecuteNonQuery();
        }

        /// <summary>
        /// 格式化
        /// </summary>
        /// <param name="data"></param>
        /// <param name="isNull"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameter[] AtpFeedInfo_Parameter(AtpFeedInfo data, out Parameter[] target, bool isNull = false)
        {
            // target stays null when the package has no Audience; callers must tolerate a null
            // target, and both the add and the update path filter nulls out before inserting
            // audience rows.
            target = null;
            // parameterArray collects the package columns, while the audience columns go into a
            // separate array so that each table receives its own row.
            ParameterArray parameterArray = new ParameterArray();
            if (data.Audience != null)
            {
                // The key is the value MyMD5.Encrypt returns for the JSON produced by
                // MyJson.SerializeObjectIgnoreNull, so two packages whose audiences serialize to
                // the same JSON get the same TargetMd5; two such packages in one batch yield two
                // audience rows carrying that same value.
                var md5 = MyMD5.Encrypt(MyJson.SerializeObjectIgnoreNull(data.Audience));

                // The audience row uses the same isNull flag as the package row, so on update it
                // is built the same way as the package columns.
                ParameterArray parameterArray2 = new ParameterArray();
                // TargetMd5 is the first audience column and carries exactly the value later
                // written to the package row, which is what ties the two rows together.
                parameterArray2.Add(FeedBaiduFeed.MaterialAudience.TargetMd5, md5, isNull);
                parameterArray2.Add(FeedBaiduFeed.MaterialAudience.Age, data.Audience.Age, isNull);
                parameterArray2.Add(FeedBaiduFeed.MaterialAudience.Sex, data.Audience.Sex, isNull);
                parameterArray2.Add(FeedBaiduFeed.MaterialAudience.Education, data.Audience.Education, isNull);
                parameterArray2.Add(FeedBaiduFeed.MaterialAudience.Region, data.Audience.Region, isNull);
                parameterArray2.Add(FeedBaiduFeed.MaterialAudience.IntentTag, data.Audience.IntentTag, isNull);
                parameterArray2.Add(FeedBaiduFeed.MaterialAudience.IntentIntension, data.Audience.IntentIntension, isNull);
                parameterArray2.Add(FeedBaiduFeed.MaterialAudience.Keywords, data.Audience.Keywords, isNull);
                parameterArray2.Add(FeedBaiduFeed.MaterialAudience.KeywordsExtend, data.Audience.KeywordsExtend, isNull);
                parameterArray2.Add(FeedBaiduFeed.MaterialAudience.ArticleType, data.Audience.ArticleType, isNull);
                parameterArray2.Add(FeedBaiduFeed.MaterialAudience.Place, data.Audience.Place, isNull);
                parameterArray2.Add(FeedBaiduFeed.MaterialAudience.BizArea, data.Audience.BizArea, isNull);
                parameterArray2.Add(FeedBaiduFeed.MaterialAudience.CustomArea, data.Audience.CustomArea, isNull);
                parameterArray2.Add(FeedBaiduFeed.MaterialAudience.Useractiontype, data.Audience.Useractiontype, isNull);
                parameterArray2.Add(FeedBaiduFeed.MaterialAudience.Device, data.Audience.Device, isNull);
                parameterArray2.Add(FeedBaiduFeed.MaterialAudience.Net, data.Audience.Net, isNull);
                parameterArray2.Add(FeedBaiduFeed.MaterialAudience.App, data.Audience.App, isNull);
                parameterArray2.Add(FeedBaiduFeed.MaterialAudience.Crowd, data.Audience.Crowd, isNull);
                parameterArray2.Add(FeedBaiduFeed.MaterialAudience.ExcludeCrowd, data.Audience.ExcludeCrowd, isNull);
                parameterArray2.Add(FeedBaiduFeed.MaterialAudience.MediaBindType, data.Audience.MediaBindType, isNull);
                parameterArray2.Add(FeedBaiduFeed.MaterialAudience.MediaCategoriesBindType, data.Audience.MediaCategoriesBindType, isNull);
                parameterArray2.Add(FeedBaiduFeed.MaterialAudience.MediaCategories, data.Audience.MediaCategories, isNull);
                parameterArray2.Add(FeedBaiduFeed.MaterialAudience.MediaidsBindType, data.Audience.MediaidsBindType, isNull);
                parameterArray2.Add(FeedBaiduFeed.MaterialAudience.MediaPackage, data.Audience.MediaPackage, isNull);
                parameterArray2.Add(FeedBaiduFeed.MaterialAudience.Mediaids, data.Audience.Mediaids, isNull);
                parameterArray2.Add(FeedBaiduFeed.MaterialAudience.NewInterests, data.Audience.NewInterests, isNull);
                parameterArray2.Add(FeedBaiduFeed.MaterialAudience.AndroidVersion, data.Audience.AndroidVersion, isNull);
                parameterArray2.Add(FeedBaiduFeed.MaterialAudience.IosVersion, data.Audience.IosVersion, isNull);
                parameterArray2.Add(FeedBaiduFeed.MaterialAudience.LifeStage, data.Audience.LifeStage, isNull);
                parameterArray2.Add(FeedBaiduFeed.MaterialAudience.CustomMediaPackage, data.Audience.CustomMediaPackage, isNull);
                parameterArray2.Add(FeedBaiduFeed.MaterialAudience.CustomAge, data.Audience.CustomAge, isNull);
                parameterArray2.Add(FeedBaiduFeed.MaterialAudience.AutoExpansion, data.Audience.AutoExpansion, isNull);
                parameterArray2.Add(FeedBaiduFeed.MaterialAudience.DeeplinkOnly, data.Audience.DeeplinkOnly, isNull);
                parameterArray2.Add(FeedBaiduFeed.MaterialAudience.ExcludeTrans, data.Audience.ExcludeTrans, isNull);

                // target is assigned only after every audience column has been added, so a caller
                // receives either a complete audience row or null.
                target = parameterArray2.ToArray();

                // TargetMd5 is written to the package row only when an Audience exists, linking
                // the package to the audience row inserted with the same hash; with no Audience
                // the column is NULL on an add (so every row of one insert names the same
                // columns) and not set on an update.
                parameterArray.Add(FeedBaiduFeed.MaterialAudiencePackage.TargetMd5, md5, isNull);
            }
            else
            {
                // The cast gives the null literal the string type that md5 has in the other
                // branch, so both branches call Add for TargetMd5 with the same argument type.
                parameterArray.Add(FeedBaiduFeed.MaterialAudiencePackage.TargetMd5, (string)null, isNull);
            }
            // AtpFeedId is written as a column as well; on update it is set to the same value the
            // Update filter matches on, so the key itself does not change.
            parameterArray.Add(FeedBaiduFeed.MaterialAudiencePackage.AtpFeedId, data.AtpFeedId, isNull);
            parameterArray.Add(FeedBaiduFeed.MaterialAudiencePackage.AtpFeedName, data.AtpFeedName, isNull);
            parameterArray.Add(FeedBaiduFeed.MaterialAudiencePackage.AtpFeedDesc, data.AtpFeedDesc, isNull);
            parameterArray.Add(FeedBaiduFeed.MaterialAudiencePackage.Subject, data.Subject, isNull);
            parameterArray.Add(FeedBaiduFeed.MaterialAudiencePackage.Ftypes, data.Ftypes, isNull);
            parameterArray.Add(FeedBaiduFeed.MaterialAudiencePackage.Producttypes, data.Producttypes, isNull);
            parameterArray.Add(FeedBaiduFeed.MaterialAudiencePackage.RelatedAdgroupFeeds, data.RelatedAdgroupFeeds, isNull);
            parameterArray.Add(FeedBaiduFeed.MaterialAudiencePackage.CampaignType, data.CampaignType, isNull);
            parameterArray.Add(FeedBaiduFeed.MaterialAudiencePackage.Objective, data.Objective, isNull);
            // The package array always holds ten columns: TargetMd5 first, then the nine package
            // fields from AtpFeedId to Objective, in the same order for insert and update.
            return parameterArray.ToArray();
        }

        #endregion

        #region 无目标投放

        /// <summary>
        /// 添加无目标投放
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int WtpFeedInfo_AddArrayEvent(Auth auth, WtpFeedInfo[] infoArray)
        {
            // Same single-insert pattern as the other add methods: one Wtp row per WtpFeedInfo,
            // built with isNull left at false.
            var commands = new List<Parameter[]>();
            foreach (var info in infoArray)
            {
                commands.Add(WtpFeedInfo_Parameter(info));
            }
            // Returns the affected-row count of the one Wtp insert for the whole batch.
            return FeedBaiduFeed.Wtp.Insert(GetDBIndex(auth), commands.ToArray()).ExecuteNonQuery();
        }

        /// <summary>
        /// 更新无目标投放
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int WtpFeedInfo_UpdateArrayEvent(Auth auth, WtpFeedInfo[] infoArray)
        {
            // Each WtpFeedInfo gets its own Update command because each matches a different WtpId.
            var commands = new List<Command>();
            foreach (var info in infoArray)
            {
                // Built with isNull true; WtpId is also among the columns set, to the very value
                // the filter matches, so the row keeps its id.
                commands.Add(FeedBaiduFeed.Wtp.Update(GetDBIndex(auth), WtpFeedInfo_Parameter(info, true), FeedBaiduFeed.Wtp.WtpId == info.WtpId));
            }
            // All Wtp updates run together, and the result is the count Operation.ExecuteNonQuery
            // reports for the batch.
            return Operation.ExecuteNonQuery(commands.ToArray());
        }

        /// <summary>
        /// 删除无目标投放
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int WtpFeedInfo_DeleteArrayEvent(Auth auth, params long[] datas)
        {
            // The WtpId condition is added only for a non-empty id list; for example ids 3, 4 and
            // 7 become three Values compared in a single condition.
            var where = new ParameterBuilder();
            if (datas.Length > 0)
            {
                where.And(FeedBaiduFeed.Wtp.WtpId == datas.Select(t => new Value(t)).ToArray());
            }
            // Deletes from the Wtp table in the database chosen for auth and returns the
            // affected-row count.
            return FeedBaiduFeed.Wtp.Delete(GetDBIndex(auth), where).ExecuteNonQuery();
        }

        /// <summary>
        /// 格式化
        /// </summary>
        /// <param name="data"></param>
        /// <param name="isNull"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameter[] WtpFeedInfo_Parameter(WtpFeedInfo data, bool isNull = false)
        {
            // Maps a WtpFeedInfo to four Wtp columns, WtpId, WtpName, Keywords and Estimate, in a
            // fixed order shared by insert and update.
            ParameterArray parameterArray = new ParameterArray();
            parameterArray.Add(FeedBaiduFeed.Wtp.WtpId, data.WtpId, isNull);
            parameterArray.Add(FeedBaiduFeed.Wtp.WtpName, data.WtpName, isNull);
            parameterArray.Add(FeedBaiduFeed.Wtp.Keywords, data.Keywords, isNull);
            parameterArray.Add(FeedBaiduFeed.Wtp.Estimate, data.Estimate, isNull);
            return parameterArray.ToArray();
        }

        #endregion

        #region 自定义媒体包

        /// <summary>
        /// 添加自定义媒体包
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int CustomMPInfo_AddArrayEvent(Auth auth, CustomMPInfo[] infoArray)
        {
            // One Mp row per CustomMPInfo, built with isNull false and gathered for a single
            // multi-row insert.
            var commands = new List<Parameter[]>();
            foreach (var info in infoArray)
            {
                commands.Add(CustomMPInfo_Parameter(info));
            }
            // Returns the affected-row count of that one Mp insert.
            return FeedBaiduFeed.Mp.Insert(GetDBIndex(auth), commands.ToArray()).ExecuteNonQuery();
        }

        /// <summary>
        /// 更新自定义媒体包
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int CustomMPInfo_UpdateArrayEvent(Auth auth, CustomMPInfo[] infoArray)
        {
            // One Update command per CustomMPInfo, since each targets a different MpId.
            var commands = new List<Command>();
            foreach (var info in infoArray)
            {
                // Built with isNull true and matched on MpId; MpId is also written, to the value
                // it is matched on.
                commands.Add(FeedBaiduFeed.Mp.Update(GetDBIndex(auth), CustomMPInfo_Parameter(info, true), FeedBaiduFeed.Mp.MpId == info.MpId));
            }
            // All Mp updates run together through Operation.ExecuteNonQuery, whose reported count
            // is returned.
            return Operation.ExecuteNonQuery(commands.ToArray());
        }

        /// <summary>
        /// 删除自定义媒体包
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int CustomMPInfo_DeleteArrayEvent(Auth auth, params long[] datas)
        {
            // The MpId condition is added only when ids are supplied; two ids give one condition
            // comparing MpId to a two-value array.
            var where = new ParameterBuilder();
            if (datas.Length > 0)
            {
                where.And(FeedBaiduFeed.Mp.MpId == datas.Select(t => new Value(t)).ToArray());
            }
            // Deletes matching rows from the Mp table and returns the affected-row count.
            return FeedBaiduFeed.Mp.Delete(GetDBIndex(auth), where).ExecuteNonQuery();
        }

        /// <summary>
        /// 格式化
        /// </summary>
        /// <param name="data"></param>
        /// <param name="isNull"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameter[] CustomMPInfo_Parameter(CustomMPInfo data, bool isNull = false)
        {
            // Maps a CustomMPInfo to seven Mp columns, MpId through FlowType; Mediaids and
            // MediaIdCount are copied as given.
            ParameterArray parameterArray = new ParameterArray();
            parameterArray.Add(FeedBaiduFeed.Mp.MpId, data.MpId, isNull);
            parameterArray.Add(FeedBaiduFeed.Mp.MpName, data.MpName, isNull);
            parameterArray.Add(FeedBaiduFeed.Mp.MpType, data.MpType, isNull);
            parameterArray.Add(FeedBaiduFeed.Mp.Mediaids, data.Mediaids, isNull);
            parameterArray.Add(FeedBaiduFeed.Mp.MediaIdCount, data.MediaIdCount, isNull);
            parameterArray.Add(FeedBaiduFeed.Mp.AdgroupFeedIds, data.AdgroupFeedIds, isNull);
            parameterArray.Add(FeedBaiduFeed.Mp.FlowType, data.FlowType, isNull);
            return parameterArray.ToArray();
        }
        #endregion

        #region OCPC转化类型包

        /// <summary>
        /// 添加OCPC转化类型包
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int OcpcTransFeedInfo_AddArrayEvent(Auth auth, OcpcTransFeedInfo[] infoArray)
        {
            // One GroupOcpcPackage row per OcpcTransFeedInfo, built with isNull false, so the
            // whole batch becomes one insert.
            var commands = new List<Parameter[]>();
            foreach (var info in infoArray)
            {
                commands.Add(OcpcTransFeedInfo_Parameter(info));
            }
            // Returns the affected-row count of the single GroupOcpcPackage insert.
            return FeedBaiduFeed.GroupOcpcPackage.Insert(GetDBIndex(auth), commands.ToArray()).ExecuteNonQuery();
        }

        /// <summary>
        /// 更新OCPC转化类型包
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int OcpcTransFeedInfo_UpdateArrayEvent(Auth auth, OcpcTransFeedInfo[] infoArray)
        {
            // One Update command per OcpcTransFeedInfo, because every item matches its own
            // AppTransId.
            var commands = new List<Command>();
            foreach (var info in infoArray)
            {
                // Rows are keyed by AppTransId rather than a field named after the package; the
                // builder also writes AppTransId, to the same value the filter matches.
                commands.Add(FeedBaiduFeed.GroupOcpcPackage.Update(GetDBIndex(auth), OcpcTransFeedInfo_Parameter(info, true), FeedBaiduFeed.GroupOcpcPackage.AppTransId == info.AppTransId));
            }
            // Runs all GroupOcpcPackage updates together and returns the count
            // Operation.ExecuteNonQuery reports.
            return Operation.ExecuteNonQuery(commands.ToArray());
        }


        /// <summary>
        /// 删除OCPC转化类型包
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int OcpcTransFeedInfo_DeleteArrayEvent(Auth auth, params long[] datas)
        {
            // The AppTransId condition is added only for a non-empty id list; each id is wrapped
            // in a Value and all are compared in one condition.
            var where = new ParameterBuilder();
            if (datas.Length > 0)
            {
                where.And(FeedBaiduFeed.GroupOcpcPackage.AppTransId == datas.Select(t => new Value(t)).ToArray());
            }
            // Deletes matching GroupOcpcPackage rows and returns the affected-row count.
            return FeedBaiduFeed.GroupOcpcPackage.Delete(GetDBIndex(auth), where).ExecuteNonQuery();
        }

        /// <summary>
        /// 格式化
        /// </summary>
        /// <param name="data"></param>
        /// <param name="isNull"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameter[] OcpcTransFeedInfo_Parameter(OcpcTransFeedInfo data, bool isNull = false)
        {
            // Maps an OcpcTransFeedInfo to fifteen GroupOcpcPackage columns, AppTransId first and
            // ChannelId last, in one fixed order shared by insert and update.
            ParameterArray parameterArray = new ParameterArray();
            parameterArray.Add(FeedBaiduFeed.GroupOcpcPackage.AppTransId, data.AppTransId, isNull);
            parameterArray.Add(FeedBaiduFeed.GroupOcpcPackage.TransFrom, data.TransFrom, isNull);
            parameterArray.Add(FeedBaiduFeed.GroupOcpcPackage.TransName, data.TransName, isNull);
            parameterArray.Add(FeedBaiduFeed.GroupOcpcPackage.TransTypes, data.TransTypes, isNull);
            parameterArray.Add(FeedBaiduFeed.GroupOcpcPackage.MonitorUrl, data.MonitorUrl, isNull);
            parameterArray.Add(FeedBaiduFeed.GroupOcpcPackage.AppType, data.AppType, isNull);
            parameterArray.Add(FeedBaiduFeed.GroupOcpcPackage.DownloadUrl, data.DownloadUrl, isNull);
            parameterArray.Add(FeedBaiduFeed.GroupOcpcPackage.ExposureUrl, data.ExposureUrl, isNull);
            parameterArray.Add(FeedBaiduFeed.GroupOcpcPackage.Mode, data.Mode, isNull);
            parameterArray.Add(FeedBaiduFeed.GroupOcpcPackage.TransStatus, data.TransStatus, isNull);
            parameterArray.Add(FeedBaiduFeed.GroupOcpcPackage.DeepTransTypes, data.DeepTransTypes, isNull);
            parameterArray.Add(FeedBaiduFeed.GroupOcpcPackage.Docid, data.Docid, isNull);
            parameterArray.Add(FeedBaiduFeed.GroupOcpcPackage.AppName, data.AppName, isNull);
            parameterArray.Add(FeedBaiduFeed.GroupOcpcPackage.ApkName, data.ApkName, isNull);
            parameterArray.Add(FeedBaiduFeed.GroupOcpcPackage.ChannelId, data.ChannelId, isNull);
            return parameterArray.ToArray();
        }
        #endregion

        #region 视频章节信息

        /// <summary>
        /// 添加视频章节信息
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int VideoInfo_AddArrayEvent(Auth auth, VideoInfo[] infoArray)
        {
            // One Video row per VideoInfo, built by VideoInfo_Parameter with isNull left false, so
            // the batch is sent as a single insert.
            var commands = new List<Parameter[]>();
            foreach (var info in infoArray)
            {
                commands.Add(VideoInfo_Parameter(info));
            }
            // Returns the affected-row count of the one Video insert.
            return FeedBaiduFeed.Video.Insert(GetDBIndex(auth), commands.ToArray()).ExecuteNonQuery();
        }

        /// <summary>
        /// 更新视频章节信息
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="infoArray"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int VideoInfo_UpdateArrayEvent(Auth auth, VideoInfo[] infoArray)
        {
            // One Update command per VideoInfo, each filtered on its own VideoId.
            var commands = new List<Command>();
            foreach (var info in infoArray)
            {
                // The row values come from VideoInfo_Parameter with isNull true, matching the flag
                // every other update path passes.
                commands.Add(FeedBaiduFeed.Video.Update(GetDBIndex(auth), VideoInfo_Parameter(info, true), FeedBaiduFeed.Video.VideoId == info.VideoId));
            }
            // Runs all Video updates together and returns the count Operation.ExecuteNonQuery
            // reports for the batch.
            return Operation.ExecuteNonQuery(commands.ToArray());
        }
        #endregion
    }
}
