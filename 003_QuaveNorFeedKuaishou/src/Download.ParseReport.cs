/*
 * Sets up the report download flow for the Download class and converts unit and creative report
 * data into GroupReport and IdeaReport arrays. DownloadAndParseReport downloads nothing itself: it
 * stores its arguments on an ak<T> state object, chains five Progress steps in a fixed order and
 * gives the group and each step a start function taken from that object. The two converters are
 * static and share no state with that flow; each walks its details list and builds one report per
 * entry, casting most numeric fields to int.
 */
using Prilarix.Common;
using QuaveNor.Feed.Kuaishou.Model;
using QuaveNor.Interface;
using QuaveNor.Kuaishou.Feed;
using QuaveNor.Kuaishou.Report;
using QuaveNor.Kuaishou.Report.Model;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;

namespace QuaveNor.Feed.Kuaishou
{
    /// <summary>
    /// 下载数据
    /// </summary>
    public partial class Download : BasicApi, IDownload
    {
        /// <summary>
        /// The runtime runs this once, before the type is first used, so instance already holds a
        /// Download when any static member reads it; an exception thrown by the Image or Video
        /// constructors here would leave the type unusable.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static Download()
        {
            instance = new Download();
        }

        /// <summary>
        /// Every Download, including the one the static constructor creates, gets its own image and
        /// video objects.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Download()
        {
            image = new Image();
            video = new Video();
        }

        /// <summary>
        /// 下载并解析 投放报告 , 【包含 广告账户, 推广计划, 推广单元, 创意 或 视频, 粒度 等数据 】
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="auth"></param>
        /// <param name="reportType"></param>
        /// <param name="viewType"></param>
        /// <param name="down"></param>
        /// <param name="progressGroup"></param>
        /// <param name="funcItem"></param>
        /// <param name="funcIn"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DownloadAndParseReport<T>(Auth auth, int reportType, int viewType, DownReport down, ProgressGroup progressGroup, Func<CsvItems, T> funcItem, Func<Auth, T[], int> funcIn) where T : new()
        {
            // The arguments are kept on state, and the members ik through ir of that same object
            // are handed out below as start functions. The method returns before any of them is
            // called.
            var state = new ak<T>();
            state.ii = this;
            state.auth = auth;
            state.down = down;
            state.viewType = viewType;
            state.reportType = reportType;
            state.funcItem = funcItem;
            state.funcIn = funcIn;
            // The assignment above is overwritten here, so state ends up holding the result of
            // down.Copy() rather than the caller's reference.
            state.down = state.down.Copy();
            // reportName starts empty and stays empty for any reportType the switch does not list.
            // In that case the parse and save step titles join their two fixed parts with nothing
            // between them.
            string reportName = string.Empty;
            switch (state.reportType)
            {
                case (int)ReportType.Hour:
                    reportName = Data.Constants.mcAt5YL4BHbM1KFjrf;
                    break;
                case (int)ReportType.ProceduralIdea:
                    reportName = Data.Constants.S7dnwpKU9jivD2GENt;
                    break;
                case (int)ReportType.ProceduralMaterial:
                    reportName = Data.Constants.KtnmzAGrpnHtZUmvCY;
                    break;
                case (int)ReportType.ProceduralIdeaHour:
                    reportName = Data.Constants.uU6hTLIq8r0lZsR6ei;
                    break;
                case (int)ReportType.ProceduralMaterialHour:
                    reportName = Data.Constants.aNNePxaUlU0bI7bSdw;
                    break;
            }
            state.getFile = new Progress(Data.Constants.gjtV9JlDwfxAt7krhO, null);
            Progress waitFile = new Progress(Data.Constants.meAds8lRJx4zm1O37W, null);
            state.downFileUrl = new Progress(Data.Constants.srkwvqmzFVvgI61y47, null);
            // parseFile is the only step created with ValueType set to ProgressValueType.Always.
            // Like saveData, its title places reportName between two constants.
            Progress parseFile = new Progress(Data.Constants.BAMcCtLsMumcXRQc4U + reportName + Data.Constants.jtuVl1aRVodAJb0OAC, null) { ValueType = ProgressValueType.Always };
            Progress saveData = new Progress(Data.Constants.M3c9zNwbTNvLqjq8yv + reportName + Data.Constants.AgAhqwEJ9y6kUJ9p1p, null);

            // These links set the order getFile, waitFile, downFileUrl, parseFile, saveData.
            // Changing them changes which step follows which.
            state.getFile.SetNext(waitFile);
            waitFile.SetNext(state.downFileUrl);
            state.downFileUrl.SetNext(parseFile);
            parseFile.SetNext(saveData);
            // The same five Progress objects are also registered as the group's children, so the
            // group and the chain refer to identical instances.
            progressGroup.SetChild(state.getFile, waitFile, state.downFileUrl, parseFile, saveData);
            // Only start functions are set from here on: the group gets state.ik and each step
            // gets its own member of state. Nothing is fetched or parsed until those functions are
            // called.
            progressGroup.SetStartRunFunction(state.ik);
            state.getFile.StartRunFunction = state.il;
            waitFile.StartRunFunction = state.io;
            state.downFileUrl.StartRunFunction = state.ip;
            parseFile.StartRunFunction = state.iq;
            saveData.StartRunFunction = state.ir;
        }

        /// <summary>
        /// 推广单元 报告 转换
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static GroupReport[] ToGroupReports(UnitReport.Data data)
        {
            // Returns null, not an empty array, when either data or its details list is missing.
            // An empty details list gives an empty array instead, so callers have to handle both
            // cases.
            if (data == null || data.details == null)
            {
                return null;
            }
            var list = new List<GroupReport>();
            // One GroupReport is added per detail entry, in list order, so the output length
            // equals the details count. Math.Round rounds halves to even by default, so a ratio of
            // 0.125 becomes 12.5 and then 12, not 13.
            foreach (UnitReportInfo item in data.details)
            {
                // Each (int) cast drops any fractional part toward zero; the charge keeps its
                // fraction, and play_3s_ratio 0.45 is stored as the percent 45.
                list.Add(new GroupReport
                {
                    PlanId = item.campaign_id,
                    GroupId = item.unit_id,
                    GroupName = item.unit_name,
                    Date = MyConvert.ToDateTime(item.stat_date),
                    Cost = (double)item.charge,
                    Display = (int)item.show,
                    Click = (int)item.photo_click,
                    AClick = (int)item.aclick,
                    Conv = (int)item.bclick,
                    Play3sRatio = (int)Math.Round(item.play_3s_ratio * 100),
                    Cpm = (int)item.impression_1k_cost,
                    CPC = (int)item.photo_click_cost,
                    Share = (int)item.share,
                    Comment = (int)item.comment,
                    Like = (int)item.like,
                    Follow = (int)item.follow,
                    CancelFollow = (int)item.cancel_follow,
                    Report = (int)item.report,
                    Block = (int)item.block,
                    Negative = (int)item.negative,
                    Submit = (int)item.submit,
                    DownloadStarted = (int)item.download_started,
                    DownloadFinish = (int)item.download_completed,
                    Active = (int)item.activation,
                    EventPayFirstDay = (int)item.event_pay_first_day,
                    EventPayPurchaseAmountFirstDay = (int)item.event_pay_purchase_amount_first_day,
                    EventPay = (int)item.event_pay,
                    EventPayPurchaseAmount = (int)item.event_pay_purchase_amount,
                    Register = (int)item.event_register,
                    EventJinJianApp = (int)item.event_jin_jian_app,
                    EventCreditGrantApp = (int)item.event_credit_grant_app,
                    EventOrderPaid = (int)item.event_order_paid,
                    EventOrderPaidPurchaseAmount = (int)item.event_order_paid_purchase_amount,
                    EventNextDayStay = (int)item.event_next_day_stay,
                    FormCount = (int)item.form_count,
                    EventJinJianLandingPage = (int)item.event_jin_jian_landing_page,
                    EventCreditGrantLandingPage = (int)item.event_credit_grant_landing_page,
                    EventValidClues = (int)item.event_valid_clues,
                    EventAddWechat = (int)item.event_add_wechat,
                    EventGetThrough = (int)item.event_get_through,
                });
            }
            // The list is turned into an array only after every entry has been mapped, so callers
            // never see a partly filled result.
            return list.ToArray();
        }

        /// <summary>
        /// 创意 报告 转换
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static IdeaReport[] ToIdeaReports(CreativeReport.Data data)
        {
            // Follows the same null rule as ToGroupReports: missing data or details returns null,
            // while empty details returns an empty array.
            if (data == null || data.details == null)
            {
                return null;
            }
            var list = new List<IdeaReport>();
            // Each IdeaReport keeps PlanId and GroupId alongside IdeaId. Play3sRatio uses the same
            // half-to-even rounding, so 0.125 also becomes 12 here.
            foreach (CreativeReportInfo item in data.details)
            {
                // This maps the same fields as ToGroupReports, with creative_id and creative_name
                // in place of the unit name. The (int) casts here also drop fractions, and the
                // ratio is stored as a percent.
                list.Add(new IdeaReport
                {
                    PlanId = item.campaign_id,
                    GroupId = item.unit_id,
                    IdeaId = item.creative_id,
                    IdeaName = item.creative_name,
                    Date = MyConvert.ToDateTime(item.stat_date),
                    Cost = (double)item.charge,
                    Display = (int)item.show,
                    Click = (int)item.photo_click,
                    AClick = (int)item.aclick,
                    Conv = (int)item.bclick,
                    Play3sRatio = (int)Math.Round(item.play_3s_ratio * 100),
                    Cpm = (int)item.impression_1k_cost,
                    CPC = (int)item.photo_click_cost,
                    Share = (int)item.share,
                    Comment = (int)item.comment,
                    Like = (int)item.like,
                    Follow = (int)item.follow,
                    CancelFollow = (int)item.cancel_follow,
                    Report = (int)item.report,
                    Block = (int)item.block,
                    Negative = (int)item.negative,
                    Submit = (int)item.submit,
                    DownloadStarted = (int)item.download_started,
                    DownloadFinish = (int)item.download_completed,
                    Active = (int)item.activation,
                    EventPayFirstDay = (int)item.event_pay_first_day,
                    EventPayPurchaseAmountFirstDay = (int)item.event_pay_purchase_amount_first_day,
                    EventPay = (int)item.event_pay,
                    EventPayPurchaseAmount = (int)item.event_pay_purchase_amount,
                    Register = (int)item.event_register,
                    EventJinJianApp = (int)item.event_jin_jian_app,
                    EventCreditGrantApp = (int)item.event_credit_grant_app,
                    EventOrderPaid = (int)item.event_order_paid,
                    EventOrderPaidPurchaseAmount = (int)item.event_order_paid_purchase_amount,
                    EventNextDayStay = (int)item.event_next_day_stay,
                    FormCount = (int)item.form_count,
                    EventJinJianLandingPage = (int)item.event_jin_jian_landing_page,
                    EventCreditGrantLandingPage = (int)item.event_credit_grant_landing_page,
                    EventValidClues = (int)item.event_valid_clues,
                    EventAddWechat = (int)item.event_add_wechat,
                    EventGetThrough = (int)item.event_get_through,
                });
            }
            // The array has one IdeaReport per detail entry, in the same order as data.details.
            return list.ToArray();
        }
    }
}
