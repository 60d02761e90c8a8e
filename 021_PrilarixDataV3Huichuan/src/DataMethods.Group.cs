/*
 * Turns plan and group objects into parameter sets for the database tables and runs insert, update
 * and delete commands against the pool that GetDataBasePool picks for the given auth.
 * _CreatPlan_SQLParameter splits one PlanInfo into a main Plan row plus child rows returned
 * through out parameters: objectives, plan targetings, material targetings, bids and an optional
 * idea component, each child keyed by PlanId and, where listed, its array index. The group methods
 * pair a Group row with a lighter GroupList row through _CreatGroup_SQLParameter. ListEvent
 * inserts GroupList rows before Group rows, EditEvent updates both, and the editor methods copy
 * Group data into GroupEditor and remove it again.
 */
using Prilarix.Common;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using EPlanStatus = QuaveNor.Feed.Lanmenia.EPlanStatus;
using QuaveNor.Feed.Lanmenia.Model;
using System;
using System.Collections.Generic;
using System.Linq;


namespace Prilarix.Data.V3.Huichuan
{
    public partial class DataMethods
    {
                
        /// <summary>
        /// 推广计划生成数据库变动参数
        /// </summary>
        private Parameters _CreatPlan_SQLParameter(Auth auth, PlanInfo o, out ParameterArray planList, out List<ParameterArray> objectives, out List<ParameterArray> materialTargetings, out List<Value> oldTargetMd5s, out List<ParameterArray> bidTypes, out List<ParameterArray> planTargetings, out ParameterArray ideaPub, bool isModify = false)
        {
            // Only the inline-targeting branch below adds to this list: it gets the TargetMd5 each
            // targeting carried before its hash was recomputed.
            oldTargetMd5s = new List<Value>();
            planList = new ParameterArray();
            // planList is a short row of GroupId, PlanId and PlanName, apart from the full Plan
            // row built at the end.
            planList.Add(HuiChuan.PlanList.GroupId, o.GroupId);
            planList.Add(HuiChuan.PlanList.PlanId, o.PlanId);
            planList.Add(HuiChuan.PlanList.PlanName, o.PlanName);
            #region 推广目标
            // A null Objectives array yields an empty list rather than null, so callers can always
            // iterate the out values.
            objectives = new List<ParameterArray>();
            if (o.Objectives != null)
            {
                for (int i = 0; i < o.Objectives.Length; i++)
                {
                    var pa = new ParameterArray();
                    pa.Add(HuiChuan.PlanObjective.PlanId, o.PlanId);
                    // PlanId together with ArrIndex identifies each objective row and keeps the
                    // array order; the first objective gets index 0.
                    pa.Add(HuiChuan.PlanObjective.ArrIndex, i);
                    pa.Add(HuiChuan.PlanObjective.TargetUrl, o.Objectives[i].TargetUrl);
                    pa.Add(HuiChuan.PlanObjective.SchemeUrl, o.Objectives[i].SchemeUrl);
                    pa.Add(HuiChuan.PlanObjective.SiteId, o.Objectives[i].SiteId);
                    pa.Add(HuiChuan.PlanObjective.AppKey, o.Objectives[i].AppKey);
                    pa.Add(HuiChuan.PlanObjective.PackageKey, o.Objectives[i].PackageKey);
                    pa.Add(HuiChuan.PlanObjective.AppName, o.Objectives[i].AppName);
                    pa.Add(HuiChuan.PlanObjective.ConvertType, o.Objectives[i].ConvertType);
                    pa.Add(HuiChuan.PlanObjective.AdConvertId, o.Objectives[i].AdConvertId);
                    pa.Add(HuiChuan.PlanObjective.DeepConvertType, o.Objectives[i].DeepConvertType);
                    pa.Add(HuiChuan.PlanObjective.DownloadUrl, o.Objectives[i].DownloadUrl);
                    pa.Add(HuiChuan.PlanObjective.PackageName, o.Objectives[i].PackageName);
                    pa.Add(HuiChuan.PlanObjective.AppLogo, o.Objectives[i].AppLogo);
                    pa.Add(HuiChuan.PlanObjective.Developer, o.Objectives[i].Developer);
                    pa.Add(HuiChuan.PlanObjective.Permission, o.Objectives[i].Permission);
                    pa.Add(HuiChuan.PlanObjective.Privacy, o.Objectives[i].Privacy);
                    pa.Add(HuiChuan.PlanObjective.AppUpdateTime, o.Objectives[i].UpdateTime);
                    pa.Add(HuiChuan.PlanObjective.VersionName, o.Objectives[i].VersionName);
                    pa.Add(HuiChuan.PlanObjective.TrackingparamsH1, o.Objectives[i].TrackingparamsH1);
                    pa.Add(HuiChuan.PlanObjective.SeriesId, o.Objectives[i].SeriesId);
                    pa.Add(HuiChuan.PlanObjective.GoodsUrl, o.Objectives[i].GoodsUrl);
                    pa.Add(HuiChuan.PlanObjective.GoodsId, o.Objectives[i].GoodsId);
                    pa.Add(HuiChuan.PlanObjective.ShopId, o.Objectives[i].ShopId);
                    // GroupTargetUrl is the only objective field serialized to JSON here; the
                    // others are passed to Add as they are.
                    pa.Add(HuiChuan.PlanObjective.GroupTargetUrl, MyJson.SerializeObject(o.Objectives[i].GroupTargetUrl));
                    objectives.Add(pa);
                }
            }
            #endregion 推广目标
            #region 营销策略
            materialTargetings = new List<ParameterArray>();
            planTargetings = new List<ParameterArray>();
            if (o.Targetings != null)
            {
                for (int i = 0; i < o.Targetings.Length; i++)
                {
                    // pa1 receives values only in the inline branch, so a targeting that points to
                    // a package adds nothing to materialTargetings (see the count check below).
                    var pa1 = new ParameterArray();

                    var pa2 = new ParameterArray();
                    pa2.Add(HuiChuan.PlanTargeting.PlanId, o.PlanId);
                    pa2.Add(HuiChuan.PlanTargeting.ArrIndex, i);
                    pa2.Add(HuiChuan.PlanTargeting.PackageId, o.Targetings[i].TargetingPackageId);
                    // A positive package id takes its md5 from _Write_Targeting; a null, zero or
                    // negative id takes the inline path and hashes the targeting itself.
                    if (o.Targetings[i].TargetingPackageId != null && o.Targetings[i].TargetingPackageId > 0)
                    {
                        pa2.Add(HuiChuan.PlanTargeting.TargetMd5, _Write_Targeting(auth, o.Targetings[i].TargetingPackageId.Value));
                    }
                    else
                    {
                        // The package id is cleared before serializing and restored afterwards, so
                        // the md5 reflects only the targeting content, and the same content with a
                        // different leftover id hashes the same.
                        var packageid = o.Targetings[i].TargetingPackageId;
                        o.Targetings[i].TargetingPackageId = null;
                        var md5 = MyMD5.Encrypt(MyJson.SerializeObjectIgnoreNull(o.Targetings[i]));
                        o.Targetings[i].TargetingPackageId = packageid;
                        pa2.Add(HuiChuan.PlanTargeting.TargetMd5, md5);
                        // The incoming TargetMd5 is saved before the new md5 replaces it in the
                        // rows, so the caller gets back the previous hash values.
                        if (!string.IsNullOrEmpty(o.Targetings[i].TargetMd5))
                        {
                            oldTargetMd5s.Add(new Value(o.Targetings[i].TargetMd5));
                        }
                        // These assignments come after hashing, so the values written here do not
                        // affect this call's md5; they do change o.Targetings, which is stored
                        // whole in the Plan row later.
                        o.Targetings[i].ObjectiveType = o.Type;
                        o.Targetings[i].OptTarget = o.OptTarget;
                        pa1.Add(HuiChuan.MaterialTargeting.TargetMd5, md5);
                        pa1.Add(HuiChuan.MaterialTargeting.Audiences, o.Targetings[i].Audiences);
                        pa1.Add(HuiChuan.MaterialTargeting.AudiencesCount, o.Targetings[i].AudiencesCount);
                        pa1.Add(HuiChuan.MaterialTargeting.AudiencesExceptCount, o.Targetings[i].AudiencesExceptCount);
                        pa1.Add(HuiChuan.MaterialTargeting.AudienceTargeting, o.Targetings[i].AudienceTargeting);
                        pa1.Add(HuiChuan.MaterialTargeting.ObjectiveType, o.Targetings[i].ObjectiveType);
                        pa1.Add(HuiChuan.MaterialTargeting.OptTarget, o.Targetings[i].OptTarget);
                        pa1.Add(HuiChuan.MaterialTargeting.AllRegion, o.Targetings[i].AllRegion);
                        pa1.Add(HuiChuan.MaterialTargeting.RegionPeople, o.Targetings[i].RegionPeople);
                        pa1.Add(HuiChuan.MaterialTargeting.Region, o.Targetings[i].Region);
                        pa1.Add(HuiChuan.MaterialTargeting.Gender, o.Targetings[i].Gender);
                        pa1.Add(HuiChuan.MaterialTargeting.Age, o.Targetings[i].Age);
                        pa1.Add(HuiChuan.MaterialTargeting.Interest, o.Targetings[i].Interest);
                        pa1.Add(HuiChuan.MaterialTargeting.Word, o.Targetings[i].Word);
                        pa1.Add(HuiChuan.MaterialTargeting.Url, o.Targetings[i].Url);
                        pa1.Add(HuiChuan.MaterialTargeting.App, o.Targetings[i].App);
                        pa1.Add(HuiChuan.MaterialTargeting.Appcategory, o.Targetings[i].Appcategory);
                        pa1.Add(HuiChuan.MaterialTargeting.NetworkEnv, o.Targetings[i].NetworkEnv);
                        pa1.Add(HuiChuan.MaterialTargeting.IntelliTargeting, o.Targetings[i].IntelliTargeting);
                        pa1.Add(HuiChuan.MaterialTargeting.Platform, o.Targetings[i].Platform);
                        pa1.Add(HuiChuan.MaterialTargeting.PlatformKeyword, o.Targetings[i].platformKeyword);
                        pa1.Add(HuiChuan.MaterialTargeting.ConvertFilter, o.Targetings[i].ConvertFilter);
                        pa1.Add(HuiChuan.MaterialTargeting.AutoExpand, o.Targetings[i].AutoExpand);
                        pa1.Add(HuiChuan.MaterialTargeting.AutoTargeting, o.Targetings[i].AutoTargeting);
                        pa1.Add(HuiChuan.MaterialTargeting.RegionKeyword, o.Targetings[i].regionKeyword);
                        pa1.Add(HuiChuan.MaterialTargeting.AllRegionKeyword, o.Targetings[i].allRegionKeyword);
                    }

                    // Empty parameter arrays are skipped, so the out lists can be shorter than
                    // o.Targetings.
                    if (pa1.Count > 0)
                    {
                        materialTargetings.Add(pa1);
                    }

                    if (pa2.Count > 0)
                    {
                        planTargetings.Add(pa2);
                    }
                }
            }
            #endregion 营销策略
            #region 出价
            bidTypes = new List<ParameterArray>();
            if (o.Bids != null)
            {
                for (int i = 0; i < o.Bids.Length; i++)
                {
                    // The stage price depends on the plan's optimisation target: 转化量 and 成本控制 use
                    // Bid, 产品 uses OptBid, and any other target leaves it null. For example, with
                    // OptTarget 产品, Bid 1.2 and OptBid 0.8, BidStagePrice becomes 0.8.
                    double? stageprice = null;
                    if (o.OptTarget == EOptTarget.转化量 || o.OptTarget == EOptTarget.成本控制)
                    {
                        stageprice = o.Bids[i].Bid;
                    }
                    else if (o.OptTarget == EOptTarget.产品)
                    {
                        stageprice = o.Bids[i].OptBid;
                    }
                    var pa = new ParameterArray();
                    pa.Add(HuiChuan.PlanBidType.PlanId, o.PlanId);
                    pa.Add(HuiChuan.PlanBidType.ArrIndex, i);
                    // Only the price fields (stage price, Bid, OptBid and DeepBid) pass isModify
                    // as a third argument to Add; the other bid fields use the two-argument form.
                    pa.Add(HuiChuan.PlanBidType.BidStagePrice, stageprice, isModify);
                    pa.Add(HuiChuan.PlanBidType.Bid, o.Bids[i].Bid, isModify);
                    pa.Add(HuiChuan.PlanBidType.OptBid, o.Bids[i].OptBid, isModify);
                    pa.Add(HuiChuan.PlanBidType.BidStage, o.Bids[i].BidStage);
                    pa.Add(HuiChuan.PlanBidType.OperateNum, o.Bids[i].OperateNum);
                    pa.Add(HuiChuan.PlanBidType.Percentage, o.Bids[i].Percentage);
                    pa.Add(HuiChuan.PlanBidType.SlotBidding, o.Bids[i].SlotBidding);
                    pa.Add(HuiChuan.PlanBidType.DeepBid, o.Bids[i].DeepBid, isModify);
                    pa.Add(HuiChuan.PlanBidType.DeepConvertStrategy, o.Bids[i].DeepConvertStrategy);
                    pa.Add(HuiChuan.PlanBidType.SkipFirstStage, o.Bids[i].SkipFirstStage);
                    pa.Add(HuiChuan.PlanBidType.RoiTarget, o.Bids[i].RoiTarget);
                    bidTypes.Add(pa);
                }
            }
            #endregion 出价
            #region 创意组件
            // ideaPub stays null on modify, when IdeaPubInfo is null, or when LogoId is 0, so
            // callers must handle a null out value.
            ideaPub = null;
            if (!isModify && o.IdeaPubInfo != null)
            {
                if (o.IdeaPubInfo.LogoId != 0)
                {
                    ideaPub = new ParameterArray();
                    ideaPub.Add(HuiChuan.IdeaPub.PlanId, o.PlanId);
                    // ShowMode is cast to int before it is stored.
                    ideaPub.Add(HuiChuan.IdeaPub.ShowMode, (int)o.IdeaPubInfo.ShowMode);
                    ideaPub.Add(HuiChuan.IdeaPub.LogoId, o.IdeaPubInfo.LogoId);
                    ideaPub.Add(HuiChuan.IdeaPub.Label, o.IdeaPubInfo.Label);
                    ideaPub.Add(HuiChuan.IdeaPub.Industry, o.IdeaPubInfo.Industry);
                    ideaPub.Add(HuiChuan.IdeaPub.ClickMonitorUrl, o.IdeaPubInfo.ClickMonitorUrl);
                    ideaPub.Add(HuiChuan.IdeaPub.ExposureMonitorUrl, o.IdeaPubInfo.ExposureMonitorUrl);
                    ideaPub.Add(HuiChuan.IdeaPub.CommonSource, o.IdeaPubInfo.CommonSource);
                }
            }
            #endregion 创意组件
            var c = new ParameterArray();
            c.Add(HuiChuan.Plan.PlanId, o.PlanId);
            c.Add(HuiChuan.Plan.Type, o.Type);
            c.Add(HuiChuan.Plan.Pause, o.Paused);
            // A plan with no State is stored as 计划审核中.
            c.Add(HuiChuan.Plan.State, o.State == null ? EPlanStatus.计划审核中 : o.State);
            c.Add(HuiChuan.Plan.OptTarget, o.OptTarget);
            c.Add(HuiChuan.Plan.Delivery, o.Delivery);
            c.Add(HuiChuan.Plan.TrackArgs, o.TrackArgs);
            c.Add(HuiChuan.Plan.Budget, o.Budget);
            // Objectives, Targetings and Bids are also passed whole into the Plan row, besides the
            // per-item child rows built above.
            c.Add(HuiChuan.Plan.Objectives, o.Objectives);
            c.Add(HuiChuan.Plan.Schedule, o.Schedule?.Schedule);
            c.Add(HuiChuan.Plan.StartDate, o.Schedule?.StartDate);
            c.Add(HuiChuan.Plan.EndDate, o.Schedule?.EndDate);
            c.Add(HuiChuan.Plan.ChargeType, o.ChargeType);
            c.Add(HuiChuan.Plan.EnableAnxt, o.EnableAnxt);
            c.Add(HuiChuan.Plan.DeliveryMode, o.DeliveryMode);
            c.Add(HuiChuan.Plan.ComponentFlag, o.ComponentFlag);
            // An array holding one empty string counts as no negative words and is set to null on
            // o itself. This makes NegativeWordsCount below null instead of 1; for example, [""]
            // gives a null count and ["a","b"] gives 2.
            if (o.NegativeWords != null && o.NegativeWords.Length == 1 && o.NegativeWords[0] == "")
            {
                o.NegativeWords = null;
            }
            c.Add(HuiChuan.Plan.NegativeWords, o.NegativeWords);
            c.Add(HuiChuan.Plan.Targetings, o.Targetings);
            // The same single-empty-string rule applies to exact negative words and sets
            // ExactNegativeWordsCount.
            if (o.ExactNegativeWords != null && o.ExactNegativeWords.Length == 1 && o.ExactNegativeWords[0] == "")
            {
                o.ExactNegativeWords = null;
            }
            c.Add(HuiChuan.Plan.ExactNegativeWords, o.ExactNegativeWords);
            c.Add(HuiChuan.Plan.NegativeWordsCount, o.NegativeWords?.Length);
            c.Add(HuiChuan.Plan.ExactNegativeWordsCount, o.ExactNegativeWords?.Length);
            c.Add(HuiChuan.Plan.ExactRatio, o.ExactRatio);
            c.Add(HuiChuan.Plan.PhraseRatio, o.PhraseRatio);
            c.Add(HuiChuan.Plan.AbroadRatio, o.AbroadRatio);
            c.Add(HuiChuan.Plan.EnableChengxt, o.EnableChengxt);
            c.Add(HuiChuan.Plan.Bids, o.Bids);
            c.Add(HuiChuan.Plan.ShowMode, o.ShowMode);
            c.Add(HuiChuan.Plan.MatchFactor, o.MatchFactor);
            // The repeat tag is computed from the plan name alone.
            c.Add(HuiChuan.Plan.Repeat, MyMD5.GetRepeatTag(new string[] { o.PlanName }));
            c.Add(HuiChuan.Plan.CpcBid, o.CpcBid);
            c.Add(HuiChuan.Plan.ConvertInfoType, o.ConvertInfoType);
            // c is passed by ref so that AddConvertBidParameters can add fields for the
            // ConvertInfoType to the row that is returned.
            AddConvertBidParameters(o.ConvertInfoType, ref c);

            return c;
        }
        /// <summary>
        /// 投放的时候为推广组创建数据
        /// </summary>
        public int ListEvent(Auth auth, params GroupInfo[] datas)
        {
            // listg holds Group rows and listgl holds GroupList rows; both are filled in the same
            // order from datas.
            List<Parameters> listg = new List<Parameters>();
            List<Parameters> listgl = new List<Parameters>();
            foreach (var s in datas)
            {
                listg.Add(_CreatGroup_SQLParameter(s, out var pa));
                listgl.Add(pa);
            }
            // GroupList rows go in first, and Group rows are inserted only if that insert affected
            // at least one row. If it affected none, the method returns -1; otherwise it returns
            // the Group insert's count. The two inserts run as separate ExecuteNonQuery calls.
            if (HuiChuan.GroupList.Insert(listgl.ToArray()).ExecuteNonQuery(GetDataBasePool(auth)) > 0)
            {
                return HuiChuan.Group.Insert(listg.ToArray()).ExecuteNonQuery(GetDataBasePool(auth));
            }
            return -1;
        }

        /// <summary>
        /// 修改推广组数据
        /// </summary>
        public int EditEvent(Auth auth, params GroupInfo[] datas)
        {
            // Each group adds two commands, a Group update and a GroupList update, both matched on
            // GroupId. All of them run in one Operation.ExecuteNonQuery call on the same pool.
            List<Command> cm = new List<Command>();
            foreach (var d in datas)
            {
                // The GroupList parameters come from the out value of the same
                // _CreatGroup_SQLParameter call, so both updates use one snapshot of d.
                cm.Add(HuiChuan.Group.UpdateIgnoreNull(_CreatGroup_SQLParameter(d, out var pb), HuiChuan.Group.GroupId == d.GroupId));
                cm.Add(HuiChuan.GroupList.UpdateIgnoreNull(pb, HuiChuan.GroupList.GroupId == d.GroupId));
            }

            return Operation.ExecuteNonQuery(GetDataBasePool(auth), cm.ToArray());
        }
        /// <summary>
        /// 删除推广组数据
        /// </summary>
        public int DeleteGroupEvent(Auth auth, params long[] datas)
        {
            // An empty id array passes a null condition to Delete; otherwise the condition matches
            // GroupId against the ids, converted to Value. Only the Group table is targeted here,
            // not GroupList.
            return HuiChuan.Group.Delete(datas.Length == 0 ? null : (WhereBuilder)(HuiChuan.Group.GroupId == datas.Select(p => (Value)p).ToArray())).ExecuteNonQuery(GetDataBasePool(auth));
        }
        /// <summary>
        /// 插入推广组编辑数据
        /// </summary>
        public int InsertSelectGroupEditEvent(Auth auth, params long[] datas)
        {
            // The 18 selected columns map by position onto the 18 GroupEditor columns below, so
            // both lists must change together. The final constant 0 fills EditorTag.
            var s = HuiChuan.GroupList.Select(
                HuiChuan.GroupList.GroupId,
                HuiChuan.GroupList.GroupName,
                HuiChuan.Group.FinanceState,
                HuiChuan.Group.ObjectiveType,
                HuiChuan.Group.Pause,
                HuiChuan.Group.Budget,
                HuiChuan.Group.Repeat,
                HuiChuan.Group.NegativeWords,
                HuiChuan.Group.NegativeQuerys,
                HuiChuan.Group.NegativeWordsCount,
                HuiChuan.Group.NegativeQuerysCount,
                HuiChuan.Group.DeliveryMode,
                HuiChuan.Group.StartDate,
                HuiChuan.Group.EndDate,
                HuiChuan.Group.Schedule,
                HuiChuan.Group.AllRegion,
                HuiChuan.Group.Regions,
                Column.ToValue(0)
                );
            // With no ids the select gets no condition; with ids it filters on Group.GroupId, even
            // though the select is built from GroupList.
            if (datas.Length != 0)
            {
                s.WhereBuilder = HuiChuan.Group.GroupId == datas.Select(p => (Value)p).ToArray();
            }
            return HuiChuan.GroupEditor.InsertSelect(new SqlColumn[]{
                HuiChuan.GroupEditor.GroupId,
                HuiChuan.GroupEditor.GroupName,
                HuiChuan.GroupEditor.FinanceState,
                HuiChuan.GroupEditor.ObjectiveType,
                HuiChuan.GroupEditor.Pause,
                HuiChuan.GroupEditor.Budget,
                HuiChuan.GroupEditor.Repeat,
                HuiChuan.GroupEditor.NegativeWords,
                HuiChuan.GroupEditor.NegativeQuerys,
                HuiChuan.GroupEditor.NegativeWordsCount,
                HuiChuan.GroupEditor.NegativeQuerysCount,
                HuiChuan.GroupEditor.DeliveryMode,
                HuiChuan.GroupEditor.StartDate,
                HuiChuan.GroupEditor.EndDate,
                HuiChuan.GroupEditor.Schedule,
                HuiChuan.GroupEditor.AllRegion,
                HuiChuan.GroupEditor.Regions,
                HuiChuan.GroupEditor.EditorTag
            }, s).ExecuteNonQuery(GetDataBasePool(auth));
        }

        public int DeleteGroupEditEvent(Auth auth, params long[] datas)
        {
            // The id array goes into the condition directly, without the Value conversion the
            // other methods use; an empty array leaves w null.
            WhereBuilder w = null;
            if (datas.Length != 0)
            {
                w = HuiChuan.GroupEditor.GroupId == datas;
            }
            return HuiChuan.GroupEditor.Delete(w).ExecuteNonQuery(GetDataBasePool(auth));
        }

        /// <summary>
        /// 获取推广组变动参数
        /// </summary>
        private Parameters _CreatGroup_SQLParameter(GroupInfo o, out ParameterArray groupList)
        {
            // groupList carries only AccountId, GroupId and GroupName; every other group field
            // goes into the Group row.
            groupList = new ParameterArray();
            groupList.Add(HuiChuan.GroupList.AccountId, o.AccountId);
            groupList.Add(HuiChuan.GroupList.GroupId, o.GroupId);
            groupList.Add(HuiChuan.GroupList.GroupName, o.GroupName);
            ParameterArray pa = new ParameterArray();
            pa.Add(HuiChuan.Group.GroupId, o.GroupId);
            pa.Add(HuiChuan.Group.ObjectiveType, o.ObjectiveType);
            pa.Add(HuiChuan.Group.Pause, o.Pause);
            pa.Add(HuiChuan.Group.Budget, o.Budget);
            pa.Add(HuiChuan.Group.FinanceState, o.FinanceState);
            // As for plans, the repeat tag is derived from the name alone.
            pa.Add(HuiChuan.Group.Repeat, MyMD5.GetRepeatTag(new string[] { o.GroupName }));
            // Negative word and query lists are stored as JSON. Their counts are null when a list
            // is null, not 0; a list of three words gives a count of 3.
            pa.Add(HuiChuan.Group.NegativeWords, MyJson.SerializeObject(o.NegativeWords));
            pa.Add(HuiChuan.Group.NegativeQuerys, MyJson.SerializeObject(o.NegativeQuerys));
            pa.Add(HuiChuan.Group.NegativeWordsCount, o.NegativeWords == null ? null : (int?)o.NegativeWords.Length);
            pa.Add(HuiChuan.Group.NegativeQuerysCount, o.NegativeQuerys == null ? null : (int?)o.NegativeQuerys.Length);
            pa.Add(HuiChuan.Group.DeliveryMode, o.DeliveryMode);
            // A null Schedule leaves the schedule, start date and end date all null.
            pa.Add(HuiChuan.Group.Schedule, o.Schedule == null ? null : o.Schedule.Schedule);
            pa.Add(HuiChuan.Group.StartDate, o.Schedule == null ? null : o.Schedule.StartDate);
            pa.Add(HuiChuan.Group.EndDate, o.Schedule == null ? null : o.Schedule.EndDate);
            pa.Add(HuiChuan.Group.AllRegion, o.AllRegion);
            pa.Add(HuiChuan.Group.Regions, o.Regions);
            return pa;
        }
    }
}
