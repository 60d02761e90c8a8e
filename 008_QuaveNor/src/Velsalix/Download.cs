/*
 * Builds the step chains that pull a Velsalix account's structure and reports into local storage.
 * The full download asks BulkJobService for a task, polls TaskService once a second until the file
 * is generated, fetches the file over HTTP, then parses the plan, group, keyword and idea files
 * and stores their rows in batches through DataManager.Methods. Each report method passes
 * setProgress three things: a header-to-column mapper, a row-to-model builder and a store call.
 * setProgress then runs one fixed sequence through ReportService: request, poll, header fetch,
 * download and store. Conversion reports go to the Xiaolu Download object, and four report methods
 * add no steps. A chain starts when progressGroup's start function calls getFile.Run().
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Prilarix.Common;
using QuaveNor;
using QuaveNor.Model;
using QuaveNor.Velsalix.Api;
using Xiaolu = QuaveNor.Ellanix;

namespace QuaveNor.Velsalix
{
    using ReportService = QuaveNor.Velsalix.Api.ReportService;
    /// <summary>
    /// Velsalix implementation of IDownload. Each public method builds a chain of Progress steps on
    /// the given ProgressGroup. Each step reads the previous step's Tag and leaves its own result
    /// in Tag for the next step.
    /// </summary>
    public class Download : BasicApiVelsalix, IDownload
    {
        /// <summary>
        /// These service objects are static, so every Download instance and every chain built here
        /// shares the same BulkJobService, ReportService, TaskService and Xiaolu Download
        /// instances.
        /// </summary>
        private static readonly BulkJobService bulkJobService = new BulkJobService();
        private static readonly ReportService reportService = new ReportService();
        private static readonly TaskService taskService = new TaskService();
        private static readonly Xiaolu.Download xiaoluDownload = new Xiaolu.Download();

        /// <summary>
        /// Builds the full-account chain without running it. The steps run in this order: getFile,
        /// fileStatus, downFileUrl, the optional delLocalData, then accountInfo and downFile, and
        /// downFile feeds all four parsing steps. getFile leaves the task id as a long in Tag, and
        /// fileStatus forwards the same id. downFileUrl leaves an object[] of fileId, accessToken
        /// and headers. downFile leaves a string[4], and each parsing step reads its own slot of
        /// it.
        /// </summary>
        public void DownloadAccountFull(Auth auth, AccountDown downInfo, ProgressGroup progressGroup)
        {
            // All nine steps are created before any delegate is assigned, because the delegates
            // below link to and update one another through these locals.
            Progress getFile = new Progress("生成数据文件", null);
            Progress fileStatus = new Progress("等待文件生成", null);
            Progress downFileUrl = new Progress("下载文件链接", null);
            Progress accountInfo = new Progress("获取账户信息", null);
            Progress downFile = new Progress("下载数据文件", null)
            {
                ValueType = ProgressValueType.Value
            };
            Progress csvPlan = new Progress("解析推广计划", null);
            Progress csvGroup = new Progress("解析推广组", null);
            Progress csvKeyword = new Progress("解析关键词", null);
            Progress csvIdea = new Progress("解析创意", null);

            // These links say only which steps follow which. The link out of downFileUrl is set
            // further down, because it depends on DelLocalData.
            getFile.SetNext(new IProgress[] { fileStatus });
            fileStatus.SetNext(new IProgress[] { downFileUrl });
            // All four parsing steps follow downFile, and each reads a fixed slot of downFile's
            // string[4] Tag. Their order in this array therefore does not change which file each
            // step parses.
            downFile.SetNext(new IProgress[]{
               csvPlan,
               csvGroup,
               csvKeyword,
               csvIdea
            });
            // Only the first three steps are registered here. The rest are added afterwards with
            // AddChild, so that delLocalData, when present, is registered between downFileUrl and
            // accountInfo.
            progressGroup.SetChild(new IProgress[]{
                getFile,
                fileStatus,
                downFileUrl
            });
            // When DelLocalData is set, a delete step is placed between downFileUrl and its two
            // followers. Otherwise downFileUrl links straight to accountInfo and downFile.
            if (downInfo.DelLocalData)
            {
                Progress delLocalData = new Progress("处理本地数据", null);
                delLocalData.StartRunFunction = delegate(Progress task, IProgress parent)
                {
                    // This pass-through is required. With this step in place it becomes downFile's
                    // parent, and downFile casts its parent's Tag to the object[] that downFileUrl
                    // produced.
                    task.Tag = parent.Tag;
                    // Groups, plans, ideas and keywords are deleted in that order, each with a
                    // freshly constructed delete argument. Because || short-circuits, the first
                    // negative result skips the remaining deletes and the step ends in Error.
                    if (DataManager.Methods.GroupInfo_Delete(auth, new GroupDelete()) < 0 || DataManager.Methods.PlanInfo_Delete(auth, new PlanDelete()) < 0 || DataManager.Methods.IdeaInfo_Delete(auth, new IdeaDelete()) < 0 || DataManager.Methods.KeywordInfo_Delete(auth, new KeywordDelete()) < 0)
                    {
                        return ProgressState.Error;
                    }
                    return ProgressState.Complete;
                };
                downFileUrl.SetNext(new IProgress[] { delLocalData });
                delLocalData.SetNext(new IProgress[] { accountInfo, downFile });
                progressGroup.AddChild(new IProgress[] { delLocalData });
            }
            else
            {
                downFileUrl.SetNext(new IProgress[] { accountInfo, downFile });
            }
            progressGroup.AddChild(new IProgress[]{
                accountInfo,
                downFile,
                csvPlan,
                csvGroup,
                csvKeyword,
                csvIdea
            });
            // Starting the group runs only getFile. Every later step is reached through the
            // SetNext links above.
            progressGroup.StartRunFunction = delegate(IProgress parent)
            {
                getFile.Run();
            };
            // Requests a bulk job for the plans in downInfo.Ids. Result's success callback stores
            // the returned taskId in Tag, and fileStatus casts that Tag to long. A Status of 0 is
            // the only outcome treated as success.
            getFile.StartRunFunction = delegate(Progress task, IProgress parent)
            {
                var Return = this.Result(auth, delegate(AuthHeader head)
                {
                    return bulkJobService.getAllObjects(head, new Velsalix.Api.BulkJobService.BulkJobRequestType
                    {
                        campaignIds = downInfo.Ids
                    });
                }, delegate(Velsalix.Api.TaskService.getAllObjectsResponse data)
                {
                    task.Tag = data.taskId;
                });
                if (Return.Status == 0)
                {
                    task.SetText("任务生成成功");
                    return ProgressState.Complete;
                }
                else
                {
                    task.SetText("任务生成失败");
                    return ProgressState.Error;
                }
            };
            // Polls getTaskState once per second until the status equals TaskState.generated. The
            // loop ends only on that status, or on a call that returns a non-zero Status, which
            // makes the step end in Error.
            fileStatus.StartRunFunction = delegate(Progress task, IProgress parent)
            {
                if (parent == null || parent.State != ProgressState.Complete)
                {
                    return ProgressState.Error;
                }
                // The id is copied into this step's Tag before polling, so downFileUrl reads the
                // same value whatever happens in the loop.
                long fileId = (long)parent.Tag;
                // The start value must differ from TaskState.generated, or the loop body would
                // never run and no poll would happen.
                string isGenerated = TaskState.unGenerated;
                int showStarNum = 0;
                task.Tag = fileId;
                while (isGenerated != TaskState.generated)
                {
                    task.SetValue(0);
                    Thread.Sleep(1000);
                    var Return = this.Result(auth, delegate(AuthHeader head)
                    {
                        return taskService.getTaskState(head, fileId);
                    }, delegate(TaskService.getTaskStateResponse data)
                    {
                        isGenerated = data.status;
                    });
                    showStarNum++;
                    if (Return.Status != 0)
                    {
                        task.SetText("任务生成失败");
                        return ProgressState.Error;
                    }
                    else
                    {
                        // The star count follows the poll count modulo 4. Polls 1, 2 and 3 show
                        // one, two and three stars, poll 4 shows none, and poll 5 shows one again.
                        string starStr = "";
                        for (int i = 0; i < (showStarNum % 4); i++)
                        {
                            starStr += "*";
                        }
                        task.SetText("等待文件生成" + starStr);
                    }
                }
                task.SetText("任务生成成功");
                return ProgressState.Complete;
            };
            // Once the parent has completed, this step returns Complete unless the call throws.
            // Its Tag order (fileId, accessToken, headers) is what downFile indexes. The report
            // chain in setProgress uses a different order, headers, token, fileId.
            downFileUrl.StartRunFunction = delegate(Progress task, IProgress parent)
            {
                if (parent == null || parent.State != ProgressState.Complete)
                {
                    return ProgressState.Error;
                }
                long fileId = (long)parent.Tag;
                AuthHeader header = Convert(auth);
                string accessToken = default;
                // getDownloadHeaderInfo fills accessToken through the out parameter and returns
                // the header bytes. Both are needed by the HTTP download in downFile.
                byte[] headers = taskService.getDownloadHeaderInfo(header, fileId, out accessToken);
                task.SetValue(0);
                task.Tag = new object[]
                {
                    fileId,
                    accessToken,
                    headers
                };

                task.SetText("下载文件链接");
                return ProgressState.Complete;
            };
            // accountInfo never looks at its parent. It fetches the account info on its own and
            // keeps Return.Data in Tag, and no step built here reads that Tag.
            accountInfo.StartRunFunction = delegate(Progress task, IProgress parent)
            {
                var Return = QuaveNor.Account.Info(auth);
                if (Return.Status != 0)
                {
                    task.SetText("获取账户信息失败");
                    return ProgressState.Error;
                }
                task.Tag = Return.Data;
                task.SetText("获取账户信息成功");
                return ProgressState.Complete;
            };
            // Turns the header bytes and token from downFileUrl into a downloaded bulk file, then
            // into the four per-kind file paths the parsing steps expect.
            downFile.StartRunFunction = delegate(Progress task, IProgress parent)
            {
                if (parent == null || parent.State != ProgressState.Complete)
                {
                    return ProgressState.Error;
                }
                object[] objs = (object[])parent.Tag;
                // The folder level is fileId as text (objs[0]), so each bulk task downloads into
                // its own folder under Config.DataPath, in a file named after
                // TaskType.getAllObjects with the .iVS extension.
                string localFilePath = Path.Combine(Config.DataPath, objs[0].ToString(), TaskType.getAllObjects + ".iVS");
                task.Tag = localFilePath;
                string reportDir;
                // The headers come from objs[2] and the token from objs[1]. Besides writing
                // localFilePath, the download returns through reportDir the folder that
                // getReportFiles scans next.
                ProgressState state = task.DownVelsalixObejctFileByHttp((byte[])objs[2], (string)objs[1], localFilePath, out reportDir);
                // Tag is replaced by the four paths whatever the download state is. The parsing
                // steps read those paths only after checking that this step completed.
                task.Tag = getReportFiles(reportDir);
                return state;
            };
            // Streams parsed plans from files[0] and stores them in batches. A batch is written
            // once it holds 5000 rows (Count > 4999), and the leftover rows are written after the
            // loop. For 12,000 plans, the stores receive 5000, 5000 and 2000 rows, and n reaches
            // 5000, 10000 and 12000. The source file is queued for deletion only after the last
            // batch.
            csvPlan.StartRunFunction = delegate(Progress task, IProgress parent)
            {
                if (parent == null || parent.State != ProgressState.Complete)
                {
                    return ProgressState.Error;
                }
                string[] files = (string[])parent.Tag;
                task.Tag = files[0];
                int n = 0;
                List<PlanInfo> planInfos = new List<PlanInfo>();
                foreach (PlanInfo p in parsePlanFile(auth, task, files[0]))
                {
                    planInfos.Add(p);
                    if (planInfos.Count > 4999)
                    {
                        DataManager.Methods.PlanInfo_AddArray(auth, planInfos.ToArray());
                        n += planInfos.Count;
                        planInfos.Clear();
                        csvPlan.SetValue(n);
                    }
                }
                if (planInfos.Count > 0)
                {
                    DataManager.Methods.PlanInfo_AddArray(auth, planInfos.ToArray());
                    n += planInfos.Count;
                    planInfos.Clear();
                    csvPlan.SetValue(n);
                }
                FileManager.AsynDeleteFile(new string[]
                {
                    files[0]
                });
                return ProgressState.Complete;
            };
            // Reads files[1]. Its batch threshold is Count > 500, so every full batch holds 501
            // rows. For example, 1,200 groups are stored as 501, 501 and 198 rows.
            csvGroup.StartRunFunction = delegate(Progress task, IProgress parent)
            {
                if (parent == null || parent.State != ProgressState.Complete)
                {
                    return ProgressState.Error;
                }
                string[] files = (string[])parent.Tag;
                task.Tag = files[1];
                int n = 0;
                List<GroupInfo> groupInfos = new List<GroupInfo>();
                foreach (GroupInfo g in parseGroupFile(task, files[1]))
                {
                    groupInfos.Add(g);
                    if (groupInfos.Count > 500)
                    {
                        DataManager.Methods.GroupInfo_AddArray(auth, groupInfos.ToArray());
                        n += groupInfos.Count;
                        groupInfos.Clear();
                        csvPlan.SetValue(n);
                    }
                }
                if (groupInfos.Count > 0)
                {
                    DataManager.Methods.GroupInfo_AddArray(auth, groupInfos.ToArray());
                    n += groupInfos.Count;
                    groupInfos.Clear();
                    csvPlan.SetValue(n);
                }
                FileManager.AsynDeleteFile(new string[]
                {
                    files[1]
                });
                return ProgressState.Complete;
            };
            // Reads files[3], the idea slot, with the same 5000-row batches as plans. Its file is
            // queued for deletion after the final remainder has been stored.
            csvIdea.StartRunFunction = delegate(Progress task, IProgress parent)
            {
                if (parent == null || parent.State != ProgressState.Complete)
                {
                    return ProgressState.Error;
                }
                string[] files = (string[])parent.Tag;
                task.Tag = files[3];
                int n = 0;
                List<IdeaInfo> ideaInfos = new List<IdeaInfo>();
                foreach (IdeaInfo k in parseIdeaFile(task, files[3]))
                {
                    ideaInfos.Add(k);
                    if (ideaInfos.Count > 4999)
                    {
                        DataManager.Methods.IdeaInfo_AddArray(auth, ideaInfos.ToArray());
                        n += ideaInfos.Count;
                        ideaInfos.Clear();
                        csvPlan.SetValue(n);
                    }
                }
                if (ideaInfos.Count > 0)
                {
                    DataManager.Methods.IdeaInfo_AddArray(auth, ideaInfos.ToArray());
                    n += ideaInfos.Count;
                    ideaInfos.Clear();
                    csvPlan.SetValue(n);
                }
                FileManager.AsynDeleteFile(new string[]
                {
                    files[3]
                });
                return ProgressState.Complete;
            };
            // Reads files[2], the keyword slot, with 5000-row batches. n counts the stored
            // keywords, and the file is queued for deletion after the remainder has been stored.
            csvKeyword.StartRunFunction = delegate(Progress task, IProgress parent)
            {
                if (parent == null || parent.State != ProgressState.Complete)
                {
                    return ProgressState.Error;
                }
                string[] files = (string[])parent.Tag;
                task.Tag = files[2];
                int n = 0;
                List<KeywordInfo> keywordInfos=new List<KeywordInfo>();
                foreach(KeywordInfo k in parseKeywordFile(task, files[2]))
                {
                    keywordInfos.Add(k);
                    if (keywordInfos.Count > 4999)
                    {
                        DataManager.Methods.KeywordInfo_AddArray(auth, keywordInfos.ToArray());
                        n += keywordInfos.Count;
                        keywordInfos.Clear();
                        csvPlan.SetValue(n);
                    }
                }
                if (keywordInfos.Count > 0)
                {
                    DataManager.Methods.KeywordInfo_AddArray(auth, keywordInfos.ToArray());
                    n += keywordInfos.Count;
                    keywordInfos.Clear();
                    csvPlan.SetValue(n);
                }
                FileManager.AsynDeleteFile(new string[]
                {
                    files[2]
                });
                return ProgressState.Complete;
            };
        }

        /// <summary>
        /// Account info is fetched once per call, before any row is parsed. Its RegionTarget is
        /// then reused for every plan whose first region entry is 1. The parse is comma-separated:
        /// action records header positions, and func turns each row into a PlanInfo.
        /// </summary>
        private IEnumerable<PlanInfo> parsePlanFile(Auth auth, Progress task, string file)
        {
            Account account = new Account();
            var accountResult = account.Info(auth);
            // action is called for each header cell. A listed name stores that cell's column
            // number i in one field of the index, and any other header gets no index entry.
            return new MyDataParse<PlanInfo, VelsalixPlanIndex>{action=delegate(string key, int i, VelsalixPlanIndex index)
            {
                switch (key)
                {
                case "计划id":
                    index.c2t500NFEuI = i;
                    break;
                case "预算":
                    index.pqs5012nXN1 = i;
                    break;
                case "地域设置":
                    index.PUE50Htq7DH = i;
                    break;
                case "投放时段":
                    index.fu250fl8jxO = i;
                    break;
                case "否定关键词":
                    index.bNH50FSoRbn = i;
                    break;
                case "推广组个数":
                    index.yDo50nXXqvb = i;
                    break;
                case "计划创建时间":
                    index.oEP509tJEiY = i;
                    break;
                case "计划开始时间":
                    index.ONV50Y5v8HP = i;
                    break;
                case "计划结束时间":
                    index.GdX50bjHoQn = i;
                    break;
                case "设备":
                    index.uVB50NTWa3K = i;
                    break;
                case "推广方式":
                    index.XkB505AbNo3 = i;
                    break;
                default:
                    break;
                }
            },func=delegate(int aline, string[] arry, VelsalixPlanIndex ind)
            {
                // The step's value is the current line number passed in as aline, not a count of
                // stored rows. The stored count is set separately by csvPlan.
                task.SetValue(aline);
                AdapterPlanFile adapter = new AdapterPlanFile(arry, ind);
                PlanInfo planInfo = adapter.ToModel();
                // Region fields follow four cases. A null target leaves RegionType null. An empty
                // target becomes the single entry 10009999 with RegionType 1. A first entry of 1
                // is replaced by the account's RegionTarget with RegionType 0. Any other target is
                // kept as it is, with RegionType 2.
                if (planInfo.RegionTarget!= null)
                {
                    if (planInfo.RegionTarget.Length < 1)
                    {
                        planInfo.RegionTarget = new int[]
                        {
                            10009999
                        };
                        planInfo.RegionType = new int?(1);
                    }
                    else if (planInfo.RegionTarget[0] == 1)
                    {
                        planInfo.RegionTarget = accountResult.Data.RegionTarget;
                        planInfo.RegionType = new int?(0);
                    }
                    else
                    {
                        planInfo.RegionType = new int?(2);
                    }
                }
                else
                {
                    planInfo.RegionType = null;
                }
                return planInfo;
            }}.FromFile(file, ',');
        }

        /// <summary>
        /// Uses the same two-delegate parse as parsePlanFile, but the adapter's GroupInfo is
        /// returned as built, and no account lookup is needed. Unlisted headers are skipped.
        /// </summary>
        private IEnumerable<GroupInfo> parseGroupFile(Progress task, string file)
        {
            return new MyDataParse<GroupInfo, VelsalixGroupIndex>{	action=delegate(string key, int i, VelsalixGroupIndex index)
            {
                switch(key)
                {
                case "计划id":
                    index.QS8NpZE5mZI=i;
                    break;
                case "推广组id":
                    index.E2bNpTfOp4t=i;
                    break;
                case "推广地域":
                    index.hUjNpp1C7vP=i;
                    break;
                case "开始时间":
                    index.qsXNpojSkpJ=i;
                    break;
                case "创意个数":
                    index.g40NpWvlnLN=i;
                    break;
                case "关键词个数":
                    index.TDrNpe05Hrw=i;
                    break;
                case "创建时间":
                    index.xi8NpayqRfO=i;
                    break;
                case "更新时间":
                    index.gZuNphATPJS=i;
                    break;
                case "设备":
                    index.albNpE0esQC=i;
                    break;
                case "推广方式":
                    index.UtCNpz0WMxF=i;
                    break;
                case "推广组名称":
                    index.Xe5No0lPBCs=i;
                    break;
                case "出价":
                    index.jgeNo1K9R6k=i;
                    break;
                case "推广组状态":
                    index.PGVNoHSW86X=i;
                    break;
                default:
                    break;
                }
            }, func=delegate(int aline, string[] arry, VelsalixGroupIndex ind)
            {
                task.SetValue(aline);
                AdapterGroupFile adapter = new AdapterGroupFile(arry, ind);
                return adapter.ToModel();
            }}.FromFile(file, ',');
        }

        /// <summary>
        /// Uses the same pattern for keywords. Each listed header's column goes into the
        /// VelsalixKeywordIndex, and AdapterKeywordFile builds each KeywordInfo with no further
        /// changes.
        /// </summary>
        private IEnumerable<KeywordInfo> parseKeywordFile(Progress task, string file)
        {
            return new MyDataParse<KeywordInfo, VelsalixKeywordIndex>{action=delegate(string key, int i, VelsalixKeywordIndex ind)
            {
                switch(key)
                {
                case "计划id":
                    ind.qG0Nh0hOrny=i;
                    break;
                case "推广组id":
                    ind.EmXNh1ff9FW=i;
                    break;
                case "关键词id":
                    ind.DqqNhHb2T6k=i;
                    break;
                case "是否精确否定关键词":
                    ind.yYgNhfkTDJi=i;
                    break;
                case "关键词出价":
                    ind.QQcNhFK29nV=i;
                    break;
                case "关键词":
                    ind.KCCNhnaCVBe=i;
                    break;
                case "匹配模式":
                    ind.nm5Nh98qQtb=i;
                    break;
                case "访问url":
                    ind.TyINhYWqvlP=i;
                    break;
                case "移动访问url":
                    ind.CE4Nhb72c0u=i;
                    break;
                case "关键词状态":
                    ind.fcxNhNBjqGB=i;
                    break;
                case "创建时间":
                    ind.TEaNh57Bn6t=i;
                    break;
                case "更新时间":
                    ind.EbJNhcINF23=i;
                    break;
                case "行业id":
                    ind.kVuNhGHvSiS=i;
                    break;
                default:
                    break;
                }
            }, func=delegate(int aline, string[] arry, VelsalixKeywordIndex ind)
            {
                task.SetValue(aline);
                AdapterKeywordFile adapter = new AdapterKeywordFile(arry, ind);
                return adapter.ToModel();
            }}.FromFile(file, ',');
        }

        /// <summary>
        /// Uses the same pattern for ideas. Column positions from the header row feed
        /// AdapterIdeaFile, and the value shown is again the current line number.
        /// </summary>
        private IEnumerable<IdeaInfo> parseIdeaFile(Progress task, string file)
        {
            return new MyDataParse<IdeaInfo, VelsalixIdeaIndex>{action=delegate(string key, int i, VelsalixIdeaIndex ind)
            {
                switch(key)
                {
                case "计划id":
                    ind.jm6NeNWY1uW=i;
                    break;
                case "推广组id":
                    ind.iSUNecN16wJ=i;
                    break;
                case "创意id":
                    ind.y66NeBKeoLi=i;
                    break;
                case "标题":
                    ind.Yt8NeAbecmo=i;
                    break;
                case "描述":
                    ind.NVvNeDvfVJn=i;
                    break;
                case "访问url":
                    ind.P8iNeMcYkh7=i;
                    break;
                case "显示url":
                    ind.dWKNe8Xitng=i;
                    break;
                case "移动访问url":
                    ind.mPeNeqkZbHx=i;
                    break;
                case "创意状态":
                    ind.lXKNeg6ifep=i;
                    break;
                default:
                    break;
                }
            }, func=delegate(int aline, string[] arry, VelsalixIdeaIndex ind)
            {
                task.SetValue(aline);
                AdapterIdeaFile adapter = new AdapterIdeaFile(arry, ind);
                return adapter.ToModel();
            }}.FromFile(file, ',');
        }

        /// <summary>
        /// Account report: reportType 2 makes setProgress name the steps 账户. Each row gets
        /// auth.Plat and down.Device before ToModel, and rows are stored with
        /// AccountReport_AddArray.
        /// </summary>
        public void DownloadAccountReport(Auth auth, DownReport down,ProgressGroup progressGroup)
        {
            this.setProgress<AccountReport, AccountReportIndex>(auth, 2, 2, 5, down, progressGroup, delegate (string key, int i, AccountReportIndex index) {
                switch (key)
                {
                    case "日期":
                        index.SGGNQCyTUXp = i;
                        break;
                    case "推广计划ID":
                        index.r0XNQuARVE1 = i;
                        break;
                    case "展现量":
                        index.gyRNQSwnnOL = i;
                        break;
                    case "点击量":
                        index.af2NQ67OqLV = i;
                        break;
                    case "消费":
                        index.WPiNQIMR3QZ = i;
                        break;
                    default:
                        break;
                }
            }, delegate (int row, string[] arry, AccountReportIndex ind) {
                return new AdapterAccountReportFile(arry, ind)
                {   Plat=(int)auth.Plat, 
                    Device= down.Device
                }.ToModel();
            }, DataManager.Methods.AccountReport_AddArray);
        }

        /// <summary>
        /// reportType 10 makes setProgress name the steps 推广计划. Unlike the account report, each row
        /// gets auth.AccountId and down.Device, and no Plat.
        /// </summary>
        public void DownloadPlanReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            this.setProgress<PlanReport, PlanReportIndex>(auth, 10, 3, 5, down, progressGroup, delegate (string key, int i, PlanReportIndex index) {
                switch (key)
                {
                    case "日期":
                        index.k2c50QBcMF4 = i;
                        break;
                    case "推广计划名称":
                        index.HFX50iD3tkc = i;
                        break;
                    case "推广组ID":
                        index.yZx50RaHZYD = i;
                        break;
                    case "展现量":
                        index.o3b50JE8lJb = i;
                        break;
                    case "点击量":
                        index.Ing50K51JpU = i;
                        break;
                    case "消费":
                        index.jrF50VBiVTs = i;
                        break;
                    default:
                        break;
                }
            }, delegate (int row, string[] arry, PlanReportIndex ind) {
                return new AdapterPlanReportFile(arry, ind) {
                    Device = down.Device,
                    AccountId = auth.AccountId
                }.ToModel();
            }, DataManager.Methods.PlanReport_AddArray);
        }

        /// <summary>
        /// reportType 11 makes setProgress name the steps 推广组. Only Device is set on the adapter
        /// before ToModel.
        /// </summary>
        public void DownloadGroupReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            this.setProgress<GroupReport, GroupReportIndex>(auth, 11, 5, 5, down, progressGroup, delegate (string key, int i, GroupReportIndex index) {
                switch (key)
                {
                    case "日期":
                        index.bKcNoUcENgn = i;
                        break;
                    case "推广计划名称":
                        index.dTXNo4cwTSC = i;
                        break;
                    case "推广组名称":
                        index.ekcNoXL2hSB = i;
                        break;
                    case "推广组状态":
                        index.vDhNosgAvhh = i;
                        break;
                    case "展现量":
                        index.r75NowFdwRj = i;
                        break;
                    case "点击量":
                        index.tgHNoPok96u = i;
                        break;
                    case "消费":
                        index.Nd9NoZ41H2R = i;
                        break;
                    default:
                        break;
                }
            }, delegate (int row, string[] arry, GroupReportIndex ind) {
                return new AdapterGroupReportFile(arry, ind) {
                    Device = down.Device
                }.ToModel();
            }, DataManager.Methods.GroupReport_AddArray);
        }

        /// <summary>
        /// reportType 12 makes setProgress name the steps 创意. Only Device is set on each row before
        /// it is stored through IdeaReport_AddArray.
        /// </summary>
        public void DownloadIdeaReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            this.setProgress<IdeaReport, IdeaReportIndex>(auth, 12, 7, 5, down, progressGroup, delegate (string key, int i, IdeaReportIndex index) {
                switch (key)
                {
                    case "日期":
                        index.b7jNewyZgXw = i;
                        break;
                    case "推广计划名称":
                        index.ravNeVxxWop = i;
                        break;
                    case "推广组名称":
                        index.gUPNekSVLvb = i;
                        break;
                    case "访问URL":
                        index.RnTNe4D8NO6 = i;
                        break;
                    case "创意":
                        index.wpqNesIOkvK = i;
                        break;
                    case "展现量":
                        index.lPUNePhsIsV = i;
                        break;
                    case "点击量":
                        index.ye7NeZuND2t = i;
                        break;
                    case "消费":
                        index.irTNeTSZFSb = i;
                        break;
                    default:
                        break;
                }
            }, delegate (int row, string[] arry, IdeaReportIndex ind) {
                return new AdapterIdeaReportFile(arry, ind) {
                    Device = down.Device
                }.ToModel();
            }, DataManager.Methods.IdeaReport_AddArray);
        }

        /// <summary>
        /// keyDic is created once per call and captured by the row delegate, so the generated
        /// keyword ids count rows per date across the whole of one download.
        /// </summary>
        public void DownloadKeywordReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            Dictionary<string, long> keyDic = new Dictionary<string, long>();
            this.setProgress<KeywordReport, KeywordReportIndex>(auth, 14, 11, 5, down, progressGroup,
            delegate (string key, int i, KeywordReportIndex ind)
            {
                //数据字段
                switch (key)
                {
                    case "日期":
                        ind.LOENhldAANo = i;
                        break;
                    case "推广计划名称":
                        ind.rKJNhrS45k1 = i;
                        break;
                    case "推广组名称":
                        ind.wM6NhjIFYyX = i;
                        break;
                    case "关键词ID":
                        ind.p9INhOOTRyb = i;
                        break;
                    case "关键词":
                        ind.c1MNhdTBUne = i;
                        break;
                    case "展现量":
                        ind.J2GNhyyp0G4 = i;
                        break;
                    case "点击量":
                        ind.vQxNh2P7F4Y = i;
                        break;
                    case "消费":
                        ind.JN8NhvoOLQg = i;
                        break;
                    case "状态":
                        ind.CuyNhtQnPJd = i;
                        break;
                    default:
                        break;
                }
            }, delegate (int row, string[] arry, KeywordReportIndex index)
            {
                KeywordReport model = new AdapterKeywordReportFile(arry, index)
                {
                    Device = down.Device
                }.ToModel();
                // Rows with KeywordId -1 get a negative id that is distinct within their date. The
                // key is the row's date as yyyyMMdd, and the counter kept for it is stored
                // negated.
                if (model.KeywordId == -1)
                {
                    string key = model.Date.ToString("yyyyMMdd");
                    if (keyDic.ContainsKey(key))
                    {
                        keyDic[key]++;
                    }
                    else
                    {
                        // The first row for a key that parses to N starts at N × 1,000,000 + 1.
                        // The next row on that date gets N × 1,000,000 + 2, and so on. An
                        // eight-digit N times 1,000,000 stays well inside the long range.
                        keyDic[key] = MyConvert.ToLong(key, 0L) * 1000000 + 1;
                    }
                    model.KeywordId = keyDic[key] * -1;
                }
                return model;
            }, DataManager.Methods.KeywordReport_AddArray);
        }

        /// <summary>
        /// md5Dic is created once per call and captured by the row delegate, so its repeat counts
        /// cover all rows of one download.
        /// </summary>
        public void DownloadSearchwordReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            Dictionary<string, int> md5Dic = new Dictionary<string, int>();
            this.setProgress<SearchwordReport, SearchwordReportIndex>(auth, 6, 12, 5, down, progressGroup,
            delegate (string key, int i, SearchwordReportIndex ind)
            {
                switch (key)
                {
                    case "日期":
                        ind.MCrNp3iladk = i;
                        break;
                    case "推广计划":
                    case "推广计划名称":
                        ind.G8RNpGNeh7D = i;
                        break;
                    case "推广组":
                    case "推广组名称":
                        ind.T4WNpAULYZZ = i;
                        break;
                    case "关键词ID":
                        ind.hcpNpuNdVCi = i;
                        break;
                    case "推广组ID":
                        ind.S7YNpBfbjm0 = i;
                        break;
                    case "推广组状态":
                        ind.Ci7NpDuWbsA = i;
                        break;
                    case "创意":
                        ind.eeLNpqfjV5i = i;
                        break;
                    case "关键词":
                        ind.jTCNp7G9n3L = i;
                        break;
                    case "展现量":
                        ind.xmlNpSVvXNd = i;
                        break;
                    case "点击量":
                        ind.Q6mNp6kv2gY = i;
                        break;
                    case "消费":
                        ind.XXPNpIK44To = i;
                        break;
                    case "访问URL":
                        ind.b61NpMlWgOs = i;
                        break;
                    case "搜索词":
                        ind.vVUNpCldcRX = i;
                        break;
                    case "匹配模式":
                        ind.jUPNpmMFYCd = i;
                        break;
                    default:
                        break;
                }
            }, delegate (int row, string[] arry, SearchwordReportIndex ind)
            {
                SearchwordReport model = new AdapterSearchwordReportFile(arry, ind)
                {
                    Device = down.Device
                }.ToModel();
                // Rows with KeywordId -1 or an empty search word are renamed 未知搜索词, while rows
                // reading (与关键词匹配) keep their text. Both kinds then get a numeric suffix. Rows
                // with any other search word are returned unchanged.
                if (model.KeywordId == -1 || string.IsNullOrEmpty(model.Searchword) || model.Searchword== "(与关键词匹配)")
                {
                    if (model.KeywordId == -1 || string.IsNullOrEmpty(model.Searchword))
                    {
                        model.Searchword = "未知搜索词";
                    }
                    // The counter key is MyMD5.Encrypt of the date, IdeaId, KeywordId, search word
                    // and MatchType joined with underscores. Only rows equal in all five fields
                    // share a counter.
                    string key = MyMD5.Encrypt($"{model.Date.ToString("yyyy-MM-dd")}_{model.IdeaId}_{model.KeywordId}_{model.Searchword}_{model.MatchType}");

                    if (md5Dic.ContainsKey(key))
                    {
                        md5Dic[key]++;
                    }
                    else
                    {
                        md5Dic[key] = 1;
                    }
                    // Appending the counter makes repeated rows differ in Searchword. For example,
                    // two identical unknown rows become 未知搜索词1 and 未知搜索词2.
                    model.Searchword += md5Dic[key];
                }
                return model;
            }, DataManager.Methods.SearchwordReport_AddArray);
        }

        /// <summary>
        /// Account region report: reportType 5 with levelOfDetails 2. Each row carries Plat, Device
        /// and AccountId, and the headers are mapped into the RegionReportIndex that the plan
        /// region report also uses.
        /// </summary>
        public void DownloadAccountRegionReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            this.setProgress<AccountRegionReport, RegionReportIndex>(auth, 5, 2, 5, down, progressGroup, delegate (string key, int i, RegionReportIndex index) {
                switch (key)
                {
                    case "日期":
                        index.pAGNdOr56lm = i;
                        break;
                    case "推广计划ID":
                        index.ls9NdSisFy1 = i;
                        break;
                    case "地域":
                        index.NSQNdm1cI5Y = i;
                        break;
                    case "省份":
                        index.Qf0Ndr96UcC = i;
                        break;
                    case "城市":
                        index.v66Ndj0mMJ8 = i;
                        break;
                    case "展现量":
                        index.acyNddjYfF5 = i;
                        break;
                    case "点击量":
                        index.gBhNdlGWPYJ = i;
                        break;
                    case "消费":
                        index.IpONdLDLExt = i;
                        break;
                    default:
                        break;
                }
            }, delegate (int row, string[] arry, RegionReportIndex ind) {
                return new AdapterAccountRegionReportFile(arry, ind)
                {
                    Plat = (int)auth.Plat,
                    Device = down.Device,
                    AccountId = auth.AccountId
                }.ToModel();
            }, DataManager.Methods.AccountRegionReport_AddArray);
        }

        /// <summary>
        /// Plan region report: the same reportType 5 as the account region report, but with
        /// levelOfDetails 3. The step names therefore also read 账户地域. This mapper adds the 推广计划名称
        /// and 推广组ID columns.
        /// </summary>
        public void DownloadPlanRegionReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            this.setProgress<PlanRegionReport, RegionReportIndex>(auth, 5, 3, 5, down, progressGroup, delegate (string key, int i, RegionReportIndex index) {
                switch (key)
                {
                    case "日期":
                        index.pAGNdOr56lm = i;
                        break;
                    case "推广计划ID":
                        index.ls9NdSisFy1 = i;
                        break;
                    case "推广计划名称":
                        index.fHXNd6IV9fJ = i;
                        break;
                    case "推广组ID":
                        index.BhyNdI8OYJq = i;
                        break;
                    case "地域":
                        index.NSQNdm1cI5Y = i;
                        break;
                    case "省份":
                        index.Qf0Ndr96UcC = i;
                        break;
                    case "城市":
                        index.v66Ndj0mMJ8 = i;
                        break;
                    case "展现量":
                        index.acyNddjYfF5 = i;
                        break;
                    case "点击量":
                        index.gBhNdlGWPYJ = i;
                        break;
                    case "消费":
                        index.IpONdLDLExt = i;
                        break;
                    default:
                        break;
                }
            }, delegate (int row, string[] arry, RegionReportIndex ind) {
                return new AdapterPlanRegionReportFile(arry, ind)
                {
                    Device = down.Device,
                    AccountId = auth.AccountId
                }.ToModel();
            }, DataManager.Methods.PlanRegionReport_AddArray);
        }

        /// <summary>
        /// 下载转化报告
        /// </summary>
        public void DownloadConvReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            // The whole conversion chain is built by the Xiaolu Download object on the same
            // progressGroup, and nothing Velsalix-specific is added here.
            xiaoluDownload.DownloadConvReport(auth, down, progressGroup);
        }
        /// <summary>
        /// 下载自定义转化报告
        /// </summary>
        public void DownloadConvCustomReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            xiaoluDownload.DownloadConvCustomReport(auth, down, progressGroup);
        }

        /// <summary>
        /// Adds no steps to progressGroup, so this report kind has nothing to run.
        /// </summary>
        public void DownloadBribevikReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }

        public void DownloadOcpcReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }

        /// <summary>
        /// The shared builder for every report chain links five steps in a straight line. action
        /// maps headers to Index columns, func turns one row into a T, and funcIn stores an array
        /// of T. All three are handed unchanged to the storage step, which calls MyDataParse and
        /// DataManager.SaveData.
        /// </summary>
        private void setProgress<T, Index>(Auth auth, int reportType, int levelOfDetails, int unitOfTime, DownReport down, ProgressGroup progressGroup, Action<string, int, Index> action, Func<int, string[], Index, T> func, Func<Auth, T[], int> funcIn) where T : new() where Index : new()
        {
            string reportName = string.Empty;
            // reportType is used here only to pick the display name, and an unlisted value leaves
            // the name empty. The same reportType and levelOfDetails are also sent in the request.
            switch (reportType)
            {
                case 2:
                    reportName = "账户";
                    break;
                case 10:
                    reportName = "推广计划";
                    break;
                case 11:
                    reportName = "推广组";
                    break;
                case 12:
                    reportName = "创意";
                    break;
                case 14:
                    reportName = "关键词";
                    break;
                case 6:
                    reportName = "搜索词";
                    break;
                case 5:
                    reportName = "账户地域";
                    break;
            }
            // For example, reportType 2 with unitOfTime 7 gives the step names 下载账户分时报告 and
            // 存储账户分时报告.
            if (unitOfTime == 7)
            {
                reportName += "分时";
            }
            Progress getFile = new Progress("生成报告任务", null);
            Progress fileStatus = new Progress("生成文件", null);
            Progress downFileUrl = new Progress("下载文件链接", null);
            Progress downReport = new Progress("下载" + reportName + "报告", null)
            {
                ValueType = ProgressValueType.Value
            };
            Progress dataStorage = new Progress("存储" + reportName + "报告", null);

            getFile.SetNext(new IProgress[] { fileStatus });
            fileStatus.SetNext(new IProgress[] { downFileUrl });
            downFileUrl.SetNext(new IProgress[] { downReport });
            downReport.SetNext(new IProgress[] { dataStorage });

            // Unlike the full download, all five steps are registered with a single SetChild,
            // because no step here is optional.
            progressGroup.SetChild(
                new IProgress[]{
                getFile,
                fileStatus,
                downFileUrl,
                downReport,
                dataStorage
            });
            // Starting the group runs only getFile. The other four steps are reached through the
            // SetNext chain above.
            progressGroup.SetStartRunFunction(delegate(IProgress parent)
            {
                getFile.Run();
            });
            // The request sends down.StartDate and down.EndDate as yyyy-MM-dd strings. statRange
            // is fixed at 2, and cost, impression and click are the default performance fields.
            getFile.StartRunFunction=delegate(Progress progress, IProgress parent)
            {
                Velsalix.Api.ReportService.getReportRequest reportReq = new Velsalix.Api.ReportService.getReportRequest
                {
                    startDate = down.StartDate.ToString("yyyy-MM-dd"),
                    endDate = down.EndDate.ToString("yyyy-MM-dd"),
                    idOnly = false,
                    reportType = reportType,
                    levelOfDetails = levelOfDetails,
                    statRange = 2,
                    unitOfTime = unitOfTime,
                    performanceData = new string[]
                    {
                        "cost",
                        "impression",
                        "click"
                    }
                };
                // Only reportType 14 replaces the field list. It asks for position in addition to
                // the three default fields.
                if (reportType == 14)
                {
                    reportReq.performanceData = new string[]
                    {
                        "cost",
                        "impression",
                        "click",
                        "position"
                    };
                }
                // Result's success callback keeps the report task id in Tag. Any Status other than
                // 0 ends this step in Error, and fileStatus then returns Error when it sees a
                // parent that has not completed.
                var Return = Result(auth, delegate(AuthHeader head)
                {
                    return reportService.getReport(head, reportReq);
                },    delegate(ReportService.getReportResponse data)
                {
                    progress.Tag = data.taskId;
                });
                if (Return.Status != 0)
                {
                    getFile.SetText("任务生成失败");
                    return ProgressState.Error;
                }
                getFile.SetText("任务生成成功");
                return ProgressState.Complete;

            };
            // Polls the same way as the full download's fileStatus, but starts from string.Empty.
            // The loop runs at least once only while that start value differs from
            // TaskState.generated.
            fileStatus.StartRunFunction = delegate(Progress progress, IProgress parent)
            {
                if (parent == null || parent.State != ProgressState.Complete)
                {
                    return ProgressState.Error;
                }
                long fileId = (long)parent.Tag;
                progress.Tag = fileId;
                //checkFile
                string isGenerated = string.Empty;
                int showStarNum = 0;
                while (isGenerated != TaskState.generated)
                {
                    fileStatus.SetValue(0);
                    Thread.Sleep(1000);
                    var Return = this.Result(auth, delegate(AuthHeader head)
                    {
                        return taskService.getTaskState(head, fileId);
                    },    delegate(TaskService.getTaskStateResponse data)
                    {
                        isGenerated = data.status;
                    });
                    showStarNum++;
                    if (Return.Status != 0)
                    {
                        fileStatus.SetText("任务生成失败");
                        return ProgressState.Error;
                    }
                    string starStr = "";
                    for (int i = 0; i < (showStarNum % 4); i++)
                    {
                        starStr += "*";
                    }
                    fileStatus.SetText("等待文件生成" + starStr);
                }
                fileStatus.SetText("任务生成成功");
                return ProgressState.Complete;

            };
            // This Tag holds headers, token and fileId, in that order, which differs from the full
            // download's order. downReport indexes exactly this order, so both sides must change
            // together.
            downFileUrl.StartRunFunction = delegate(Progress progress, IProgress parent)
            {
                if (parent == null || parent.State != ProgressState.Complete)
                {
                    return ProgressState.Error;
                }
                long fileId = (long)parent.Tag;
                string s = default;
                var Header = taskService.getDownloadHeaderInfo(Convert(auth), fileId, out s);
                progress.Tag = new object[]
                {
                    Header,
                    s,
                    fileId
                };

                downFileUrl.SetText("下载文件链接");
                return ProgressState.Complete;
            };
            // Downloads to a folder named after fileId under Config.DataPath, in a file named from
            // TaskType.REPORT, an underscore and reportType. Different report types for one task
            // id therefore land in different files. Tag becomes that path whatever the resulting
            // state is.
            downReport.StartRunFunction = delegate(Progress progress, IProgress parent)
            {
                if (parent == null || parent.State != ProgressState.Complete)
                {
                    return ProgressState.Error;
                }
                object[] objs = (object[])parent.Tag;
                byte[] headers = (byte[])objs[0];
                string access_token = (string)objs[1];
                long fileId = (long)objs[2];
                string localFilePath = Path.Combine(Config.DataPath, fileId.ToString(), TaskType.REPORT + $"_{reportType}" + ".xlsx");
                ProgressState state = downReport.DownVelsalixObejctFileByHttp(headers, access_token, localFilePath);
                if (state == ProgressState.Complete)
                {
                    downReport.SetComplete(state);
                }
                else
                {
                    downReport.SetComplete(state);
                }
                progress.Tag = localFilePath;
                return state;
            };
            // Parses the downloaded file with the caller's action and func, using a comma
            // separator. The rows go to DataManager.SaveData with this step as the progress target
            // and funcIn as the store call. The file is queued for deletion whether or not
            // SaveData returns true, and false makes the step end in Error.
            dataStorage.StartRunFunction = delegate(Progress progress, IProgress parent)
            {
                if (parent == null || parent.State != ProgressState.Complete)
                {
                    return ProgressState.Error;
                }
                string planFile = parent.Tag.ToString();
                progress.Tag = planFile;
                bool b = DataManager.SaveData<T>(auth, (new MyDataParse<T, Index>
                {
                    action = action,
                    func = func
                }).FromFile(planFile, ','), progress, funcIn);
                FileManager.AsynDeleteFile(new string[]
                {
                    planFile
                });
                if (b == false)
                {
                    return ProgressState.Error;
                }
                return ProgressState.Complete;
            };
        }

        /// <summary>
        /// 账户小时
        /// </summary>
        public void DownloadAccountHourReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            // reportType 2 with unitOfTime 7 makes setProgress label the steps 账户分时. Each hour row
            // carries Plat, AccountId and Device.
            this.setProgress<AccountHourReport, HourReportIndex>(auth, 2, 2, 7, down, progressGroup, delegate (string key, int i, HourReportIndex index)
            {
                switch (key)
                {
                    case "日期":
                        index.po6N8wZ8MWy = i;
                        break;
                    case "分时":
                        index.JwaN8PK5gX9 = i;
                        break;
                    case "展现量":
                        index.PDXN8ZKbUSd = i;
                        break;
                    case "点击量":
                        index.V6PN8TLPYXZ = i;
                        break;
                    case "消费":
                        index.emrN8paYle3 = i;
                        break;
                    default:
                        break;
                }
            }, delegate (int row, string[] arry, HourReportIndex ind)
            {
                return new AdapterAccountHourReportFile(arry, ind)
                {
                    Plat = (int)auth.Plat,
                    AccountId = auth.AccountId,
                    Device = down.Device
                }.ToModel();
            }, DataManager.Methods.AccountHourReport_AddArray);
        }

        /// <summary>
        /// 推广计划小时
        /// </summary>
        public void DownloadPlanHourReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            // reportType 10 with unitOfTime 7 gives the label 推广计划分时. Rows carry Device and
            // AccountId, and the mapper adds the 推广计划名称 and 推广组ID columns to the shared
            // HourReportIndex.
            this.setProgress<PlanHourReport, HourReportIndex>(auth, 10, 3, 7, down, progressGroup, delegate (string key, int i, HourReportIndex index) {
                switch (key)
                {
                    case "日期":
                        index.po6N8wZ8MWy = i;
                        break;
                    case "分时":
                        index.JwaN8PK5gX9 = i;
                        break;
                    case "推广计划名称":
                        index.u1nN849pCeT = i;
                        break;
                    case "推广组ID":
                        index.Cc1N8XlDGaC = i;
                        break;
                    case "展现量":
                        index.PDXN8ZKbUSd = i;
                        break;
                    case "点击量":
                        index.V6PN8TLPYXZ = i;
                        break;
                    case "消费":
                        index.emrN8paYle3 = i;
                        break;
                    default:
                        break;
                }
            }, delegate (int row, string[] arry, HourReportIndex ind) {
                return new AdapterPlanHourReportFile(arry, ind)
                {
                    Device = down.Device,
                    AccountId = auth.AccountId
                }.ToModel();
            }, DataManager.Methods.PlanHourReport_AddArray);
        }

        /// <summary>
        /// 获取文件夹内推广计划、推广组、关键词、创意文件的路径
        /// </summary>
        /// <param name="dPath">文件夹路径</param>
        /// <returns>依次为推广计划、推广组、关键词、创意文件的路径</returns>
        private static string[] getReportFiles(string dPath)
        {
            // Slots with no matching file stay null. A later file with the same prefix overwrites
            // an earlier one, in the order GetFiles returns them. Only the top level of dPath is
            // scanned.
            string[] result = new string[4];
            DirectoryInfo directory = new DirectoryInfo(dPath);
            FileInfo[] files = directory.GetFiles();

            foreach (FileInfo file in files)
            {
                // The extension is compared in lower case, so .XLSX also matches. Files with any
                // other extension are ignored.
                if (file.Extension.ToLower().Equals(".xlsx"))
                {
                    // The kind is the file name up to the first underscore, in lower case, so
                    // Campaign_x.xlsx and campaign_x.xlsx both land in slot 0. The Chinese names
                    // are unaffected by ToLower.
                    string reportType = file.Name.Substring(0, file.Name.IndexOf('_')).ToLower();
                    switch (reportType)
                    {
                        case "campaign":
                        case "推广计划":
                            result[0] = file.FullName;
                            break;
                        case "adgroup":
                        case "推广组":
                            result[1] = file.FullName;
                            break;
                        case "keyword":
                        case "关键词":
                            result[2] = file.FullName;
                            break;
                        case "creative":
                        case "创意":
                            result[3] = file.FullName;
                            break;
                    }
                }
            }

            return result;
        }

        // Report kinds this platform does not offer: MyDownload calls every IDownload member for each
        // platform, and, as with the other empty Download*Report methods, such a kind downloads nothing.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void DownloadKeywordHourReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void DownloadGroupRegionReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }
    }
}
