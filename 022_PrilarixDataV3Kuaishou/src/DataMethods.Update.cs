/*
 * Maps Kuaishou report records onto column-to-value parameter sets and writes them through the
 * data layer's insert builders. BuildGroupReportParameters turns one group report into a set of
 * GroupReport columns and returns GroupList equality conditions through an out array. The columns
 * are raw counters, the report date split into parts, and derived cost and ratio values from
 * CalHelper. IdeaReportEvent takes a batch of idea reports and builds each one's report row and
 * IdeaList row with Parameters. It inserts the IdeaList rows first and writes the report rows only
 * if that insert affects at least one row.
 */
using QuaveNor;
using System.Linq;
using System.Collections.Generic;
using QuaveNor.Feed.Kuaishou.Model;
using QuaveNor.Kuaishou.Model;
using System.Runtime.CompilerServices;
using local = Prilarix.Data.V3.KuaiShou;
using DataField = Prilarix.Data.V3.Column;

namespace Prilarix.Data.V3.Kuaishou
{
    public partial class DataMethods
    {
        /// <summary>
        /// Builds the full GroupReport column set for one report and, through listParameters, three
        /// GroupList conditions matching the report's GroupId, PlanId and GroupName. The returned
        /// ParameterArray holds only column values, so a caller gets the conditions and the column
        /// set from this one call. It reads the report and writes to no database.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ParameterArray BuildGroupReportParameters(QuaveNor.Feed.Kuaishou.Model.GroupReport report, out Parameter[] listParameters)
        {
            listParameters = new Parameter[]
            {
                local.GroupList.GroupId == report.GroupId,
                local.GroupList.PlanId == report.PlanId,
                local.GroupList.GroupName == report.GroupName
            }.ToArray();
            // The report date is stored as four separate integer columns (Year, Month, Day, Week)
            // taken from the MDate that Tools.GetDate builds, not as one date value.
            MDate mDate = Tools.GetDate(report.Date);
            ParameterArray value = new ParameterArray();
            // Each value is cast to long?, int? or double? before Add, which fixes the static type
            // handed to Add for that column. Every Add in this method passes the same false flag.
            value.Add((DataField)KuaiShou.GroupReport.GroupId, (long?)report.GroupId, false);
            value.Add((DataField)KuaiShou.GroupReport.Year, (int?)mDate.Year, false);
            value.Add((DataField)KuaiShou.GroupReport.Month, (int?)mDate.Month, false);
            value.Add((DataField)KuaiShou.GroupReport.Day, (int?)mDate.Day, false);
            value.Add((DataField)KuaiShou.GroupReport.Week, (int?)mDate.Week, false);
            value.Add((DataField)KuaiShou.GroupReport.Device, (int?)report.Device, false);
            value.Add((DataField)KuaiShou.GroupReport.Click, (int?)report.Click, false);
            value.Add((DataField)KuaiShou.GroupReport.Display, (int?)report.Display, false);
            value.Add((DataField)KuaiShou.GroupReport.Cost, (double?)report.Cost, false);
            value.Add((DataField)KuaiShou.GroupReport.Aclick, (int?)report.AClick, false);
            value.Add((DataField)KuaiShou.GroupReport.Conv, (int?)report.Conv, false);
            // Derived columns begin here. Cost-per fields pass Cost first and the event count
            // second, and ConvRatio and CTR pass a count first and Display second. Every call
            // passes 4 as the last argument, so changing the precision means changing each call.
            value.Add((DataField)KuaiShou.GroupReport.ConvCost, (double?)CalHelper.GetExcept(report.Cost, report.Conv, 4), false);
            value.Add((DataField)KuaiShou.GroupReport.ConvRatio, (double?)CalHelper.GetExcept(report.Conv, report.Display, 4), false);
            value.Add((DataField)KuaiShou.GroupReport.CTR, (double?)CalHelper.GetExcept(report.Click, report.Display, 4), false);
            value.Add((DataField)KuaiShou.GroupReport.CPC, (double?)CalHelper.GetExcept(report.Cost, report.Click, 4), false);
            // For CPM, Cost is converted to double and multiplied by 1000 before it is paired with
            // Display. For example, a Cost of 3.5 is passed as 3500.0.
            value.Add((DataField)KuaiShou.GroupReport.CPM, (double?)CalHelper.GetExcept((double)report.Cost * 1000.0, report.Display, 4), false);
            value.Add((DataField)KuaiShou.GroupReport.Play3sRatio, (int?)report.Play3sRatio, false);
            value.Add((DataField)KuaiShou.GroupReport.Share, (int?)report.Share, false);
            value.Add((DataField)KuaiShou.GroupReport.Comment, (int?)report.Comment, false);
            value.Add((DataField)KuaiShou.GroupReport.Like, (int?)report.Like, false);
            value.Add((DataField)KuaiShou.GroupReport.Follow, (int?)report.Follow, false);
            value.Add((DataField)KuaiShou.GroupReport.CancelFollow, (int?)report.CancelFollow, false);
            value.Add((DataField)KuaiShou.GroupReport.Report, (int?)report.Report, false);
            value.Add((DataField)KuaiShou.GroupReport.Block, (int?)report.Block, false);
            value.Add((DataField)KuaiShou.GroupReport.Negative, (int?)report.Negative, false);
            value.Add((DataField)KuaiShou.GroupReport.Submit, (int?)report.Submit, false);
            value.Add((DataField)KuaiShou.GroupReport.DownloadStarted, (int?)report.DownloadStarted, false);
            // Source property names differ from column names here: DownloadFinish feeds
            // DownloadCompleted and, on the next line, Active feeds Activation. Later, Register
            // feeds EventRegister and Form feeds FormCount, so a rename must follow the report
            // property and not the column.
            value.Add((DataField)KuaiShou.GroupReport.DownloadCompleted, (int?)report.DownloadFinish, false);
            value.Add((DataField)KuaiShou.GroupReport.Activation, (int?)report.Active, false);
            value.Add((DataField)KuaiShou.GroupReport.EventPayFirstDay, (int?)report.EventPayFirstDay, false);
            value.Add((DataField)KuaiShou.GroupReport.EventPayPurchaseAmountFirstDay, (int?)report.EventPayPurchaseAmountFirstDay, false);
            // The first-day ROI reverses the usual order, with the purchase amount first and Cost
            // second. EventPayRoi below follows the same order with the total purchase amount.
            value.Add((DataField)KuaiShou.GroupReport.EventPayFirstDayRoi, (double?)CalHelper.GetExcept(report.EventPayPurchaseAmountFirstDay, report.Cost, 4), false);
            value.Add((DataField)KuaiShou.GroupReport.EventPay, (int?)report.EventPay, false);
            value.Add((DataField)KuaiShou.GroupReport.EventPayPurchaseAmount, (int?)report.EventPayPurchaseAmount, false);
            value.Add((DataField)KuaiShou.GroupReport.EventPayRoi, (double?)CalHelper.GetExcept(report.EventPayPurchaseAmount, report.Cost, 4), false);
            value.Add((DataField)KuaiShou.GroupReport.EventRegister, (int?)report.Register, false);
            value.Add((DataField)KuaiShou.GroupReport.EventRegisterCost, (double?)CalHelper.GetExcept(report.Cost, report.Register, 4), false);
            // Each derived field that pairs two event counts uses GetExcepts instead of GetExcept,
            // from here to the end of the method. Register and next-day stay are measured against
            // Active, and credit grants against the matching JinJian count.
            value.Add((DataField)KuaiShou.GroupReport.EventRegisterRatio, (double?)CalHelper.GetExcepts(report.Register, report.Active, 4), false);
            value.Add((DataField)KuaiShou.GroupReport.EventJinJianApp, (int?)report.EventJinJianApp, false);
            value.Add((DataField)KuaiShou.GroupReport.EventJinJianAppCost, (double?)CalHelper.GetExcept(report.Cost, report.EventJinJianApp, 4), false);
            value.Add((DataField)KuaiShou.GroupReport.EventCreditGrantApp, (int?)report.EventCreditGrantApp, false);
            value.Add((DataField)KuaiShou.GroupReport.EventCreditGrantAppCost, (double?)CalHelper.GetExcept(report.Cost, report.EventCreditGrantApp, 4), false);
            value.Add((DataField)KuaiShou.GroupReport.EventCreditGrantAppRatio, (double?)CalHelper.GetExcepts(report.EventCreditGrantApp, report.EventJinJianApp, 4), false);
            value.Add((DataField)KuaiShou.GroupReport.EventOrderPaid, (int?)report.EventOrderPaid, false);
            value.Add((DataField)KuaiShou.GroupReport.EventOrderPaidPurchaseAmount, (int?)report.EventOrderPaidPurchaseAmount, false);
            value.Add((DataField)KuaiShou.GroupReport.EventOrderPaidCost, (double?)CalHelper.GetExcept(report.Cost, report.EventOrderPaid, 4), false);
            value.Add((DataField)KuaiShou.GroupReport.EventNextDayStay, (int?)report.EventNextDayStay, false);
            value.Add((DataField)KuaiShou.GroupReport.EventNextDayStayCost, (double?)CalHelper.GetExcept(report.Cost, report.EventNextDayStay, 4), false);
            value.Add((DataField)KuaiShou.GroupReport.EventNextDayStayRatio, (double?)CalHelper.GetExcepts(report.EventNextDayStay, report.Active, 4), false);
            value.Add((DataField)KuaiShou.GroupReport.FormCount, (int?)report.Form, false);
            value.Add((DataField)KuaiShou.GroupReport.FormCost, (double?)CalHelper.GetExcept(report.Cost, report.Form, 4), false);
            // The form, add-wechat, get-through, new-user-pay and button-click ratios all take
            // Conv as their second argument, not Active or Display.
            value.Add((DataField)KuaiShou.GroupReport.FormActionRatio, (double?)CalHelper.GetExcepts(report.Form, report.Conv, 4), false);
            value.Add((DataField)KuaiShou.GroupReport.EventJinJianLandingPage, (int?)report.EventJinJianLandingPage, false);
            value.Add((DataField)KuaiShou.GroupReport.EventJinJianLandingPageCost, (double?)CalHelper.GetExcept(report.Cost, report.EventJinJianLandingPage, 4), false);
            value.Add((DataField)KuaiShou.GroupReport.EventCreditGrantLandingPage, (int?)report.EventCreditGrantLandingPage, false);
            value.Add((DataField)KuaiShou.GroupReport.EventCreditGrantLandingPageCost, (double?)CalHelper.GetExcept(report.Cost, report.EventCreditGrantLandingPage, 4), false);
            value.Add((DataField)KuaiShou.GroupReport.EventCreditGrantLandingPageRatio, (double?)CalHelper.GetExcepts(report.EventCreditGrantLandingPage, report.EventJinJianLandingPage, 4), false);
            value.Add((DataField)KuaiShou.GroupReport.EventValidClues, (int?)report.EventValidClues, false);
            value.Add((DataField)KuaiShou.GroupReport.EventValidCluesCost, (double?)CalHelper.GetExcept(report.Cost, report.EventValidClues, 4), false);
            value.Add((DataField)KuaiShou.GroupReport.EventAddWechat, (int?)report.EventAddWechat, false);
            value.Add((DataField)KuaiShou.GroupReport.EventAddWechatCost, (double?)CalHelper.GetExcept(report.Cost, report.EventAddWechat, 4), false);
            value.Add((DataField)KuaiShou.GroupReport.EventAddWechatRatio, (double?)CalHelper.GetExcepts(report.EventAddWechat, report.Conv, 4), false);
            value.Add((DataField)KuaiShou.GroupReport.EventGetThrough, (int?)report.EventGetThrough, false);
            value.Add((DataField)KuaiShou.GroupReport.EventGetThroughCost, (double?)CalHelper.GetExcept(report.Cost, report.EventGetThrough, 4), false);
            value.Add((DataField)KuaiShou.GroupReport.EventGetThroughRatio, (double?)CalHelper.GetExcepts(report.EventGetThrough, report.Conv, 4), false);
            value.Add((DataField)KuaiShou.GroupReport.AdProductCnt, (int?)report.AdProductCnt, false);
            value.Add((DataField)KuaiShou.GroupReport.EventGoodsView, (int?)report.EventGoodsView, false);
            value.Add((DataField)KuaiShou.GroupReport.EventGoodsViewCost, (double?)CalHelper.GetExcept(report.Cost, report.EventGoodsView, 4), false);
            value.Add((DataField)KuaiShou.GroupReport.MerchantRecoFans, (int?)report.MerchantRecoFans, false);
            value.Add((DataField)KuaiShou.GroupReport.MerchantRecoFansCost, (double?)CalHelper.GetExcept(report.Cost, report.MerchantRecoFans, 4), false);
            value.Add((DataField)KuaiShou.GroupReport.EventNewUserPay, (int?)report.EventNewUserPay, false);
            value.Add((DataField)KuaiShou.GroupReport.EventNewUserPayCost, (double?)CalHelper.GetExcept(report.Cost, report.EventNewUserPay, 4), false);
            value.Add((DataField)KuaiShou.GroupReport.EventNewUserPayRatio, (double?)CalHelper.GetExcepts(report.EventNewUserPay, report.Conv, 4), false);
            value.Add((DataField)KuaiShou.GroupReport.EventButtonClick, (int?)report.EventButtonClick, false);
            value.Add((DataField)KuaiShou.GroupReport.EventButtonClickCost, (double?)CalHelper.GetExcept(report.Cost, report.EventButtonClick, 4), false);
            value.Add((DataField)KuaiShou.GroupReport.EventButtonClickRatio, (double?)CalHelper.GetExcepts(report.EventButtonClick, report.Conv, 4), false);
            value.Add((DataField)KuaiShou.GroupReport.EventNewUserCreditGrantPage, (int?)report.EventNewUserCreditGrantPage, false);
            value.Add((DataField)KuaiShou.GroupReport.EventNewUserCreditGrantPageCost, (double?)CalHelper.GetExcept(report.Cost, report.EventNewUserCreditGrantPage, 4), false);
            value.Add((DataField)KuaiShou.GroupReport.EventNewUserCreditGrantApp, (int?)report.EventNewUserCreditGrantApp, false);
            value.Add((DataField)KuaiShou.GroupReport.EventNewUserCreditGrantAppCost, (double?)CalHelper.GetExcept(report.Cost, report.EventNewUserCreditGrantApp, 4), false);
            // Like the existing comment on the last field, the new-user "Roi" columns here and
            // below pair an event count with Conv through GetExcepts. They do not pair a purchase
            // amount with Cost as EventPayRoi does.
            value.Add((DataField)KuaiShou.GroupReport.EventNewUserCreditGrantAppRoi, (double?)CalHelper.GetExcepts(report.EventNewUserCreditGrantApp, report.Conv, 4), false);
            value.Add((DataField)KuaiShou.GroupReport.EventNewUserJinjianApp, (int?)report.EventNewUserJinjianApp, false);
            value.Add((DataField)KuaiShou.GroupReport.EventNewUserJinjianAppCost, (double?)CalHelper.GetExcept(report.Cost, report.EventNewUserJinjianApp, 4), false);
            value.Add((DataField)KuaiShou.GroupReport.EventNewUserJinjianAppRoi, (double?)CalHelper.GetExcepts(report.EventNewUserJinjianApp, report.Conv, 4), false);
            value.Add((DataField)KuaiShou.GroupReport.EventNewUserJinjianPage, (int?)report.EventNewUserJinjianPage, false);
            value.Add((DataField)KuaiShou.GroupReport.EventNewUserJinjianPageCost, (double?)CalHelper.GetExcept(report.Cost, report.EventNewUserJinjianPage, 4), false);
            value.Add((DataField)KuaiShou.GroupReport.EventNewUserJinjianPageRoi, (double?)CalHelper.GetExcepts(report.EventNewUserJinjianPage, report.Conv, 4), false);
            // The new-user credit-grant-page ratio, stored under the Roi field.
            value.Add((DataField)KuaiShou.GroupReport.EventNewUserCreditGrantPageRoi, (double?)CalHelper.GetExcepts(report.EventNewUserCreditGrantPage, report.Conv, 4), false);
            // The ParameterArray holds one entry per Add call above, in that order. Fields missing
            // from the report are still added, as whatever the casts produce.
            return value;
        }

        /// <summary>
        /// Stores a batch of idea reports: the report rows and their IdeaList rows built by
        /// Parameters. It returns the IdeaReport insert's affected-row count. It returns -1 when
        /// the IdeaList insert reports no affected rows, and then no report rows are written. A
        /// null infoArray throws at the foreach before anything is written.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int IdeaReportEvent(QuaveNor.Auth auth, QuaveNor.Feed.Kuaishou.Model.IdeaReport[] infoArray)
        {
            // Each input record adds one report row here, so duplicates in infoArray produce
            // duplicate report rows.
            List<Parameters> list = new List<Parameters>();
            // IdeaList rows are keyed by GroupId, so records that share a GroupId collapse into
            // one entry.
            Dictionary<long, Parameters> dictionary = new Dictionary<long, Parameters>();
            foreach (QuaveNor.Feed.Kuaishou.Model.IdeaReport informationReport in infoArray)
            {
                list.Add(Parameters(informationReport, out var parameters));
                // The indexer overwrites instead of throwing on a repeated key. The IdeaList row
                // from the last record with a given GroupId wins. For example, three records with
                // GroupIds 7, 7 and 9 give three report rows but two IdeaList rows.
                dictionary[informationReport.GroupId] = parameters;
            }

            // The IdeaList insert must run first. Its affected-row count gates the report insert,
            // and each insert asks GetConnection for its own connection. With an empty infoArray
            // an empty array is inserted, and the result depends on what ExecuteNonQuery then
            // reports.
            if (KuaiShou.IdeaList.Insert(dictionary.Values.ToArray()).ExecuteNonQuery(GetConnection(auth)) > 0)
            {
                // The report rows are inserted in input order, and this count is what the method
                // returns.
                return local.IdeaReport.Insert(list.ToArray()).ExecuteNonQuery(GetConnection(auth));
            }

            // -1 keeps the gated-off case apart from an insert that ran and returned its own
            // count.
            return -1;
        }
    }
}
