/*
 * Turns a Kuaishou creative report record into a column-to-value parameter set, with derived cost
 * and ratio columns, and reads, writes and resets per-account report index data.
 * GetReportIndexEvent and SetReportIndexEvent share one table keyed by platform, account and
 * report type; it holds the start and end of the reported date range plus create and update times.
 * ConvertToParameter supplies the insert's column values. ResetUpdateTimeStampEvent chooses one
 * report table by report type and resets its update timestamp. Every database call goes through
 * CurIndex, so the reads, writes and resets for one account all target the same database.
 */
using Prilarix.Common;
using QuaveNor;
using QuaveNor.Model;
using QuaveNor.Feed.Kuaishou.Model;
using QuaveNor.Kuaishou.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using EPlatform = Prilarix.Common.EPlatform;
using AccountInfo = QuaveNor.Feed.Kuaishou.Model.AccountInfo;

namespace Prilarix.Data.V3.Kuaishou
{
    public partial class DataMethods
    {
        /// <summary>
        /// 创意报表数据
        /// </summary>
        private ParameterArray ConvertData(AdvIdeaReport o)
        {
            // The single source date is split into separate Year, Month, Day and Week columns, so
            // rows can be grouped by any of them without parsing the date again.
            MDate date = Tools.GetDate(o.Date);

            // Raw counters are copied as they are. Each derived column passes a numerator, a
            // denominator and the argument 4 to CalHelper.GetExcept or GetExcepts. For example,
            // CPC pairs Cost with Click, and CPM first multiplies Cost by 1000, so Cost 12.5 and
            // Display 5000 send 12500 and 5000. Cost-per-event columns divide Cost by that event's
            // count, and ROI columns divide a purchase amount by Cost. Any new derived column
            // should follow the same numerator, denominator and argument pattern.
            return new ParameterArray()
            {
                {KuaiShou.AdvProgramIdeaReport.GroupId,o.GroupId},
                {KuaiShou.AdvProgramIdeaReport.IdeaId,o.IdeaId},
                {KuaiShou.AdvProgramIdeaReport.Year,date.Year},
                {KuaiShou.AdvProgramIdeaReport.Month,date.Month},
                {KuaiShou.AdvProgramIdeaReport.Day,date.Day},
                {KuaiShou.AdvProgramIdeaReport.Week,date.Week},
                {KuaiShou.AdvProgramIdeaReport.Device,o.Device},
                {KuaiShou.AdvProgramIdeaReport.Click,o.Click},
                {KuaiShou.AdvProgramIdeaReport.Display,o.Display},
                {KuaiShou.AdvProgramIdeaReport.Cost,o.Cost},
                {KuaiShou.AdvProgramIdeaReport.Aclick,o.AClick},
                {KuaiShou.AdvProgramIdeaReport.Conv,o.Conv},
                {KuaiShou.AdvProgramIdeaReport.ConvCost,CalHelper.GetExcept(o.Cost,o.Conv,4)},
                {KuaiShou.AdvProgramIdeaReport.ConvRatio,CalHelper.GetExcept(o.Conv,o.Display,4)},
                {KuaiShou.AdvProgramIdeaReport.CTR,CalHelper.GetExcept(o.Click,o.Display,4)},
                {KuaiShou.AdvProgramIdeaReport.CPC,CalHelper.GetExcept(o.Cost,o.Click,4)},
                {KuaiShou.AdvProgramIdeaReport.CPM,CalHelper.GetExcept(o.Cost*1000d,o.Display,4)},
                {KuaiShou.AdvProgramIdeaReport.Play3sRatio,o.Play3sRatio},
                {KuaiShou.AdvProgramIdeaReport.Share,o.Share},
                {KuaiShou.AdvProgramIdeaReport.Comment,o.Comment},
                {KuaiShou.AdvProgramIdeaReport.Like,o.Like},
                {KuaiShou.AdvProgramIdeaReport.Follow,o.Follow},
                {KuaiShou.AdvProgramIdeaReport.CancelFollow,o.CancelFollow},
                {KuaiShou.AdvProgramIdeaReport.Report,o.Report},
                {KuaiShou.AdvProgramIdeaReport.Block,o.Block},
                {KuaiShou.AdvProgramIdeaReport.Negative,o.Negative},
                
                {KuaiShou.AdvProgramIdeaReport.Submit,o.Submit},
                {KuaiShou.AdvProgramIdeaReport.DownloadStarted,o.DownloadStarted},
                {KuaiShou.AdvProgramIdeaReport.DownloadCompleted,o.DownloadFinish},
                {KuaiShou.AdvProgramIdeaReport.Activation,o.Active},

                {KuaiShou.AdvProgramIdeaReport.EventPayFirstDay,o.EventPayFirstDay},
                {KuaiShou.AdvProgramIdeaReport.EventPayPurchaseAmountFirstDay,o.EventPayPurchaseAmountFirstDay},
                {KuaiShou.AdvProgramIdeaReport.EventPayFirstDayRoi,CalHelper.GetExcept(o.EventPayPurchaseAmountFirstDay,o.Cost,4)},

                {KuaiShou.AdvProgramIdeaReport.EventPay,o.EventPay},
                {KuaiShou.AdvProgramIdeaReport.EventPayPurchaseAmount,o.EventPayPurchaseAmount},
                {KuaiShou.AdvProgramIdeaReport.EventPayRoi,CalHelper.GetExcept(o.EventPayPurchaseAmount,o.Cost,4)},

                {KuaiShou.AdvProgramIdeaReport.EventRegister,o.Register},
                {KuaiShou.AdvProgramIdeaReport.EventRegisterCost,CalHelper.GetExcept(o.Cost,o.Register,4)},
                {KuaiShou.AdvProgramIdeaReport.EventRegisterRatio,CalHelper.GetExcepts(o.Register,o.Active,4)},

                {KuaiShou.AdvProgramIdeaReport.EventJinJianApp,o.EventJinJianApp},
                {KuaiShou.AdvProgramIdeaReport.EventJinJianAppCost,CalHelper.GetExcept(o.Cost,o.EventJinJianApp,4)},

                {KuaiShou.AdvProgramIdeaReport.EventCreditGrantApp,o.EventCreditGrantApp},
                {KuaiShou.AdvProgramIdeaReport.EventCreditGrantAppCost,CalHelper.GetExcept(o.Cost,o.EventCreditGrantApp,4)},
                {KuaiShou.AdvProgramIdeaReport.EventCreditGrantAppRatio,CalHelper.GetExcepts(o.EventCreditGrantApp,o.EventJinJianApp,4)},

                {KuaiShou.AdvProgramIdeaReport.EventOrderPaid,o.EventOrderPaid},
                {KuaiShou.AdvProgramIdeaReport.EventOrderPaidPurchaseAmount,o.EventOrderPaidPurchaseAmount},
                {KuaiShou.AdvProgramIdeaReport.EventOrderPaidCost,CalHelper.GetExcept(o.Cost,o.EventOrderPaid,4)},

                {KuaiShou.AdvProgramIdeaReport.EventNextDayStay,o.EventNextDayStay},
                {KuaiShou.AdvProgramIdeaReport.EventNextDayStayCost,CalHelper.GetExcept(o.Cost,o.EventNextDayStay,4)},
                {KuaiShou.AdvProgramIdeaReport.EventNextDayStayRatio,CalHelper.GetExcepts(o.EventNextDayStay,o.Active,4)},

                {KuaiShou.AdvProgramIdeaReport.FormCount,o.Form},
                {KuaiShou.AdvProgramIdeaReport.FormCost,CalHelper.GetExcept(o.Cost,o.Form,4)},
                {KuaiShou.AdvProgramIdeaReport.FormActionRatio,CalHelper.GetExcepts(o.Form,o.Conv,4)},

                {KuaiShou.AdvProgramIdeaReport.EventJinJianLandingPage,o.EventJinJianLandingPage},
                {KuaiShou.AdvProgramIdeaReport.EventJinJianLandingPageCost,CalHelper.GetExcept(o.Cost,o.EventJinJianLandingPage,4)},

                {KuaiShou.AdvProgramIdeaReport.EventCreditGrantLandingPage,o.EventCreditGrantLandingPage},
                {KuaiShou.AdvProgramIdeaReport.EventCreditGrantLandingPageCost,CalHelper.GetExcept(o.Cost,o.EventCreditGrantLandingPage,4)},
                {KuaiShou.AdvProgramIdeaReport.EventCreditGrantLandingPageRatio,CalHelper.GetExcepts(o.EventCreditGrantLandingPage,o.EventJinJianLandingPage,4)},

                {KuaiShou.AdvProgramIdeaReport.EventValidClues,o.EventValidClues},
                {KuaiShou.AdvProgramIdeaReport.EventValidCluesCost,CalHelper.GetExcept(o.Cost,o.EventValidClues,4)},

                {KuaiShou.AdvProgramIdeaReport.EventAddWechat,o.EventAddWechat},
                {KuaiShou.AdvProgramIdeaReport.EventAddWechatCost,CalHelper.GetExcept(o.Cost,o.EventAddWechat,4)},
                {KuaiShou.AdvProgramIdeaReport.EventAddWechatRatio,CalHelper.GetExcepts(o.EventAddWechat,o.Conv,4)},

                {KuaiShou.AdvProgramIdeaReport.AdProductCnt,o.AdProductCnt},

                {KuaiShou.AdvProgramIdeaReport.EventGoodsView,o.EventGoodsView},
                {KuaiShou.AdvProgramIdeaReport.EventGoodsViewCost,CalHelper.GetExcept(o.Cost,o.EventGoodsView,4)},

                {KuaiShou.AdvProgramIdeaReport.MerchantRecoFans,o.MerchantRecoFans},
                {KuaiShou.AdvProgramIdeaReport.MerchantRecoFansCost,CalHelper.GetExcept(o.Cost,o.MerchantRecoFans,4)},

                {KuaiShou.AdvProgramIdeaReport.EventNewUserPay,o.EventNewUserPay},
                {KuaiShou.AdvProgramIdeaReport.EventNewUserPayCost,CalHelper.GetExcept(o.Cost,o.EventNewUserPay,4)},
                {KuaiShou.AdvProgramIdeaReport.EventNewUserPayRatio,CalHelper.GetExcepts(o.EventNewUserPay,o.Conv,4)},

                {KuaiShou.AdvProgramIdeaReport.EventButtonClick,o.EventButtonClick},
                {KuaiShou.AdvProgramIdeaReport.EventButtonClickCost,CalHelper.GetExcept(o.Cost,o.EventButtonClick,4)},
                {KuaiShou.AdvProgramIdeaReport.EventButtonClickRatio,CalHelper.GetExcepts(o.EventButtonClick,o.Conv,4)},

                {KuaiShou.AdvProgramIdeaReport.EventNewUserCreditGrantPage,o.EventNewUserCreditGrantPage},
                {KuaiShou.AdvProgramIdeaReport.EventNewUserCreditGrantPageCost,CalHelper.GetExcept(o.Cost,o.EventNewUserCreditGrantPage,4)},
                {KuaiShou.AdvProgramIdeaReport.EventNewUserCreditGrantPageRoi,CalHelper.GetExcepts(o.EventNewUserCreditGrantPage,o.Conv,4)},

                {KuaiShou.AdvProgramIdeaReport.EventNewUserCreditGrantApp,o.EventNewUserCreditGrantApp},
                {KuaiShou.AdvProgramIdeaReport.EventNewUserCreditGrantAppCost,CalHelper.GetExcept(o.Cost,o.EventNewUserCreditGrantApp,4)},
                {KuaiShou.AdvProgramIdeaReport.EventNewUserCreditGrantAppRoi,CalHelper.GetExcepts(o.EventNewUserCreditGrantApp,o.Conv,4)},

                {KuaiShou.AdvProgramIdeaReport.EventNewUserJinjianApp,o.EventNewUserJinjianApp},
                {KuaiShou.AdvProgramIdeaReport.EventNewUserJinjianApp,o.EventNewUserJinjianApp},
                {KuaiShou.AdvProgramIdeaReport.EventNewUserJinjianAppCost,CalHelper.GetExcept(o.Cost,o.EventNewUserJinjianApp,4)},
                {KuaiShou.AdvProgramIdeaReport.EventNewUserJinjianAppRoi,CalHelper.GetExcepts(o.EventNewUserJinjianApp,o.Conv,4)},

                {KuaiShou.AdvProgramIdeaReport.EventNewUserJinjianPage,o.EventNewUserJinjianPage},
                {KuaiShou.AdvProgramIdeaReport.EventNewUserJinjianPageCost,CalHelper.GetExcept(o.Cost,o.EventNewUserJinjianPage,4)},
                {KuaiShou.AdvProgramIdeaReport.EventNewUserJinjianPageRoi,CalHelper.GetExcepts(o.EventNewUserJinjianPage,o.Conv,4)},
            };
        }

        /// <summary>
        /// 获取报表索引
        /// </summary>
        public ReportIndex GetReportIndexEvent(Auth auth, EReportType data)
        {
            // Only the two range bounds and the two timestamps are read; the identifying columns
            // come back from the arguments instead.
            Command cmd = KuaiShou.UserAccountReportIndex.Select(KuaiShou.UserAccountReportIndex.ReportStart, KuaiShou.UserAccountReportIndex.ReportEnd,
             KuaiShou.UserAccountReportIndex.CreateTime, KuaiShou.UserAccountReportIndex.UpdateTime);

            // The three conditions are joined with &, so a row must match the platform, the
            // account and the report type together. The report type is compared by its integer
            // value.
            cmd.WhereBuilder = KuaiShou.UserAccountReportIndex.PlatId == (int)auth.Plat &
                KuaiShou.UserAccountReportIndex.AccountId == auth.AccountId &
                KuaiShou.UserAccountReportIndex.Rtype == (int)data;

            // The read goes to the database chosen by CurIndex(auth), the same one
            // SetReportIndexEvent inserts into, so a value written there can be read back here.
            IEnumerable<DataReaderItem> result = cmd.ExecuteDataReader(CurIndex(auth)).Read();

            // With no matching row, the method returns null rather than a default range, so
            // callers must treat null as "no index recorded yet".
            if (result.Count() <= 0)
            {
                return null;
            }

            // Only the first row is used if several match. Each column is cast directly to
            // DateTime, which assumes every one of the four columns holds a date value.
            DataReaderItem first = result.First();
            return new ReportIndex
            {
                PlatId = (int)auth.Plat,
                AccountId = auth.AccountId,
                RType = data,
                ReportStart = (DateTime)first[KuaiShou.UserAccountReportIndex.ReportStart],
                ReportEnd = (DateTime)first[KuaiShou.UserAccountReportIndex.ReportEnd],
                CreateTime = (DateTime)first[KuaiShou.UserAccountReportIndex.CreateTime],
                UpdateTime = (DateTime)first[KuaiShou.UserAccountReportIndex.UpdateTime]
            };
        }

        /// <summary>
        /// 设置
        /// </summary>
        public int SetReportIndexEvent(Auth auth, EReportType data, DateTime sDate, DateTime eDate, DateTime? cDate)
        {
            // One timestamp is captured so that UpdateTime and the default CreateTime are
            // identical. Two separate DateTime.Now calls could differ by a tick.
            DateTime time = DateTime.Now;

            // When cDate is null, the creation time falls back to now. For example,
            // SetReportIndexEvent(auth, type, s, e, null) at 10:00 stores CreateTime and
            // UpdateTime as 10:00, while passing an earlier cDate keeps that earlier time and
            // refreshes only UpdateTime. The method returns whatever ExecuteNonQuery reports for
            // the insert.
            return (KuaiShou.UserAccountReportIndex.Insert(ConvertToParameter(new ReportIndex
            {
                PlatId = (int)auth.Plat,
                AccountId = auth.AccountId,
                RType = data,
                ReportStart = sDate,
                ReportEnd = eDate,
                CreateTime = (cDate ?? time),
                UpdateTime = time
            })).ExecuteNonQuery(CurIndex(auth)));
        }

        /// <summary>
        /// Maps every ReportIndex field to its index-table column, including both timestamps. The
        /// insert therefore writes all seven columns, with nothing left to database defaults.
        /// </summary>
        private Parameters ConvertToParameter(ReportIndex o)
        {
            return new ParameterArray()
            {
                {KuaiShou.UserAccountReportIndex.PlatId,o.PlatId},
                {KuaiShou.UserAccountReportIndex.AccountId,o.AccountId},
                {KuaiShou.UserAccountReportIndex.Rtype,o.RType},
                {KuaiShou.UserAccountReportIndex.ReportStart,o.ReportStart},
                {KuaiShou.UserAccountReportIndex.ReportEnd,o.ReportEnd},
                {KuaiShou.UserAccountReportIndex.UpdateTime,o.UpdateTime},
                {KuaiShou.UserAccountReportIndex.CreateTime,o.CreateTime},
            };
        }

        /// <summary>
        /// Clears the stored update timestamp of one report table in the account's database.
        /// Callers choose the table through the report type.
        /// </summary>
        public void ResetUpdateTimeStampEvent(Auth auth, EReportType rType)
        {
            // Auth objects for any other platform return at once with no database call.
            if (auth.Plat != QuaveNor.EPlatform.KuaiShou)
            {
                return;
            }

            // Each handled report type maps to its own report table: account, plan, group, idea or
            // program creative. Any other type falls through the switch and nothing happens.
            switch (rType)
            {
                case EReportType.Adv:
                    KuaiShou.AccountReport.ResetUpdateTimeStamp(CurIndex(auth));
                    break;
                case EReportType.AdvPlan:
                    KuaiShou.PlanReport.ResetUpdateTimeStamp(CurIndex(auth));
                    break;
                case EReportType.AdvGroup:
                    KuaiShou.GroupReport.ResetUpdateTimeStamp(CurIndex(auth));
                    break;
                case EReportType.AdvIdea:
                    KuaiShou.IdeaReport.ResetUpdateTimeStamp(CurIndex(auth));
                    break;
                case EReportType.AdvProgramIdea:
                    KuaiShou.AdvProgramIdeaReport.ResetUpdateTimeStamp(CurIndex(auth));
                    break;
            }
        }
        /// <summary>
        /// The database is located from the user, group and account IDs together. Every query in
        /// these methods goes through here, which keeps one account's index rows and report tables
        /// in a single database.
        /// </summary>
        private DBIndex CurIndex(Auth o)
        {
            return KuaiShou.GetDBIndex(o.UserId, o.GroupId, o.AccountId);
        }

        /// <summary>
        /// The platform enum is passed on as its integer value, together with the folder type, to
        /// the shared configuration lookup.
        /// </summary>
        private string GetUserMaterialPath(EPlatform t, EForderType f)
        {
            return Prilarix.Data.Config.GetUserMaterialPath((int)t, f);
        }

        /// <summary>
        /// The account row of an AccountInfo, as the account insert builds it.
        /// </summary>
        private Parameters ConvertAccountInfo(AccountInfo o)
        {
            // This only delegates. Any change to the account column mapping belongs in
            // GetAccountParams, whose result is returned unchanged.
            return GetAccountParams(o);
        }
    }
}
