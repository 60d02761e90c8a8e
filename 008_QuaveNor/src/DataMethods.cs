/*
 * Builds parameter sets from model objects and turns them into insert, update and delete commands
 * on tables in the Data.SEM, Data.Feed and related Feed schemas. Each method returns the count
 * reported by ExecuteNonQuery, or -1 when a guarded step is skipped. Each public method maps its
 * model through a private parameter builder (a Get…Pars method or BuildPlanParameters). It then
 * passes those parameters, with the schema from GetTableSchema(auth), to a table's Insert, Update
 * or Delete and executes the command. Batch methods collect one parameter array per item and hand
 * the whole list to a single Insert. Plan writes touch two tables, and multi-table plan deletes
 * clear child tables before the parent, stopping at the first negative count.
 */
using Prilarix.Common;
using Prilarix.Data;
using Prilarix.Data.V3;
using QuaveNor.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using QuaveNor;
using QuaveNor.Common;

using Data = Prilarix.Data;
namespace QuaveNor
{
    public partial class DataMethods : IDataMethods
    {
        /// <summary>
        /// Because datas is a params array, a call with no items still gets an empty array, and an
        /// empty list of rows is passed to Insert. Otherwise each item becomes one row's parameter
        /// set, all rows go to a single Insert, and that command's ExecuteNonQuery count is
        /// returned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int BribevikSiteInfo_AddEvent(Auth auth, params BribevikSiteInfo[] datas)
        {
            List<Parameter[]> list = new List<Parameter[]>();
            foreach (BribevikSiteInfo data in datas)
            {
                list.Add(GetBribevikSiteInfoPars(data));
            }
            return Data.SEM.BribevikSite.Insert(GetTableSchema(auth), list.ToArray()).ExecuteNonQuery();
        }

        /// <summary>
        /// Maps nine BribevikSite columns straight from the model. No value is derived or
        /// defaulted, so null properties reach Add unchanged. There is no isUpdate argument here,
        /// unlike the account builder.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Parameter[] GetBribevikSiteInfoPars(BribevikSiteInfo table)
        {
            ParameterArray parameterArray = new ParameterArray();
            parameterArray.Add(Prilarix.Data.SEM.BribevikSite.PageId, table.PageId);
            parameterArray.Add(Prilarix.Data.SEM.BribevikSite.PageName, table.PageName);
            parameterArray.Add(Prilarix.Data.SEM.BribevikSite.SiteId, table.SiteId);
            parameterArray.Add(Prilarix.Data.SEM.BribevikSite.SiteName, table.SiteName);
            parameterArray.Add(Prilarix.Data.SEM.BribevikSite.OnlineUrl, table.OnlineUrl);
            parameterArray.Add(Prilarix.Data.SEM.BribevikSite.XcxAppKey, table.XcxAppKey);
            parameterArray.Add(Prilarix.Data.SEM.BribevikSite.XcxPagePath, table.XcxPagePath);
            parameterArray.Add(Prilarix.Data.SEM.BribevikSite.ShowType, table.ShowType);
            parameterArray.Add(Prilarix.Data.SEM.BribevikSite.TransTypes, table.TransTypes);
            return parameterArray.ToArray();
        }


        /// <summary>
        /// Shared by insert and update. isUpdate is forwarded unchanged to every Add call and also
        /// decides the Budget default below. The order of the Add calls sets the order of the
        /// returned parameters.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Parameter[] GetAccountInfoPars(AccountInfo table, bool isUpdate = false)
        {
            ParameterArray parameterArray = new ParameterArray();
            parameterArray.Add(Prilarix.Data.SEM.Account.PlatId, table.PlatId, isUpdate);
            parameterArray.Add(Prilarix.Data.SEM.Account.AccountId, table.AccountId, isUpdate);
            parameterArray.Add(Prilarix.Data.SEM.Account.Balance, table.Balance, isUpdate);
            // On insert, a missing Budget is written as 0; on update, a missing Budget is passed
            // through as null. For example, Budget = null with isUpdate = false adds 0, and Budget
            // = null with isUpdate = true adds null. Budget = 500 adds 500 either way.
            if (!table.Budget.HasValue && !isUpdate)
                parameterArray.Add(Prilarix.Data.SEM.Account.Budget, 0, isUpdate);
            else
                parameterArray.Add(Prilarix.Data.SEM.Account.Budget, table.Budget, isUpdate);
            parameterArray.Add(Prilarix.Data.SEM.Account.OpenDomains, table.OpenDomains, isUpdate);
            // The model's Cost property feeds the TotalCost column, the only place in this builder
            // where the property and column names differ.
            parameterArray.Add(Prilarix.Data.SEM.Account.TotalCost, table.Cost, isUpdate);
            parameterArray.Add(Prilarix.Data.SEM.Account.Payment, table.Payment, isUpdate);
            parameterArray.Add(Prilarix.Data.SEM.Account.RegionTarget, table.RegionTarget, isUpdate);
            parameterArray.Add(Prilarix.Data.SEM.Account.ExcludeIp, table.ExcludeIp, isUpdate);
            parameterArray.Add(Prilarix.Data.SEM.Account.Status, table.Status, isUpdate);
            parameterArray.Add(Prilarix.Data.SEM.Account.BudgetType, table.BudgetType, isUpdate);
            parameterArray.Add(Prilarix.Data.SEM.Account.RegDomain, table.RegDomain, isUpdate);
            parameterArray.Add(Prilarix.Data.SEM.Account.BudgetOfflineTime, table.BudgetOfflineTime, isUpdate);
            parameterArray.Add(Prilarix.Data.SEM.Account.WeeklyBudget, table.WeeklyBudget, isUpdate);
            parameterArray.Add(Prilarix.Data.SEM.Account.AccountName, table.AccountName, isUpdate);

            parameterArray.Add(Prilarix.Data.SEM.Account.PcBalance, table.PcBalance, isUpdate);
            parameterArray.Add(Prilarix.Data.SEM.Account.MobileBalance, table.MobileBalance, isUpdate);
            parameterArray.Add(Prilarix.Data.SEM.Account.IsDynamicCreative, table.IsDynamicCreative, isUpdate);
            parameterArray.Add(Prilarix.Data.SEM.Account.IsDynamicTagSublink, table.IsDynamicTagSublink, isUpdate);
            parameterArray.Add(Prilarix.Data.SEM.Account.IsDynamicTitle, table.IsDynamicTitle, isUpdate);
            parameterArray.Add(Prilarix.Data.SEM.Account.IsDynamicHotRedirect, table.IsDynamicHotRedirect, isUpdate);
            parameterArray.Add(Prilarix.Data.SEM.Account.DynamicCreativeParam, table.DynamicCreativeParam, isUpdate);
            parameterArray.Add(Prilarix.Data.SEM.Account.UserLevel, table.UserLevel, isUpdate);
            parameterArray.Add(Prilarix.Data.SEM.Account.Type, table.Type, isUpdate);
            parameterArray.Add(Prilarix.Data.SEM.Account.AccountLevel, table.AccountLevel, isUpdate);
            parameterArray.Add(Prilarix.Data.SEM.Account.Opt, table.Opt, isUpdate);
            parameterArray.Add(Prilarix.Data.SEM.Account.Email, table.Email, isUpdate);
            parameterArray.Add(Prilarix.Data.SEM.Account.Category, table.Category, isUpdate);
            parameterArray.Add(Prilarix.Data.SEM.Account.CompanyName, table.CompanyName, isUpdate);
            parameterArray.Add(Prilarix.Data.SEM.Account.Industry1, table.Industry1, isUpdate);
            parameterArray.Add(Prilarix.Data.SEM.Account.Industry2, table.Industry2, isUpdate);
            parameterArray.Add(Prilarix.Data.SEM.Account.MvBudget, table.MvBudget, isUpdate);
            parameterArray.Add(Prilarix.Data.SEM.Account.AppBudget, table.AppBudget, isUpdate);
            parameterArray.Add(Prilarix.Data.SEM.Account.Resources, table.Resources, isUpdate);
            parameterArray.Add(Prilarix.Data.SEM.Account.AllowMobileDomain, table.AllowMobileDomain, isUpdate);
            parameterArray.Add(Prilarix.Data.SEM.Account.IsMedical, table.IsMedical, isUpdate);
            parameterArray.Add(Prilarix.Data.SEM.Account.StarLevel, table.StarLevel, isUpdate);
            parameterArray.Add(Prilarix.Data.SEM.Account.Agency, table.Agency, isUpdate);
            parameterArray.Add(Prilarix.Data.SEM.Account.AllowDevice, table.AllowDevice, isUpdate);
            parameterArray.Add(Prilarix.Data.SEM.Account.PlatType, table.PlatType, isUpdate);
            // UpdateTime is not taken from the model. It is stamped with the local clock at the
            // moment the parameters are built, on both insert and update.
            parameterArray.Add(Prilarix.Data.SEM.Account.UpdateTime, DateTime.Now, isUpdate);
            return parameterArray.ToArray();
        }

        /// <summary>
        /// Inserts one account row built with isUpdate left false, so a missing Budget becomes 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int AccountInfo_AddEvent(Auth auth, AccountInfo account)
        {
            return Data.SEM.Account.Insert(GetTableSchema(auth), GetAccountInfoPars(account))
                .ExecuteNonQuery();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int AccountInfo_UpdateEvent(Auth auth, AccountInfo account)
        {
            // Rebuilds every column with isUpdate true and limits the update to rows whose
            // AccountId equals the model's id. AccountId.Value is read here, so the model must
            // carry an id; that id is also among the parameters being set.
            return Data.SEM.Account.Update(GetTableSchema(auth), GetAccountInfoPars(account, true), Data.SEM.Account.AccountId == account.AccountId.Value)
                .ExecuteNonQuery();
        }
        /// <summary>
        /// Builds one parameter set per report and sends them all in one Insert. The returned value
        /// is that single Insert's ExecuteNonQuery count.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int AccountReport_AddArrayEvent(Auth auth, AccountReport[] infoArray)
        {
            List<Parameter[]> parsList = new List<Parameter[]>();
            foreach (var acc in infoArray)
            {
                parsList.Add(GetAccountReportPars(acc));
            }
            return Data.SEM.AccountReport.Insert(GetTableSchema(auth), parsList.ToArray()).ExecuteNonQuery();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Parameter[] GetAccountReportPars(AccountReport acc)
        {
            // Tools.GetDate splits the report's Date into the Year, Month, Day and Week values,
            // which are stored as separate columns below.
            var dtt = Tools.GetDate(acc.Date);
            var parameterArray = new ParameterArray();
            // The model's Plat property fills the PlatId column.
            parameterArray.Add(Data.SEM.AccountReport.PlatId, acc.Plat);
            parameterArray.Add(Data.SEM.AccountReport.AccountId, acc.AccountId);
            parameterArray.Add(Data.SEM.AccountReport.Year, dtt.Year);
            parameterArray.Add(Data.SEM.AccountReport.Month, dtt.Month);
            parameterArray.Add(Data.SEM.AccountReport.Day, dtt.Day);
            parameterArray.Add(Data.SEM.AccountReport.Week, dtt.Week);
            parameterArray.Add(Data.SEM.AccountReport.Device, acc.Device);
            parameterArray.Add(Data.SEM.AccountReport.Display, acc.Display);
            parameterArray.Add(Data.SEM.AccountReport.Click, acc.Click);
            parameterArray.Add(Data.SEM.AccountReport.Cost, acc.Cost);
            // CTR, CPC and CPM are derived rather than read from the model. Each hands div a
            // numerator and a divisor, with 4 as the extra argument. CTR uses Click * 100.0 over
            // Display, so 5 clicks on 200 displays passes 500.0 and 200. CPC uses Cost over Click,
            // and CPM uses Cost * 1000.0 over Display. How a zero divisor is treated is left to
            // div.
            parameterArray.Add(Data.SEM.AccountReport.CTR, (acc.Click * 100.0).div(acc.Display, 4));
            parameterArray.Add(Data.SEM.AccountReport.CPC, acc.Cost.div(acc.Click, 4));
            parameterArray.Add(Data.SEM.AccountReport.CPM, (acc.Cost * 1000.0).div(acc.Display, 4));
            // The conversion detail columns, including the landing-page and app variants further
            // down, are copied one-to-one from same-named model properties. They follow the Add
            // sequence, not the order of their numeric suffixes.
            parameterArray.Add(Data.SEM.AccountReport.OcpcConversionsDetail1, acc.OcpcConversionsDetail1);
            parameterArray.Add(Data.SEM.AccountReport.OcpcConversionsDetail19, acc.OcpcConversionsDetail19);
            parameterArray.Add(Data.SEM.AccountReport.OcpcConversionsDetail17, acc.OcpcConversionsDetail17);
            parameterArray.Add(Data.SEM.AccountReport.OcpcConversionsDetail18, acc.OcpcConversionsDetail18);
            parameterArray.Add(Data.SEM.AccountReport.OcpcConversionsDetail43, acc.OcpcConversionsDetail43);
            parameterArray.Add(Data.SEM.AccountReport.OcpcConversionsDetail51, acc.OcpcConversionsDetail51);
            parameterArray.Add(Data.SEM.AccountReport.OcpcConversionsDetail5, acc.OcpcConversionsDetail5);
            parameterArray.Add(Data.SEM.AccountReport.OcpcConversionsDetail16, acc.OcpcConversionsDetail16);
            parameterArray.Add(Data.SEM.AccountReport.OcpcConversionsDetail3, acc.OcpcConversionsDetail3);
            parameterArray.Add(Data.SEM.AccountReport.OcpcConversionsDetail2, acc.OcpcConversionsDetail2);
            parameterArray.Add(Data.SEM.AccountReport.OcpcConversionsDetail30, acc.OcpcConversionsDetail30);
            parameterArray.Add(Data.SEM.AccountReport.OcpcConversionsDetail35, acc.OcpcConversionsDetail35);
            parameterArray.Add(Data.SEM.AccountReport.OcpcConversionsDetail32, acc.OcpcConversionsDetail32);
            parameterArray.Add(Data.SEM.AccountReport.OcpcConversionsDetail7, acc.OcpcConversionsDetail7);
            parameterArray.Add(Data.SEM.AccountReport.OcpcConversionsDetail10, acc.OcpcConversionsDetail10);
            parameterArray.Add(Data.SEM.AccountReport.OcpcConversionsDetail20, acc.OcpcConversionsDetail20);
            parameterArray.Add(Data.SEM.AccountReport.OcpcConversionsDetail6, acc.OcpcConversionsDetail6);
            parameterArray.Add(Data.SEM.AccountReport.OcpcConversionsDetail50, acc.OcpcConversionsDetail50);
            parameterArray.Add(Data.SEM.AccountReport.OcpcConversionsDetail41, acc.OcpcConversionsDetail41);
            parameterArray.Add(Data.SEM.AccountReport.OcpcConversionsDetail42, acc.OcpcConversionsDetail42);
            parameterArray.Add(Data.SEM.AccountReport.OcpcConversionsDetail8, acc.OcpcConversionsDetail8);
            parameterArray.Add(Data.SEM.AccountReport.OcpcConversionsDetail31, acc.OcpcConversionsDetail31);
            parameterArray.Add(Data.SEM.AccountReport.OcpcConversionsDetail33, acc.OcpcConversionsDetail33);
            parameterArray.Add(Data.SEM.AccountReport.OcpcConversionsDetail12, acc.OcpcConversionsDetail12);
            parameterArray.Add(Data.SEM.AccountReport.OcpcConversionsDetail34, acc.OcpcConversionsDetail34);
            parameterArray.Add(Data.SEM.AccountReport.OcpcConversionsDetail36, acc.OcpcConversionsDetail36);
            parameterArray.Add(Data.SEM.AccountReport.OcpcConversionsDetail40, acc.OcpcConversionsDetail40);
            parameterArray.Add(Data.SEM.AccountReport.OcpcConversionsDetail15, acc.OcpcConversionsDetail15);
            parameterArray.Add(Data.SEM.AccountReport.OcpcConversionsDetail9, acc.OcpcConversionsDetail9);
            parameterArray.Add(Data.SEM.AccountReport.OcpcConversionsDetail14, acc.OcpcConversionsDetail14);
            parameterArray.Add(Data.SEM.AccountReport.OcpcConversionsDetail27, acc.OcpcConversionsDetail27);
            parameterArray.Add(Data.SEM.AccountReport.OcpcLandingPageConversionsDetail99, acc.OcpcLandingPageConversionsDetail99);
            parameterArray.Add(Data.SEM.AccountReport.OcpcConversionsDetail4, acc.OcpcConversionsDetail4);
            parameterArray.Add(Data.SEM.AccountReport.OcpcConversionsDetail25, acc.OcpcConversionsDetail25);
            parameterArray.Add(Data.SEM.AccountReport.OcpcConversionsDetail26, acc.OcpcConversionsDetail26);
            parameterArray.Add(Data.SEM.AccountReport.OcpcConversionsDetail52, acc.OcpcConversionsDetail52);
            parameterArray.Add(Data.SEM.AccountReport.OcpcConversionsDetail28, acc.OcpcConversionsDetail28);
            parameterArray.Add(Data.SEM.AccountReport.OcpcConversionsDetail49, acc.OcpcConversionsDetail49);

            parameterArray.Add(Data.SEM.AccountReport.OcpcAppConversionsDetail99, acc.OcpcAppConversionsDetail99);

            // The Bz and Zx counters are likewise copied unchanged from the model.
            parameterArray.Add(Data.SEM.AccountReport.BzTelClicks, acc.BzTelClicks);
            parameterArray.Add(Data.SEM.AccountReport.BzMsgClicks, acc.BzMsgClicks);
            parameterArray.Add(Data.SEM.AccountReport.BzFormSubmits, acc.BzFormSubmits);
            parameterArray.Add(Data.SEM.AccountReport.BzValidConsultNum, acc.BzValidConsultNum);
            parameterArray.Add(Data.SEM.AccountReport.BzHighqualityNum, acc.BzHighqualityNum);
            parameterArray.Add(Data.SEM.AccountReport.ZxServiceOnlineNum, acc.ZxServiceOnlineNum);
            parameterArray.Add(Data.SEM.AccountReport.ZxValidConsultNum, acc.ZxValidConsultNum);
            parameterArray.Add(Data.SEM.AccountReport.ZxHighqualityNum, acc.ZxHighqualityNum);
            parameterArray.Add(Data.SEM.AccountReport.ZxPhoneNum, acc.ZxPhoneNum);
            parameterArray.Add(Data.SEM.AccountReport.ZxSiteClicks, acc.ZxSiteClicks);
            parameterArray.Add(Data.SEM.AccountReport.ZxArticleClicks, acc.ZxArticleClicks);
            return parameterArray.ToArray();
        }

        /// <summary>
        /// For each plan, BuildPlanParameters returns the Plan row's parameters and fills
        /// planListPars through its out argument, using auth.AccountId. The two lists therefore
        /// stay aligned by index.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int PlanInfo_AddArrayEvent(Auth auth, PlanInfo[] infoArray)
        {
            List<Parameter[]> parsList = new List<Parameter[]>();
            List<Parameter[]> planListParsList = new List<Parameter[]>();
            foreach (var item in infoArray)
            {
                Parameter[] planListPars;
                parsList.Add(BuildPlanParameters(auth.AccountId, item, out planListPars));
                planListParsList.Add(planListPars);
            }
            // PlanList rows are inserted first, as a separate command. Plan rows are inserted only
            // when that count is not negative; otherwise -1 is returned. On success the returned
            // value is the Plan insert's count alone, not the sum of both inserts.
            if (Data.SEM.PlanList.Insert(GetTableSchema(auth), planListParsList.ToArray()).ExecuteNonQuery() >= 0)
            {
                return Data.SEM.Plan.Insert(GetTableSchema(auth), parsList.ToArray()).ExecuteNonQuery();
            }

            return -1;
        }


        /// <summary>
        /// Queues two update commands per plan, then runs the whole queue with one
        /// Operation.ExecuteNonQuery call and returns its result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int PlanInfo_UpdateArrayEvent(Auth auth, PlanInfo[] infoArray)
        {
            var cmdList = new List<Command>();
            foreach (var item in infoArray)
            {
                Parameter[] planListPars;
                // BuildPlanParameters runs while this Plan.Update is being built, and that is what
                // fills planListPars for the PlanList update on the next line. Swapping the two
                // lines would read an unassigned out variable and fail to compile. Both updates
                // are keyed by item.PlanId.Value, so every item needs a PlanId.
                cmdList.Add(Data.SEM.Plan.Update(GetTableSchema(auth), BuildPlanParameters(auth.AccountId, item, out planListPars, true), Data.SEM.Plan.PlanId == item.PlanId.Value));
                cmdList.Add(Data.SEM.PlanList.Update(GetTableSchema(auth), planListPars, Data.SEM.PlanList.PlanId == item.PlanId.Value));
            }
            return Operation.ExecuteNonQuery(cmdList.ToArray());
        }


        /// <summary>
        /// Picks the tables to delete from by auth.Plat. The EnumEquals check selects the SEM plan
        /// table, three EPlatform members each select a feed schema, and any other platform falls
        /// through to Data.Feed.Plan. A null request returns -1 before any command runs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int PlanInfo_DeleteEvent(Auth auth, PlanDelete data)
        {
            if (data == null) return -1;
            // This builder is replaced with a new one in each branch before it is used.
            ParameterBuilder parameterBuilder = new ParameterBuilder();
            if (EnumEquals((int)auth.Plat))
            {
                parameterBuilder = new ParameterBuilder();
                // The PlanId condition is added only when ids are given. With a null or empty
                // PlanIds, the builder stays empty and Delete receives no PlanId condition; every
                // branch below follows the same pattern.
                if (data.PlanIds != null && data.PlanIds.Length != 0)
                {
                    // Each long id is cast to Value, and the whole array is combined into a single
                    // PlanId condition.
                    parameterBuilder.And(Data.SEM.Plan.PlanId == data.PlanIds.Select((long o) => (Value)o).ToArray());
                }
                return Data.SEM.Plan.Delete(GetTableSchema(auth), parameterBuilder).ExecuteNonQuery();
            }
            // Deletes from the FeedHuiChuan tables in the order Plan_BidType, Plan_Objective,
            // Plan_Targeting, and only then Plan. Each delete runs only when the previous count is
            // not negative, and any negative count ends the chain with -1. A fresh builder is made
            // per table because each condition names that table's own PlanId column.
            if ((Prilarix.Common.EPlatform)auth.Plat == Prilarix.Common.EPlatform.千帆定向)
            {
                parameterBuilder = new ParameterBuilder();
                if (data.PlanIds != null && data.PlanIds.Length != 0)
                {
                    parameterBuilder.And(Data.FeedHuiChuan.Plan_BidType.PlanId == data.PlanIds.Select((long o) => (Value)o).ToArray());
                }
                if (Data.FeedHuiChuan.Plan_BidType.Delete(GetTableSchema(auth), parameterBuilder).ExecuteNonQuery() >= 0)
                {
                    parameterBuilder = new ParameterBuilder();
                    if (data.PlanIds != null && data.PlanIds.Length != 0)
                    {
                        parameterBuilder.And(Data.FeedHuiChuan.Plan_Objective.PlanId == data.PlanIds.Select((long o) => (Value)o).ToArray());
                    }
                    if (Data.FeedHuiChuan.Plan_Objective.Delete(GetTableSchema(auth), parameterBuilder).ExecuteNonQuery() >= 0)
                    {
                        parameterBuilder = new ParameterBuilder();
                        if (data.PlanIds != null && data.PlanIds.Length != 0)
                        {
                            parameterBuilder.And(Data.FeedHuiChuan.Plan_Targeting.PlanId == data.PlanIds.Select((long o) => (Value)o).ToArray());
                        }
                        if (Data.FeedHuiChuan.Plan_Targeting.Delete(GetTableSchema(auth), parameterBuilder).ExecuteNonQuery() >= 0)
                        {
                            parameterBuilder = new ParameterBuilder();
                            if (data.PlanIds != null && data.PlanIds.Length != 0)
                            {
                                parameterBuilder.And(Data.FeedHuiChuan.Plan.PlanId == data.PlanIds.Select((long o) => (Value)o).ToArray());
                            }
                            // Only the final Plan delete's count is returned; rows removed from
                            // the three child tables are not added in.
                            return Data.FeedHuiChuan.Plan.Delete(GetTableSchema(auth), parameterBuilder).ExecuteNonQuery();
                        }
                    }
                }
                return -1;
            }
            // A single delete from the FeedBaiduFeed Plan table, with no child tables cleared
            // first.
            if ((Prilarix.Common.EPlatform)auth.Plat == Prilarix.Common.EPlatform.百度原生)
            {
                parameterBuilder = new ParameterBuilder();
                if (data.PlanIds != null && data.PlanIds.Length != 0)
                {
                    parameterBuilder.And(Data.FeedBaiduFeed.Plan.PlanId == data.PlanIds.Select((long o) => (Value)o).ToArray());
                }
                return Data.FeedBaiduFeed.Plan.Delete(GetTableSchema(auth), parameterBuilder).ExecuteNonQuery();
            }
            // The same single-table delete, against the FeedKuaiShou Plan table.
            if ((Prilarix.Common.EPlatform)auth.Plat == Prilarix.Common.EPlatform.快手信息流)
            {
                parameterBuilder = new ParameterBuilder();
                if (data.PlanIds != null && data.PlanIds.Length != 0)
                {
                    parameterBuilder.And(Data.FeedKuaiShou.Plan.PlanId == data.PlanIds.Select((long o) => (Value)o).ToArray());
                }
                return Data.FeedKuaiShou.Plan.Delete(GetTableSchema(auth), parameterBuilder).ExecuteNonQuery();
            }
            // Deletes Plan_Idea rows before the FeedToutiao Plan rows, and returns -1 if the
            // Plan_Idea count is negative.
            if ((Prilarix.Common.EPlatform)auth.Plat == Prilarix.Common.EPlatform.巨量云图)
            {
                parameterBuilder = new ParameterBuilder();
                if (data.PlanIds != null && data.PlanIds.Length != 0)
                {
                    parameterBuilder.And(Data.FeedToutiao.Plan_Idea.PlanId == data.PlanIds.Select((long o) => (Value)o).ToArray());
                }
                if (Data.FeedToutiao.Plan_Idea.Delete(GetTableSchema(auth), parameterBuilder).ExecuteNonQuery() >= 0)
                {
                    // Here the builder is replaced only when ids exist. With no ids, the empty
                    // builder from the Plan_Idea step is reused, so the Plan delete again gets no
                    // PlanId condition.
                    if (data.PlanIds != null && data.PlanIds.Length != 0)
                    {
                        parameterBuilder = new ParameterBuilder();
                        parameterBuilder.And(Data.FeedToutiao.Plan.PlanId == data.PlanIds.Select((long o) => (Value)o).ToArray());
                    }
                    return Data.FeedToutiao.Plan.Delete(GetTableSchema(auth), parameterBuilder).ExecuteNonQuery();
                }
                return -1;
            }
            // Default path for every platform not matched by the checks above.
            parameterBuilder = new ParameterBuilder();
            if (data.PlanIds != null && data.PlanIds.Length != 0)
            {
                parameterBuilder.And(Data.Feed.Plan.PlanId == data.PlanIds.Select((long o) => (Value)o).ToArray());
            }
            return Data.Feed.Plan.Delete(GetTableSchema(auth), parameterBuilder).ExecuteNonQuery();
        }
    }
}
