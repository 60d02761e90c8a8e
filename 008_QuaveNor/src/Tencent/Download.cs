/*
 * Sets up downloads from an advertising platform's API inside a ProgressGroup that the caller
 * supplies: a structure download of account, plans, groups and ideas, and daily reports at
 * account, plan and group level. The methods that take a ProgressGroup and have a body only create
 * Progress steps, register them as the group's children and install start functions, so the API
 * calls happen when the group runs, not when the method returns. Structure lists are paged through
 * OperManager.GetByPage with the Account, Plan, Group and Idea wrappers. Reports go through
 * DownloadReport, which pages the shared report service and converts each page with a
 * level-specific To*Reports function built on ToBasicReport, and DataManager.SaveData consumes the
 * resulting sequence.
 */
using Prilarix.Common;
using QuaveNor.Model;
using QuaveNor.Tencent.Api;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace QuaveNor.Tencent
{
    using ReportService = QuaveNor.Tencent.Api.ReportService;
    public class Download :
        BasicApiTencent, IDownload
    {
        /// <summary>
        /// Each instance has its own structure-list wrappers. The start functions below capture
        /// this and call the wrappers only when the progress steps run, not when
        /// DownloadAccountFull returns.
        /// </summary>
        private Account _api_Acc = new Account();
        private Plan _api_Pla = new Plan();
        private Group _api_Grp = new Group();
        private Idea _api_Idea = new Idea();

        /// <summary>
        /// Page size for structure lists. It is sent as PageSize in each list request and also
        /// passed as GetByPage's last argument, so this one value keeps both in step. Report
        /// downloads ignore it and use 1000 in DownloadReport.
        /// </summary>
        private int _pageSize = 100;
        /// <summary>
        /// Static readonly, so every Download instance and every report download through
        /// DownloadReport share this one report service object.
        /// </summary>
        private static readonly ReportService _api_ReportService = new ReportService();

            #region account
        #region real time
        /// <summary>
        /// NoInlining, as on every member here, stops the JIT from inlining the method, so it
        /// always runs in its own stack frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadAccountFull(Auth auth, AccountDown downInfo, ProgressGroup progressGroup)
        {
            Progress getAcc = new Progress("获取账户...");
            Progress getPla = new Progress("获取推广计划...");
            Progress getGroup = new Progress("获取推广组...");
            Progress getIdea = new Progress("获取创意...");

            // The group's start function runs only getAcc directly. getPla, getGroup and getIdea
            // are tied to that run only through this SetNext call.
            getAcc.SetNext(getPla, getGroup, getIdea);
            progressGroup.SetStartRunFunction(new IProgressEventHandler((parent) =>
            {
                getAcc.Run();
            }));
            // All four steps are registered as the group's children. Setting the children and the
            // start function only prepares the group, and nothing is requested from the API until
            // the group is started.
            progressGroup.SetChild(new Progress[] { getAcc, getPla, getGroup, getIdea });
            // The account step tests only the Status returned by Info(auth) and does not store the
            // account data. Any status other than Success gives the step a failure text and
            // returns Fail.
            getAcc.StartRunFunction = (task, parent) =>
            {
                if (this._api_Acc.Info(auth).Status == EStatus.Success)
                {
                    task.SetText("账户获取成功");
                    return ProgressState.Success;
                }
                else
                {
                    task.SetText("账户获取失败");
                    return ProgressState.Fail;
                }
            };

            // Each list step pages with GetByPage, which gets a fetch delegate for one page, the
            // step's task, a completion callback and the page size. The foreach has an empty body:
            // the pages are enumerated only for their effect, and the listed items are not kept.
            getPla.StartRunFunction = (task, parent) =>
            {
                foreach (var item in OperManager.GetByPage(
                    (page) =>
                    {
                        // Ids is read from downInfo with ?., so a null downInfo sends null Ids
                        // instead of throwing.
                        var rst = this._api_Pla.List(auth, new PlanList()
                        {
                            Page = page,
                            PageSize = this._pageSize,
                            Ids = downInfo?.Ids,
                        });
                        // Any status other than Success returns null in place of the page's data.
                        // The bool given to the completion callback is mapped to Success or Fail
                        // through SetComplete.
                        if (rst.Status != EStatus.Success) return null;
                        return rst.Datas;
                    }, task, (data) => task.SetComplete(data ? ProgressState.Success : ProgressState.Fail), this._pageSize))
                { }
                // Once enumeration ends, the step always returns Success. The outcome that
                // GetByPage reports reaches the step only through SetComplete in the callback
                // above.
                return ProgressState.Success;
            };

            getGroup.StartRunFunction = (task, parent) =>
            {
                foreach (var item in OperManager.GetByPage(
                    (page) =>
                    {
                        // Groups are listed with IdType Plan and the same downInfo Ids, so those
                        // ids go out as plan ids here, while the plan step sends them with no
                        // IdType.
                        var rst = this._api_Grp.List(auth, new GroupList()
                        {
                            Page = page,
                            PageSize = this._pageSize,
                            IdType = EIdType.Plan,
                            Ids = downInfo?.Ids,
                        });
                        if (rst.Status != EStatus.Success) return null;
                        return rst.Datas;
                    }, task, (data) => task.SetComplete(data ? ProgressState.Success : ProgressState.Fail), this._pageSize))
                { }
                return ProgressState.Success;
            };
            getIdea.StartRunFunction = (task, parent) =>
            {
                foreach (var item in OperManager.GetByPage(
                    (page) =>
                    {
                        // Ideas are listed the same way as groups, again with IdType Plan, so one
                        // Ids list is sent to all three list calls.
                        var rst = this._api_Idea.List(auth, new IdeaList()
                        {
                            Page = page,
                            PageSize = this._pageSize,
                            IdType = EIdType.Plan,
                            Ids = downInfo?.Ids,
                        });
                        if (rst.Status != EStatus.Success) return null;
                        return rst.Datas;
                    }, task, (data) => task.SetComplete(data ? ProgressState.Success : ProgressState.Fail), this._pageSize))
                { }
                return ProgressState.Success;
            };
        }
        #endregion
        #endregion
        #region report

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadAccountReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            // Two steps: DownloadReport's callbacks drive getReport, and saveReport is handed to
            // DataManager.SaveData.
            Progress getReport = new Progress("下载账户数据...");
            Progress saveReport = new Progress("保存账户数据...");
            progressGroup.SetChild(new Progress[] { getReport, saveReport });

            // The start function puts the whole job together. DownloadReport builds the paged
            // sequence of AccountTenReport at advertiser level, and SaveData receives that
            // sequence with saveReport and AccountReport_AddArray. Nothing is fetched until the
            // group starts.
            progressGroup.SetStartRunFunction((parent) =>
            {
                DataManager.SaveData(auth, this.DownloadReport(auth, down, getReport, ReportService.EReportLevel.REPORT_LEVEL_ADVERTISER,
                    (data) => ToAccountReports(data)), saveReport, DataManager.Methods.AccountReport_AddArray);
            });
        }
        /// <summary>
        /// Turns one report response into account records. A null response, a null list or an empty
        /// list each give an empty array, never null. Each row keeps its account_id, gets its
        /// metrics from ToBasicReport and is tagged with the fixed Plat value 4, which the plan and
        /// group converters do not set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static AccountTenReport[] ToAccountReports(ReportService.Daily_ReportsType_getRsp a)
        {
            if (a == null || a.list == null || a.list.Count <= 0) return new AccountTenReport[0];
            List<AccountTenReport> rst = new List<AccountTenReport>();

            foreach (var item in a.list)
            {
                rst.Add(new AccountTenReport()
                {
                    BasicInfo = ToBasicReport(item),
                    AccountId = item.account_id,
                    Plat = 4,
                });
            }

            return rst.ToArray();
        }
        /// <summary>
        /// Built like DownloadAccountReport, but at campaign level, converted by ToPlanReports and
        /// saved with PlanReport_AddArray.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadPlanReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            var getReport = new Progress("下载推广计划数据...");
            var saveReport = new Progress("保存推广计划数据...");
            progressGroup.SetChild(new Progress[] { getReport, saveReport });
            progressGroup.SetStartRunFunction(parent =>
            {
                DataManager.SaveData(auth, this.DownloadReport(auth, down, getReport, ReportService.EReportLevel.REPORT_LEVEL_CAMPAIGN,
                    (data) => ToPlanReports(data)), saveReport, DataManager.Methods.PlanReport_AddArray);
            });
        }
        /// <summary>
        /// Works like ToAccountReports, but campaign_id goes into PlanId and no Plat value is set.
        /// Missing or empty input gives an empty array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static PlanTenReport[] ToPlanReports(ReportService.Daily_ReportsType_getRsp a)
        {
            if (a == null || a.list == null || a.list.Count <= 0) return new PlanTenReport[0];
            List<PlanTenReport> rst = new List<PlanTenReport>();

            foreach (var item in a.list)
            {
                rst.Add(new PlanTenReport()
                {
                    BasicInfo = ToBasicReport(item),
                    PlanId = item.campaign_id,
                });
            }

            return rst.ToArray();
        }
        /// <summary>
        /// The same pattern again at ad group level, with ToGroupReports and GroupReport_AddArray.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadGroupReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            var getReport = new Progress("下载推广组数据...");
            var saveReport = new Progress("保存推广组数据...");
            progressGroup.SetChild(new Progress[] { getReport, saveReport });

            progressGroup.SetStartRunFunction(parent =>
            {
                DataManager.SaveData(auth, this.DownloadReport(auth, down, getReport, ReportService.EReportLevel.REPORT_LEVEL_ADGROUP,
                    (data) => ToGroupReports(data)), saveReport, DataManager.Methods.GroupReport_AddArray);
            });
        }
        /// <summary>
        /// Maps each row's adgroup_id to GroupId, with the shared metrics from ToBasicReport. A
        /// missing or empty list returns an empty array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static GroupTenReport[] ToGroupReports(ReportService.Daily_ReportsType_getRsp a)
        {
            if (a == null || a.list == null || a.list.Count <= 0) return new GroupTenReport[0];
            List<GroupTenReport> rst = new List<GroupTenReport>();

            foreach (var item in a.list)
            {
                rst.Add(new GroupTenReport()
                {
                    BasicInfo = ToBasicReport(item),
                    GroupId = item.adgroup_id,
                });
            }

            return rst.ToArray();
        }
        /// <summary>
        /// The idea report sets no children and no start function on progressIdea, so that group
        /// has nothing to run. The keyword, search word, conversion, custom conversion, Bribevik
        /// and Ocpc report methods below are left empty in the same way.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadIdeaReport(Auth auth, DownReport down, ProgressGroup progressIdea)
        {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadKeywordReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadSearchwordReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadConvReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadConvCustomReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadBribevikReport(Auth auth, DownReport down, ProgressGroup progressGroup) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadOcpcReport(Auth auth, DownReport down, ProgressGroup progressGroup) { }
        #endregion

        #region methods
        /// <summary>
        /// Copies one report row into a BasicTenReport, or returns null for a null row. Most fields
        /// copy across under a PascalCase form of the same name, but some are renamed: view_count
        /// becomes Display, valid_click_count Click, download_count DownloadFinish, activated_count
        /// Activate, web_order_count Shopping, app_register_count Register, conversions_count Conv
        /// and deep_conversions_count DeepConv. Only Display and Click are cast explicitly to int,
        /// and date goes through MyConvert.ToDateTime.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static BasicTenReport ToBasicReport(ReportService.Daily_ReportsType a)
        {
            if (a == null) return null;
            return new BasicTenReport()
            {
                Date = MyConvert.ToDateTime(a.date),
                Display = (int)(a.view_count),
                Cost = a.cost,
                DownloadFinish = a.download_count,
                Activate = a.activated_count,
                ThousandDisplayPrice = a.thousand_display_price,
                Click = (int)(a.valid_click_count),
                CouponClickCount = a.coupon_click_count,
                CouponIssueCount = a.coupon_issue_count,
                CouponGetCount = a.coupon_get_count,
                PlatformPageViewCount = a.platform_page_view_count,
                WebCommodityPageViewCount = a.web_commodity_page_view_count,
                WebRegisterCount = a.web_register_count,
                PageConsultCount = a.page_consult_count,
                PagePhoneCallDirectCount = a.page_phone_call_direct_count,
                PagePhoneCallBackCount = a.page_phone_call_back_count,
                OwnPageNavigationCount = a.own_page_navigation_count,
                PlatformPageNavigationCount = a.platform_page_navigation_count,
                PlatformShopNavigationCount = a.platform_shop_navigation_count,
                WebApplicationCount = a.web_application_count,
                PageReservationCount = a.page_reservation_count,
                WebAddToCartCount = a.web_add_to_cart_count,
                AddToCartPrice = a.add_to_cart_price,
                OwnPageCouponGetCount = a.own_page_coupon_get_count,
                PlatformCouponGetCount = a.platform_coupon_get_count,
                Shopping = a.web_order_count,
                WebCheckoutAmount = a.web_checkout_amount,
                WebCheckoutCount = a.web_checkout_count,
                OrderAmount = a.order_amount,
                OrderUnitPrice = a.order_unit_price,
                OrderRoi = a.order_roi,
                DeliverCount = a.deliver_count,
                SignInCount = a.sign_in_count,
                InstallCount = a.install_count,
                RetentionCount = a.retention_count,
                KeyPageViewCount = a.key_page_view_count,
                AppCommodityPageViewCount = a.app_commodity_page_view_count,
                Register = a.app_register_count,
                AppApplicationCount = a.app_application_count,
                AppAddToCartCount = a.app_add_to_cart_count,
                AddToCartAmount = a.add_to_cart_amount,
                AppOrderCount = a.app_order_count,
                AppCheckoutCount = a.app_checkout_count,
                AppCheckoutAmount = a.app_checkout_amount,
                PlatformCouponClickCount = a.platform_coupon_click_count,
                FollowCount = a.follow_count,
                ForwardCount = a.forward_count,
                ReadCount = a.read_count,
                PraiseCount = a.praise_count,
                CommentCount = a.comment_count,
                IntePhoneCount = a.inte_phone_count,
                PhoneCallCount = a.phone_call_count,
                ExternalFormReservationCount = a.external_form_reservation_count,
                AdPurValWeb = a.ad_pur_val_web,
                AdPurValApp = a.ad_pur_val_app,
                GameCreateRoleCount = a.game_create_role_count,
                GameAuthorizeCount = a.game_authorize_count,
                GameTutorialFinishCount = a.game_tutorial_finish_count,
                EffectiveLeadsCount = a.effective_leads_count,
                EffectiveReserveCount = a.effective_reserve_count,
                EffectiveConsultCount = a.effective_consult_count,
                EffectivePhoneCount = a.effective_phone_count,
                PotentialReserveCount = a.potential_reserve_count,
                PotentialConsultCount = a.potential_consult_count,
                PotentialPhoneCount = a.potential_phone_count,
                CheoutFd = a.cheout_fd,
                CheoutTd = a.cheout_td,
                CheoutOw = a.cheout_ow,
                CheoutTw = a.cheout_tw,
                CheoutOm = a.cheout_om,
                CheoutFdReward = a.cheout_fd_reward,
                CheoutTdReward = a.cheout_td_reward,
                CheoutOwReward = a.cheout_ow_reward,
                CheoutTwReward = a.cheout_tw_reward,
                CheoutOmReward = a.cheout_om_reward,
                CheoutTotalReward = a.cheout_total_reward,
                FromFollowUv = a.from_follow_uv,
                AddDesktopPv = a.add_desktop_pv,
                FirstPayCount = a.first_pay_count,
                PreCreWeb = a.pre_cre_web,
                PreCreApp = a.pre_cre_app,
                PreCreWebVal = a.pre_cre_web_val,
                PreCreAppVal = a.pre_cre_app_val,
                CreWeb = a.cre_web,
                CreApp = a.cre_app,
                CreWebVal = a.cre_web_val,
                CreAppVal = a.cre_app_val,
                WithdrDepWeb = a.withdr_dep_web,
                WithdrDepApp = a.withdr_dep_app,
                WithdrDepWebVal = a.withdr_dep_web_val,
                WithdrDepAppVal = a.withdr_dep_app_val,
                LandingPageClickCount = a.landing_page_click_count,
                ScanFollowCount = a.scan_follow_count,
                WebCartAmount = a.web_cart_amount,
                AppOrderAmount = a.app_order_amount,
                WebOrderAmount = a.web_order_amount,
                PhoneConsultCount = a.phone_consult_count,
                ToolConsultCount = a.tool_consult_count,
                LotteryLeadsCount = a.lottery_leads_count,
                Conv = a.conversions_count,
                DeepConv = a.deep_conversions_count,
                FirstMemcardWebCount = a.first_memcard_web_count,
                FirstMemcardAppCount = a.first_memcard_app_count,
                MemcardWebCount = a.memcard_web_count,
                MemcardAppCount = a.memcard_app_count,
                ValuableClickCount = a.valuable_click_count,
                VideoPlayCount = a.video_play_count,
                ClickImageCount = a.click_image_count,
                ClickDetailCount = a.click_detail_count,
                ClickHeadCount = a.click_head_count,
                ClickNickCount = a.click_nick_count,
                ClickPoiCount = a.click_poi_count,
                VideoInnerPlayCount = a.video_inner_play_count,
                LanButtonClickCount = a.lan_button_click_count,
                CpnClickButtonCount = a.cpn_click_button_count,
                CpnClickButtonUv = a.cpn_click_button_uv,
                KeyPageUv = a.key_page_uv,
                SpecialPageExpUv = a.special_page_exp_uv,
                ViewCommodityPageUv = a.view_commodity_page_uv,
                EffectLeadsPurchaseCount = a.effect_leads_purchase_count,
                ReservationUv = a.reservation_uv,
                OverallLeadsPurchaseCount = a.overall_leads_purchase_count,
                LeadsPurchaseCount = a.leads_purchase_count,
                LeadsPurchaseUv = a.leads_purchase_uv,
                ValidLeadsUv = a.valid_leads_uv,
                PhoneCallUv = a.phone_call_uv,
                ValidPhoneUv = a.valid_phone_uv,
                PotentialCustomerPhoneUv = a.potential_customer_phone_uv,
                WebRegisterUv = a.web_register_uv,
                WebApplyUv = a.web_apply_uv,
                WebCreditUv = a.web_credit_uv,
                AppApplyUv = a.app_apply_uv,
                AppPreCreditUv = a.app_pre_credit_uv,
                AppCreditUv = a.app_credit_uv,
                AppWithdrawUv = a.app_withdraw_uv,
                WechatAppRegisterUv = a.wechat_app_register_uv,
                NoInterestCount = a.no_interest_count,
                FirstDayOrderCount = a.first_day_order_count,
                FirstDayOrderAmount = a.first_day_order_amount,
                AddWishlistCount = a.add_wishlist_count,
                VideoOuterPlay10Count = a.video_outer_play10_count,
                VideoOuterPlay25Count = a.video_outer_play25_count,
                VideoOuterPlay50Count = a.video_outer_play50_count,
                VideoOuterPlay75Count = a.video_outer_play75_count,
                VideoOuterPlay95Count = a.video_outer_play95_count,
                VideoOuterPlay100Count = a.video_outer_play100_count,
                VideoOuterPlayTimeCount = a.video_outer_play_time_count,
                VideoOuterPlayCount = a.video_outer_play_count,
                VideoOuterPlay3sCount = a.video_outer_play3s_count,
                VideoOuterPlay5sCount = a.video_outer_play5s_count,
                VideoOuterPlay7sCount = a.video_outer_play7s_count,
            };
        }
        /// <summary>
        /// Pages the daily report service for one level, one account (auth.AccountId) and the date
        /// range in down, and returns GetByPage's sequence of T, built by toModel from each page.
        /// Each call gets its own failed flag, which the fetch delegate and the completion callback
        /// share.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEnumerable<T> DownloadReport<T>(Auth auth, DownReport down, Progress getReport, ReportService.EReportLevel level,
            Func<ReportService.Daily_ReportsType_getRsp, T[]> toModel) where T : class, new()
        {
            var failed = false;
            // The page size 1000 appears twice, in the request and as GetByPage's last argument,
            // so change both together.
            return OperManager.GetByPage((page) =>
            {
                // Results receives the request as a lambda over head and the conversion as a
                // second lambda. With a null toModel, the conversion yields null for every page.
                // Both dates are sent as text in the "yyyy-MM-dd" pattern.
                var rst = Results(auth, (head) => _api_ReportService.daily_reports_get(head, level, auth.AccountId, new Api.DateRangeType()
                {
                    start_date = down.StartDate.ToString("yyyy-MM-dd"),
                    end_date = down.EndDate.ToString("yyyy-MM-dd"),
                }, page, 1000, null, null, null), (data) => toModel?.Invoke(data));
                if (rst.Status != EStatus.Success)
                {
                    // The error text and the Fail state stay: GetByPage still calls the completion
                    // callback with true, and failed keeps it from writing success over them.
                    getReport.SetText("下载数据发生错误");
                    getReport.SetComplete(ProgressState.Fail);
                    failed = true;
                    // A failed page returns null instead of data. Nothing resets failed, so it
                    // stays true for the rest of this download.
                    return null;
                }
                return rst.Datas;
            }, getReport, (data) =>
            {
                if (failed) return;
                getReport.SetText("下载数据成功");
                getReport.SetComplete(ProgressState.Success);
            }, 1000);
        }
        #endregion

        // Report kinds this platform does not offer: MyDownload calls every IDownload member for each
        // platform, and, as with the other empty Download*Report methods, such a kind downloads nothing.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadKeywordHourReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }

        /// <summary>
        /// Region reports at account, plan and group level, here and in the next two methods, set
        /// nothing on the progress group.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadAccountRegionReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadPlanRegionReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadGroupRegionReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }

        /// <summary>
        /// Hour reports at account and plan level, like the keyword hour report, also leave the
        /// group without children or a start function.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadAccountHourReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadPlanHourReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }
    }
}
