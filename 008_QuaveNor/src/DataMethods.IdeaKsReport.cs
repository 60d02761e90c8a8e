/*
 * Maps SDK report records into Prilarix.Data.V3 parameter rows for the FeedKuaiShou tables and
 * writes them. BuildGroupReportParameters turns one GroupKsReport into a report row and hands
 * back, through an out parameter, a GroupList row built from its id, plan and name. The report row
 * copies the counts, splits the date into year, month, day and week, and adds cost and ratio
 * columns. IdeaReport_AddArrayEvent uses the same two-row pattern for IdeaKsReport records through
 * GetIdeaReportParameters. It inserts the list rows first and inserts the report rows only when
 * that first insert affects at least one row.
 */
using Prilarix.Common;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Data.V3;
using System.Runtime.CompilerServices;

using Data = Prilarix.Data;
namespace QuaveNor
{
    public partial class DataMethods : IDataMethods
    {
        /// <summary>
        /// Builds the GroupReport row for one report and returns it; the GroupList row goes out
        /// through listParameters, so a caller gets both rows from one call. Every derived column
        /// comes from MyConvert.Division with the same third argument 4, so changing that argument
        /// in one place leaves the columns inconsistent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Prilarix.Data.V3.Parameter[] BuildGroupReportParameters(SDK.Model.GroupKsReport report, out Prilarix.Data.V3.Parameter[] listParameters)
        {
            // The out array is filled before any other work; each element is a column == value
            // comparison that produces a Parameter, and together they give GroupList its GroupId,
            // PlanId and GroupName.
            listParameters = new[]
               {
                   Data.FeedKuaiShou.GroupList.GroupId == report.GroupId,
                   Data.FeedKuaiShou.GroupList.PlanId == report.PlanId,
                   Data.FeedKuaiShou.GroupList.GroupName == report.GroupName
               };

            var _g = listParameters.ToArray();
            // The single report date is broken into Year, Month, Day and Week by Tools.GetDate,
            // and the four parts are stored as separate columns below.
            var _v = Prilarix.Data.V3.Tools.GetDate(report.Date);
            var _h = new Prilarix.Data.V3.ParameterArray();

            // GroupId is written into the report row as well, which is what ties this row to the
            // GroupList row returned through the out parameter.
            _h.Add (Data.FeedKuaiShou.GroupReport.GroupId, report.GroupId);
            _h.Add (Data.FeedKuaiShou.GroupReport.Year, _v.Year);
            _h.Add (Data.FeedKuaiShou.GroupReport.Month, _v.Month);
            _h.Add (Data.FeedKuaiShou.GroupReport.Day, _v.Day);
            _h.Add(Data.FeedKuaiShou.GroupReport.Week, _v.Week);
            _h.Add (Data.FeedKuaiShou.GroupReport.Device, report.Device);
            _h.Add (Data.FeedKuaiShou.GroupReport.Click, report.Click);
            _h.Add (Data.FeedKuaiShou.GroupReport.Display, report.Display);
            _h.Add (Data.FeedKuaiShou.GroupReport.Cost, report.Cost);
            _h.Add (Data.FeedKuaiShou.GroupReport.Aclick, report.Aclick);
            _h.Add (Data.FeedKuaiShou.GroupReport.Conv, report.Conv);
            // Cost per conversion: Cost is the numerator and Conv the denominator, and most cost
            // columns below follow this pattern of Cost over an event count.
            _h.Add (Data.FeedKuaiShou.GroupReport.ConvCost, MyConvert.Division(report.Cost, report.Conv, 4));
            // Conversion ratio divides Conv by Display, not by Click, so it is measured against
            // impressions.
            _h.Add (Data.FeedKuaiShou.GroupReport.ConvRatio, MyConvert.Division(report.Conv, report.Display, 4));
            _h.Add (Data.FeedKuaiShou.GroupReport.CTR, MyConvert.Division(report.Click, report.Display, 4));
            _h.Add (Data.FeedKuaiShou.GroupReport.CPC, MyConvert.Division(report.Cost, report.Click, 4));
            // Cost is multiplied by 1000 before the division to give cost per thousand displays;
            // with Cost 50 and Display 10000 the quotient is 50000 / 10000 = 5.
            _h.Add (Data.FeedKuaiShou.GroupReport.CPM, MyConvert.Division((report.Cost * 1000), report.Display, 4));
            _h.Add (Data.FeedKuaiShou.GroupReport.Play3sRatio, report.Play3sRatio);
            _h.Add (Data.FeedKuaiShou.GroupReport.Share, report.Share);
            _h.Add (Data.FeedKuaiShou.GroupReport.Comment, report.Comment);
            _h.Add(Data.FeedKuaiShou.GroupReport.Like, report.Like);
            _h.Add (Data.FeedKuaiShou.GroupReport.Follow, report.Follow);
            _h.Add (Data.FeedKuaiShou.GroupReport.CancelFollow, report.CancelFollow);
            _h.Add (Data.FeedKuaiShou.GroupReport.Report, report.Report);
            _h.Add (Data.FeedKuaiShou.GroupReport.Block, report.Block);
            _h.Add (Data.FeedKuaiShou.GroupReport.Negative, report.Negative);
            _h.Add (Data.FeedKuaiShou.GroupReport.Submit, report.Submit);
            _h.Add (Data.FeedKuaiShou.GroupReport.DownloadStarted, report.DownloadStarted);
            // The column names and the report property names differ here and in several later
            // lines (DownloadFinish, Active, Register, Form), so searching by one name will not
            // find the other.
            _h.Add (Data.FeedKuaiShou.GroupReport.DownloadCompleted, report.DownloadFinish);
            _h.Add (Data.FeedKuaiShou.GroupReport.Activation, report.Active);
            _h.Add (Data.FeedKuaiShou.GroupReport.EventPayFirstDay, report.EventPayFirstDay);
            _h.Add (Data.FeedKuaiShou.GroupReport.EventPayPurchaseAmountFirstDay, report.EventPayPurchaseAmountFirstDay);
            // This ROI is purchase amount over Cost, the reverse of the cost columns; first-day
            // amount 120 against Cost 40 gives 3.
            _h.Add (Data.FeedKuaiShou.GroupReport.EventPayFirstDayRoi, MyConvert.Division(report.EventPayPurchaseAmountFirstDay, report.Cost, 4));
            _h.Add (Data.FeedKuaiShou.GroupReport.EventPay, report.EventPay);
            _h.Add (Data.FeedKuaiShou.GroupReport.EventPayPurchaseAmount, report.EventPayPurchaseAmount);
            _h.Add (Data.FeedKuaiShou.GroupReport.EventPayRoi, MyConvert.Division(report.EventPayPurchaseAmount, report.Cost, 4));
            _h.Add (Data.FeedKuaiShou.GroupReport.EventRegister, report.Register);
            _h.Add (Data.FeedKuaiShou.GroupReport.EventRegisterCost, MyConvert.Division(report.Cost, report.Register, 4));
            // Registration ratio and next-day stay ratio use Active as the denominator, not Conv
            // or Display.
            _h.Add (Data.FeedKuaiShou.GroupReport.EventRegisterRatio, MyConvert.Division(report.Register, report.Active, 4));
            _h.Add (Data.FeedKuaiShou.GroupReport.EventJinJianApp, report.EventJinJianApp);
            _h.Add (Data.FeedKuaiShou.GroupReport.EventJinJianAppCost, MyConvert.Division(report.Cost, report.EventJinJianApp, 4));
            _h.Add (Data.FeedKuaiShou.GroupReport.EventCreditGrantApp, report.EventCreditGrantApp);
            _h.Add (Data.FeedKuaiShou.GroupReport.EventCreditGrantAppCost, MyConvert.Division(report.Cost, report.EventCreditGrantApp, 4));
            // Credit-grant ratios divide by the matching JinJian count from the same channel: app
            // by app here, and landing page by landing page further down.
            _h.Add (Data.FeedKuaiShou.GroupReport.EventCreditGrantAppRatio, MyConvert.Division(report.EventCreditGrantApp, report.EventJinJianApp, 4));
            _h.Add (Data.FeedKuaiShou.GroupReport.EventOrderPaid, report.EventOrderPaid);
            _h.Add(Data.FeedKuaiShou.GroupReport.EventOrderPaidPurchaseAmount, report.EventOrderPaidPurchaseAmount);
            _h.Add (Data.FeedKuaiShou.GroupReport.EventOrderPaidCost, MyConvert.Division(report.Cost, report.EventOrderPaid, 4));
            _h.Add (Data.FeedKuaiShou.GroupReport.EventNextDayStay, report.EventNextDayStay);
            _h.Add (Data.FeedKuaiShou.GroupReport.EventNextDayStayCost, MyConvert.Division(report.Cost, report.EventNextDayStay, 4));
            _h.Add (Data.FeedKuaiShou.GroupReport.EventNextDayStayRatio, MyConvert.Division(report.EventNextDayStay, report.Active, 4));
            // The stored column is FormCount, and the source property is Form; the form cost and
            // ratio below reuse the same value.
            _h.Add (Data.FeedKuaiShou.GroupReport.FormCount, report.Form);
            _h.Add (Data.FeedKuaiShou.GroupReport.FormCost, MyConvert.Division(report.Cost, report.Form, 4));
            // The form action ratio is relative to Conv, as are the WeChat, get-through,
            // new-user-pay and button-click ratios that follow.
            _h.Add (Data.FeedKuaiShou.GroupReport.FormActionRatio, MyConvert.Division(report.Form, report.Conv, 4));
            _h.Add (Data.FeedKuaiShou.GroupReport.EventJinJianLandingPage, report.EventJinJianLandingPage);
            _h.Add (Data.FeedKuaiShou.GroupReport.EventJinJianLandingPageCost, MyConvert.Division(report.Cost, report.EventJinJianLandingPage, 4));
            _h.Add (Data.FeedKuaiShou.GroupReport.EventCreditGrantLandingPage, report.EventCreditGrantLandingPage);
            _h.Add (Data.FeedKuaiShou.GroupReport.EventCreditGrantLandingPageCost, MyConvert.Division(report.Cost, report.EventCreditGrantLandingPage, 4));
            _h.Add (Data.FeedKuaiShou.GroupReport.EventCreditGrantLandingPageRatio, MyConvert.Division(report.EventCreditGrantLandingPage, report.EventJinJianLandingPage, 4));
            _h.Add (Data.FeedKuaiShou.GroupReport.EventValidClues, report.EventValidClues);
            _h.Add(Data.FeedKuaiShou.GroupReport.EventValidCluesCost, MyConvert.Division(report.Cost, report.EventValidClues, 4));
            _h.Add (Data.FeedKuaiShou.GroupReport.EventAddWechat, report.EventAddWechat);
            _h.Add (Data.FeedKuaiShou.GroupReport.EventAddWechatCost, MyConvert.Division(report.Cost, report.EventAddWechat, 4));
            _h.Add (Data.FeedKuaiShou.GroupReport.EventAddWechatRatio, MyConvert.Division(report.EventAddWechat, report.Conv, 4));
            _h.Add (Data.FeedKuaiShou.GroupReport.EventGetThrough, report.EventGetThrough);
            _h.Add (Data.FeedKuaiShou.GroupReport.EventGetThroughCost, MyConvert.Division(report.Cost, report.EventGetThrough, 4));
            _h.Add (Data.FeedKuaiShou.GroupReport.EventGetThroughRatio, MyConvert.Division(report.EventGetThrough, report.Conv, 4));
            _h.Add (Data.FeedKuaiShou.GroupReport.AdProductCnt, report.AdProductCnt);
            _h.Add (Data.FeedKuaiShou.GroupReport.EventGoodsView, report.EventGoodsView);
            _h.Add (Data.FeedKuaiShou.GroupReport.EventGoodsViewCost, MyConvert.Division(report.Cost, report.EventGoodsView, 4));
            _h.Add (Data.FeedKuaiShou.GroupReport.MerchantRecoFans, report.MerchantRecoFans);
            _h.Add (Data.FeedKuaiShou.GroupReport.MerchantRecoFansCost, MyConvert.Division(report.Cost, report.MerchantRecoFans, 4));
            _h.Add (Data.FeedKuaiShou.GroupReport.EventNewUserPay, report.EventNewUserPay);
            _h.Add (Data.FeedKuaiShou.GroupReport.EventNewUserPayCost, MyConvert.Division(report.Cost, report.EventNewUserPay, 4));
            _h.Add (Data.FeedKuaiShou.GroupReport.EventNewUserPayRatio, MyConvert.Division(report.EventNewUserPay, report.Conv, 4));
            _h.Add (Data.FeedKuaiShou.GroupReport.EventButtonClick, report.EventButtonClick);
            _h.Add (Data.FeedKuaiShou.GroupReport.EventButtonClickCost, MyConvert.Division(report.Cost, report.EventButtonClick, 4));
            _h.Add (Data.FeedKuaiShou.GroupReport.EventButtonClickRatio, MyConvert.Division(report.EventButtonClick, report.Conv, 4));
            _h.Add (Data.FeedKuaiShou.GroupReport.EventNewUserCreditGrantPage, report.EventNewUserCreditGrantPage);
            _h.Add (Data.FeedKuaiShou.GroupReport.EventNewUserCreditGrantPageCost, MyConvert.Division(report.Cost, report.EventNewUserCreditGrantPage, 4));
            _h.Add (Data.FeedKuaiShou.GroupReport.EventNewUserCreditGrantApp, report.EventNewUserCreditGrantApp);
            _h.Add (Data.FeedKuaiShou.GroupReport.EventNewUserCreditGrantAppCost, MyConvert.Division(report.Cost, report.EventNewUserCreditGrantApp, 4));
            // Unlike EventPayRoi, the "Roi" columns in this new-user block divide an event count
            // by Conv, not an amount by Cost.
            _h.Add (Data.FeedKuaiShou.GroupReport.EventNewUserCreditGrantAppRoi, MyConvert.Division(report.EventNewUserCreditGrantApp, report.Conv, 4));
            _h.Add (Data.FeedKuaiShou.GroupReport.EventNewUserJinjianApp, report.EventNewUserJinjianApp);
            _h.Add (Data.FeedKuaiShou.GroupReport.EventNewUserJinjianAppCost, MyConvert.Division(report.Cost, report.EventNewUserJinjianApp, 4));
            _h.Add (Data.FeedKuaiShou.GroupReport.EventNewUserJinjianAppRoi, MyConvert.Division(report.EventNewUserJinjianApp, report.Conv, 4));
            _h.Add (Data.FeedKuaiShou.GroupReport.EventNewUserJinjianPage, report.EventNewUserJinjianPage);
            _h.Add (Data.FeedKuaiShou.GroupReport.EventNewUserJinjianPageCost, MyConvert.Division(report.Cost, report.EventNewUserJinjianPage, 4));
            _h.Add (Data.FeedKuaiShou.GroupReport.EventNewUserJinjianPageRoi, MyConvert.Division(report.EventNewUserJinjianPage, report.Conv, 4));
            _h.Add (Data.FeedKuaiShou.GroupReport.EventNewUserCreditGrantPageRoi, MyConvert.Division(report.EventNewUserCreditGrantPage, report.Conv, 4));
            // The accumulated ParameterArray is returned as a plain array; the out parameter was
            // already assigned at the start, so both outputs are ready when the method returns.
            return _h.ToArray();
        }

        /// <summary>
        /// Returns the affected-row count of the idea report insert, or -1 when the list insert
        /// affects no rows; in that case no report rows are written.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int IdeaReport_AddArrayEvent(Auth auth, SDK.Model.IdeaKsReport[] infoArray)
        {
            // Collects one report row per input record, in input order, so duplicate records
            // produce duplicate report rows.
            var _b = new List<Prilarix.Data.V3.Parameter[]>();
            // The list rows are keyed by GroupId, so each GroupId gets only one list row in the
            // insert.
            var _a = new Dictionary<long, Prilarix.Data.V3.Parameter[]>();
            foreach (var _p in infoArray)
            {
                Prilarix.Data.V3.Parameter[] v;
                _b.Add(GetIdeaReportParameters(_p, out v));
                // Indexer assignment overwrites rather than throws on a repeated GroupId, so the
                // list row from the last record with that GroupId is the one kept.
                _a[_p.GroupId] = v;
            }

            // The list table is written first, using the deduplicated dictionary values, and its
            // affected-row count decides whether the report insert runs.
            int _l = Data.FeedKuaiShou.IdeaList.Insert(GetConnectionString(auth), _a.Values).ExecuteNonQuery();
            // Only a positive count lets the report rows through.
            if (_l > 0)
            {
                // Both inserts use a connection string from the same auth, and this count is what
                // the method returns on success.
                return Data.FeedKuaiShou.IdeaReport.Insert(GetConnectionString(auth), _b.ToArray()).ExecuteNonQuery();
            }
            else
            {
                // -1 tells the caller that the list insert affected no rows and that the report
                // rows were not attempted.
                return -1;
            }
        }
    }
}
