/*
 * Converts plan and group report models into column/value parameter sets and writes group report
 * batches to the database. For a plan, raw counters are copied across and derived rates are
 * computed from them: cost per event, event ratios, CTR, CPC, CPM and ROI. A separate set of
 * equality conditions on the plan list is handed back through an out parameter. For groups, each
 * model becomes a report parameter set plus a group list parameter set. The group list rows are
 * inserted first, and the report rows are inserted only when that first insert reports affected
 * rows.
 */
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.Data;
using Prilarix.Data.V3;

namespace QuaveNor
{
    public partial class DataMethods : IDataMethods
    {
        #region 计划报表
        /// <summary>
        /// Returns the plan report column values, and through where hands back equality conditions
        /// on account id, plan id and plan name in the plan list; the method builds those
        /// conditions but does not apply them itself.
        /// </summary>
        private Parameter[] GetPlanReportParameters(Model.PlanKsReport info, out Parameter[] where)
        {
            where = new Parameter[]{
                FeedKuaiShou.PlanList.AccountId == info.AccountId,
                FeedKuaiShou.PlanList.PlanId == info.PlanId,
                FeedKuaiShou.PlanList.PlanName == info.PlanName
            };
            // Tools.GetDate turns info.Date into a value whose Year, Month, Day and Week parts
            // fill four separate report columns, so no single date column is written.
            var date = Tools.GetDate(info.Date);

            // Columns are added one by one and turned into an array at the end: plan id, date
            // parts and device come first, then raw counters are copied straight from the model.
            var param = new ParameterArray();
            param.Add(FeedKuaiShou.PlanReport.PlanId, info.PlanId);
            param.Add(FeedKuaiShou.PlanReport.Year, date.Year);
            param.Add(FeedKuaiShou.PlanReport.Month, date.Month);
            param.Add(FeedKuaiShou.PlanReport.Day, date.Day);
            param.Add(FeedKuaiShou.PlanReport.Week, date.Week);
            param.Add(FeedKuaiShou.PlanReport.Device, info.Device);
            param.Add(FeedKuaiShou.PlanReport.Click, info.Click);
            param.Add(FeedKuaiShou.PlanReport.Display, info.Display);
            param.Add(FeedKuaiShou.PlanReport.Cost, info.Cost);
            param.Add(FeedKuaiShou.PlanReport.Aclick, info.Aclick);
            param.Add(FeedKuaiShou.PlanReport.Conv, info.Conv);
            // Every derived metric from here on is MyConvert.Division of a numerator by a
            // denominator, with 4 as the last argument. Conversion cost is cost per conversion and
            // conversion ratio is conversions per display; for example, cost 120 over 30
            // conversions gives 4.
            param.Add(FeedKuaiShou.PlanReport.ConvCost, MyConvert.Division(info.Cost, info.Conv, 4));
            param.Add(FeedKuaiShou.PlanReport.ConvRatio, MyConvert.Division(info.Conv, info.Display, 4));
            param.Add(FeedKuaiShou.PlanReport.CTR, MyConvert.Division(info.Click, info.Display, 4));
            param.Add(FeedKuaiShou.PlanReport.CPC, MyConvert.Division(info.Cost, info.Click, 4));
            // Cost is multiplied by 1000 before dividing, so CPM is cost per thousand displays:
            // cost 50 over 20000 displays gives 50000 / 20000 = 2.5.
            param.Add(FeedKuaiShou.PlanReport.CPM, MyConvert.Division(info.Cost * 1000, info.Display, 4));
            param.Add(FeedKuaiShou.PlanReport.Play3sRatio, info.Play3sRatio);
            param.Add(FeedKuaiShou.PlanReport.Share, info.Share);
            param.Add(FeedKuaiShou.PlanReport.Comment, info.Comment);
            param.Add(FeedKuaiShou.PlanReport.Like, info.Like);
            param.Add(FeedKuaiShou.PlanReport.Follow, info.Follow);
            param.Add(FeedKuaiShou.PlanReport.CancelFollow, info.CancelFollow);
            param.Add(FeedKuaiShou.PlanReport.Report, info.Report);
            param.Add(FeedKuaiShou.PlanReport.Block, info.Block);
            param.Add(FeedKuaiShou.PlanReport.Negative, info.Negative);
            param.Add(FeedKuaiShou.PlanReport.Submit, info.Submit);
            param.Add(FeedKuaiShou.PlanReport.DownloadStarted, info.DownloadStarted);
            // Some columns take model fields under other names: DownloadCompleted comes from
            // DownloadFinish and Activation from Active, and further down EventRegister comes from
            // Register and FormCount from Form. Keep these pairings when renaming either side.
            param.Add(FeedKuaiShou.PlanReport.DownloadCompleted, info.DownloadFinish);
            param.Add(FeedKuaiShou.PlanReport.Activation, info.Active);
            param.Add(FeedKuaiShou.PlanReport.EventPayFirstDay, info.EventPayFirstDay);
            param.Add(FeedKuaiShou.PlanReport.EventPayPurchaseAmountFirstDay, info.EventPayPurchaseAmountFirstDay);
            // ROI columns here divide purchase amount by cost, the reverse of the cost-per-event
            // columns: 300 of first-day purchases over a cost of 100 gives 3.
            param.Add(FeedKuaiShou.PlanReport.EventPayFirstDayRoi, MyConvert.Division(info.EventPayPurchaseAmountFirstDay, info.Cost, 4));
            param.Add(FeedKuaiShou.PlanReport.EventPay, info.EventPay);
            param.Add(FeedKuaiShou.PlanReport.EventPayPurchaseAmount, info.EventPayPurchaseAmount);
            param.Add(FeedKuaiShou.PlanReport.EventPayRoi, MyConvert.Division(info.EventPayPurchaseAmount, info.Cost, 4));
            param.Add(FeedKuaiShou.PlanReport.EventRegister, info.Register);
            param.Add(FeedKuaiShou.PlanReport.EventRegisterCost, MyConvert.Division(info.Cost, info.Register, 4));
            // Register ratio and next-day stay ratio use activations as the base. The form,
            // add-contact, get-through, new-user and button-click ratios below use conversions,
            // and the credit-grant ratios use the matching JinJian count.
            param.Add(FeedKuaiShou.PlanReport.EventRegisterRatio, MyConvert.Division(info.Register, info.Active, 4));
            param.Add(FeedKuaiShou.PlanReport.EventJinJianApp, info.EventJinJianApp);
            param.Add(FeedKuaiShou.PlanReport.EventJinJianAppCost, MyConvert.Division(info.Cost, info.EventJinJianApp, 4));
            param.Add(FeedKuaiShou.PlanReport.EventCreditGrantApp, info.EventCreditGrantApp);
            param.Add(FeedKuaiShou.PlanReport.EventCreditGrantAppCost, MyConvert.Division(info.Cost, info.EventCreditGrantApp, 4));
            param.Add(FeedKuaiShou.PlanReport.EventCreditGrantAppRatio, MyConvert.Division(info.EventCreditGrantApp, info.EventJinJianApp, 4));
            param.Add(FeedKuaiShou.PlanReport.EventOrderPaid, info.EventOrderPaid);
            param.Add(FeedKuaiShou.PlanReport.EventOrderPaidPurchaseAmount, info.EventOrderPaidPurchaseAmount);
            param.Add(FeedKuaiShou.PlanReport.EventOrderPaidCost, MyConvert.Division(info.Cost, info.EventOrderPaid, 4));
            param.Add(FeedKuaiShou.PlanReport.EventNextDayStay, info.EventNextDayStay);
            param.Add(FeedKuaiShou.PlanReport.EventNextDayStayCost, MyConvert.Division(info.Cost, info.EventNextDayStay, 4));
            param.Add(FeedKuaiShou.PlanReport.EventNextDayStayRatio, MyConvert.Division(info.EventNextDayStay, info.Active, 4));
            param.Add(FeedKuaiShou.PlanReport.FormCount, info.Form);
            param.Add(FeedKuaiShou.PlanReport.FormCost, MyConvert.Division(info.Cost, info.Form, 4));
            param.Add(FeedKuaiShou.PlanReport.FormActionRatio, MyConvert.Division(info.Form, info.Conv, 4));
            param.Add(FeedKuaiShou.PlanReport.EventJinJianLandingPage, info.EventJinJianLandingPage);
            param.Add(FeedKuaiShou.PlanReport.EventJinJianLandingPageCost, MyConvert.Division(info.Cost, info.EventJinJianLandingPage, 4));
            param.Add(FeedKuaiShou.PlanReport.EventCreditGrantLandingPage, info.EventCreditGrantLandingPage);
            param.Add(FeedKuaiShou.PlanReport.EventCreditGrantLandingPageCost, MyConvert.Division(info.Cost, info.EventCreditGrantLandingPage, 4));
            param.Add(FeedKuaiShou.PlanReport.EventCreditGrantLandingPageRatio, MyConvert.Division(info.EventCreditGrantLandingPage, info.EventJinJianLandingPage, 4));
            param.Add(FeedKuaiShou.PlanReport.EventValidClues, info.EventValidClues);
            param.Add(FeedKuaiShou.PlanReport.EventValidCluesCost, MyConvert.Division(info.Cost, info.EventValidClues, 4));
            param.Add(FeedKuaiShou.PlanReport.EventAddWechat, info.EventAddWechat);
            param.Add(FeedKuaiShou.PlanReport.EventAddWechatCost, MyConvert.Division(info.Cost, info.EventAddWechat, 4));
            param.Add(FeedKuaiShou.PlanReport.EventAddWechatRatio, MyConvert.Division(info.EventAddWechat, info.Conv, 4));
            param.Add(FeedKuaiShou.PlanReport.EventGetThrough, info.EventGetThrough);
            param.Add(FeedKuaiShou.PlanReport.EventGetThroughCost, MyConvert.Division(info.Cost, info.EventGetThrough, 4));
            param.Add(FeedKuaiShou.PlanReport.EventGetThroughRatio, MyConvert.Division(info.EventGetThrough, info.Conv, 4));
            // AdProductCnt is copied as is, with no derived cost or ratio next to it.
            param.Add(FeedKuaiShou.PlanReport.AdProductCnt, info.AdProductCnt);
            param.Add(FeedKuaiShou.PlanReport.EventGoodsView, info.EventGoodsView);
            param.Add(FeedKuaiShou.PlanReport.EventGoodsViewCost, MyConvert.Division(info.Cost, info.EventGoodsView, 4));
            param.Add(FeedKuaiShou.PlanReport.MerchantRecoFans, info.MerchantRecoFans);
            param.Add(FeedKuaiShou.PlanReport.MerchantRecoFansCost, MyConvert.Division(info.Cost, info.MerchantRecoFans, 4));
            param.Add(FeedKuaiShou.PlanReport.EventNewUserPay, info.EventNewUserPay);
            param.Add(FeedKuaiShou.PlanReport.EventNewUserPayCost, MyConvert.Division(info.Cost, info.EventNewUserPay, 4));
            param.Add(FeedKuaiShou.PlanReport.EventNewUserPayRatio, MyConvert.Division(info.EventNewUserPay, info.Conv, 4));
            param.Add(FeedKuaiShou.PlanReport.EventButtonClick, info.EventButtonClick);
            param.Add(FeedKuaiShou.PlanReport.EventButtonClickCost, MyConvert.Division(info.Cost, info.EventButtonClick, 4));
            param.Add(FeedKuaiShou.PlanReport.EventButtonClickRatio, MyConvert.Division(info.EventButtonClick, info.Conv, 4));
            param.Add(FeedKuaiShou.PlanReport.EventNewUserCreditGrantPage, info.EventNewUserCreditGrantPage);
            param.Add(FeedKuaiShou.PlanReport.EventNewUserCreditGrantPageCost, MyConvert.Division(info.Cost, info.EventNewUserCreditGrantPage, 4));
            param.Add(FeedKuaiShou.PlanReport.EventButtonClickRatio, MyConvert.Division(info.EventNewUserCreditGrantPage, info.Conv, 4));
            param.Add(FeedKuaiShou.PlanReport.EventNewUserCreditGrantApp, info.EventNewUserCreditGrantApp);
            param.Add(FeedKuaiShou.PlanReport.EventNewUserCreditGrantAppCost, MyConvert.Division(info.Cost, info.EventNewUserCreditGrantApp, 4));
            // The new-user credit-grant and JinJian columns named Roi are computed as a count over
            // conversions, not as amount over cost like EventPayRoi and EventPayFirstDayRoi above.
            param.Add(FeedKuaiShou.PlanReport.EventNewUserCreditGrantAppRoi, MyConvert.Division(info.EventNewUserCreditGrantApp, info.Conv, 4));
            param.Add(FeedKuaiShou.PlanReport.EventNewUserJinjianApp, info.EventNewUserJinjianApp);
            param.Add(FeedKuaiShou.PlanReport.EventNewUserJinjianAppCost, MyConvert.Division(info.Cost, info.EventNewUserJinjianApp, 4));
            param.Add(FeedKuaiShou.PlanReport.EventNewUserJinjianAppRoi, MyConvert.Division(info.EventNewUserJinjianApp, info.Conv, 4));
            param.Add(FeedKuaiShou.PlanReport.EventNewUserJinjianPage, info.EventNewUserJinjianPage);
            param.Add(FeedKuaiShou.PlanReport.EventNewUserJinjianPageCost, MyConvert.Division(info.Cost, info.EventNewUserJinjianPage, 4));
            param.Add(FeedKuaiShou.PlanReport.EventNewUserJinjianPageRoi, MyConvert.Division(info.EventNewUserJinjianPage, info.Conv, 4));
            param.Add(FeedKuaiShou.PlanReport.EventNewUserCreditGrantPageRoi, MyConvert.Division(info.EventNewUserCreditGrantPage, info.Conv, 4));
            return param.ToArray();
        }
        #endregion

        /// <summary>
        /// Inserts a batch of group reports and returns the report insert's affected-row count, or
        /// -1 when the group list insert affects no rows.
        /// </summary>
        public int GroupReport_AddArrayEvent(Auth auth, Model.GroupKsReport[] infoArray)
        {
            // addList keeps one report parameter set per input entry, in input order, so every
            // entry produces a report row.
            var addList = new List<Parameter[]>();
            // addlist is keyed by GroupId, so when several entries share a group only the group
            // list values from the last one survive; entries for groups 7, 7 and 9 give three
            // report rows but two group list rows.
            var addlist = new Dictionary<long, Parameter[]>();
            foreach (var info in infoArray)
            {
                // BuildGroupReportParameters returns the report columns and fills whereGroup with
                // the values that the group list insert receives below.
                addList.Add(BuildGroupReportParameters(info, out var whereGroup));
                addlist[info.GroupId] = whereGroup;
            }

            // The group list insert runs first and gates the report insert: a result of zero or
            // less returns -1 and the report insert is never executed. Otherwise the
            // ExecuteNonQuery count of the report insert is returned, and the group list count is
            // discarded.
            return FeedKuaiShou.GroupList.Insert(GetDB(auth), addlist.Values).ExecuteNonQuery() <= 0 ? -1 : FeedKuaiShou.GroupReport.Insert(GetDB(auth), addList.ToArray()).ExecuteNonQuery();
        }
    }
}
