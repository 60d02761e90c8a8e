/*
 * Pulls Kuaishou advertising report rows at three levels (account, campaign stored as plan, and
 * unit stored as group) for the date range in a DownReport and saves them through DataManager.
 * Each level has a private fetcher and a public builder. The fetcher pages through the API with
 * ResultPages and ResultArray and maps each detail row to a model record. The builder chains two
 * Progress steps: the first fetches and parks the array in its Tag, the second reads that Tag and
 * saves it in batches. DownReport builds one chain per selected level and starts them together
 * with RunAsync.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuaveNor.Http;
using QuaveNor.Interface;
using QuaveNor.Model;
using QuaveNor.Utils;
using QuaveNor.Kuaishou.Report;
using QuaveNor.Kuaishou;
using QuaveNor.Feed.Kuaishou.Model;
using QuaveNor.Feed.Kuaishou.Utils;

namespace QuaveNor.Feed.Kuaishou
{
    public partial class Download : BasicApi, IDownload
    {
        #region

        /// <summary>
        /// Builds an idea-level report from one CSV row by looking up each column by its header
        /// text and casting the value to the model field's type. The cast needs the row to hold a
        /// value of that exact type, so a missing column or a value of another type surfaces as an
        /// exception from the indexer or the cast rather than as a default.
        /// </summary>
        private AdvIdeaReport ComputeWord(Prilarix.Common.CsvItems head)
        {
            AdvIdeaReport report = new AdvIdeaReport();
            // The three hierarchy ids are cast to long, while the text columns below are cast to
            // string.
            report.GroupId = (long)head["单元ID"];
            report.PlanId = (long)head["计划ID"];
            report.IdeaId = (long)head["创意ID"];
            report.IdeaName = (string)head["创意名称"];
            report.PhotoId = (string)head["photo_id"];
            report.PhotoUrl = (string)head["视频地址"];
            report.ImageToken = (string)head["image_token"];
            report.CoverUrl = (string)head["视频封面地址"];
            report.Description = (string)head["广告文案"];
            report.AdScene = (string)head["投放场景"];
            // The date column has to be held as a DateTime already, because the cast converts
            // nothing.
            report.Date = (DateTime)head["日期"];
            report.Display = (int)head["展现数"];
            report.Click = (int)head["点击数"];
            report.AClick = (int)head["二跳到达数"];
            // Cost is the only metric read as double; every count and amount after it is cast to
            // int.
            report.Cost = (double)head["消耗"];
            report.Show = (int)head["展现数"];
            report.Cpm = (int)head["千次展现消费"];
            report.Conv = (int)head["转化数"];
            report.DownloadFinish = (int)head["下载完成数"];
            report.Active = (int)head["激活数"];
            report.Register = (int)head["注册数"];
            report.Form = (int)head["表单提交数"];
            report.Share = (int)head["分享数"];
            report.Comment = (int)head["评论数"];
            report.Like = (int)head["点赞数"];
            report.Follow = (int)head["关注数"];
            report.CancelFollow = (int)head["取关数"];
            report.Report = (int)head["举报数"];
            report.Block = (int)head["屏蔽数"];
            report.Negative = (int)head["不感兴趣数"];
            report.Submit = (int)head["有效提交数"];
            report.DownloadStarted = (int)head["开始下载数"];
            report.EventPayFirstDay = (int)head["次留付费人数"];
            report.EventPayPurchaseAmountFirstDay = (int)head["次留新用户付费金额"];
            report.EventPayFirstDayRoi = (int)head["次留ROI"];
            report.EventPay = (int)head["新用户付费人数"];
            report.EventPayPurchaseAmount = (int)head["二类电商和本地生活新用户付费总金额"];
            report.EventPayRoi = (int)head["新用户7日回收ROI"];
            report.EventJinJianApp = (int)head["星速贷申请数"];
            report.EventCreditGrantApp = (int)head["信贷申请数"];
            report.EventOrderPaid = (int)head["应用内下单支付数"];
            report.EventOrderPaidPurchaseAmount = (int)head["应用内下单支付金额"];
            report.EventNextDayStay = (int)head["拉新次日留存数"];
            report.EventJinJianLandingPage = (int)head["落地页星速贷申请数"];
            report.EventCreditGrantLandingPage = (int)head["落地页信贷申请数"];
            report.EventValidClues = (int)head["有效线索数"];
            report.EventAddWechat = (int)head["加微信数"];
            report.EventGetThrough = (int)head["加微信受理通过数"];
            report.AdProductCnt = (int)head["兴趣商品数"];
            report.MerchantRecoFans = (int)head["推荐人新增关注数"];
            report.EventNewUserPay = (int)head["新用户付费人数"];
            report.EventButtonClick = (int)head["按钮点击数量"];
            report.EventNewUserCreditGrantPage = (int)head["新用户落地页信贷申请数"];
            report.EventNewUserCreditGrantApp = (int)head["新用户信贷申请数"];
            return report;
        }

        #endregion

        #region Account

        /// <summary>
        /// Collects every page of account-level daily rows for the advertiser in auth between
        /// down.StartDate and down.EndDate. ResultPages supplies the page number and size, and the
        /// lambda returns the mapped rows for that page or null; how a null page ends or skips
        /// paging is settled inside ResultPages.
        /// </summary>
        private Model.AccountReport[] GetReportAccount(Auth auth, DownReport down, Prilarix.Common.Progress progress)
        {
            // The progress object is passed through so ResultPages can report paging progress on
            // the same Progress step that will hold the result in its Tag.
            return ResultPages(progress, (page, pageSize) =>
            {
                // The first type argument is the API's response payload and the second is the
                // stored model, so ResultArray runs the request delegate and then hands the
                // payload to the mapping delegate below.
                var back = ResultArray<QuaveNor.Kuaishou.Report.AccountReport.Data, Model.AccountReport>(auth, () =>
                {
                    // Both dates are formatted as four-digit year, month and day joined by dashes,
                    // so the time-of-day part of StartDate and EndDate is dropped before the
                    // request is sent.
                    return QuaveNor.Kuaishou.Report.AccountReport.Post(auth, new BaseGetReport
                    {
                        advertiser_id = auth.AccountId,
                        page = page,
                        page_size = pageSize,
                        start_date = down.StartDate.ToString("yyyy-MM-dd"),
                        end_date = down.EndDate.ToString("yyyy-MM-dd")
                    });
                }, (data) =>
                {
                    // A missing payload or detail list maps to null instead of an empty array,
                    // leaving it to ResultArray and ResultPages to decide what a null page means.
                    if (data == null || data.details == null)
                    {
                        return null;
                    }
                    List<Model.AccountReport> reports = new List<Model.AccountReport>();
                    // Each row gets AccountId from auth, not from the response, so every record is
                    // tagged with the account that was queried.
                    foreach (var detail in data.details)
                    {
                        // Every metric but the charge is cast to int. Where the source value has
                        // a fractional part, the cast drops it toward zero; a charge of 12.9 stays
                        // 12.9, and a play_3s_ratio of 0.45 is stored as the percent 45.
                        reports.Add(new Model.AccountReport
                        {
                            AccountId = auth.AccountId,
                            Date = Common.MyConvert.ToDateTime(detail.stat_date),
                            Cost = (double)detail.charge,
                            Display = (int)detail.show,
                            Click = (int)detail.photo_click,
                            AClick = (int)detail.aclick,
                            Conv = (int)detail.bclick,
                            Play3sRatio = (int)Math.Round(detail.play_3s_ratio * 100),
                            Cpm = (int)detail.impression_1k_cost,
                            CPC = (int)detail.photo_click_cost,
                            Share = (int)detail.share,
                            Comment = (int)detail.comment,
                            Like = (int)detail.like,
                            Follow = (int)detail.follow,
                            CancelFollow = (int)detail.cancel_follow,
                            Report = (int)detail.report,
                            Block = (int)detail.block,
                            Negative = (int)detail.negative,
                            Submit = (int)detail.submit,
                            DownloadStarted = (int)detail.download_started,
                            DownloadFinish = (int)detail.download_completed,
                            Active = (int)detail.activation,
                            EventPayFirstDay = (int)detail.event_pay_first_day,
                            EventPayPurchaseAmountFirstDay = (int)detail.event_pay_purchase_amount_first_day,
                            EventPay = (int)detail.event_pay,
                            EventPayPurchaseAmount = (int)detail.event_pay_purchase_amount,
                            Register = (int)detail.event_register,
                            EventJinJianApp = (int)detail.event_jin_jian_app,
                            EventCreditGrantApp = (int)detail.event_credit_grant_app,
                            EventOrderPaid = (int)detail.event_order_paid,
                            EventOrderPaidPurchaseAmount = (int)detail.event_order_paid_purchase_amount,
                            EventNextDayStay = (int)detail.event_next_day_stay,
                            FormCount = (int)detail.form_count,
                            EventJinJianLandingPage = (int)detail.event_jin_jian_landing_page,
                            EventCreditGrantLandingPage = (int)detail.event_credit_grant_landing_page,
                            EventValidClues = (int)detail.event_valid_clues,
                            EventAddWechat = (int)detail.event_add_wechat,
                            EventGetThrough = (int)detail.event_get_through,
                        });
                    }
                    // Materialising to an array gives ResultArray the element type it was declared
                    // with.
                    return reports.ToArray();
                });
                // Only the mapped rows are passed on; any other content of back is dropped here.
                if (back.Datas != null)
                {
                    return back.Datas;
                }
                return null;
            });
        }
        /// <summary>
        /// Returns a Progress that fetches and then saves the account report. Nothing runs when
        /// this method returns; the work starts only when the returned task is run.
        /// </summary>
        public Prilarix.Common.Progress DownReportAccount(Auth auth, DownReport down)
        {
            // First step: the fetched array is stored in this step's Tag so the next step can
            // reach it, and the step is marked Completed even when the array is null.
            Prilarix.Common.Progress getReport = Progress.Instance.Then((progress, parent_) =>
            {
                // GetReportAccount receives this step's progress, so page progress is reported on
                // the fetch step and not on the save step.
                progress.Tag = GetReportAccount(auth, down, progress);
                return Prilarix.Common.ProgressState.Completed;
            }).Then((progress, parent_) =>
            {
                // Second step: parent_ is the fetch step, so its Tag carries the array. The save
                // writes in batches of 5000 under the Report.Account kind, and its boolean result
                // becomes Completed or Failed for the chain.
                return DataManager.SaveData<Model.AccountReport>(auth, (IEnumerable<Model.AccountReport>)parent_.Tag, progress, Report.Account, 5000)
                    ? Prilarix.Common.ProgressState.Completed
                    : Prilarix.Common.ProgressState.Failed;
            });
            // Wrapping Run in LocalTask defers the whole chain until the caller runs or awaits the
            // returned Progress.
            return Progress.LocalTask((parent_) => getReport.Run());
        }

        #endregion

        #region Plan

        /// <summary>
        /// Same paging and mapping scheme as the account level, for campaign rows. Each row carries
        /// its campaign id and name as PlanId and PlanName, and AccountId comes from auth.
        /// </summary>
        private Model.PlanReport[] GetReportPlan(Auth auth, DownReport down, Prilarix.Common.Progress progress)
        {
            return ResultPages(progress, (page, pageSize) =>
            {
                var back = ResultArray<QuaveNor.Kuaishou.Report.CampaignReport.Data, Model.PlanReport>(auth, () =>
                {
                    // The request is built into a local first, then posted, and carries the same
                    // advertiser, paging and date fields as the account request.
                    var request = new CampaignGetReport
                    {
                        advertiser_id = auth.AccountId,
                        page = page,
                        page_size = pageSize,
                        start_date = down.StartDate.ToString("yyyy-MM-dd"),
                        end_date = down.EndDate.ToString("yyyy-MM-dd")
                    };
                    return QuaveNor.Kuaishou.Report.CampaignReport.Post(auth, request);
                }, (data) =>
                {
                    // As at the account level, an empty payload yields null for the page.
                    if (data == null || data.details == null)
                    {
                        return null;
                    }
                    List<Model.PlanReport> reports = new List<Model.PlanReport>();
                    foreach (var detail in data.details)
                    {
                        // Each campaign row is stored as a PlanReport with its campaign id and
                        // name. Numeric metrics but the charge are truncated to int.
                        reports.Add(new Model.PlanReport
                        {
                            AccountId = auth.AccountId,
                            PlanId = detail.campaign_id,
                            PlanName = detail.campaign_name,
                            Date = Common.MyConvert.ToDateTime(detail.stat_date),
                            Cost = (double)detail.charge,
                            Display = (int)detail.show,
                            Click = (int)detail.photo_click,
                            AClick = (int)detail.aclick,
                            Conv = (int)detail.bclick,
                            Play3sRatio = (int)Math.Round(detail.play_3s_ratio * 100),
                            Cpm = (int)detail.impression_1k_cost,
                            CPC = (int)detail.photo_click_cost,
                            Share = (int)detail.share,
                            Comment = (int)detail.comment,
                            Like = (int)detail.like,
                            Follow = (int)detail.follow,
                            CancelFollow = (int)detail.cancel_follow,
                            Report = (int)detail.report,
                            Block = (int)detail.block,
                            Negative = (int)detail.negative,
                            Submit = (int)detail.submit,
                            DownloadStarted = (int)detail.download_started,
                            DownloadFinish = (int)detail.download_completed,
                            Active = (int)detail.activation,
                            EventPayFirstDay = (int)detail.event_pay_first_day,
                            EventPayPurchaseAmountFirstDay = (int)detail.event_pay_purchase_amount_first_day,
                            EventPay = (int)detail.event_pay,
                            EventPayPurchaseAmount = (int)detail.event_pay_purchase_amount,
                            Register = (int)detail.event_register,
                            EventJinJianApp = (int)detail.event_jin_jian_app,
                            EventCreditGrantApp = (int)detail.event_credit_grant_app,
                            EventOrderPaid = (int)detail.event_order_paid,
                            EventOrderPaidPurchaseAmount = (int)detail.event_order_paid_purchase_amount,
                            EventNextDayStay = (int)detail.event_next_day_stay,
                            FormCount = (int)detail.form_count,
                            EventJinJianLandingPage = (int)detail.event_jin_jian_landing_page,
                            EventCreditGrantLandingPage = (int)detail.event_credit_grant_landing_page,
                            EventValidClues = (int)detail.event_valid_clues,
                            EventAddWechat = (int)detail.event_add_wechat,
                            EventGetThrough = (int)detail.event_get_through,
                        });
                    }
                    // The page's rows are returned in the order the API listed them.
                    return reports.ToArray();
                });
                if (back.Datas != null)
                {
                    return back.Datas;
                }
                return null;
            });
        }
        /// <summary>
        /// Builds the campaign chain: fetch into Tag, then save in batches of 5000 under
        /// Report.Plan.
        /// </summary>
        public Prilarix.Common.Progress DownReportPlan(Auth auth, DownReport down)
        {
            Prilarix.Common.Progress getReport = Progress.Instance.Then((progress, parent_) =>
            {
                progress.Tag = GetReportPlan(auth, down, progress);
                return Prilarix.Common.ProgressState.Completed;
            }).Then((progress, parent_) =>
            {
                // The cast to IEnumerable<PlanReport> relies on the first step having stored the
                // array from GetReportPlan.
                return DataManager.SaveData<Model.PlanReport>(auth, (IEnumerable<Model.PlanReport>)parent_.Tag, progress, Report.Plan, 5000)
                    ? Prilarix.Common.ProgressState.Completed
                    : Prilarix.Common.ProgressState.Failed;
            });
            return Progress.LocalTask((parent_) => getReport.Run());
        }
        #endregion

        #region Group
        /// <summary>
        /// Unit-level version of the same paging and mapping. Rows are keyed by unit id and name
        /// and keep the unit's tasktype as GroupType.
        /// </summary>
        private Model.GroupReport[] GetReportGroup(Auth auth, DownReport down, Prilarix.Common.Progress progress)
        {
            return ResultPages(progress, (page, pageSize) =>
            {
                var back = ResultArray<QuaveNor.Kuaishou.Report.UnitReport.Data, Model.GroupReport>(auth, () =>
                {
                    return QuaveNor.Kuaishou.Report.UnitReport.Post(auth, new UnitGetReport
                    {
                        advertiser_id = auth.AccountId,
                        page = page,
                        page_size = pageSize,
                        start_date = down.StartDate.ToString("yyyy-MM-dd"),
                        end_date = down.EndDate.ToString("yyyy-MM-dd")
                    });
                }, (data) =>
                {
                    // A null payload or detail list stops mapping for this page.
                    if (data == null || data.details == null)
                    {
                        return null;
                    }
                    List<Model.GroupReport> reports = new List<Model.GroupReport>();
                    foreach (var detail in data.details)
                    {
                        // Play3sRatio multiplies the ratio by 100 and uses Math.Round's default
                        // to-even rule on a midpoint, so 0.125 becomes 12.5 and then 12, not 13.
                        reports.Add(new Model.GroupReport
                        {
                            GroupId = detail.unit_id,
                            GroupName = detail.unit_name,
                            GroupType = detail.tasktype,
                            Date = Common.MyConvert.ToDateTime(detail.stat_date),
                            Cost = (double)detail.charge,
                            Display = (int)detail.show,
                            Click = (int)detail.photo_click,
                            AClick = (int)detail.aclick,
                            Conv = (int)detail.bclick,
                            Play3sRatio = (int)Math.Round(detail.play_3s_ratio * 100),
                            Cpm = (int)detail.impression_1k_cost,
                            CPC = (int)detail.photo_click_cost,
                            Share = (int)detail.share,
                            Comment = (int)detail.comment,
                            Like = (int)detail.like,
                            Follow = (int)detail.follow,
                            CancelFollow = (int)detail.cancel_follow,
                            Report = (int)detail.report,
                            Block = (int)detail.block,
                            Negative = (int)detail.negative,
                            Submit = (int)detail.submit,
                            DownloadStarted = (int)detail.download_started,
                            DownloadFinish = (int)detail.download_completed,
                            Active = (int)detail.activation,
                            EventPayFirstDay = (int)detail.event_pay_first_day,
                            EventPayPurchaseAmountFirstDay = (int)detail.event_pay_purchase_amount_first_day,
                            EventPay = (int)detail.event_pay,
                            EventPayPurchaseAmount = (int)detail.event_pay_purchase_amount,
                            Register = (int)detail.event_register,
                            EventJinJianApp = (int)detail.event_jin_jian_app,
                            EventCreditGrantApp = (int)detail.event_credit_grant_app,
                            EventDownloadFinish = (int)detail.download_completed,
                            EventNewUserPay = (int)detail.event_new_user_pay,
                            EventOrderPaid = (int)detail.event_order_paid,
                            EventOrderPaidPurchaseAmount = (int)detail.event_order_paid_purchase_amount,
                            EventNextDayStay = (int)detail.event_next_day_stay,
                            FormCount = (int)detail.form_count,
                            EventJinJianLandingPage = (int)detail.event_jin_jian_landing_page,
                            EventCreditGrantLandingPage = (int)detail.event_credit_grant_landing_page,
                            EventValidClues = (int)detail.event_valid_clues,
                            EventAddWechat = (int)detail.event_add_wechat,
                            EventGetThrough = (int)detail.event_get_through,
                        });
                    }
                    // The mapped unit rows for this page go back to ResultArray.
                    return reports.ToArray();
                });
                if (back.Datas != null)
                {
                    return back.Datas;
                }
                return null;
            });
        }
        /// <summary>
        /// Builds the unit chain: fetch into Tag, then save in batches of 5000 under Report.Group.
        /// </summary>
        public Prilarix.Common.Progress DownReportGroup(Auth auth, DownReport down)
        {
            Prilarix.Common.Progress getReport = Progress.Instance.Then((progress, parent_) =>
            {
                progress.Tag = GetReportGroup(auth, down, progress);
                return Prilarix.Common.ProgressState.Completed;
            }).Then((progress, parent_) =>
            {
                // If the first step stored null, the save step receives null through this cast;
                // what SaveData then returns decides whether the chain fails.
                return DataManager.SaveData<Model.GroupReport>(auth, (IEnumerable<Model.GroupReport>)parent_.Tag, progress, Report.Group, 5000)
                    ? Prilarix.Common.ProgressState.Completed
                    : Prilarix.Common.ProgressState.Failed;
            });
            return Progress.LocalTask((parent_) => getReport.Run());
        }
        #endregion

        #region DownReport
        /// <summary>
        /// 下载报表编程器
        /// </summary>
        public Prilarix.Common.Progress DownReport(Auth auth, DownReport down, bool downAccount, bool downPlan, bool downGroup)
        {
            // Only the levels whose flag is true get a chain, so with all three flags false the
            // list stays empty and the returned task does nothing.
            List<Prilarix.Common.IProgress> tProgress = new List<Prilarix.Common.IProgress>();
            // Each DownReport* call here only builds its chain; no request is sent until RunAsync
            // below.
            if (downAccount)
            {
                tProgress.Add(DownReportAccount(auth, down));
            }
            if (downPlan)
            {
                tProgress.Add(DownReportPlan(auth, down));
            }
            if (downGroup)
            {
                tProgress.Add(DownReportGroup(auth, down));
            }

            // The outer LocalTask defers starting the chains until the returned Progress is itself
            // run.
            return Progress.LocalTask((parent_) =>
            {
                foreach (var p in tProgress)
                {
                    // RunAsync is called in the order account, plan, group, and the loop does not
                    // wait for one chain before starting the next, so the levels fetch and save
                    // alongside each other.
                    p.RunAsync();
                }
            });
        }
        #endregion
    }
}
