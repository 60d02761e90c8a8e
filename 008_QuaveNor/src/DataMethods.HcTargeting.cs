/*
 * Reads and writes advertising data through the Prilarix table helpers, and every query or command
 * is scoped by the caller's Auth through GetDataAuth. The two HuiChuan read methods select
 * plan-to-targeting rows, filtered by plan ids when any are given, and group them into
 * dictionaries keyed by plan id with one list entry per row. The write methods turn each input
 * model into a Parameter array with a private builder and send the whole batch in a single Insert,
 * Update or Delete, returning the affected-row count from ExecuteNonQuery. The paid-report batch
 * is the one path with a required order: plan-list rows are insert-ignored first, and report rows
 * are inserted only if that step did not return -1.
 */
using Prilarix.Common;
using Prilarix.Data;
using Prilarix.Data.V3;
using QuaveNor.Lanmenia;
using QuaveNor.Model;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using static Prilarix.Data.FeedHuiChuan;
using static Prilarix.Data.V3.HuiChuan;

using DataRow = Prilarix.Data.V3.DataReaderItem;
namespace QuaveNor
{
    public partial class DataMethods : IDataMethods
    {
        /// <summary>
        /// 根据条件批量获取计划投放的定向设置（系统数据库）
        /// </summary>
        /// <param name="planIds">计划id</param>
        /// <returns>计划id与定向设置列表的映射</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Dictionary<long, List<TargetingHc>> GetHcTargeting_Event(Auth auth, params long[] planIds)
        {
            // Returned as it is when no rows match, so callers get an empty map rather than null.
            Dictionary<long, List<TargetingHc>> dic = new Dictionary<long, List<TargetingHc>>();
            // Joins each plan-targeting row to its material-targeting row so the plan id, the
            // package id and all targeting fields come back in one row; the join keys are set by
            // the JoinTable pair, not here.
            JoinTable[] joins = new JoinTable[] { new JoinTable(Plan_Targeting, Material_Targeting) };

            ParameterBuilder builder = new ParameterBuilder();
            // With no plan ids the builder stays empty and the select is not narrowed by plan, so
            // every plan row visible under the caller's auth is read.
            if (planIds.Length > 0)
            {
                // Compares the column with an array of values, which matches a plan id equal to
                // any of the given ids; for ids 5 and 9, rows of both plans come back.
                builder.And(Plan_Targeting.PlanId == planIds.Select(x => (Value)x).ToArray());
            }

            // The order of this column list does not affect the mapping below, because each field
            // is read back by its column object rather than by position.
            List<DataRow> rels = Plan_Targeting.Select(GetDataAuth(auth), new Column[] { Plan_Targeting.PlanId, Plan_Targeting.TargetMd5, Plan_Targeting.PlanId, Plan_Targeting.PackageId, Material_Targeting.TargetMd5, Material_Targeting.ObjectiveType, Material_Targeting.OptTarget, Material_Targeting.Audiences, Material_Targeting.AudiencesCount, Material_Targeting.AudienceTargeting, Material_Targeting.AllRegion, Material_Targeting.RegionPeople, Material_Targeting.Region, Material_Targeting.Gender, Material_Targeting.Age, Material_Targeting.Interest, Material_Targeting.Word, Material_Targeting.Url, Material_Targeting.App, Material_Targeting.Appcategory, Material_Targeting.NetworkEnv, Material_Targeting.IntelliTargeting, Material_Targeting.Platform, Material_Targeting.ConvertFilter, Material_Targeting.AutoExpand }, joins, builder).ExecuteDataRows();
            if (rels != null && rels.Count > 0)
            {
                foreach (DataRow rel in rels)
                {
                    long key = MyConvert.ToLong(rel[Plan_Targeting.PlanId]);

                    // Each row becomes its own TargetingHc, so a plan linked to three targeting
                    // packages ends up with three entries in its list.
                    TargetingHc item = new TargetingHc { TargetingPackageId = MyConvert.ToLong(rel[Plan_Targeting.PackageId]) };
                    item.GetMD5String(rel[Material_Targeting.TargetMd5].ToString());
                    // Enum columns go through EnumHelper.ToInt and are cast to nullable enums;
                    // list-like columns are stored as JSON and deserialized into arrays, and the
                    // remaining fields are kept as strings.
                    item.ObjectiveType = (EObjectiveType?)EnumHelper.ToInt(rel[Material_Targeting.ObjectiveType]);
                    item.OptTarget = (EOptTarget?)EnumHelper.ToInt(rel[Material_Targeting.OptTarget]);
                    item.Audiences = MyJson.Deserialize<AudienceTypeHc[]>(rel[Material_Targeting.Audiences]);
                    item.AudienceTargeting = (EAudienceTargeting?)EnumHelper.ToInt(rel[Material_Targeting.AudienceTargeting]);
                    item.AllRegion = (ERegionType?)EnumHelper.ToInt(rel[Material_Targeting.AllRegion]);
                    item.RegionPeople = rel[Material_Targeting.RegionPeople].ToString();
                    item.Region = MyJson.Deserialize<int[]>(rel[Material_Targeting.Region]);
                    item.Gender = (EGender?)EnumHelper.ToInt(rel[Material_Targeting.Gender]);
                    item.Age = rel[Material_Targeting.Age].ToString();
                    item.Interest = MyJson.Deserialize<int[]>(rel[Material_Targeting.Interest]);
                    item.Word = MyJson.Deserialize<string[]>(rel[Material_Targeting.Word]);
                    item.Url = MyJson.Deserialize<string[]>(rel[Material_Targeting.Url]);
                    item.App = MyJson.Deserialize<string[]>(rel[Material_Targeting.App]);
                    item.Appcategory = MyJson.Deserialize<long[]>(rel[Material_Targeting.Appcategory]);
                    item.NetworkEnv = rel[Material_Targeting.NetworkEnv].ToString();
                    item.IntelliTargeting = (EIntelliTargeting?)EnumHelper.ToInt(rel[Material_Targeting.IntelliTargeting]);
                    item.Platform = rel[Material_Targeting.Platform].ToString();
                    item.ConvertFilter = (EConvertFilter?)EnumHelper.ToInt(rel[Material_Targeting.ConvertFilter]);
                    item.AutoExpand = (EAutoExpand?)EnumHelper.ToInt(rel[Material_Targeting.AutoExpand]);

                    // Groups by plan id: the first row for a plan creates its list and later rows
                    // append to it, keeping the order in which the rows were returned.
                    if (dic.TryGetValue(key, out List<TargetingHc> list))
                    {
                        list.Add(item);
                    }
                    else
                    {
                        dic[key] = new List<TargetingHc> { item };
                    }
                }
            }

            return dic;
        }

        /// <summary>
        /// 根据条件批量获取计划与定向包ID的关联关系（系统数据库）
        /// </summary>
        /// <param name="planIds">计划id</param>
        /// <returns>计划id与定向包id列表的映射</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Dictionary<long, List<long>> GetHcTargetingRelation_Event(Auth auth, params long[] planIds)
        {
            // Uses the same grouping as the targeting read but without the join, giving only the
            // package ids per plan; a plan with no relation rows gets no key at all.
            Dictionary<long, List<long>> dic = new Dictionary<long, List<long>>();

            ParameterBuilder builder = new ParameterBuilder();
            // An empty planIds array leaves the query unfiltered, so relations for all plans under
            // the auth are returned.
            if (planIds.Length > 0)
            {
                builder.And(Plan_Targeting.PlanId == planIds.Select(x => (Value)x).ToArray());
            }

            List<DataRow> rels = Plan_Targeting.Select(GetDataAuth(auth), new Column[] { Plan_Targeting.PlanId, Plan_Targeting.PackageId }, builder).ExecuteDataRows();
            if (rels != null && rels.Count > 0)
            {
                foreach (DataRow rel in rels)
                {
                    long key = MyConvert.ToLong(rel[Plan_Targeting.PlanId]);
                    long val = MyConvert.ToLong(rel[Plan_Targeting.PackageId]);
                    if (dic.TryGetValue(key, out List<long> list))
                    {
                        list.Add(val);
                    }
                    else
                    {
                        dic[key] = new List<long> { val };
                    }
                }
            }

            return dic;
        }

        /// <summary>
        /// 批量删除人群包
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int Package_DeleteEvent(Auth auth, AudienceDelete data)
        {
            // Stays 0 on both early exits, so a 0 result means either that nothing matched or that
            // no delete was attempted.
            int effected = 0;

            //等于不做
            if (auth.Plat != EPlatform.HuiChuan)
            {
                // Only HuiChuan callers delete anything; other platforms get 0 without touching
                // the database.
                return effected;
            }

            // 删除人群包
            ParameterBuilder builder = new ParameterBuilder();

            //设置删除条件
            if (data.audiencePackageIds != null && data.audiencePackageIds.Length > 0)
            {
                // Matches any audience package whose Id is in the given list.
                builder.And(Material_Audience.Id == data.audiencePackageIds.Select(x => (Value)x).ToArray());
            }
            else
            {
                // Without ids the method returns before Delete, so the delete never runs without
                // an id condition.
                return effected;
            }

            effected = Material_Audience.Delete(GetDataAuth(auth), builder).ExecuteNonQuery();

            return effected;
        }

        /// <summary>
        /// 批量写入赔付报表（系统数据库）
        /// </summary>
        /// <param name="infoArray">报表数据</param>
        /// <returns>受影响行数；-1 执行未成功</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int OcpcPaidReport_AddArrayEvent(Auth auth, OcpcPaidHcReport[] infoArray)
        {
            // Two parallel lists: A holds report rows and B holds plan-list rows, one of each per
            // report, built together by MakePARv_Ocpc.
            List<Parameter[]> modelsAArray = new List<Parameter[]>();
            List<Parameter[]> modelsBArray = new List<Parameter[]>();

            //提交数据
            foreach (OcpcPaidHcReport info in infoArray)
            {
                Parameter[] modelsB;
                modelsAArray.Add(MakePARv_Ocpc(info, out modelsB));
                modelsBArray.Add(modelsB);
            }

            // Plan-list rows are written first with insert-ignore, so plans that already exist are
            // left as they are and only new plan ids are added; for three reports on one existing
            // plan this step can affect 0 rows and the method still continues.
            int effected = FeedHuiChuan.PlanList.InsertIgnore(GetDataAuth(auth), modelsBArray).ExecuteNonQuery();
            // A -1 from the plan-list step skips the report insert and is returned unchanged,
            // which is the documented failure value; otherwise the method returns the report
            // insert's count, not the sum of both steps.
            if (effected != -1)
            {
                effected = OcpcPaidReport.Insert(GetDataAuth(auth), modelsAArray.ToArray()).ExecuteNonQuery();
            }

            return effected;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameter[] MakePARv_Ocpc(OcpcPaidHcReport a, out Parameter[] modelsB)
        {
            // Plan-list row with only group id, plan id and plan name, passed back through the out
            // parameter for the caller's insert-ignore.
            modelsB = new Parameter[]
                {
                    FeedHuiChuan.PlanList.GroupId == a.GroupId,
                    FeedHuiChuan.PlanList.PlanId == a.PlanId,
                    FeedHuiChuan.PlanList.PlanName == a.PlanName,
                };
            // Tools.GetDate splits the report date into year, month, week and day columns, so each
            // report is stored against its own day.
            MDate dt = Tools.GetDate(a.Date);

            ParameterArray pas = new ParameterArray();
            // Device is always written as 0 for these reports.
            pas.Add(OcpcPaidReport.Device, 0);
            pas.Add(OcpcPaidReport.Year, dt.Year);
            pas.Add(OcpcPaidReport.Month, dt.Month);
            pas.Add(OcpcPaidReport.Week, dt.Week);
            pas.Add(OcpcPaidReport.Day, dt.Day);
            pas.Add(OcpcPaidReport.PlanId, a.PlanId);
            pas.Add(OcpcPaidReport.PaidDateRange, a.PaidDateRange);
            pas.Add(OcpcPaidReport.SevenDayConsume, a.SevenDayConsume);
            pas.Add(OcpcPaidReport.SevenDayConversion, a.SevenDayConversion);
            pas.Add(OcpcPaidReport.SevenDayRatio, a.SevenDayRatio);
            pas.Add(OcpcPaidReport.SevenDayCost, a.SevenDayCost);
            pas.Add(OcpcPaidReport.PaidType, a.PaidType);
            pas.Add(OcpcPaidReport.AcceptAmount, a.AcceptAmount);
            pas.Add(OcpcPaidReport.PaidState, a.PaidState);
            pas.Add(OcpcPaidReport.Amount, a.Amount);
            pas.Add(OcpcPaidReport.PaidRate, a.PaidRate);
            pas.Add(OcpcPaidReport.PaidReason, a.PaidReason);
            return pas.ToArray();
        }

        /// <summary>
        /// 批量写入赔付消耗报表（系统数据库）
        /// </summary>
        /// <param name="infoArray">报表数据</param>
        /// <returns>受影响行数</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int OcpcPayCostReport_AddArrayEvent(Auth auth, OcpcPayCostHcReport[] infoArray)
        {
            // One parameter set per report, all sent in a single Insert; unlike the paid report,
            // there is no plan-list step and no -1 check here.
            List<Parameter[]> modelsAArray = new List<Parameter[]>();

            //提交数据
            foreach (OcpcPayCostHcReport info in infoArray)
            {
                modelsAArray.Add(MakePARpr_Ocpc(info));
            }

            //执行新增
            return OcpcPayCostReport.Insert(GetDataAuth(auth), modelsAArray.ToArray())
                .ExecuteNonQuery();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameter[] MakePARpr_Ocpc(OcpcPayCostHcReport a)
        {
            MDate dt = Tools.GetDate(a.Date);

            ParameterArray pas = new ParameterArray();
            // The platform id is fixed to HuiChuan and the device to 0, so only the account id,
            // the date parts and the paid consumption come from the report.
            pas.Add(OcpcPayCostReport.PlatId, (int)EPlatform.HuiChuan);
            pas.Add(OcpcPayCostReport.Device, 0);
            pas.Add(OcpcPayCostReport.Year, dt.Year);
            pas.Add(OcpcPayCostReport.Month, dt.Month);
            pas.Add(OcpcPayCostReport.Week, dt.Week);
            pas.Add(OcpcPayCostReport.Day, dt.Day);
            pas.Add(OcpcPayCostReport.AccountId, a.AccountId);
            pas.Add(OcpcPayCostReport.PaidConsume, a.PaidConsume);
            return pas.ToArray();
        }
        #region 百度

        /// <summary>
        /// 批量写入站点信息
        /// </summary>
        /// <param name="datas">站点数据</param>
        /// <returns>受影响行数</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int BribevikSiteBfInfo_AddEvent(Auth auth, params BribevikSiteInfo[] datas)
        {
            // Each site becomes one parameter set, and the whole batch goes to one Insert into the
            // Baidu feed site table.
            List<Parameter[]> insertList = new List<Parameter[]>();
            foreach (BribevikSiteInfo data in datas)
            {
                insertList.Add(Get_Bribevik_Site(data));
            }

            return Prilarix.Data.FeedBaiduFeed.BribevikSite.Insert(GetDataAuth(auth), insertList.ToArray())
                                    .ExecuteNonQuery();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameter[] Get_Bribevik_Site(BribevikSiteInfo a)
        {
            // Copies the nine site fields across directly, with no conversion.
            ParameterArray pas = new ParameterArray();
            pas.Add(FeedBaiduFeed.BribevikSite.PageId, a.PageId);
            pas.Add(FeedBaiduFeed.BribevikSite.PageName, a.PageName);
            pas.Add(FeedBaiduFeed.BribevikSite.SiteId, a.SiteId);
            pas.Add(FeedBaiduFeed.BribevikSite.SiteName, a.SiteName);
            pas.Add(FeedBaiduFeed.BribevikSite.OnlineUrl, a.OnlineUrl);
            pas.Add(FeedBaiduFeed.BribevikSite.XcxAppKey, a.XcxAppKey);
            pas.Add(FeedBaiduFeed.BribevikSite.XcxPagePath, a.XcxPagePath);
            pas.Add(FeedBaiduFeed.BribevikSite.ShowType, a.ShowType);
            pas.Add(FeedBaiduFeed.BribevikSite.TransTypes, a.TransTypes);
            return pas.ToArray();
        }

        /// <summary>
        /// 写入账户信息
        /// </summary>
        /// <param name="data">账户信息</param>
        /// <returns>受影响行数</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AccountInfo_AddEvent(Auth auth, AccountBfInfo data)
        {
            // Inserts one account row built by MakePAR_AccountInfoBF in insert mode.
            return FeedBaiduFeed.Account
                .Insert(GetDataAuth(auth), MakePAR_AccountInfoBF(data))
                .ExecuteNonQuery();
        }

        /// <summary>
        /// 更新账户信息
        /// </summary>
        /// <param name="account">账户信息</param>
        /// <returns>受影响行数</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AccountInfo_UpdateEvent(Auth auth, AccountBfInfo account)
        {
            // Builds the same column set with forUpdate set to true and limits the update to rows
            // whose AccountId equals the account's id, so only that account changes.
            return FeedBaiduFeed.Account
                .Update(GetDataAuth(auth), MakePAR_AccountInfoBF(account, true), FeedBaiduFeed.Account.AccountId == account.AccountId)
                .ExecuteNonQuery();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameter[] MakePAR_AccountInfoBF(AccountBfInfo a, bool forUpdate = false)
        {
            // Insert and update share this one builder; forUpdate is passed unchanged to every
            // Add, so both modes cover the same columns.
            ParameterArray pas = new ParameterArray();
            // PlatId is always Baidu, whatever the input holds.
            pas.Add(FeedBaiduFeed.Account.PlatId, (int)EPlatform.Baidu, forUpdate);
            pas.Add(FeedBaiduFeed.Account.AccountId, a.AccountId, forUpdate);
            pas.Add(FeedBaiduFeed.Account.AccountName, a.AccountName, forUpdate);
            pas.Add(FeedBaiduFeed.Account.Balance, a.Balance, forUpdate);
            pas.Add(FeedBaiduFeed.Account.Budget, a.Budget, forUpdate);
            pas.Add(FeedBaiduFeed.Account.BalancePackage, a.BalancePackage, forUpdate);
            // The Status column is filled from the model's UserStat property.
            pas.Add(FeedBaiduFeed.Account.Status, a.UserStat, forUpdate);
            pas.Add(FeedBaiduFeed.Account.UaStatus, a.UaStatus, forUpdate);
            pas.Add(FeedBaiduFeed.Account.ValidFlows, a.ValidFlows, forUpdate);
            return pas.ToArray();
        }

        /// <summary>
        /// 批量写入账户日报表
        /// </summary>
        /// <param name="infoArray">报表数据</param>
        /// <returns>受影响行数</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AccountReport_AddArrayEvent(Auth auth, AccountBfReport[] infoArray)
        {
            // One parameter set per daily report, all written by a single Insert into the account
            // report table.
            List<Parameter[]> insertList = new List<Parameter[]>();
            foreach (AccountBfReport info in infoArray)
            {
                insertList.Add(BuildAccountReportParameters(info));
            }

            return FeedBaiduFeed.AccountReport.Insert(GetDataAuth(auth), insertList.ToArray()).ExecuteNonQuery();
        }
        #endregion
    }
}
