/*
 * Turns Kuaishou SDK models for ad reports, accounts and plans into arrays of column parameters
 * and writes them to the FeedKuaiShou tables through the Prilarix.Data.V3 command API. Each public
 * method calls a private builder that maps model properties to columns, then wraps the result in
 * Insert or Update commands built with Auth(auth) and executes them. Plan data is split across two
 * tables: PlanInfoGetValue returns Plan columns and, through an out parameter, PlanList columns.
 * The add path therefore inserts PlanList rows before Plan rows, and the update path issues one
 * command for each table per plan. The report builder also derives rate, cost-per-event and ROI
 * columns from the raw counts.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Collections.Concurrent;

using Data = Prilarix.Data;
namespace QuaveNor
{
    public partial class DataMethods : IDataMethods
    {
        /// <summary>
        /// Maps one ad idea report row to FeedKuaiShou.AdvProgramIdeaReport columns: identifiers
        /// and date parts first, then raw counts, then columns computed by BaseApi division
        /// helpers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Prilarix.Data.V3.Parameter[] KuaishouAdvProgramIdeaReportGetValue(SDK.Model.AdvIdeaKsReport model)
        {
            // GetDate splits model.Date into the Year, Month, Day and Week values that are stored
            // as separate columns below.
            var date = Prilarix.Data.V3.Tools.GetDate(model.Date);
            var temp = new Prilarix.Data.V3.ParameterArray();
            temp.Add(Data.FeedKuaiShou.AdvProgramIdeaReport.GroupId, model.GroupId);
            temp.Add(Data.FeedKuaiShou.AdvProgramIdeaReport.IdeaId, model.IdeaId);
            temp.Add(Data.FeedKuaiShou.AdvProgramIdeaReport.Year, date.Year);
            temp.Add(Data.FeedKuaiShou.AdvProgramIdeaReport.Month, date.Month);
            temp.Add(Data.FeedKuaiShou.AdvProgramIdeaReport.Day, date.Day);
            temp.Add(Data.FeedKuaiShou.AdvProgramIdeaReport.Week, date.Week);
            temp.Add(Data.FeedKuaiShou.AdvProgramIdeaReport.Device, model.Device);
            temp.Add(Data.FeedKuaiShou.AdvProgramIdeaReport.Click, model.Click);
            temp.Add(Data.FeedKuaiShou.AdvProgramIdeaReport.Display, model.Display);
            temp.Add(Data.FeedKuaiShou.AdvProgramIdeaReport.Cost, model.Cost);
            temp.Add(Data.FeedKuaiShou.AdvProgramIdeaReport.Aclick, model.Aclick);
            temp.Add(Data.FeedKuaiShou.AdvProgramIdeaReport.Conv, model.Conv);
            // Derived columns divide one raw field by another through BaseApi helpers, each passed
            // 4 as its last argument. ConvCost is Cost per conversion and ConvRatio is conversions
            // per display. For example, Cost 50, Click 400 and Display 20000 give CTR 400/20000 =
            // 0.02 and CPC 50/400 = 0.125.
            temp.Add(Data.FeedKuaiShou.AdvProgramIdeaReport.ConvCost, BaseApi.SafeDivideDouble(model.Cost, model.Conv, 4));
            temp.Add(Data.FeedKuaiShou.AdvProgramIdeaReport.ConvRatio, BaseApi.SafeDivideDouble(model.Conv, model.Display, 4));
            temp.Add(Data.FeedKuaiShou.AdvProgramIdeaReport.CTR, BaseApi.SafeDivideDouble(model.Click, model.Display, 4));
            temp.Add(Data.FeedKuaiShou.AdvProgramIdeaReport.CPC, BaseApi.SafeDivideDouble(model.Cost, model.Click, 4));
            // Cost is scaled by 1000 so the value is cost per thousand displays; with the numbers
            // above, 50*1000/20000 = 2.5.
            temp.Add(Data.FeedKuaiShou.AdvProgramIdeaReport.CPM, BaseApi.SafeDivideDouble(model.Cost * 1000, model.Display, 4));
            temp.Add(Data.FeedKuaiShou.AdvProgramIdeaReport.Play3sRatio, model.Play3sRatio);
            temp.Add(Data.FeedKuaiShou.AdvProgramIdeaReport.Share, model.Share);
            temp.Add(Data.FeedKuaiShou.AdvProgramIdeaReport.Comment, model.Comment);
            temp.Add(Data.FeedKuaiShou.AdvProgramIdeaReport.Like, model.Like);
            temp.Add(Data.FeedKuaiShou.AdvProgramIdeaReport.Follow, model.Follow);
            temp.Add(Data.FeedKuaiShou.AdvProgramIdeaReport.CancelFollow, model.CancelFollow);
            temp.Add(Data.FeedKuaiShou.AdvProgramIdeaReport.Report, model.Report);
            temp.Add(Data.FeedKuaiShou.AdvProgramIdeaReport.Block, model.Block);
            temp.Add(Data.FeedKuaiShou.AdvProgramIdeaReport.Negative, model.Negative);
            temp.Add(Data.FeedKuaiShou.AdvProgramIdeaReport.Submit, model.Submit);
            temp.Add(Data.FeedKuaiShou.AdvProgramIdeaReport.DownloadStarted, model.DownloadStarted);
            // From here on, some column and model names differ: DownloadCompleted takes
            // DownloadFinish, Activation takes Active, EventRegister takes Register and FormCount
            // takes Form.
            temp.Add(Data.FeedKuaiShou.AdvProgramIdeaReport.DownloadCompleted, model.DownloadFinish);
            temp.Add(Data.FeedKuaiShou.AdvProgramIdeaReport.Activation, model.Active);
            temp.Add(Data.FeedKuaiShou.AdvProgramIdeaReport.EventPayFirstDay, model.EventPayFirstDay);
            temp.Add(Data.FeedKuaiShou.AdvProgramIdeaReport.EventPayPurchaseAmountFirstDay, model.EventPayPurchaseAmountFirstDay);
            // The pay ROI columns divide the purchase amount by Cost, the reverse of the
            // cost-per-event columns, which divide Cost by the event count.
            temp.Add(Data.FeedKuaiShou.AdvProgramIdeaReport.EventPayFirstDayRoi, BaseApi.SafeDivideDouble(model.EventPayPurchaseAmountFirstDay, model.Cost, 4));
            temp.Add(Data.FeedKuaiShou.AdvProgramIdeaReport.EventPay, model.EventPay);
            temp.Add(Data.FeedKuaiShou.AdvProgramIdeaReport.EventPayPurchaseAmount, model.EventPayPurchaseAmount);
            temp.Add(Data.FeedKuaiShou.AdvProgramIdeaReport.EventPayRoi, BaseApi.SafeDivideDouble(model.EventPayPurchaseAmount, model.Cost, 4));
            temp.Add(Data.FeedKuaiShou.AdvProgramIdeaReport.EventRegister, model.Register);
            temp.Add(Data.FeedKuaiShou.AdvProgramIdeaReport.EventRegisterCost, BaseApi.SafeDivideDouble(model.Cost, model.Register, 4));
            // Ratio columns use SafeDivideRatio rather than SafeDivideDouble. Registration and
            // next-day stay are measured against Active, and credit grants against the matching
            // JinJian count.
            temp.Add(Data.FeedKuaiShou.AdvProgramIdeaReport.EventRegisterRatio, BaseApi.SafeDivideRatio(model.Register, model.Active, 4));
            temp.Add(Data.FeedKuaiShou.AdvProgramIdeaReport.EventJinJianApp, model.EventJinJianApp);
            temp.Add(Data.FeedKuaiShou.AdvProgramIdeaReport.EventJinJianAppCost, BaseApi.SafeDivideDouble(model.Cost, model.EventJinJianApp, 4));
            temp.Add(Data.FeedKuaiShou.AdvProgramIdeaReport.EventCreditGrantApp, model.EventCreditGrantApp);
            temp.Add(Data.FeedKuaiShou.AdvProgramIdeaReport.EventCreditGrantAppCost, BaseApi.SafeDivideDouble(model.Cost, model.EventCreditGrantApp, 4));
            temp.Add(Data.FeedKuaiShou.AdvProgramIdeaReport.EventCreditGrantAppRatio, BaseApi.SafeDivideRatio(model.EventCreditGrantApp, model.EventJinJianApp, 4));
            temp.Add(Data.FeedKuaiShou.AdvProgramIdeaReport.EventOrderPaid, model.EventOrderPaid);
            temp.Add(Data.FeedKuaiShou.AdvProgramIdeaReport.EventOrderPaidPurchaseAmount, model.EventOrderPaidPurchaseAmount);
            temp.Add(Data.FeedKuaiShou.AdvProgramIdeaReport.EventOrderPaidCost, BaseApi.SafeDivideDouble(model.Cost, model.EventOrderPaid, 4));
            temp.Add(Data.FeedKuaiShou.AdvProgramIdeaReport.EventNextDayStay, model.EventNextDayStay);
            temp.Add(Data.FeedKuaiShou.AdvProgramIdeaReport.EventNextDayStayCost, BaseApi.SafeDivideDouble(model.Cost, model.EventNextDayStay, 4));
            temp.Add(Data.FeedKuaiShou.AdvProgramIdeaReport.EventNextDayStayRatio, BaseApi.SafeDivideRatio(model.EventNextDayStay, model.Active, 4));
            temp.Add(Data.FeedKuaiShou.AdvProgramIdeaReport.FormCount, model.Form);
            temp.Add(Data.FeedKuaiShou.AdvProgramIdeaReport.FormCost, BaseApi.SafeDivideDouble(model.Cost, model.Form, 4));
            // The form, add-Wechat, new-user and button-click ratios all use Conv as the divisor.
            temp.Add(Data.FeedKuaiShou.AdvProgramIdeaReport.FormActionRatio, BaseApi.SafeDivideRatio(model.Form, model.Conv, 4));
            temp.Add(Data.FeedKuaiShou.AdvProgramIdeaReport.EventJinJianLandingPage, model.EventJinJianLandingPage);
            temp.Add(Data.FeedKuaiShou.AdvProgramIdeaReport.EventJinJianLandingPageCost, BaseApi.SafeDivideDouble(model.Cost, model.EventJinJianLandingPage, 4));
            temp.Add(Data.FeedKuaiShou.AdvProgramIdeaReport.EventCreditGrantLandingPage, model.EventCreditGrantLandingPage);
            temp.Add(Data.FeedKuaiShou.AdvProgramIdeaReport.EventCreditGrantLandingPageCost, BaseApi.SafeDivideDouble(model.Cost, model.EventCreditGrantLandingPage, 4));
            temp.Add(Data.FeedKuaiShou.AdvProgramIdeaReport.EventCreditGrantLandingPageRatio, BaseApi.SafeDivideRatio(model.EventCreditGrantLandingPage, model.EventJinJianLandingPage, 4));
            temp.Add(Data.FeedKuaiShou.AdvProgramIdeaReport.EventValidClues, model.EventValidClues);
            temp.Add(Data.FeedKuaiShou.AdvProgramIdeaReport.EventValidCluesCost, BaseApi.SafeDivideDouble(model.Cost, model.EventValidClues, 4));
            temp.Add(Data.FeedKuaiShou.AdvProgramIdeaReport.EventAddWechat, model.EventAddWechat);
            temp.Add(Data.FeedKuaiShou.AdvProgramIdeaReport.EventAddWechatCost, BaseApi.SafeDivideDouble(model.Cost, model.EventAddWechat, 4));
            temp.Add(Data.FeedKuaiShou.AdvProgramIdeaReport.EventAddWechatRatio, BaseApi.SafeDivideRatio(model.EventAddWechat, model.Conv, 4));
            temp.Add(Data.FeedKuaiShou.AdvProgramIdeaReport.AdProductCnt, model.AdProductCnt);
            temp.Add(Data.FeedKuaiShou.AdvProgramIdeaReport.EventGoodsView, model.EventGoodsView);
            temp.Add(Data.FeedKuaiShou.AdvProgramIdeaReport.EventGoodsViewCost, BaseApi.SafeDivideDouble(model.Cost, model.EventGoodsView, 4));
            temp.Add(Data.FeedKuaiShou.AdvProgramIdeaReport.MerchantRecoFans, model.MerchantRecoFans);
            temp.Add(Data.FeedKuaiShou.AdvProgramIdeaReport.MerchantRecoFansCost, BaseApi.SafeDivideDouble(model.Cost, model.MerchantRecoFans, 4));
            temp.Add(Data.FeedKuaiShou.AdvProgramIdeaReport.EventNewUserPay, model.EventNewUserPay);
            temp.Add(Data.FeedKuaiShou.AdvProgramIdeaReport.EventNewUserPayCost, BaseApi.SafeDivideDouble(model.Cost, model.EventNewUserPay, 4));
            temp.Add(Data.FeedKuaiShou.AdvProgramIdeaReport.EventNewUserPayRatio, BaseApi.SafeDivideRatio(model.EventNewUserPay, model.Conv, 4));
            temp.Add(Data.FeedKuaiShou.AdvProgramIdeaReport.EventButtonClick, model.EventButtonClick);
            temp.Add(Data.FeedKuaiShou.AdvProgramIdeaReport.EventButtonClickCost, BaseApi.SafeDivideDouble(model.Cost, model.EventButtonClick, 4));
            temp.Add(Data.FeedKuaiShou.AdvProgramIdeaReport.EventButtonClickRatio, BaseApi.SafeDivideRatio(model.EventButtonClick, model.Conv, 4));
            temp.Add(Data.FeedKuaiShou.AdvProgramIdeaReport.EventNewUserCreditGrantPage, model.EventNewUserCreditGrantPage);
            temp.Add(Data.FeedKuaiShou.AdvProgramIdeaReport.EventNewUserCreditGrantPageCost, BaseApi.SafeDivideDouble(model.Cost, model.EventNewUserCreditGrantPage, 4));
            temp.Add(Data.FeedKuaiShou.AdvProgramIdeaReport.EventNewUserCreditGrantApp, model.EventNewUserCreditGrantApp);
            temp.Add(Data.FeedKuaiShou.AdvProgramIdeaReport.EventNewUserCreditGrantAppCost, BaseApi.SafeDivideDouble(model.Cost, model.EventNewUserCreditGrantApp, 4));
            // These new-user Roi columns divide an event count by Conv, unlike the pay ROI columns
            // above, which divide an amount by Cost.
            temp.Add(Data.FeedKuaiShou.AdvProgramIdeaReport.EventNewUserCreditGrantAppRoi, BaseApi.SafeDivideRatio(model.EventNewUserCreditGrantApp, model.Conv, 4));
            temp.Add(Data.FeedKuaiShou.AdvProgramIdeaReport.EventNewUserJinjianApp, model.EventNewUserJinjianApp);
            temp.Add(Data.FeedKuaiShou.AdvProgramIdeaReport.EventNewUserJinjianAppCost, BaseApi.SafeDivideDouble(model.Cost, model.EventNewUserJinjianApp, 4));
            temp.Add(Data.FeedKuaiShou.AdvProgramIdeaReport.EventNewUserJinjianAppRoi, BaseApi.SafeDivideRatio(model.EventNewUserJinjianApp, model.Conv, 4));
            temp.Add(Data.FeedKuaiShou.AdvProgramIdeaReport.EventNewUserJinjianPage, model.EventNewUserJinjianPage);
            temp.Add(Data.FeedKuaiShou.AdvProgramIdeaReport.EventNewUserJinjianPageCost, BaseApi.SafeDivideDouble(model.Cost, model.EventNewUserJinjianPage, 4));
            temp.Add(Data.FeedKuaiShou.AdvProgramIdeaReport.EventNewUserJinjianPageRoi, BaseApi.SafeDivideRatio(model.EventNewUserJinjianPage, model.Conv, 4));
            temp.Add(Data.FeedKuaiShou.AdvProgramIdeaReport.EventNewUserCreditGrantPageRoi, BaseApi.SafeDivideRatio(model.EventNewUserCreditGrantPage, model.Conv, 4));
            return temp.ToArray();
        }

        /// <summary>
        /// Inserts one Account row built with isNull false and returns the count that
        /// ExecuteNonQuery reports.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AccountInfo_AddEvent(Auth auth, SDK.Model.AccountKsInfo account)
        {
            return Data.FeedKuaiShou.Account.Insert(Auth(auth), AccountKuaishouGetValue(account, false)).ExecuteNonQuery();
        }

        /// <summary>
        /// Updates the Account rows whose AccountId equals account.AccountId, building the values
        /// with isNull true, and returns the ExecuteNonQuery count.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AccountInfo_UpdateEvent(Auth auth, SDK.Model.AccountKsInfo account)
        {
            return Data.FeedKuaiShou.Account.Update(Auth(auth),
                AccountKuaishouGetValue(account, true),
                Data.FeedKuaiShou.Account.AccountId == account.AccountId).ExecuteNonQuery();
        }

        /// <summary>
        /// Maps an account model to Account columns. isNull is forwarded to every Add except
        /// PlatId, which is always given the literal 7.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Prilarix.Data.V3.Parameter[] AccountKuaishouGetValue(SDK.Model.AccountKsInfo account, bool isNull = false)
        {
            var temp = new Prilarix.Data.V3.ParameterArray();
            temp.Add(Data.FeedKuaiShou.Account.PlatId, 7);
            temp.Add(Data.FeedKuaiShou.Account.AccountId, account.AccountId, isNull);
            temp.Add(Data.FeedKuaiShou.Account.UserId, account.UserId, isNull);
            temp.Add(Data.FeedKuaiShou.Account.AccountName, account.AccountName, isNull);
            // Budgets above 9999999.99 are stored as -1; for example, 12000000 becomes -1, while
            // 5000 and null pass through unchanged. The assignment changes the caller's account
            // object, so its Budget reads -1 after the call.
            if (account.Budget != null && account.Budget > 9999999.99)
            {
                account.Budget = -1;
            }

            temp.Add(Data.FeedKuaiShou.Account.DayBudget, account.Budget, isNull);
            temp.Add(Data.FeedKuaiShou.Account.Balance, account.Balance, isNull);
            temp.Add(Data.FeedKuaiShou.Account.DayBudgetSchedule, account.DayBudgetSchedule, isNull);
            temp.Add(Data.FeedKuaiShou.Account.CompanyName, account.CompanyName, isNull);
            return temp.ToArray();
        }

        /// <summary>
        /// Builds Plan and PlanList parameter sets for each plan and inserts all PlanList rows in
        /// one command. The Plan rows are inserted only if that insert reported more than zero
        /// rows; otherwise the method returns -1 without writing to Plan.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int PlanInfo_AddArrayEvent(Auth auth, SDK.Model.PlanKsInfo[] infoArray)
        {
            List<Prilarix.Data.V3.Parameter[]> tempList = new List<Prilarix.Data.V3.Parameter[]>();
            List<Prilarix.Data.V3.Parameter[]> tempListTag = new List<Prilarix.Data.V3.Parameter[]>();

            // tempList and tempListTag are filled in the same loop, so the two arrays stay
            // index-aligned, one entry per plan in infoArray order.
            foreach (var info in infoArray)
            {
                tempList.Add(this.PlanInfoGetValue(info, out var tempTag));
                tempListTag.Add(tempTag);
            }

            // The PlanList insert runs first, and its affected-row count decides whether the Plan
            // insert runs at all.
            if (Data.FeedKuaiShou.PlanList.Insert(Auth(auth), tempListTag.ToArray()).ExecuteNonQuery() > 0)
                return Data.FeedKuaiShou.Plan.Insert(Auth(auth), tempList.ToArray()).ExecuteNonQuery();
            else
                return -1;
        }

        /// <summary>
        /// Queues two update commands per plan, Plan first and then PlanList, and runs the whole
        /// list in one Operation.ExecuteNonQuery call whose result is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int PlanInfo_UpdateArrayEvent(Auth auth, SDK.Model.PlanKsInfo[] infoArray)
        {
            List<Prilarix.Data.V3.Command> list = new List<Prilarix.Data.V3.Command>();
            foreach (var info in infoArray)
            {
                // The Plan command must be built first because PlanInfoGetValue fills tempTag,
                // which the PlanList command below uses. isNull true is passed, as in the account
                // update path.
                list.Add(Data.FeedKuaiShou.Plan.Update(Auth(auth),
                    PlanInfoGetValue(info, out var tempTag, true),
                    Data.FeedKuaiShou.Plan.PlanId == info.PlanId));

                // Both commands are filtered on the same info.PlanId, so each plan's rows in the
                // two tables are updated from the same model.
                list.Add(Data.FeedKuaiShou.PlanList.Update(Auth(auth),
                    tempTag,
                    Data.FeedKuaiShou.PlanList.PlanId == info.PlanId));
            }

            return Prilarix.Data.V3.Operation.ExecuteNonQuery(list.ToArray());
        }

        /// <summary>
        /// Produces two parameter sets from one plan. The out parameter tags receives AccountId,
        /// PlanId and PlanName for PlanList, and the return value holds the Plan columns. PlanId
        /// appears in both, so each table carries the key.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Prilarix.Data.V3.Parameter[] PlanInfoGetValue(SDK.Model.PlanKsInfo info, out Prilarix.Data.V3.Parameter[] tags, bool isNull = false)
        {
            var temp = new Prilarix.Data.V3.ParameterArray();
            temp.Add(Data.FeedKuaiShou.PlanList.AccountId, info.AccountId, isNull);
            temp.Add(Data.FeedKuaiShou.PlanList.PlanId, info.PlanId, isNull);
            temp.Add(Data.FeedKuaiShou.PlanList.PlanName, info.PlanName, isNull);
            tags = temp.ToArray();

            // A new ParameterArray is created so the Plan columns are not appended to the PlanList
            // set already handed out through tags.
            temp = new Prilarix.Data.V3.ParameterArray();
            temp.Add(Data.FeedKuaiShou.Plan.PlanId, info.PlanId, isNull);
            temp.Add(Data.FeedKuaiShou.Plan.PlanType, info.PlanType, isNull);
            // Pause is stored as a numeric code: true becomes 2, false becomes 1, and null stays
            // null.
            int? pause = null;
            if (info.Pause != null)
                pause = info.Pause.Value ? 2 : 1;
            temp.Add(Data.FeedKuaiShou.Plan.Pause, pause, isNull);
            temp.Add(Data.FeedKuaiShou.Plan.Status, info.Status, isNull);
            temp.Add(Data.FeedKuaiShou.Plan.UpdateTime, info.UpdateTime, isNull);
            temp.Add(Data.FeedKuaiShou.Plan.CreateTime, info.CreateTime, isNull);
            temp.Add(Data.FeedKuaiShou.Plan.DayBudget, info.DayBudget, isNull);
            temp.Add(Data.FeedKuaiShou.Plan.DayBudgetSchedule, info.DayBudgetSchedule, isNull);

            var re = temp.ToArray();
            return re;
        }
    }
}
