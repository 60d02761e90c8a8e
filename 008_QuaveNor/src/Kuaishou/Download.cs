/*
 * Builds chains of Progress steps that download a Kuaishou advertising account's settings and
 * reports and store them. DownloadAccountFull puts an account step in front of one step per data
 * kind, and can put a local-data delete step in front of that. It then gives the group a start
 * function that runs the first step. Each report entry point uses the age of the start date to
 * choose between two downloads: a paged detail download, in which a store step re-arms the fetch
 * step page by page, and a report-file download through DownloadReportFile. In the paged chains,
 * steps share state only through the fetch step's Data, End and ObjTag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using QuaveNor.Kuaishou.API;
using QuaveNor.Model;

namespace QuaveNor.Kuaishou
{
    using ReportService = QuaveNor.Kuaishou.API.ReportService;
    /// <summary>
    /// 下载
    /// </summary>
    public partial class Download : BasicApiKuaishou, IDownload
    {


        private Plan plan;
        private Group group;
        private Idea idea;
        private Image image;
        private Video video;
        private static readonly AsyncTaskService asyncTaskService;
        private ReportService reportService;

        #region // 全部下载

        /// <summary>
        /// Only configures the group: nothing is downloaded until the group's start function runs.
        /// Each step captures auth and calls Auth.GetAuthShort(auth) when it runs, not when it is
        /// wired here. It passes its own first callback argument f to the download method. Of
        /// downInfo, only DelLocalData is read. The step functions are assigned after the group's
        /// start function is set, which is harmless as long as the group is not started before this
        /// method returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadAccountFull(Auth auth, AccountDown downInfo, ProgressGroup progressGroup)
        {

            //1. 账户授权信息        
            var getAccount = new Progress("获取账户信息和质检状态");
            // Every step from here on is passed to getAccount.SetNext below, so each of them is
            // wired to follow the step that fetches the account and its quality-check state.
            var getAdgroup = new Progress("获取推广组信息");
            var getCreative = new Progress("获取创意信息");
            var getCreativeJoin = new Progress("获取创意组添加信息");
            var getKeyword = new Progress("获取关键词信息");
            var getCreateTemplate = new Progress("获取创建信息");
            var getUser = new Progress("获取账户用户信息");
            var getVideo = new Progress("视频库");
            var getImage = new Progress("图片库");

            var getOpen = new Progress("获取原创曝光报表");
            var getMaterial = new Progress("获取推广素材");
            var getSpace = new Progress("获取自定义空间");
            var getSplit = new Progress("获取拆分占位统计");
            var getFiltr = new Progress("获取过滤词信息");
            var getNegativeCreative = new Progress("获取负向创意");
            var getTransfer = new Progress("获取转化目标ID");
            var getTarget = new Progress("获取行业属性信息");
            var getDiagnosis = new Progress("获取诊断信息");

            //动作顺序
            getAccount.SetNext(getAdgroup, getCreative, getCreativeJoin, getKeyword, getCreateTemplate, getUser, getVideo, getImage, getOpen, getMaterial, getSpace, getSplit, getFiltr, getNegativeCreative, getTransfer, getTarget, getDiagnosis);

            //增加预处理动作
            if (downInfo.DelLocalData)
            {
                // The delete step is chained in front of getAccount through SetNext. It is added
                // to the group before the other children, so it is the first child.
                var delLocal = new Progress("删除本地数据");
                delLocal.StartRunFunction = (f, b) => DelLocalData(Auth.GetAuthShort(auth), f);
                delLocal.SetNext(getAccount);
                progressGroup.AddChild(delLocal);
                // With the delete step present, the group starts it rather than getAccount;
                // getAccount is reached through the SetNext link.
                progressGroup.SetStartRunFunction((f, b) => { delLocal.Run(false); });
            }
            else
            {
                // Without the delete step, the group starts directly at getAccount and no local
                // data is removed.
                progressGroup.SetStartRunFunction((f, b) => { getAccount.Run(false); });
            }



            //添加下次执行动作
            progressGroup.AddChild(getAccount, getAdgroup, getCreative, getCreativeJoin, getKeyword, getCreateTemplate, getUser, getVideo, getImage, getOpen, getMaterial, getSpace, getSplit, getFiltr, getNegativeCreative, getTransfer, getTarget, getDiagnosis);

            //增加动作具体内容
            //获取账户        API：获取账户        数据领域：账户，质检
            getAccount.StartRunFunction = (f, b) => DownloadAccount(Auth.GetAuthShort(auth), f);
            //获取推广组    API：获取推广组       数据领域：推广组
            getAdgroup.StartRunFunction = (f, b) => DownloadAdGroup(Auth.GetAuthShort(auth), f);
            //获取创意    API：获取创意        数据领域：创意
            getCreative.StartRunFunction = (f, b) => DownloadCreative(Auth.GetAuthShort(auth), f);
            //获取创意添加信息    API：获取创意组添加信息 数据领域：创意
            getCreativeJoin.StartRunFunction = (f, b) => DownloadCreativeIdJoinStat(Auth.GetAuthShort(auth), f);
            //获取关键词   API：获取关键词      数据领域：关键词
            getKeyword.StartRunFunction = (f, b) => DownloadKeyword(Auth.GetAuthShort(auth), f);
            //获取操作模板创建数据   API：获取创建信息      数据领域：暂定为快照数据
            getCreateTemplate.StartRunFunction = (f, b) => DownloadCreateTemplate(Auth.GetAuthShort(auth), f);
            //获取账户下用户信息  API：获取账户下用户信息    数据领域：快照数据
            getUser.StartRunFunction = (f, b) => DownloadUserInfo(Auth.GetAuthShort(auth), f);


            //获取原创创意创意曝光报表   API：获取原创创意粒度报表
            getOpen.StartRunFunction = (f, b) => DownloadOpenGranularity(Auth.GetAuthShort(auth), f);
            //获取视频库
            getVideo.StartRunFunction = (f, b) => DownloadVideo(Auth.GetAuthShort(auth), f);
            //获取图片库
            getImage.StartRunFunction = (f, b) => DownloadImage(Auth.GetAuthShort(auth), f);
            //获取推广素材   API：获取推广素材
            getMaterial.StartRunFunction = (f, b) => DownloadProductMaterial(Auth.GetAuthShort(auth), f);
            //获取自定义空间    获取自定义空间   
            getSpace.StartRunFunction = (f, b) => DownloadCustomSpace(Auth.GetAuthShort(auth), f);
            //获取拆分占位统计    API：获取拆分占位统计
            getSplit.StartRunFunction = (f, b) => DownloadSplitStat(Auth.GetAuthShort(auth), f);
            //获取过滤词        API：获取过滤词
            getFiltr.StartRunFunction = (f, b) => DownloadFiltr(Auth.GetAuthShort(auth), f);
            //获取负向创意     API：获取负向创意
            getNegativeCreative.StartRunFunction = (f, b) => DownloadNegativeCreative(Auth.GetAuthShort(auth), f);
            //获取转化目标ID    API：查询转化目标
            getTransfer.StartRunFunction = (f, b) => DownloadTransferConfig(Auth.GetAuthShort(auth), f);
            //获取行业属性       API：获取行业属性信息
            getTarget.StartRunFunction = (f, b) => DownloadTargetStat(Auth.GetAuthShort(auth), f);
            //获取诊断信息    API：获取诊断信息
            getDiagnosis.StartRunFunction = (f, b) => DownloadAccountDiagnosisLevel(Auth.GetAuthShort(auth), f);
        }
        #endregion

        #region // 报表

        /// <summary>
        /// Picks the source by whole calendar days between today and the start date. For example,
        /// if today is the 10th, a start on the 4th gives 6 days and uses the paged detail
        /// download, while a start on the 3rd gives 7 days and uses the report file. A start date
        /// in the future gives a negative count and also uses the detail download. The end date
        /// plays no part in the choice.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadAccountReport(Auth auth, DownReport down, ProgressGroup download)
        {
            //下载明细报表 6天内时间在明细表。 其他时间在报表文件表
            if ((DateTime.Now.Date - down.StartDate.Date).Days <= 6)
            {
                this.DownloadKsAccountReport(auth, down, download);
                return;
            }
            this.DownloadAccountReportFile(auth, down, download);
        }
        /// <summary>
        /// Applies the same six-day rule, choosing between the ad group detail chain and the ad
        /// group report file.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadGroupReport(Auth auth, DownReport down, ProgressGroup download)
        {
            //下载明细报表 6天内时间在明细表。 其他时间在报表文件表
            if ((DateTime.Now.Date - down.StartDate.Date).Days <= 6)
            {
                this.DownloadKsGroupReport(auth, down, download);
                return;
            }
            this.DownloadGroupReportFile(auth, down, download);
        }
        /// <summary>
        /// Applies the same six-day rule for plan data, choosing between DownloadKsPlanReport and
        /// DownloadPlanReportFile.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadPlanReport(Auth auth, DownReport down, ProgressGroup download)
        {
            //下载明细报表 6天内时间在明细表。 其他时间在报表文件表
            if ((DateTime.Now.Date - down.StartDate.Date).Days <= 6)
            {
                this.DownloadKsPlanReport(auth, down, download);
                return;
            }
            this.DownloadPlanReportFile(auth, down, download);
        }
        /// <summary>
        /// Applies the same six-day rule for creative data, choosing between the paged detail chain
        /// and the creative report file.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadIdeaReport(Auth auth, DownReport down, ProgressGroup download)
        {
            //下载明细报表 6天内时间在明细表。 其他时间在报表文件表
            if ((DateTime.Now.Date - down.StartDate.Date).Days <= 6)
            {
                this.DownloadKsIdeaReport(auth, down, download);
                return;
            }
            this.DownloadIdeaReportFile(auth, down, download);
        }
        /// <summary>
        /// Applies the same six-day rule for original-creative exposure data.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadAdvIdeaReport(Auth auth, DownReport down, ProgressGroup download)
        {
            //下载明细报表 6天内时间在明细表。 其他时间在报表文件表
            if ((DateTime.Now.Date - down.StartDate.Date).Days <= 6)
            {
                this.DownloadKsAdvIdeaReport(auth, down, download);
                return;
            }
            this.DownloadAdvIdeaReportFile(auth, down, download);
        }


        #region // 账户数据

        /// <summary>
        /// Wires a two-step loop. The fetch step pulls one batch through GetAccountReport, and the
        /// store step writes that batch and, while the fetch step's End is false, re-arms the fetch
        /// step with the next page. SetChild is used here rather than AddChild, and the group's
        /// start function is replaced, so this method sets up the group for the account report
        /// alone.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadKsAccountReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {

            //1. 账户授权信息        
            var getReport = new Progress("下载账户报表");
            var addReport = new Progress("写账户报表数据到库");

            // The store step follows the fetch step, so each batch is written before the store
            // step triggers the next fetch.
            getReport.SetNext(addReport);

            //设置子动作
            progressGroup.SetChild(getReport, addReport);

            //增加动作具体内容
            progressGroup.SetStartRunFunction((f, b) => { getReport.Run(false); });
            //获取账户报表
            getReport.SetStartRunFunction((f, b) => { GetAccountReport(Auth.GetAuthShort(auth), down, getReport); });

            //账户报表数据入库
            addReport.SetStartRunFunction((f, b) =>
            {
                SetLog(string.Format(@"写账户报表数据到库"));
                // Data must hold a List<AccountKsReport>. Anything else becomes null under the as
                // cast, and the Select on the next line then throws.
                var data = getReport.Data as List<AccountKsReport>;
                // The same batch goes to two stores in turn: AddReport receives it as ObjectIndex
                // items, and then the base class's AddKsAccountReport receives it as typed rows.
                this.AddReport<AccountKsReport>(data.Select(v => v as ObjectIndex).ToList());
                base.AddKsAccountReport(Auth.GetAuthShort(auth), data);

                // End is checked only after the batch is stored, so the last batch is written too.
                // When End is not false, nothing re-arms the fetch step and the loop ends.
                if (getReport.End is false)
                {
                    //下载第二页
                    var page = (getReport.ObjTag.ToInt((int p) => p) + 1).ToString();
                    // The tag is replaced as a whole. It keeps the date range, cut to dates only,
                    // and adds the new page number as a string.
                    var objTag = new { startDate = down.StartDate.Date, endDate = down.EndDate.Date, page = page };
                    getReport.ObjTag = objTag;
                    // SetStart(true) on the fetch step is the only call here that can start
                    // another round.
                    getReport.SetStart(true);
                }
            });
        }
        /// <summary>
        /// The returned sequence is discarded by the fetch step's start function; the store step
        /// reads the rows from getReport.Data instead. The fetch step and 2000 are passed to
        /// GetByPage together with the page callback.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IEnumerable<AccountKsReport> GetAccountReport(Auth auth, DownReport down, Progress getReport)
        {
            return OperManager.GetByPage<AccountKsReport>((page, pageSize) =>
            {
                // StartDate and EndDate reach the API with their time of day, while the paging tag
                // keeps only their dates.
                var v = DownloadReport<AccountKsReport>.AccountReport(auth, down.StartDate, down.EndDate, page, pageSize);
                // Logs the current page against v.Item1 as the second figure. Only v.Item2 is
                // returned to GetByPage.
                SetLog(string.Format(@"账户汇总(页数{0}/{1})", page, v.Item1));
                return v.Item2;
            }, getReport, 2000);
        }

        #endregion

        #region // 计划数据

        /// <summary>
        /// Has the same fetch/store loop as the account report, with plan rows; only the row type,
        /// the log text and the store methods differ.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadKsPlanReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {

            //1. 账户授权信息        
            var getReport = new Progress("下载计划报表");
            var addReport = new Progress("写计划报表数据到库");

            getReport.SetNext(addReport);

            //设置子动作
            progressGroup.SetChild(getReport, addReport);

            //增加动作具体内容
            progressGroup.SetStartRunFunction((f, b) => { getReport.Run(false); });
            //获取计划报表
            getReport.SetStartRunFunction((f, b) => { GetPlanReport(Auth.GetAuthShort(auth), down, getReport); });

            //计划报表数据入库
            addReport.SetStartRunFunction((f, b) =>
            {
                SetLog(string.Format(@"写计划报表数据到库"));
                // As with the account rows, Data must be a List<PlanKsReport>, or the cast yields
                // null and Select throws.
                var data = getReport.Data as List<PlanKsReport>;
                this.AddReport<PlanKsReport>(data.Select(v => v as ObjectIndex).ToList());
                base.AddKsPlanReport(Auth.GetAuthShort(auth), data);

                // Re-arms the fetch step only while End is false; the page count moves up by one
                // for each round.
                if (getReport.End is false)
                {
                    //下载第二页
                    var page = (getReport.ObjTag.ToInt((int p) => p) + 1).ToString();
                    var objTag = new { startDate = down.StartDate.Date, endDate = down.EndDate.Date, page = page };
                    getReport.ObjTag = objTag;
                    getReport.SetStart(true);
                }
            });
        }
        /// <summary>
        /// Pages plan rows the same way as GetAccountReport. Its return value is likewise unused by
        /// the fetch step.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IEnumerable<PlanKsReport> GetPlanReport(Auth auth, DownReport down, Progress getReport)
        {
            return OperManager.GetByPage<PlanKsReport>((page, pageSize) =>
            {
                var v = DownloadReport<PlanKsReport>.PlanReport(auth, down.StartDate, down.EndDate, page, pageSize);
                SetLog(string.Format(@"计划层级(页数{0}/{1})", page, v.Item1));
                return v.Item2;
            }, getReport, 2000);
        }
        #endregion

        #region // 推广组

        /// <summary>
        /// Has the same fetch/store loop with ad group rows. The start function body is spread over
        /// several lines but does the same as the others: it runs the fetch step with Run(false).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadKsGroupReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            //1. 账户授权信息        
            var getReport = new Progress("下载推广组报表");
            var addReport = new Progress("写推广组报表数据到库");

            getReport.SetNext(addReport);

            //设置子动作
            progressGroup.SetChild(getReport, addReport);

            //增加动作具体内容
            progressGroup.SetStartRunFunction((f, b) =>
            {
                getReport.Run(false);
            });
            //获取推广组
            getReport.SetStartRunFunction((f, b) => { GetGroupReport(Auth.GetAuthShort(auth), down, getReport); });

            //推广组数据入库
            addReport.SetStartRunFunction((f, b) =>
            {
                SetLog(string.Format(@"写推广组报表数据到库"));
                // Data must be a List<GroupKsReport>; any other type becomes null and the Select
                // below throws.
                var data = getReport.Data as List<GroupKsReport>;
                this.AddReport<GroupKsReport>(data.Select(v => v as ObjectIndex).ToList());
                base.AddKsGroupReport(Auth.GetAuthShort(auth), data);

                // Stores each batch before deciding on another round, so no batch is skipped when
                // End turns true.
                if (getReport.End is false)
                {
                    //下载第二页
                    var page = (getReport.ObjTag.ToInt((int p) => p) + 1).ToString();
                    var objTag = new { startDate = down.StartDate.Date, endDate = down.EndDate.Date, page = page };
                    getReport.ObjTag = objTag;
                    getReport.SetStart(true);
                }
            });
        }
        /// <summary>
        /// Pages ad group rows with the fetch step and 2000, logging the current page against
        /// v.Item1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IEnumerable<GroupKsReport> GetGroupReport(Auth auth, DownReport down, Progress getReport)
        {
            return OperManager.GetByPage<GroupKsReport>((page, pageSize) =>
            {
                var v = DownloadReport<GroupKsReport>.GroupReport(auth, down.StartDate, down.EndDate, page, pageSize);
                SetLog(string.Format(@"推广组(页数{0}/{1})", page, v.Item1));
                return v.Item2;
            }, getReport, 2000);
        }

        #endregion

        #region // 创意

        /// <summary>
        /// Has the same fetch/store loop with creative rows, stored through AddReport and
        /// AddKsIdeaReport.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadKsIdeaReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            //1. 账户授权信息        
            var getReport = new Progress("下载创意报表");
            var addReport = new Progress("写创意报表数据到库");

            getReport.SetNext(addReport);

            //设置子动作
            progressGroup.SetChild(getReport, addReport);

            //增加动作具体内容
            progressGroup.SetStartRunFunction((f, b) => { getReport.Run(false); });
            //获取创意
            getReport.SetStartRunFunction((f, b) => { GetIdeaReport(Auth.GetAuthShort(auth), down, getReport); });

            //创意数据入库
            addReport.SetStartRunFunction((f, b) =>
            {
                SetLog(string.Format(@"写创意报表数据到库"));
                var data = getReport.Data as List<IdeaKsReport>;
                this.AddReport<IdeaKsReport>(data.Select(v => v as ObjectIndex).ToList());
                base.AddKsIdeaReport(Auth.GetAuthShort(auth), data);

                // Another round happens only while the fetch step's End is false, with the tag
                // rebuilt around page plus one.
                if (getReport.End is false)
                {
                    //下载第二页
                    var page = (getReport.ObjTag.ToInt((int p) => p) + 1).ToString();
                    var objTag = new { startDate = down.StartDate.Date, endDate = down.EndDate.Date, page = page };
                    getReport.ObjTag = objTag;
                    getReport.SetStart(true);
                }
            });

        }
        /// <summary>
        /// Pages creative rows. v.Item1 appears only in the log; v.Item2 is the page content.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IEnumerable<IdeaKsReport> GetIdeaReport(Auth auth, DownReport down, Progress getReport)
        {
            return OperManager.GetByPage<IdeaKsReport>((page, pageSize) =>
            {
                var v = DownloadReport<IdeaKsReport>.IdeaReport(auth, down.StartDate, down.EndDate, page, pageSize);
                SetLog(string.Format(@"创意(页数{0}/{1})", page, v.Item1));
                return v.Item2;
            }, getReport, 2000);
        }
        #endregion


        #region // 原创创意曝光数据

        /// <summary>
        /// Has the same fetch/store loop with original-creative exposure rows, stored through
        /// AddReport and AddKsAdvIdeaReport.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadKsAdvIdeaReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            //1. 账户授权信息        
            var getReport = new Progress("下载原创创意曝光报表");
            var addReport = new Progress("写原创创意曝光报表数据到库");

            getReport.SetNext(addReport);

            //设置子动作
            progressGroup.SetChild(getReport, addReport);

            //增加动作具体内容
            progressGroup.SetStartRunFunction((f, b) => { getReport.Run(false); });
            //获取创意
            getReport.SetStartRunFunction((f, b) => { GetAdvIdeaReport(Auth.GetAuthShort(auth), down, getReport); });

            //创意数据入库
            addReport.SetStartRunFunction((f, b) =>
            {
                SetLog(string.Format(@"写原创创意曝光报表数据到库"));
                // Data must be a List<AdvIdeaKsReport>, or the as cast yields null and the Select
                // throws.
                var data = getReport.Data as List<AdvIdeaKsReport>;
                this.AddReport<AdvIdeaKsReport>(data.Select(v => v as ObjectIndex).ToList());
                base.AddKsAdvIdeaReport(Auth.GetAuthShort(auth), data);

                // The fetch step is re-armed with the next page only while End is false.
                if (getReport.End is false)
                {
                    //下载第二页
                    var page = (getReport.ObjTag.ToInt((int p) => p) + 1).ToString();
                    var objTag = new { startDate = down.StartDate.Date, endDate = down.EndDate.Date, page = page };
                    getReport.ObjTag = objTag;
                    getReport.SetStart(true);
                }
            });

        }
        /// <summary>
        /// Pages exposure rows like the other getters, and logs with the same label as the creative
        /// getter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IEnumerable<AdvIdeaKsReport> GetAdvIdeaReport(Auth auth, DownReport down, Progress getReport)
        {
            return OperManager.GetByPage<AdvIdeaKsReport>((page, pageSize) =>
            {
                var v = DownloadReport<AdvIdeaKsReport>.AdvIdeaReport(auth, down.StartDate, down.EndDate, page, pageSize);
                SetLog(string.Format(@"创意(页数{0}/{1})", page, v.Item1));
                return v.Item2;
            }, getReport, 2000);
        }
        #endregion



        #region // 报表文件

        /// <summary>
        /// Delegates the whole file download to DownloadReportFile. It passes a numeric report type
        /// and level, a logger, a row factory and a store method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadAccountReportFile(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            // reportType and level are passed as a pair; each report kind below uses its own pair.
            int reportType = 2;
            int level = 1;
            // The logger writes the label s, the four ids of the index row i and the data id. The
            // factory ignores its three arguments and returns an empty AccountKsReport.
            // AccountReport_AddArray is the store method handed over.
            DownloadReportFile<AccountKsReport, AccountKsReportIndex>(auth, reportType, level, down, progressGroup, (s, id, i) => SetLog(string.Format(@"账户({0})：AccountId{1}；CampaignId_{2}；AdgroupId_{3}；CreativeId_{4}；DataId_{5};", s, i.AccountId, i.CampaignId, i.AdgroupId, i.CreativeId, id)), (p, h, i) => new AccountKsReport(), DataManager.Methods.AccountReport_AddArray);
        }
        /// <summary>
        /// Has the same delegation for ad group rows, with their own type and level pair and
        /// GroupReport_AddArray as the store method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadGroupReportFile(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            int reportType = 10;
            int level = 3;
            DownloadReportFile<GroupKsReport, GroupKsReportIndex>(auth, reportType, level, down, progressGroup, (s, id, i) => SetLog(string.Format(@"账户({0})：AccountId{1}；CampaignId_{2}；AdgroupId_{3}；CreativeId_{4}；DataId_{5};", s, i.AccountId, i.CampaignId, i.AdgroupId, i.CreativeId, id)), (p, h, i) => new GroupKsReport(), DataManager.Methods.GroupReport_AddArray);
        }
        /// <summary>
        /// Plan rows use GroupKsReport's neighbour PlanKsReport, their own type and level pair, and
        /// PlanReport_AddArray.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadPlanReportFile(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            int reportType = 11;
            int level = 2;
            DownloadReportFile<PlanKsReport, PlanKsReportIndex>(auth, reportType, level, down, progressGroup, (s, id, i) => SetLog(string.Format(@"账户({0})：AccountId{1}；CampaignId_{2}；AdgroupId_{3}；CreativeId_{4}；DataId_{5};", s, i.AccountId, i.CampaignId, i.AdgroupId, i.CreativeId, id)), (p, h, i) => new PlanKsReport(), DataManager.Methods.PlanReport_AddArray);
        }
        /// <summary>
        /// Creative rows are passed with IdeaKsReportIndex as the index type and
        /// IdeaReport_AddArray as the store method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadIdeaReportFile(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            int reportType = 12;
            int level = 4;
            DownloadReportFile<IdeaKsReport, IdeaKsReportIndex>(auth, reportType, level, down, progressGroup, (s, id, i) => SetLog(string.Format(@"账户({0})：AccountId{1}；CampaignId_{2}；AdgroupId_{3}；CreativeId_{4}；DataId_{5};", s, i.AccountId, i.CampaignId, i.AdgroupId, i.CreativeId, id)), (p, h, i) => new IdeaKsReport(), DataManager.Methods.IdeaReport_AddArray);
        }

        /// <summary>
        /// Exposure rows are passed with AdvIdeaKsReportIndex as the index type and
        /// AdvIdeaReport_AddArray as the store method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadAdvIdeaReportFile(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            int reportType = 13;
            int level = 10;
            DownloadReportFile<AdvIdeaKsReport, AdvIdeaKsReportIndex>(auth, reportType, level, down, progressGroup, (s, id, i) => SetLog(string.Format(@"账户({0})：AccountId{1}；CampaignId_{2}；AdgroupId_{3}；CreativeId_{4}；DataId_{5};", s, i.AccountId, i.CampaignId, i.AdgroupId, i.CreativeId, id)), (p, h, i) => new AdvIdeaKsReport(), DataManager.Methods.AdvIdeaReport_AddArray);
        }
        #endregion

        #endregion

        // Report kinds this platform does not offer: MyDownload calls every IDownload member for each
        // platform, and, as with the other empty Download*Report methods, such a kind downloads nothing.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadKeywordReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }

        /// <summary>
        /// Sets no child steps and no start function, so this method leaves the progress group it
        /// receives unchanged; the same holds for each empty method below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadSearchwordReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadConvReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadConvCustomReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadBribevikReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DownloadKeywordHourReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }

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
