/*
 * Turns Kuaishou creative (idea) report records into database parameters and writes them to
 * storage. The private Parameters method maps one feed IdeaReport into a ParameterArray of report
 * columns. It splits the record's date into year, month, day and week, and derives cost, ratio and
 * ROI columns from the raw counts through CalHelper. Through an out argument it also hands back
 * four match conditions on the idea list. AdvIdeaReportEvent takes a batch of AdvIdeaReport
 * records, converts each with ConvertData, and inserts the whole batch in one statement on the
 * connection chosen from the caller's Auth.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using QuaveNor;
using QuaveNor.V3;
using QuaveNor.Feed.Kuaishou.Model;
using QuaveNor.Kuaishou.Model;

namespace Prilarix.Data.V3.Kuaishou
{
    public partial class DataMethods
    {

        /// <summary>
        /// Returns the column values for one report row and, through where, the conditions that
        /// identify the matching idea list entry by group, plan, idea id and idea name; the caller
        /// receives both and decides how to use them. NoInlining keeps this method as its own call
        /// frame in the JIT.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ParameterArray Parameters(QuaveNor.Feed.Kuaishou.Model.IdeaReport info, out Parameter[] where)
        {
            where = new[]
            {
                  KuaiShou.IdeaList.GroupId == info.GroupId
                , KuaiShou.IdeaList.PlanId == info.PlanId
                , KuaiShou.IdeaList.IdeaId == info.IdeaId
                , KuaiShou.IdeaList.Name == info.IdeaName
            };
            where.ToArray();
            // The record's date is split once here and each part gets its own column, so the
            // stored week value is whatever Tools.GetDate computes rather than anything read from
            // the input.
            MDate mDate = Tools.GetDate(info.Date);

            // Columns are added in a steady pattern: identity and date parts first, then each raw
            // counter followed by the values derived from it.
            var x1 = new ParameterArray();
            x1.Add(KuaiShou.IdeaReport.IdeaId, info.IdeaId);
            x1.Add(KuaiShou.IdeaReport.Year, mDate.Year);
            x1.Add(KuaiShou.IdeaReport.Month, mDate.Month);
            x1.Add(KuaiShou.IdeaReport.Day, mDate.Day);
            x1.Add(KuaiShou.IdeaReport.Week, mDate.Week);
            x1.Add(KuaiShou.IdeaReport.Device, info.Device);
            // Plain traffic counters are copied from the record unchanged; only the columns
            // further down are calculated.
            x1.Add(KuaiShou.IdeaReport.Click, info.Click);
            x1.Add(KuaiShou.IdeaReport.Display, info.Display);
            //报表新增字段
            x1.Add(KuaiShou.IdeaReport.Cost, info.Cost);
            x1.Add(KuaiShou.IdeaReport.Aclick, info.AClick);
            x1.Add(KuaiShou.IdeaReport.Conv, info.Conv);
            

            // Derived columns are never read from the input. Each one passes a numerator and a
            // denominator to CalHelper, here cost over conversions, and the result for a zero
            // denominator is decided inside that helper.
            x1.Add(KuaiShou.IdeaReport.ConvCost, CalHelper.GetExcept(info.Cost, info.Conv));//计算转化均价

            x1.Add(KuaiShou.IdeaReport.ConvRatio, CalHelper.GetExcept(info.Conv, info.Display));//计算转化率

            x1.Add(KuaiShou.IdeaReport.CTR, CalHelper.GetExcept(info.Click, info.Display));//计算CTR


            x1.Add(KuaiShou.IdeaReport.CPC, CalHelper.GetExcept(info.Cost, info.Click));//计算Click均价

            // Cost is multiplied by 1000 before the call, so a cost of 5 with 2000 displays passes
            // 5000 and 2000, matching the per-thousand-displays meaning of CPM.
            x1.Add(KuaiShou.IdeaReport.CPM, CalHelper.GetExcept((info.Cost * 1000), info.Display));//计算CPM

            x1.Add(KuaiShou.IdeaReport.Play3sRatio, info.Play3sRatio);
            x1.Add(KuaiShou.IdeaReport.Share, info.Share);
            x1.Add(KuaiShou.IdeaReport.Comment, info.Comment);
            x1.Add(KuaiShou.IdeaReport.Like, info.Like);
            x1.Add(KuaiShou.IdeaReport.Follow, info.Follow);
            x1.Add(KuaiShou.IdeaReport.CancelFollow, info.CancelFollow);
            x1.Add(KuaiShou.IdeaReport.Report, info.Report);
            x1.Add(KuaiShou.IdeaReport.Block, info.Block);
            x1.Add(KuaiShou.IdeaReport.Negative, info.Negative);
            x1.Add(KuaiShou.IdeaReport.Submit, info.Submit);
            x1.Add(KuaiShou.IdeaReport.DownloadStarted, info.DownloadStarted);
            // Some input and column names differ: DownloadFinish feeds DownloadCompleted, and
            // Active feeds Activation, which later serves as the base for the registration and
            // next-day-stay ratios.
            x1.Add(KuaiShou.IdeaReport.DownloadCompleted, info.DownloadFinish);
            x1.Add(KuaiShou.IdeaReport.Activation, info.Active);
            x1.Add(KuaiShou.IdeaReport.EventPayFirstDay, info.EventPayFirstDay);
            x1.Add(KuaiShou.IdeaReport.EventPayPurchaseAmountFirstDay, info.EventPayPurchaseAmountFirstDay);
            // ROI columns reverse the order used by the cost columns around them: the purchase
            // amount is the numerator and cost the denominator.
            x1.Add(KuaiShou.IdeaReport.EventPayFirstDayRoi, CalHelper.GetExcept(info.EventPayPurchaseAmountFirstDay, info.Cost));
            x1.Add(KuaiShou.IdeaReport.EventPay, info.EventPay);
            x1.Add(KuaiShou.IdeaReport.EventPayPurchaseAmount, info.EventPayPurchaseAmount);
            x1.Add(KuaiShou.IdeaReport.EventPayRoi, CalHelper.GetExcept(info.EventPayPurchaseAmount, info.Cost));
            // The input Register counter is stored as EventRegister and is also the numerator of
            // the registration cost column below.
            x1.Add(KuaiShou.IdeaReport.EventRegister, info.Register);
            x1.Add(KuaiShou.IdeaReport.EventRegisterCost, CalHelper.GetExcept(info.Cost, info.Register));
            // Ratios between two event counts use GetExcepts instead of GetExcept; the second
            // argument is the base, here registrations measured against activations.
            x1.Add(KuaiShou.IdeaReport.EventRegisterRatio, CalHelper.GetExcepts(info.Register, info.Active));
            x1.Add(KuaiShou.IdeaReport.EventJinJianApp, info.EventJinJianApp);
            x1.Add(KuaiShou.IdeaReport.EventJinJianAppCost, CalHelper.GetExcept(info.Cost, info.EventJinJianApp));
            x1.Add(KuaiShou.IdeaReport.EventCreditGrantApp, info.EventCreditGrantApp);
            x1.Add(KuaiShou.IdeaReport.EventCreditGrantAppCost, CalHelper.GetExcept(info.Cost, info.EventCreditGrantApp));
            // The credit-grant ratio is measured against the jinjian count, not against
            // conversions, so the two app counters above must refer to the same funnel.
            x1.Add(KuaiShou.IdeaReport.EventCreditGrantAppRatio, CalHelper.GetExcepts(info.EventCreditGrantApp, info.EventJinJianApp));
            x1.Add(KuaiShou.IdeaReport.EventOrderPaid, info.EventOrderPaid);
            x1.Add(KuaiShou.IdeaReport.EventOrderPaidPurchaseAmount, info.EventOrderPaidPurchaseAmount);
            x1.Add(KuaiShou.IdeaReport.EventOrderPaidCost, CalHelper.GetExcept(info.Cost, info.EventOrderPaid));

            x1.Add(KuaiShou.IdeaReport.EventNextDayStay, info.EventNextDayStay);
            x1.Add(KuaiShou.IdeaReport.EventNextDayStayCost, CalHelper.GetExcept(info.Cost, info.EventNextDayStay));
            x1.Add(KuaiShou.IdeaReport.EventNextDayStayRatio, CalHelper.GetExcepts(info.EventNextDayStay, info.Active));
            // The input Form counter lands in FormCount, and its action ratio uses conversions as
            // the base.
            x1.Add(KuaiShou.IdeaReport.FormCount, info.Form);
            x1.Add(KuaiShou.IdeaReport.FormCost, CalHelper.GetExcept(info.Cost, info.Form));
            x1.Add(KuaiShou.IdeaReport.FormActionRatio, CalHelper.GetExcepts(info.Form, info.Conv));

            x1.Add(KuaiShou.IdeaReport.EventJinJianLandingPage, info.EventJinJianLandingPage);
            x1.Add(KuaiShou.IdeaReport.EventJinJianLandingPageCost, CalHelper.GetExcept(info.Cost, info.EventJinJianLandingPage));
            x1.Add(KuaiShou.IdeaReport.EventCreditGrantLandingPage, info.EventCreditGrantLandingPage);
            x1.Add(KuaiShou.IdeaReport.EventCreditGrantLandingPageCost, CalHelper.GetExcept(info.Cost, info.EventCreditGrantLandingPage));
            // The landing-page credit-grant ratio mirrors the app version above, with the
            // landing-page jinjian count as its base.
            x1.Add(KuaiShou.IdeaReport.EventCreditGrantLandingPageRatio, CalHelper.GetExcepts(info.EventCreditGrantLandingPage, info.EventJinJianLandingPage));

            x1.Add(KuaiShou.IdeaReport.EventValidClues, info.EventValidClues);
            x1.Add(KuaiShou.IdeaReport.EventValidCluesCost, CalHelper.GetExcept(info.Cost, info.EventValidClues));

            x1.Add(KuaiShou.IdeaReport.EventAddWechat, info.EventAddWechat);
            x1.Add(KuaiShou.IdeaReport.EventAddWechatCost, CalHelper.GetExcept(info.Cost, info.EventAddWechat));
            x1.Add(KuaiShou.IdeaReport.EventAddWechatRatio, CalHelper.GetExcepts(info.EventAddWechat, info.Conv));

            x1.Add(KuaiShou.IdeaReport.EventGetThrough, info.EventGetThrough);
            x1.Add(KuaiShou.IdeaReport.EventGetThroughCost, CalHelper.GetExcept(info.Cost, info.EventGetThrough));
            x1.Add(KuaiShou.IdeaReport.EventGetThroughRatio, CalHelper.GetExcepts(info.EventGetThrough, info.Conv));

            // AdProductCnt is stored without any derived column.
            x1.Add(KuaiShou.IdeaReport.AdProductCnt, info.AdProductCnt);
            x1.Add(KuaiShou.IdeaReport.EventGoodsView, info.EventGoodsView);
            x1.Add(KuaiShou.IdeaReport.EventGoodsViewCost, CalHelper.GetExcept(info.Cost,info.EventGoodsView));

            x1.Add(KuaiShou.IdeaReport.MerchantRecoFans, info.MerchantRecoFans);
            x1.Add(KuaiShou.IdeaReport.MerchantRecoFansCost, CalHelper.GetExcept(info.Cost, info.MerchantRecoFans));

            x1.Add(KuaiShou.IdeaReport.EventNewUserPay, info.EventNewUserPay);
            x1.Add(KuaiShou.IdeaReport.EventNewUserPayCost, CalHelper.GetExcept(info.Cost, info.EventNewUserPay));
            x1.Add(KuaiShou.IdeaReport.EventNewUserPayRatio, CalHelper.GetExcepts(info.EventNewUserPay, info.Conv));

            x1.Add(KuaiShou.IdeaReport.EventButtonClick, info.EventButtonClick);
            x1.Add(KuaiShou.IdeaReport.EventButtonClickCost, CalHelper.GetExcept(info.Cost, info.EventButtonClick));
            x1.Add(KuaiShou.IdeaReport.EventButtonClickRatio, CalHelper.GetExcepts(info.EventButtonClick, info.Conv));

            x1.Add(KuaiShou.IdeaReport.EventNewUserCreditGrantPage, info.EventNewUserCreditGrantPage);
            x1.Add(KuaiShou.IdeaReport.EventNewUserCreditGrantPageCost, CalHelper.GetExcept(info.Cost, info.EventNewUserCreditGrantPage));
            // Despite the Roi name, these new-user columns are computed like the other ratios:
            // event count over conversions through GetExcepts, not purchase amount over cost.
            x1.Add(KuaiShou.IdeaReport.EventNewUserCreditGrantPageRoi, CalHelper.GetExcepts(info.EventNewUserCreditGrantPage, info.Conv));

            x1.Add(KuaiShou.IdeaReport.EventNewUserCreditGrantApp, info.EventNewUserCreditGrantApp);
            x1.Add(KuaiShou.IdeaReport.EventNewUserCreditGrantAppCost, CalHelper.GetExcept(info.Cost, info.EventNewUserCreditGrantApp));
            x1.Add(KuaiShou.IdeaReport.EventNewUserCreditGrantAppRoi, CalHelper.GetExcepts(info.EventNewUserCreditGrantApp, info.Conv));

            x1.Add(KuaiShou.IdeaReport.EventNewUserJinjianApp, info.EventNewUserJinjianApp);
            x1.Add(KuaiShou.IdeaReport.EventNewUserJinjianApp, info.EventNewUserJinjianApp);
            x1.Add(KuaiShou.IdeaReport.EventNewUserJinjianAppCost, CalHelper.GetExcept(info.Cost, info.EventNewUserJinjianApp));
            x1.Add(KuaiShou.IdeaReport.EventNewUserJinjianAppRoi, CalHelper.GetExcepts(info.EventNewUserJinjianApp, info.Conv));

            x1.Add(KuaiShou.IdeaReport.EventNewUserJinjianPage, info.EventNewUserJinjianPage);
            x1.Add(KuaiShou.IdeaReport.EventNewUserJinjianPageCost, CalHelper.GetExcept(info.Cost, info.EventNewUserJinjianPage));
            x1.Add(KuaiShou.IdeaReport.EventNewUserJinjianPageRoi, CalHelper.GetExcepts(info.EventNewUserJinjianPage, info.Conv));

            x1.Add(KuaiShou.IdeaReport.EventNewUserCreditGrantPageRoi, CalHelper.GetExcepts(info.EventNewUserCreditGrantPage,info.Conv));

            // Only the column list is returned; the where conditions reach the caller solely
            // through the out argument.
            return x1;
        }

        /// <summary>
        /// Returns the result of ExecuteNonQuery for one Insert built from the whole batch, so all
        /// records go in a single statement rather than one call per record. Each element is
        /// converted by ConvertData, not by Parameters above. A null infoArray throws in the
        /// foreach before any database work.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AdvIdeaReportEvent(Auth auth, AdvIdeaReport[] infoArray)
        {
            // Rows are collected first, so the insert runs only after every record has converted;
            // an exception from ConvertData leaves nothing written.
            List<Parameters> list = new List<Parameters>();
            foreach (AdvIdeaReport info in infoArray)
            {
                list.Add(this.ConvertData(info));
            }

            // Conn(auth) picks the connection from the caller's credentials, and Insert receives
            // an array copy of the collected list.
            return KuaiShou.AdvProgramIdeaReport.Insert(list.ToArray()).ExecuteNonQuery(Conn(auth));
        }


    }



}
