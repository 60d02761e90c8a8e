/*
 * Turns Baidu feed account, plan, group and app records into parameter arrays and writes them
 * through the BaiduFeed table helpers, calling GetDBConnection(auth) for each statement. SetPlan
 * and SetGroup split a plan or group into a main row plus related rows, which they return through
 * out parameters. The ListEvent overloads insert the related rows first and insert the main rows
 * only when the earlier inserts reported affected rows; otherwise they return -1. The EditEvent
 * overloads collect update commands and run them in one Operation.ExecuteNonQuery call. Group OCPC
 * and audience settings are linked to groups by a MyMD5.Encrypt value of their JSON.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using Prilarix.Data;
using QuaveNor;
using QuaveNor.Feed.Baidu;
using QuaveNor.Baidu.Feed.Model;
using AccountInfo = QuaveNor.Model.AccountBfInfo;
using PlanInfo = QuaveNor.Model.PlanBfInfo;
using GroupInfo = QuaveNor.Model.GroupBfInfo;

namespace Prilarix.Data.V3.Baidufeed
{
    public partial class DataMethods
    {
        private int[] values;

        /// <summary>
        /// Maps each account with GetAccountParameters and inserts all of them with one
        /// Account.Insert statement, returning the value ExecuteNonQuery reports for that
        /// statement.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int InfoEvent(Auth auth, params AccountInfo[] datas)
        {
            return BaiduFeed.Account.Insert(datas.Select(c => GetAccountParameters(c)).ToArray()).ExecuteNonQuery(GetDBConnection(auth));
        }
        /// <summary>
        /// Builds one update command per account with GetAccountUpdateCommand and runs the whole
        /// batch through a single Operation.ExecuteNonQuery call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int EditEvent(Auth auth, params AccountInfo[] datas)
        {
            return Operation.ExecuteNonQuery(GetDBConnection(auth), datas.Select(c => GetAccountUpdateCommand(c)).ToArray());
        }
        /// <summary>
        /// Builds the Account column set; PlatId is always the constant 9, and the Status column is
        /// filled from UserStat.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameters SetAccount(AccountInfo c)
        {
            ParameterArray parameters = new ParameterArray();
            parameters.Add(BaiduFeed.Account.PlatId, 9, false);
            parameters.Add(BaiduFeed.Account.UserId, c.UserId, false);
            parameters.Add(BaiduFeed.Account.AccountId, c.AccountId, false);
            parameters.Add(BaiduFeed.Account.AccountName, c.AccountName, false);
            parameters.Add(BaiduFeed.Account.Balance, c.Balance, false);
            parameters.Add(BaiduFeed.Account.Budget, c.Budget, false);
            parameters.Add(BaiduFeed.Account.BalancePackage, c.BalancePackage, false);
            parameters.Add(BaiduFeed.Account.Status, c.UserStat, false);
            parameters.Add(BaiduFeed.Account.UaStatus, c.UaStatus, false);
            parameters.Add(BaiduFeed.Account.ValidFlows, c.ValidFlows, false);
            // A budget above 1000000 is replaced by -1 on the passed account object itself before
            // the Budget column is added again. For example, 2500000 becomes -1, while 1000000 is
            // kept unchanged.
            if (c.Budget > 1000000)
                c.Budget = -1;
            parameters.Add(BaiduFeed.Account.Budget, c.Budget, false);
            parameters.Add(BaiduFeed.Account.Tags, c.Tags, false);
            return parameters;
        }
        /// <summary>
        /// Inserts plans in two steps. SetPlan splits each plan into a Plan row and a PlanList row,
        /// all PlanList rows are inserted first, and the Plan rows follow only when that first
        /// insert affected at least one row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListEvent(Auth auth, PlanInfo[] datas)
        {
            var Plan = new List<Parameters>();
            var PlanList = new List<Parameters>();
            foreach (var item in datas)
            {
                // SetPlan runs with isUpdate false here, so the plan detail columns are added with
                // false as their third argument.
                Plan.Add(SetPlan(item, out ParameterArray pl));
                PlanList.Add(pl);
            }
            // When the PlanList insert reports zero affected rows, the Plan table is not touched
            // and -1 is returned; otherwise the result is the Plan insert's count.
            if (BaiduFeed.PlanList.Insert(PlanList.ToArray()).ExecuteNonQuery(GetDBConnection(auth)) > 0)
            {
                return BaiduFeed.Plan.Insert(Plan.ToArray()).ExecuteNonQuery(GetDBConnection(auth));
            }
            return -1;
        }
        /// <summary>
        /// Each plan contributes two commands matched on PlanId: a Plan update built with isUpdate
        /// true, and a PlanList UpdateIgnoreNull update from the out row. All commands run together
        /// in one Operation.ExecuteNonQuery call, whose result is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int EditEvent(Auth auth, PlanInfo[] datas)
        {
            var parameters = new List<Command>();
            foreach (var item in datas)
            {
                parameters.Add(BaiduFeed.Plan.Update(SetPlan(item, out ParameterArray param2, true), BaiduFeed.Plan.PlanId == item.PlanId));
                parameters.Add(BaiduFeed.PlanList.UpdateIgnoreNull(param2, BaiduFeed.PlanList.PlanId == item.PlanId));
            }
            return Operation.ExecuteNonQuery(GetDBConnection(auth), parameters.ToArray());
        }
        /// <summary>
        /// Deletes Plan rows by comparing PlanId with the given id array. An empty array passes
        /// null to Delete instead of an id condition. Only the Plan table is targeted here;
        /// PlanList is not.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeletePlanEvent(Auth auth, params long[] datas)
        {
            return BaiduFeed.Plan.Delete(datas.Length == 0 ? null : BaiduFeed.Plan.PlanId == datas).ExecuteNonQuery(GetDBConnection(auth));
        }
        /// <summary>
        /// Returns the Plan column set and, through plist, the PlanList row holding AccountId,
        /// PlanId and PlanName. Id columns are added with false as the third argument, while the
        /// detail columns pass isUpdate, which EditEvent sets to true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ParameterArray SetPlan(PlanInfo item, out ParameterArray plist, bool isUpdate = false)
        {
            plist = new ParameterArray();
            plist.Add(BaiduFeed.PlanList.AccountId, item.AccountId, false);
            plist.Add(BaiduFeed.PlanList.PlanId, item.PlanId, false);
            plist.Add(BaiduFeed.PlanList.PlanName, item.PlanName, false);
            ParameterArray parameters = new ParameterArray();
            parameters.Add(BaiduFeed.Plan.PlanId, item.PlanId, false);
            parameters.Add(BaiduFeed.Plan.Subject, item.Subject, isUpdate);
            parameters.Add(BaiduFeed.Plan.Budget, item.Budget, isUpdate);
            parameters.Add(BaiduFeed.Plan.Starttime, item.StartTime, isUpdate);
            // An end date that formats as 9999-12-31 is cleared to null on the passed plan, and
            // isEndTimeUpdate becomes false. The Endtime column then passes false even on updates.
            // For example, 9999-12-31 23:59 is stored as null, while 2030-06-30 is kept.
            bool isEndTimeUpdate = true;
            if (item.EndTime != null)
            {
                if ((item.EndTime?.ToString("yyyy-MM-dd"))?.Equals("9999-12-31") == true)
                {
                    item.EndTime = null;
                    isEndTimeUpdate = false;
                }
            }
            parameters.Add(BaiduFeed.Plan.CampaignType, item.CampaignType, isUpdate);
            parameters.Add(BaiduFeed.Plan.Endtime, item.EndTime, isUpdate && isEndTimeUpdate);
            parameters.Add(BaiduFeed.Plan.Schedule, item.Schedule, isUpdate);
            parameters.Add(BaiduFeed.Plan.Bgtctltype, item.Bgtctltype, isUpdate);
            parameters.Add(BaiduFeed.Plan.Pause, item.Pause, isUpdate);
            parameters.Add(BaiduFeed.Plan.Status, item.Status, isUpdate);
            parameters.Add(BaiduFeed.Plan.Bstype, item.Bstype, isUpdate);
            parameters.Add(BaiduFeed.Plan.Objective, item.Objective, isUpdate);
            parameters.Add(BaiduFeed.Plan.EshopType, item.EshopType, isUpdate);
            // A missing Appinfo is replaced on the plan object by an empty AppinfoType, so the six
            // app columns below read its properties instead of throwing a NullReferenceException.
            if (item.Appinfo == null)
            {
                item.Appinfo = new AppinfoType();
            }
            parameters.Add(BaiduFeed.Plan.AppName, item.Appinfo.AppName, isUpdate);
            parameters.Add(BaiduFeed.Plan.ApkName, item.Appinfo.ApkName, isUpdate);
            parameters.Add(BaiduFeed.Plan.AppUrl, item.Appinfo.AppUrl, isUpdate);
            parameters.Add(BaiduFeed.Plan.DocId, item.Appinfo.DocId, isUpdate);
            parameters.Add(BaiduFeed.Plan.ChannelId, item.Appinfo.ChannelId, isUpdate);
            parameters.Add(BaiduFeed.Plan.Openurl, item.Appinfo.Openurl, isUpdate);
            return parameters;
        }
        /// <summary>
        /// Inserts groups across six tables. Each group yields a Group row and a GroupList row,
        /// plus OCPC setting, OCPC link, audience and targeting rows that SetGroup leaves null when
        /// they do not apply; only the non-null ones are collected.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListEvent(Auth auth, GroupInfo[] datas)
        {
            var Group = new List<Parameters>();
            var GroupList = new List<Parameters>();
            var GroupOcpcSetting = new List<Parameters>();
            var MaterialAudience = new List<Parameters>();
            var GroupOcpcList = new List<Parameters>();
            var GroupTargeting = new List<Parameters>();
            foreach (var item in datas)
            {
                // SetGroup runs with isUpdate true here; within SetGroup, that flag affects only
                // the third argument passed for RealBid.
                Group.Add(SetGroup(auth, item, out ParameterArray paramss2, out ParameterArray paramss3, out ParameterArray paramss4, out ParameterArray paramss5, out ParameterArray paramss6, true));
                if (paramss3 != null)
                {
                    GroupOcpcSetting.Add(paramss3);
                }
                if (paramss4 != null)
                {
                    GroupOcpcList.Add(paramss4);
                }
                if (paramss5 != null)
                {
                    MaterialAudience.Add(paramss5);
                }
                if (paramss6 != null)
                {
                    GroupTargeting.Add(paramss6);
                }
                GroupList.Add(paramss2);

            }
            // result starts false and becomes true only if the GroupList insert affects rows. Each
            // later table is written only while result stays true, and an empty list skips its
            // insert without changing result. The order is GroupList, GroupOcpcList,
            // GroupOcpcSetting, GroupTargeting, MaterialAudience, then Group, whose count is
            // returned; any zero-row step yields -1.
            bool result = false;
            if (GroupList.Count > 0)
            {
                result = BaiduFeed.GroupList.Insert(GroupList.ToArray()).ExecuteNonQuery(GetDBConnection(auth)) > 0;
            }
            if (result && GroupOcpcList.Count > 0)
            {
                result = BaiduFeed.GroupOcpcList.Insert(GroupOcpcList.ToArray()).ExecuteNonQuery(GetDBConnection(auth)) > 0;
            }
            if (result && GroupOcpcSetting.Count > 0)
            {
                result = BaiduFeed.GroupOcpcSetting.Insert(GroupOcpcSetting.ToArray()).ExecuteNonQuery(GetDBConnection(auth)) > 0;
            }
            if (result && GroupTargeting.Count > 0)
            {
                result = BaiduFeed.GroupTargeting.Insert(GroupTargeting.ToArray()).ExecuteNonQuery(GetDBConnection(auth)) > 0;
            }
            if (result && MaterialAudience.Count > 0)
            {
                result = BaiduFeed.MaterialAudience.Insert(MaterialAudience.ToArray()).ExecuteNonQuery(GetDBConnection(auth)) > 0;
            }
            if (result && Group.Count > 0)
            {
                return BaiduFeed.Group.Insert(Group.ToArray()).ExecuteNonQuery(GetDBConnection(auth));
            }
            return -1;
        }
        /// <summary>
        /// SetGroup runs with isUpdate false. Group, GroupList, GroupOcpcList and GroupTargeting
        /// rows are updated with UpdateIgnoreNull keyed by GroupId. OCPC setting and audience rows,
        /// which carry no GroupId column, are collected for insertion instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int EditEvent(Auth auth, GroupInfo[] datas)
        {
            var GroupOcpcSetting = new List<Parameters>();
            var MaterialAudience = new List<Parameters>();
            var commands = new List<Command>();
            foreach (var item in datas)
            {
                var groupParams = SetGroup(auth, item, out ParameterArray paramss2, out ParameterArray paramss3, out ParameterArray paramss4, out ParameterArray paramss5, out ParameterArray paramss6, false);
                if (groupParams != null)
                {
                    commands.Add(BaiduFeed.Group.UpdateIgnoreNull(groupParams, BaiduFeed.Group.GroupId == item.GroupId));
                }
                if (paramss2 != null)
                {
                    commands.Add(BaiduFeed.GroupList.UpdateIgnoreNull(paramss2, BaiduFeed.GroupList.GroupId == item.GroupId));
                }
                if (paramss4 != null)
                {
                    commands.Add(BaiduFeed.GroupOcpcList.UpdateIgnoreNull(paramss4, BaiduFeed.GroupOcpcList.GroupId == item.GroupId));
                }
                if (paramss3 != null)
                {
                    GroupOcpcSetting.Add(paramss3);
                }
                if (paramss6 != null)
                {
                    commands.Add(BaiduFeed.GroupTargeting.UpdateIgnoreNull(paramss6, BaiduFeed.GroupTargeting.GroupId == item.GroupId));
                }
                if (paramss5 != null)
                {
                    MaterialAudience.Add(paramss5);
                }
            }
            // result starts true, so groups without OCPC or audience data go straight to the
            // updates. The setting and audience inserts run before any update command, and if
            // either reports zero rows, the updates are skipped and -1 is returned. -1 is also
            // returned when no commands were collected.
            bool result = true;
            if (GroupOcpcSetting.Count > 0)
            {
                result = BaiduFeed.GroupOcpcSetting.Insert(GroupOcpcSetting.ToArray()).ExecuteNonQuery(GetDBConnection(auth)) > 0;
            }
            if (result && MaterialAudience.Count > 0)
            {
                result = BaiduFeed.MaterialAudience.Insert(MaterialAudience.ToArray()).ExecuteNonQuery(GetDBConnection(auth)) > 0;
            }
            if (result && commands.Count > 0)
            {
                return Operation.ExecuteNonQuery(GetDBConnection(auth), commands.ToArray());
            }
            return -1;
        }
        /// <summary>
        /// Deletes Group rows by comparing GroupId with the id array; an empty array passes a null
        /// condition to Delete. Unlike DeletePlanEvent, the array here is not a params parameter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteGroupEvent(Auth auth, long[] datas)
        {
            return BaiduFeed.Group.Delete(datas.Length == 0 ? null : BaiduFeed.Group.GroupId == datas).ExecuteNonQuery(GetDBConnection(auth));
        }
        /// <summary>
        /// Returns the Group column set and fills five out arrays. paramss2 is always the GroupList
        /// row, and paramss3 and paramss4 are the OCPC setting row and its GroupId link, set only
        /// when Ocpc is present. paramss5 is the MaterialAudience row and paramss6 the
        /// GroupTargeting row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ParameterArray SetGroup(Auth auth, GroupInfo item, out ParameterArray paramss2, out ParameterArray paramss3, out ParameterArray paramss4, out ParameterArray paramss5, out ParameterArray paramss6, bool isUpdate = false)
        {
            double? ebid = null;
            paramss3 = null;
            paramss4 = null;
            paramss5 = null;
            paramss6 = null;
            ParameterArray Parameters1 = new ParameterArray();
            Parameters1.Add(BaiduFeed.GroupList.PlanId, item.PlanId, false);
            Parameters1.Add(BaiduFeed.GroupList.GroupId, item.GroupId, false);
            Parameters1.Add(BaiduFeed.GroupList.GroupName, item.GroupName, false);
            paramss2 = Parameters1;
            ParameterArray parameters = new ParameterArray();
            parameters.Add(BaiduFeed.Group.GroupId, item.GroupId, false);
            parameters.Add(BaiduFeed.Group.Ftypes, item.Ftypes, false);
            parameters.Add(BaiduFeed.Group.Producttypes, item.Producttypes, false);
            parameters.Add(BaiduFeed.Group.Pause, item.Pause, false);
            parameters.Add(BaiduFeed.Group.Status, item.Status, false);
            parameters.Add(BaiduFeed.Group.Bidtype, item.Bidtype, false);
            parameters.Add(BaiduFeed.Group.Bid, item.Bid, false);
            parameters.Add(BaiduFeed.Group.AutoOpt, item.AutoOpt, false);
            parameters.Add(BaiduFeed.Group.DeliveryType, item.DeliveryType, false);
            // The three audience flags are copied onto the group row only when AtpFeedId is above
            // zero. A null AtpFeedId compares false, so null and zero both store nulls, and a null
            // Audience also gives nulls through the ?. access.
            if (item.AtpFeedId > 0)
            {
                parameters.Add(BaiduFeed.Group.ADeeplinkOnly, item.Audience?.DeeplinkOnly, false);
                parameters.Add(BaiduFeed.Group.AExcludeTrans, item.Audience?.ExcludeTrans, false);
                parameters.Add(BaiduFeed.Group.AExcludeTransFilterTime, item.Audience?.ExcludeTransFilterTime, false);
            }
            else
            {
                parameters.Add(BaiduFeed.Group.ADeeplinkOnly, (int?)null, false);
                parameters.Add(BaiduFeed.Group.AExcludeTrans, (int?)null, false);
                parameters.Add(BaiduFeed.Group.AExcludeTransFilterTime, (int?)null, false);
            }
            // RealBid is chosen in two passes. The first pass uses Bid for any non-null Bidtype
            // other than 3, and for Bidtype 3 it follows OcpcLevel. The second pass overrides the
            // result whenever OcpcLevel is set: level 1 gives Bid and any other level gives
            // OcpcBid. For example, Bidtype 2, OcpcLevel 2, Bid 1.5 and OcpcBid 3.0 give 1.5 and
            // then 3.0. With no OcpcLevel and a Bidtype of 3 or null, RealBid stays null.
            if (item.Bidtype != null)
            {
                if (item.Bidtype != 3)
                {
                    ebid = item.Bid;
                }
                else if (item.Ocpc?.OcpcLevel != null)
                {
                    if (item.Ocpc?.OcpcLevel == 1)
                    {
                        ebid = item.Bid;
                    }
                    else
                    {
                        ebid = item.Ocpc?.OcpcBid;
                    }
                }
            }
            if (item.Ocpc?.OcpcLevel != null)
            {
                if (item.Ocpc?.OcpcLevel == 1)
                {
                    ebid = item.Bid;
                }
                else
                {
                    ebid = item.Ocpc?.OcpcBid;
                }
            }
            parameters.Add(BaiduFeed.Group.RealBid, ebid, isUpdate);
            // AutoOpt was already added above with its original value, so a null AutoOpt still
            // stores null in that column. The empty AutoOptType put on the item only stops the
            // strategy and max-bid reads from throwing.
            if (item.AutoOpt == null)
            {
                item.AutoOpt = new AutoOptType();
            }
            parameters.Add(BaiduFeed.Group.AutoOptStrategies, item.AutoOpt.AutoOptStrategies, false);
            parameters.Add(BaiduFeed.Group.AutoOptMaxBid, item.AutoOpt.AutoOptMaxBid, false);
            // The OCPC object is serialized with SerializeObjectIgnoreNull and passed to
            // MyMD5.Encrypt. The same value is stored in both GroupOcpcSetting.AppTransMd5 and
            // GroupOcpcList.AppTransMd5, which links the group to its setting row.
            if (item.Ocpc != null)
            {
                string ocpcMd5 = MyMD5.Encrypt(MyJson.SerializeObjectIgnoreNull(item.Ocpc));
                ParameterArray Parameters2 = new ParameterArray();
                Parameters2.Add(BaiduFeed.GroupOcpcSetting.AppTransMd5, ocpcMd5, false);
                Parameters2.Add(BaiduFeed.GroupOcpcSetting.AppTransId, item.Ocpc.AppTransId, false);
                Parameters2.Add(BaiduFeed.GroupOcpcSetting.TransFrom, item.Ocpc.TransFrom, false);
                Parameters2.Add(BaiduFeed.GroupOcpcSetting.OcpcBid, item.Ocpc.OcpcBid, false);
                Parameters2.Add(BaiduFeed.GroupOcpcSetting.LpUrl, item.Ocpc.LpUrl, false);
                Parameters2.Add(BaiduFeed.GroupOcpcSetting.TransType, item.Ocpc.TransType, false);
                Parameters2.Add(BaiduFeed.GroupOcpcSetting.OcpcLevel, item.Ocpc.OcpcLevel, false);
                Parameters2.Add(BaiduFeed.GroupOcpcSetting.IsSkipStageOne, item.Ocpc.IsSkipStageOne, false);
                Parameters2.Add(BaiduFeed.GroupOcpcSetting.PayMode, item.Ocpc.PayMode, false);
                Parameters2.Add(BaiduFeed.GroupOcpcSetting.OptimizeDeepTrans, item.Ocpc.OptimizeDeepTrans, false);
                Parameters2.Add(BaiduFeed.GroupOcpcSetting.DeepOcpcBid, item.Ocpc.DeepOcpcBid, false);
                Parameters2.Add(BaiduFeed.GroupOcpcSetting.DeepTransType, item.Ocpc.DeepTransType, false);
                Parameters2.Add(BaiduFeed.GroupOcpcSetting.MontiorURL, item.Ocpc.MonitorURL, false);
                paramss3 = Parameters2;
                ParameterArray param2 = new ParameterArray();
                param2.Add(BaiduFeed.GroupOcpcList.AppTransMd5, ocpcMd5, false);
                param2.Add(BaiduFeed.GroupOcpcList.GroupId, item.GroupId, false);
                paramss4 = param2;
            }
            // The targeting row is returned only when AtpFeedId is above zero or Audience is
            // present. Otherwise paramss6 stays null, and neither caller writes a targeting row
            // for that group.
            ParameterArray Parameters4 = new ParameterArray();
            Parameters4.Add(BaiduFeed.GroupTargeting.GroupId, item.GroupId, false);
            Parameters4.Add(BaiduFeed.GroupTargeting.AtpFeedId, item.AtpFeedId, false);
            // A positive AtpFeedId takes precedence: TargetMd5 comes from VideoOrientedPackage,
            // and no MaterialAudience row is produced even if Audience is also set.
            if (item.AtpFeedId != null && item.AtpFeedId > 0)
            {
                Parameters4.Add(BaiduFeed.GroupTargeting.TargetMd5, VideoOrientedPackage(auth, item.AtpFeedId.Value), false);
                paramss6 = Parameters4;
            }
            else if (item.Audience != null)
            {
                // Otherwise, the MyMD5.Encrypt value of the audience's SerializeObjectIgnoreNull
                // JSON becomes TargetMd5 on both the targeting row and the MaterialAudience row.
                // The MaterialAudience row copies each audience field listed below.
                string audienceMd5 = MyMD5.Encrypt(MyJson.SerializeObjectIgnoreNull(item.Audience));
                Parameters4.Add(BaiduFeed.GroupTargeting.TargetMd5, audienceMd5, false);

                ParameterArray param2 = new ParameterArray();
                param2.Add(BaiduFeed.MaterialAudience.TargetMd5, audienceMd5, false);
                param2.Add(BaiduFeed.MaterialAudience.Age, item.Audience.Age, false);
                param2.Add(BaiduFeed.MaterialAudience.Sex, item.Audience.Sex, false);
                param2.Add(BaiduFeed.MaterialAudience.Education, item.Audience.Education, false);
                param2.Add(BaiduFeed.MaterialAudience.Region, item.Audience.Region, false);
                param2.Add(BaiduFeed.MaterialAudience.IntentTag, item.Audience.IntentTag, false);
                param2.Add(BaiduFeed.MaterialAudience.IntentIntension, item.Audience.IntentIntension, false);
                param2.Add(BaiduFeed.MaterialAudience.Keywords, item.Audience.Keywords, false);
                param2.Add(BaiduFeed.MaterialAudience.KeywordsExtend, item.Audience.KeywordsExtend, false);
                param2.Add(BaiduFeed.MaterialAudience.ArticleType, item.Audience.ArticleType, false);
                param2.Add(BaiduFeed.MaterialAudience.Place, item.Audience.Place, false);
                param2.Add(BaiduFeed.MaterialAudience.BizArea, item.Audience.BizArea, false);
                param2.Add(BaiduFeed.MaterialAudience.CustomArea, item.Audience.CustomArea, false);
                param2.Add(BaiduFeed.MaterialAudience.Useractiontype, item.Audience.Useractiontype, false);
                param2.Add(BaiduFeed.MaterialAudience.Device, item.Audience.Device, false);
                param2.Add(BaiduFeed.MaterialAudience.Net, item.Audience.Net, false);
                param2.Add(BaiduFeed.MaterialAudience.App, item.Audience.App, false);
                param2.Add(BaiduFeed.MaterialAudience.Crowd, item.Audience.Crowd, false);
                param2.Add(BaiduFeed.MaterialAudience.ExcludeCrowd, item.Audience.ExcludeCrowd, false);
                param2.Add(BaiduFeed.MaterialAudience.MediaBindType, item.Audience.MediaBindType, false);
                param2.Add(BaiduFeed.MaterialAudience.MediaCategoriesBindType, item.Audience.MediaCategoriesBindType, false);
                param2.Add(BaiduFeed.MaterialAudience.MediaCategories, item.Audience.MediaCategories, false);
                param2.Add(BaiduFeed.MaterialAudience.MediaidsBindType, item.Audience.MediaidsBindType, false);
                param2.Add(BaiduFeed.MaterialAudience.MediaPackage, item.Audience.MediaPackage, false);
                param2.Add(BaiduFeed.MaterialAudience.Mediaids, item.Audience.Mediaids, false);
                param2.Add(BaiduFeed.MaterialAudience.NewInterests, item.Audience.NewInterests, false);
                param2.Add(BaiduFeed.MaterialAudience.AndroidVersion, item.Audience.AndroidVersion, false);
                param2.Add(BaiduFeed.MaterialAudience.IosVersion, item.Audience.IosVersion, false);
                param2.Add(BaiduFeed.MaterialAudience.LifeStage, item.Audience.LifeStage, false);
                param2.Add(BaiduFeed.MaterialAudience.CustomMediaPackage, item.Audience.CustomMediaPackage, false);
                param2.Add(BaiduFeed.MaterialAudience.CustomAge, item.Audience.CustomAge, false);
                param2.Add(BaiduFeed.MaterialAudience.AutoExpansion, item.Audience.AutoExpansion, false);
                param2.Add(BaiduFeed.MaterialAudience.DeeplinkOnly, item.Audience.DeeplinkOnly, false);
                param2.Add(BaiduFeed.MaterialAudience.ExcludeTrans, item.Audience.ExcludeTrans, false);
                param2.Add(BaiduFeed.MaterialAudience.ExcludeTransFilterTime, item.Audience.ExcludeTransFilterTime, false);
                param2.Add(BaiduFeed.MaterialAudience.AndroidBrands, item.Audience.AndroidBrands, false);
                param2.Add(BaiduFeed.MaterialAudience.MobilePhonePrice, item.Audience.MobilePhonePrice, false);
                param2.Add(BaiduFeed.MaterialAudience.Eshopcrowds, item.Audience.Eshopcrowds, false);
                param2.Add(BaiduFeed.MaterialAudience.Eldscrowds, item.Audience.Eldscrowds, false);
                param2.Add(BaiduFeed.MaterialAudience.Tradecrowds, item.Audience.Tradecrowds, false);
                paramss5 = param2;
                paramss6 = Parameters4;
            }
            return parameters;
        }
        /// <summary>
        /// Maps each app info with SetPackage and inserts all rows in one App.Insert statement,
        /// returning its affected count.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListEvent(Auth auth, AppinfoType[] datas)
        {
            var list = new List<Parameters>();
            foreach (var item in datas)
            {
                list.Add(SetPackage(item));
            }
            return BaiduFeed.App.Insert(list.ToArray()).ExecuteNonQuery(GetDBConnection(auth));
        }
        /// <summary>
        /// Deletes App rows by comparing ChannelId with the id array; an empty array passes a null
        /// condition to Delete.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int DeleteAppFeedEvent(Auth auth, params long[] datas)
        {
            return BaiduFeed.App.Delete(datas.Length == 0 ? null : BaiduFeed.App.ChannelId == datas).ExecuteNonQuery(GetDBConnection(auth));
        }
        /// <summary>
        /// Builds the App column set from seven AppinfoType properties, each passed with false as
        /// the third argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ParameterArray SetPackage(AppinfoType item)
        {
            ParameterArray parameters = new ParameterArray();
            parameters.Add(BaiduFeed.App.ApkName, item.ApkName, false);
            parameters.Add(BaiduFeed.App.DocId, item.DocId, false);
            parameters.Add(BaiduFeed.App.AppUrl, item.AppUrl, false);
            parameters.Add(BaiduFeed.App.AppName, item.AppName, false);
            parameters.Add(BaiduFeed.App.AppStatus, item.AppStatus, false);
            parameters.Add(BaiduFeed.App.ChannelId, item.ChannelId, false);
            parameters.Add(BaiduFeed.App.ChannelPackage, item.ChannelPackage, false);
            return parameters;
        }
    }

}
