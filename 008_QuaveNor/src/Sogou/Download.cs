/*
 * Downloads an advertising account's entities and performance reports from the Sogou SOAP services
 * into local storage, expressing each job as a chain of Progress steps that the caller starts
 * through the supplied ProgressGroup. Each step runs in a StartRunFunction lambda, reads the State
 * and Tag of the step handed to it as parent, and leaves its own result in Tag, so file ids, URL
 * lists and local paths travel along the chain. The full download requests one account file, polls
 * until it is generated, fetches a file list per entity and streams the rows through FileParser
 * into DataManager in batches. Report methods feed per-report column mappings into the shared
 * DownloadReport pipeline, adding a real-time branch when the range ends today. Downloaded files
 * are queued for deletion once parsed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.IO;
using System.Threading;
using QuaveNor.Model;
using QuaveNor.Sogou.Api;
using static QuaveNor.Sogou.Api.AccountSplitDownloadService;
using static QuaveNor.Sogou.Api.ReportService;
using static QuaveNor.Sogou.Api.RealTimeReportService;
using Prilarix.Common;
using Xiaolu = QuaveNor.Ellanix;

namespace QuaveNor.Sogou
{
    using ReportService = QuaveNor.Sogou.Api.ReportService;
    /// <summary>
    /// Requests go through the this.Result and this.Results helpers: each call supplies a delegate
    /// that receives a header and calls a service, plus a callback that receives the response, and
    /// returns an object whose Status, Code and Data or Datas the steps inspect. The methods here
    /// that talk to Sogou do so only inside step lambdas, so building a chain sends no request by
    /// itself.
    /// </summary>
    public class Download : BasicApiSogou, IDownload
    {
        /// <summary>
        /// The service clients are static, so every Download instance and every step lambda,
        /// including steps started with RunAsync beside one another, shares these objects.
        /// </summary>
        private static readonly AccountSplitDownloadService accountSplitDownloadService = new AccountSplitDownloadService();
        private static readonly ReportService reportService = new ReportService();
        private static readonly RealTimeReportService realTimeReportService = new RealTimeReportService();
        /// <summary>
        /// Conversion reports are forwarded to this downloader from the Xiaolu namespace alias
        /// instead of being built here.
        /// </summary>
        private static readonly Xiaolu.Download xiaoluDownload = new Xiaolu.Download();

        #region 全量实体
        /// <summary>
        /// 全量下载(SOAP)
        /// </summary>
        /// <param name="auth">账号</param>
        /// <param name="downInfo">下载配置</param>
        /// <param name="progressGroup">进度</param>
        public void DownloadAccountFull(Auth auth, AccountDown downInfo, ProgressGroup progressGroup)
        {
            #region 进度
            // The first three steps form the fixed prefix getFile, fileStatus, downFileUrl; only
            // they become children at this point, and the rest are added below once it is known
            // whether a delete step sits between downFileUrl and the five branches that follow it.
            var getFile = new Progress("获取下载文件", null);
            var fileStatus = new Progress("等待生成文件", null);
            var downFileUrl = new Progress("获取文件路径", null);
            var downFile = new Progress("下载文件", null);
            // Plan, group and keyword downloads report a count as their value; the idea download
            // and all four save steps keep the default value type.
            var planDownFile = new Progress("下载推广计划") { ValueType = ProgressValueType.Count };
            var groupDownFile = new Progress("下载推广组") { ValueType = ProgressValueType.Count };
            var keywordDownFile = new Progress("下载关键词") { ValueType = ProgressValueType.Count };
            var ideaDownFile = new Progress("下载创意");
            var planSaveData = new Progress("保存推广计划");
            var groupSaveData = new Progress("保存推广组");
            var keywordSaveData = new Progress("保存关键词");
            var ideaSaveData = new Progress("保存创意");
            // Each entity gets its own download step chained to its own save step; a save step
            // returns Fail unless its download step completed, and it takes the local file paths
            // from that step's Tag.
            getFile.SetNext(fileStatus);
            fileStatus.SetNext(downFileUrl);
            planDownFile.SetNext(planSaveData);
            groupDownFile.SetNext(groupSaveData);
            keywordDownFile.SetNext(keywordSaveData);
            ideaDownFile.SetNext(ideaSaveData);
            // SetChild is used for the prefix and AddChild for everything added afterwards, so the
            // group ends up holding every step created in this method.
            progressGroup.SetChild(getFile, fileStatus, downFileUrl);
            #endregion

            // The token type is set on the caller's Auth before any step is built, so it stays set
            // after this method returns and every lambda below sees it.
            auth.ETokenType = 1;

            // When DelLocalData is set, a delete step is spliced into the chain after downFileUrl,
            // so removal of local data is placed after the remote file list has been collected.
            if (downInfo.DelLocalData)
            {
                //进度
                var deleteData = new Progress("删除原账户数据");
                // The delete step is created only in this branch; when DelLocalData is false it
                // does not exist and downFileUrl links straight to the five branches.
                deleteData.StartRunFunction = (task, parent) =>
                {
                    // Copies the downFileUrl result forward, because the entity download steps
                    // chained after this one read parent.Tag as the KeyValuePair of file lists;
                    // without the copy their cast would see this step's own Tag instead.
                    task.Tag = parent.Tag;

                    // Groups, plans, ideas and keywords are deleted in that order using
                    // default-constructed filter objects; the first call that returns a negative
                    // value fails the step and the remaining deletes are not attempted.
                    if (DataManager.Methods.GroupInfo_Delete(auth, new GroupDelete()) < 0)
                        return ProgressState.Fail;

                    if (DataManager.Methods.PlanInfo_Delete(auth, new PlanDelete()) < 0)
                        return ProgressState.Fail;

                    if (DataManager.Methods.IdeaInfo_Delete(auth, new IdeaDelete()) < 0)
                        return ProgressState.Fail;

                    if (DataManager.Methods.KeywordInfo_Delete(auth, new KeywordDelete()) < 0)
                        return ProgressState.Fail;

                    return ProgressState.Complete;
                };
                // The delete step replaces downFileUrl as the parent of all five branches, so each
                // branch now receives the copied Tag described above.
                downFileUrl.SetNext(deleteData);
                deleteData.SetNext(downFile, planDownFile, groupDownFile, keywordDownFile, ideaDownFile);
                progressGroup.AddChild(deleteData);
            }
            else
            {
                // Without deletion, the account check and the four entity downloads all hang
                // directly off downFileUrl.
                downFileUrl.SetNext(downFile, planDownFile, groupDownFile, keywordDownFile, ideaDownFile);
            }
            // The save steps are added here as well, so the progress group lists all twelve or
            // thirteen steps regardless of which branch was taken.
            progressGroup.AddChild(downFile, planDownFile, groupDownFile, keywordDownFile, ideaDownFile, planSaveData, groupSaveData, keywordSaveData, ideaSaveData);

            // Starting the group starts only getFile; later steps are reached through the SetNext
            // links built above.
            progressGroup.StartRunFunction = (parent) =>
            {
                getFile.Run();
            };

            getFile.StartRunFunction = (task, parent) =>
            {
                //获取下载文件
                var state = this.Result<getAccountFileIdResponse>(auth, (head) =>
              {
                  var service = accountSplitDownloadService;
                  var request = new getAccountFileIdRequest() { cpcPlanIds = downInfo.Ids, includeQuality = true, includeTemp = true, opt = new OptType() { optString = new[] { new StringMapItem { key = "encodeFormat", value = "UTF-8" }, } } };
                  return service.getAccountFileId(head, request);
              },
              (data) =>
              {
                  //进度
                  task.Tag = data.accountFileId;
              });
                // Any status other than Complete fails the step, so fileStatus then sees a parent
                // that did not complete and fails too.
                if (state.Status != EStatus.Complete)
                {
                    //进度
                    task.SetText("下载失败");
                    return ProgressState.Fail;

                }
                //进度
                task.SetText("下载成功");
                return ProgressState.Complete;
            };
            // Captured by two lambdas: fileStatus assigns it from each status response and
            // downFileUrl reads it, so fileStatus must run before downFileUrl for the path list to
            // be present.
            AccountSplitDownloadService.accountFilePathItem[] paths = null;
            fileStatus.StartRunFunction = (task, parent) =>
            {
                //等待文件生成
                if (parent == null || parent.State != ProgressState.Complete)
                    return ProgressState.Fail;
                // The file id comes from getFile's Tag and is copied into this step's Tag, because
                // downFileUrl takes its id from its own parent, which is this step.
                var fileId = parent.Tag.ToString();
                task.Tag = fileId;
                var isGenerated = 0;
                int i = 0;
                // Polls once a second with no cap on the number of attempts until isGenerated
                // equals 1; a failed status call ends the wait with Fail, while a successful call
                // reporting any other value keeps looping.
                while (isGenerated != 1)
                {
                    //进度
                    task.SetValue(0);
                    //延时
                    Thread.Sleep(1000);

                    // Each pass sleeps before asking, so even a file that is ready immediately
                    // costs at least one second.
                    var state = this.Result<getAccountSplitFileStatusResponse>(auth, (head) =>
                  {
                      var service = accountSplitDownloadService;
                      return service.getAccountSplitFileStatus(head, fileId);
                  },
                  (data) =>
                  {
                      isGenerated = data.isGenerated;
                      // The path list is overwritten on every poll, so after the loop it holds the
                      // list from the response that reported generation finished; the
                      // null-conditional leaves it null when GetAccountFilePath returns null.
                      paths = data.GetAccountFilePath()?.materialList;
                  });
                    //进度
                    i++;
                    // A failure on any poll, even after several successful ones, stops the step;
                    // there is no retry for a single failed status call.
                    if (state.Status != EStatus.Complete)
                    {
                        task.SetText("生成失败");
                        return ProgressState.Fail;
                    }
                    else
                    {
                        // The dot count follows the poll counter modulo four: polls 1, 2, 3, 4 and
                        // 5 show one, two, three, zero and one dot after 生成中, animating the label.
                        string du = "";
                        for (int j = 0; j < i % 4; j++)
                        {
                            du += ".";
                        }
                        task.SetText("生成中" + du);
                    }
                }
                //进度
                task.SetText("生成完毕");
                return ProgressState.Complete;
            };
            // This step downloads nothing; it checks the account through Account.Info and runs as
            // a sibling of the four entity downloads after downFileUrl or the delete step.
            downFile.StartRunFunction = (task, parent) =>
            {
                //账户校验
                var state = QuaveNor.Account.Info(auth);
                //进度
                if (state.Status != EStatus.Complete)
                {
                    //进度
                    task.SetText("账户校验失败");
                    return ProgressState.Fail;
                }
                //进度
                task.SetText("账户校验成功");
                return ProgressState.Complete;
            };
            // Turns the captured path list into per-entity slots; it fails when fileStatus did not
            // complete or no path list was captured.
            downFileUrl.StartRunFunction = (task, parent) =>
            {
                //获取文件路径
                if (parent == null || parent.State != ProgressState.Complete || paths == null)
                    return ProgressState.Fail;
                var fileid = parent.Tag.ToString();
                // Four slots, one per entity: type 1 fills slot 0 (plans), 2 fills slot 1
                // (groups), 3 fills slot 2 (ideas) and 10 fills slot 3 (keywords); other types are
                // ignored, and a type seen twice keeps the later fid array.
                var resFiles = new string[4][];
                for (int i = 0; i < paths.Length; i++)
                {
                    switch (paths[i].type)
                    {
                        case 1:
                            //推广计划
                            resFiles[0] = paths[i].fid;
                            break;
                        case 2:
                            //推广组
                            resFiles[1] = paths[i].fid;
                            break;
                        case 3:
                            //创意
                            resFiles[2] = paths[i].fid;
                            break;
                        case 10:
                            //关键词
                            resFiles[3] = paths[i].fid;
                            break;
                    }
                }
                //进度
                task.Tag = new KeyValuePair<string, string[][]>(fileid, resFiles);
                //进度
                task.SetText("解压完毕");
                return ProgressState.Complete;
            };
            // Plan downloads take slot 0 of the slot array.
            planDownFile.StartRunFunction = (task, parent) =>
            {
                //下载推广计划文件
                if (parent == null || parent.State != ProgressState.Complete)
                    return ProgressState.Fail;
                // A missing or empty slot completes without downloading and without setting this
                // step's Tag, and the save step treats a null Tag as nothing to store.
                var resFiles = (KeyValuePair<string, string[][]>)parent.Tag;
                if (resFiles.Value == null || resFiles.Value.Length == 0 || resFiles.Value[0] == null || resFiles.Value[0].Length == 0)
                    return ProgressState.Complete;
                string[] files;
                // Downloads every URL in the slot and returns the local file paths through the out
                // parameter; the paths go into Tag for planSaveData and the helper's state becomes
                // this step's result.
                var state = Helpers.HttpHelper.DownloadHttpFiles(task, resFiles.Value[0], out files);
                task.Tag = files;
                return state;
            };
            // Group downloads take slot 1; otherwise identical to the plan download.
            groupDownFile.StartRunFunction = (task, parent) =>
            {
                //下载推广组文件
                if (parent == null || parent.State != ProgressState.Complete)
                    return ProgressState.Fail;
                var resFiles = (KeyValuePair<string, string[][]>)parent.Tag;
                if (resFiles.Value == null || resFiles.Value.Length == 0 || resFiles.Value[1] == null || resFiles.Value[1].Length == 0)
                    return ProgressState.Complete;
                string[] files;
                var state = Helpers.HttpHelper.DownloadHttpFiles(task, resFiles.Value[1], out files);
                task.Tag = files;
                return state;
            };
            // Keyword downloads take slot 3 and idea downloads slot 2, matching the type 10 and
            // type 3 cases in downFileUrl rather than the order the steps were declared in.
            keywordDownFile.StartRunFunction = (task, parent) =>
            {
                //下载关键词文件
                if (parent == null || parent.State != ProgressState.Complete)
                    return ProgressState.Fail;
                var resFiles = (KeyValuePair<string, string[][]>)parent.Tag;
                if (resFiles.Value == null || resFiles.Value.Length == 0 || resFiles.Value[3] == null || resFiles.Value[3].Length == 0)
                    return ProgressState.Complete;
                string[] files;
                var state = Helpers.HttpHelper.DownloadHttpFiles(task, resFiles.Value[3], out files);
                task.Tag = files;
                return state;
            };
            // Idea files come from slot 2; the download and Tag handling match the other three
            // entity steps.
            ideaDownFile.StartRunFunction = (task, parent) =>
            {
                //下载创意文件
                if (parent == null || parent.State != ProgressState.Complete)
                    return ProgressState.Fail;
                var resFiles = (KeyValuePair<string, string[][]>)parent.Tag;
                if (resFiles.Value == null || resFiles.Value.Length == 0 || resFiles.Value[2] == null || resFiles.Value[2].Length == 0)
                    return ProgressState.Complete;
                string[] files;
                var state = Helpers.HttpHelper.DownloadHttpFiles(task, resFiles.Value[2], out files);
                task.Tag = files;
                return state;
            };
            // Plan save: reads the local files left by planDownFile, converts rows to PlanInfo and
            // inserts them in batches.
            planSaveData.StartRunFunction = (task, parent) =>
            {
                //保存推广计划
                if (parent == null || parent.State != ProgressState.Complete)
                    return ProgressState.Fail;
                // A null Tag means the download step produced no file list, which counts as
                // success with nothing saved.
                if (parent.Tag == null)
                    return ProgressState.Complete;
                var resFiles = (string[])parent.Tag;
                // The file list is kept in this step's Tag as well.
                task.Tag = resFiles;
                // Rows are streamed from ReadPlanFiles and flushed once the list reaches 5000
                // items, so only one batch is held at a time; for 12,345 plans the inserts carry
                // 5000, 5000 and 2345 rows and the progress value moves 5000, 10000, 12345.
                var al = 0;
                var alInfo = new List<PlanInfo>();
                foreach (var item in this.ReadPlanFiles(auth, task, resFiles))
                {
                    alInfo.Add(item);
                    if (alInfo.Count > 4999)
                    {
                        //进度
                        DataManager.Methods.PlanInfo_AddArray(auth, alInfo.ToArray());
                        al += alInfo.Count;
                        alInfo.Clear();
                        task.SetValue(al);
                    }
                }
                // Flushes the final partial batch; when the row count is an exact multiple of 5000
                // the list is already empty and nothing more is written.
                if (alInfo.Count > 0)
                {
                    //进度
                    DataManager.Methods.PlanInfo_AddArray(auth, alInfo.ToArray());
                    al += alInfo.Count;
                    alInfo.Clear();
                    task.SetValue(al);
                }
                // Deletion is queued only after the loop, because ReadPlanFiles keeps reading the
                // files lazily until the last row has been yielded.
                FileManager.AsynDeleteFile(resFiles);
                return ProgressState.Complete;
            };
            // Group save follows the same pattern as the plan save but with a smaller batch size.
            groupSaveData.StartRunFunction = (task, parent) =>
            {
                //保存推广组
                if (parent == null || parent.State != ProgressState.Complete)
                    return ProgressState.Fail;
                if (parent.Tag == null)
                    return ProgressState.Complete;
                var resFiles = (string[])parent.Tag;
                task.Tag = resFiles;
                var al = 0;
                var alInfo = new List<GroupInfo>();
                // Group rows flush when the list passes 500, that is at 501 items, so 1,200 groups
                // are inserted as 501, 501 and 198.
                foreach (var item in this.ReadGroupFiles(task, resFiles))
                {
                    alInfo.Add(item);
                    if (alInfo.Count > 500)
                    {
                        //进度
                        DataManager.Methods.GroupInfo_AddArray(auth, alInfo.ToArray());
                        al += alInfo.Count;
                        alInfo.Clear();
                        task.SetValue(al);
                    }
                }
                if (alInfo.Count > 0)
                {
                    //进度
                    DataManager.Methods.GroupInfo_AddArray(auth, alInfo.ToArray());
                    al += alInfo.Count;
                    alInfo.Clear();
                    task.SetValue(al);
                }
                FileManager.AsynDeleteFile(resFiles);
                return ProgressState.Complete;
            };
            // Idea save uses the same 5000-row batching as plans.
            ideaSaveData.StartRunFunction = (task, parent) =>
            {
                //保存创意
                if (parent == null || parent.State != ProgressState.Complete)
                    return ProgressState.Fail;
                if (parent.Tag == null)
                    return ProgressState.Complete;
                var resFiles = (string[])parent.Tag;
                task.Tag = resFiles;
                var al = 0;
                var alInfo = new List<IdeaInfo>();
                foreach (var item in this.ReadIdeaFiles(task, resFiles))
                {
                    alInfo.Add(item);
                    if (alInfo.Count > 4999)
                    {
                        //进度
                        DataManager.Methods.IdeaInfo_AddArray(auth, alInfo.ToArray());
                        al += alInfo.Count;
                        alInfo.Clear();
                        task.SetValue(al);
                    }
                }
                if (alInfo.Count > 0)
                {
                    //进度
                    DataManager.Methods.IdeaInfo_AddArray(auth, alInfo.ToArray());
                    al += alInfo.Count;
                    alInfo.Clear();
                    task.SetValue(al);
                }
                FileManager.AsynDeleteFile(resFiles);
                return ProgressState.Complete;
            };
            // Keyword save uses the same 5000-row batching as plans and ideas, then queues its
            // files for deletion.
            keywordSaveData.StartRunFunction = (task, parent) =>
            {
                //保存关键词
                if (parent == null || parent.State != ProgressState.Complete)
                    return ProgressState.Fail;
                if (parent.Tag == null)
                    return ProgressState.Complete;
                var resFiles = (string[])parent.Tag;
                task.Tag = resFiles;
                var al = 0;
                var alInfo = new List<KeywordInfo>();
                foreach (var item in this.ReadKeywordFiles(task, resFiles))
                {
                    alInfo.Add(item);
                    if (alInfo.Count > 4999)
                    {
                        //进度
                        DataManager.Methods.KeywordInfo_AddArray(auth, alInfo.ToArray());
                        al += alInfo.Count;
                        alInfo.Clear();
                        task.SetValue(al);
                    }
                }
                if (alInfo.Count > 0)
                {
                    //进度
                    DataManager.Methods.KeywordInfo_AddArray(auth, alInfo.ToArray());
                    al += alInfo.Count;
                    alInfo.Clear();
                    task.SetValue(al);
                }
                FileManager.AsynDeleteFile(resFiles);
                return ProgressState.Complete;
            };
        }

        /// <summary>
        /// Lazily yields one PlanInfo per data row across all files in order, letting FileParser
        /// map header names to column positions through a SogouPlanIndex. The account information
        /// is fetched once before the first file, because plans whose region target refers to the
        /// account inherit the account's region list.
        /// </summary>
        private IEnumerable<PlanInfo> ReadPlanFiles(Auth auth, Progress task, string[] files)
        {
            // Being inside an iterator, this account lookup runs on the first MoveNext rather than
            // when ReadPlanFiles is called, and rData is reused for every row of every file.
            var account = new Account();
            var rData = account.Info(auth);
            foreach (var file in files)
            {
                // Each file is parsed with its own header pass, so files with different column
                // orders are still read correctly.
                foreach (var item in FileParser.Parse<PlanInfo, SogouPlanIndex>(file,
                    (key, i, index) =>
                    {
                        #region index
                        // Header callback: FileParser supplies each column name with its position,
                        // and matching names record that position in the index; names not listed
                        // leave the index field at its default, and matching is case-sensitive.
                        switch (key)
                        {
                            case "Id":
                                index.Id = i;
                                break;
                            case "State":
                                index.State = i;
                                break;
                            case "FullState":
                                index.FullState = i;
                                break;
                            case "AuditState":
                                index.AuditState = i;
                                break;
                            case "DeliverType":
                                index.DeliverType = i;
                                break;
                            case "IsShow":
                                index.IsShow = i;
                                break;
                            case "IsSplit":
                                index.IsSplit = i;
                                break;
                            case "AccountDailyBudget":
                                index.AccountDailyBudget = i;
                                break;
                            case "DailyBudget":
                                index.DailyBudget = i;
                                break;
                            case "DynamicPrice":
                                index.DynamicPrice = i;
                                break;
                            case "Name":
                                index.Name = i;
                                break;
                            case "MobileSiteId":
                                index.MobileSiteId = i;
                                break;
                            case "MobilePageType":
                                index.MobilePageType = i;
                                break;
                            case "FeatureId":
                                index.FeatureId = i;
                                break;
                            case "FeatureName":
                                index.FeatureName = i;
                                break;
                            case "SchedMode":
                                index.SchedMode = i;
                                break;
                        }
                        #endregion

                    },
                    (aline, arry, ind) =>
                    {
                        // Row callback: AdapterPlanFile turns the raw fields and the column index
                        // into a PlanInfo, after which the region fields are normalised.
                        var ifile = new AdapterPlanFile(arry, ind);
                        var info = ifile.ToModel();

                        // Three cases when a target list exists: a fourth raw column of 全国
                        // replaces the list with the single code 10009999 and RegionType 1; a
                        // first entry of 1 copies the account's RegionTarget with RegionType 0;
                        // any other list is kept as parsed with RegionType 2. Without a list
                        // RegionType is null.
                        if (info.RegionTarget!=null)
                        {
                            //添加地域名称
                            if (arry[3] == "全国")
                            {
                                // The 全国 test reads the fourth raw field by position rather than
                                // through the index, so it depends on that column staying fourth
                                // in the file.
                                info.RegionTarget = new int[] { 10009999 };
                                info.RegionType = 1;
                            }
                            else if (info.RegionTarget[0] == 1)
                            {
                                // The account's region list is shared by reference from rData for
                                // every plan taking this branch.
                                info.RegionTarget = rData.Data.RegionTarget;
                                info.RegionType = 0;
                            }
                            else
                            {
                                info.RegionType = 2;
                            }
                        }
                        else
                        {
                            info.RegionType = null;
                        }

                        return info;
                    }, false))
                    yield return item;
            }
        }

        /// <summary>
        /// Same streaming shape as ReadPlanFiles but with no account lookup or region handling;
        /// each row becomes a GroupInfo through AdapterGroupFile.
        /// </summary>
        private IEnumerable<GroupInfo> ReadGroupFiles(Progress task, string[] files)
        {
            foreach (var file in files)
            {
                foreach (var item in FileParser.Parse<GroupInfo, SogouGroupIndex>(file,
                    (key, i, index) =>
                    {
                        #region index
                        // Only these eight headers are mapped; other group columns are ignored.
                        switch (key)
                        {
                            case "Id":
                                index.Id = i;
                                break;
                            case "CpcPlanId":
                                index.CpcPlanId = i;
                                break;
                            case "State":
                                index.State = i;
                                break;
                            case "FullState":
                                index.FullState = i;
                                break;
                            case "AuditState":
                                index.AuditState = i;
                                break;
                            case "Name":
                                index.Name = i;
                                break;
                            case "MaxPrice":
                                index.MaxPrice = i;
                                break;
                            case "MobilePrice":
                                index.MobilePrice = i;
                                break;
                        }
                        #endregion

                    },
                    (aline, arry, ind) =>
                    {
                        var ifile = new AdapterGroupFile(arry, ind);
                        var info = ifile.ToModel();

                        return info;
                    }, false))
                    yield return item;
            }
        }

        /// <summary>
        /// Streams KeywordInfo rows from each file in order through AdapterKeywordFile.
        /// </summary>
        private IEnumerable<KeywordInfo> ReadKeywordFiles(Progress task, string[] files)
        {
            foreach (var file in files)
            {
                foreach (var item in FileParser.Parse<KeywordInfo, SogouKeywordIndex>(file,
                    (key, i, index) =>
                    {
                        #region index
                        // The header KeyWord sets the Keyword field and cvPr sets CvPr; because
                        // the switch is case-sensitive, the file's exact spelling must match these
                        // labels.
                        switch (key)
                        {
                            case "Id":
                                index.Id = i;
                                break;
                            case "CpcPlanId":
                                index.CpcPlanId = i;
                                break;
                            case "CpcGrpId":
                                index.CpcGrpId = i;
                                break;
                            case "KeyWord":
                                index.Keyword = i;
                                break;
                            case "NegativeKeyword":
                                index.NegativeKeyword = i;
                                break;
                            case "PriceType":
                                index.PriceType = i;
                                break;
                            case "State":
                                index.State = i;
                                break;
                            case "FullState":
                                index.FullState = i;
                                break;
                            case "AuditState":
                                index.AuditState = i;
                                break;
                            case "AuditReason":
                                index.AuditReason = i;
                                break;
                            case "BidSolution":
                                index.BidSolution = i;
                                break;
                            case "BidSolutionChannelBidding":
                                index.BidSolutionChannelBidding = i;
                                break;
                            case "Price":
                                index.Price = i;
                                break;
                            case "MobilePrice":
                                index.MobilePrice = i;
                                break;
                            case "Quality":
                                index.Quality = i;
                                break;
                            case "cvPr":
                                index.CvPr = i;
                                break;
                        }
                        #endregion

                    },
                    (aline, arry, ind) =>
                    {
                        var ifile = new AdapterKeywordFile(arry, ind);
                        var info = ifile.ToModel();
                        return info;
                    }, false))
                    yield return item;
            }
        }

        /// <summary>
        /// Streams IdeaInfo rows from each file in order through AdapterIdeaFile.
        /// </summary>
        private IEnumerable<IdeaInfo> ReadIdeaFiles(Progress task, string[] files)
        {
            foreach (var file in files)
            {
                foreach (var item in FileParser.Parse<IdeaInfo, SogouIdeaIndex>(file,
                    (key, i, index) =>
                    {
                        #region index
                        // Desktop and mobile URLs are mapped as separate columns, so a file
                        // lacking the mobile headers still loads with those index fields left at
                        // their defaults.
                        switch (key)
                        {
                            case "Id":
                                index.Id = i;
                                break;
                            case "CpcPlanId":
                                index.CpcPlanId = i;
                                break;
                            case "CpcGrpId":
                                index.CpcGrpId = i;
                                break;
                            case "DestinationUrl":
                                index.DestinationUrl = i;
                                break;
                            case "State":
                                index.State = i;
                                break;
                            case "FullState":
                                index.FullState = i;
                                break;
                            case "AuditState":
                                index.AuditState = i;
                                break;
                            case "Title":
                                index.Title = i;
                                break;
                            case "Description1":
                                index.Description1 = i;
                                break;
                            case "Description2":
                                index.Description2 = i;
                                break;
                            case "MobileDestinationUrl":
                                index.MobileDestinationUrl = i;
                                break;
                            case "BidSolution":
                                index.BidSolution = i;
                                break;
                            case "ShowUrl":
                                index.ShowUrl = i;
                                break;
                            case "MobileShowUrl":
                                index.MobileShowUrl = i;
                                break;
                        }
                        #endregion

                    },
                    (aline, arry, ind) =>
                    {
                        var ifile = new AdapterIdeaFile(arry, ind);
                        var info = ifile.ToModel();
                        return info;
                    }, false))
                    yield return item;
            }
        }
        #endregion

        /// <summary>
        /// Splits the requested range: when it ends today, today's figures come from the real-time
        /// summary in a separate two-step group and the ranged report is cut back to end yesterday.
        /// A range from the 1st to today becomes a real-time group plus an account report from the
        /// 1st to yesterday; a range that starts and ends today leaves only the real-time group.
        /// </summary>
        public void DownloadAccountReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            //今天报告数据不全，昨日数据优先获取账户当日报告数据
            if (down.EndDate.Date == DateTime.Now.Date)
            {
                // EndDate is moved back on the caller's DownReport before the ranged branch below
                // tests StartDate against EndDate.
                down.EndDate = down.EndDate.AddDays(-1);
                #region 进度
                var getReport = new Progress("获取账户报告");
                var saveReport = new Progress("保存账户报告");
                // The group label combines the platform description, account id, report kind and
                // 移动 for Device 1 or PC for any other device.
                var group = new ProgressGroup(
                    $"{auth.Plat.ToDesc()}/{auth.AccountId}/账户实时/{(down.Device == 1 ? "移动" : "PC")}",
                    getReport, saveReport);
                progressGroup.AddChild(group);
                // This group runs its own two steps in sequence, starting from getReport.
                group.SetStartRunFunction((parent) =>
                {
                    getReport.Run();
                });
                getReport.SetNext(saveReport);
                getReport.SetStartRunFunction((progress, parent) =>
                {
                    // The real-time request always asks for the current date, not EndDate; a null
                    // result marks the step failed.
                    progress.Tag = GetAccountRealTimeReport(auth, down);
                    return progress.Tag == null ? ProgressState.Fail : ProgressState.Complete;
                });
                saveReport.SetStartRunFunction((progress, parent) =>
                {
                    // The single real-time record is stored through the same inserter that the
                    // ranged account report uses.
                    DataManager.Methods.AccountReport_AddArray(auth, new AccountReport[] { (AccountReport)parent.Tag });
                    return ProgressState.Complete;
                });
                #endregion
            }
            // The ranged report runs only when at least one day remains after the adjustment
            // above.
            if (down.StartDate.Date <= down.EndDate.Date)
            {
                #region 进度
                var group = new ProgressGroup($"{auth.Plat.ToDesc()}/{auth.AccountId}/账户报告/{(down.Device == 1 ? "移动" : "PC")}");
                progressGroup.AddChild(group);
                #endregion
                // Report type 1 with level and time unit both 1; the header switch accepts either
                // 账户 or 账户名称 for the account column, so both header spellings load.
                this.DownloadReport<AccountReport, AccountReportIndex>(auth,
                    1, 1, 1, down, group,
                    (key, i, index) => {
                        #region 索引
                        switch (key)
                        {
                            case "账户":
                            case "账户名称":
                                index.Account = i;
                                break;
                            case "日期":
                                index.Date = i;
                                break;
                            case "曝光":
                                index.Display = i;
                                break;
                            case "点击":
                                index.Click = i;
                                break;
                            case "消费":
                                index.Cost = i;
                                break;
                        }
                        #endregion
                    },
                    (row, arry, ind) =>
                    {
                        // Platform and device are taken from auth and the request rather than from
                        // the row.
                        var data = new AdapterAccountReportFile(arry, ind) { Plat = (int)(auth.Plat), Device = down.Device };
                        return data.ToModel();
                    },
                    DataManager.Methods.AccountReport_AddArray);
            }
            // The caller's group starts each child group with RunAsync, so the real-time and
            // ranged branches run side by side; if neither branch was added the loop has nothing
            // to start.
            progressGroup.SetStartRunFunction((parent) =>
            {
                foreach (var item in progressGroup.ToArray())
                {
                    item.RunAsync();
                }
            });
        }

        /// <summary>
        /// Same split as the account report, but today's part is a list of per-plan summaries
        /// rather than one record.
        /// </summary>
        public void DownloadPlanReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            //今天报告数据不全，昨日数据优先获取账户当日报告数据
            if (down.EndDate.Date == DateTime.Now.Date)
            {
                down.EndDate = down.EndDate.AddDays(-1);
                #region 进度
                var getReport = new Progress("获取推广计划实时报告");
                var saveReport = new Progress("保存推广计划实时报告");
                var group = new ProgressGroup(
                    $"{auth.Plat.ToDesc()}/{auth.AccountId}/推广计划实时/{(down.Device == 1 ? "移动" : "PC")}",
                    getReport, saveReport);
                progressGroup.AddChild(group);
                group.SetStartRunFunction((parent) =>
                {
                    getReport.Run();
                });
                getReport.SetNext(saveReport);
                getReport.SetStartRunFunction((progress, parent) =>
                {
                    // A null array, from a failed call or a null response list, marks the step
                    // failed.
                    progress.Tag = GetPlanRealTimeReport(auth, down);
                    return progress.Tag == null ? ProgressState.Fail : ProgressState.Complete;
                });
                saveReport.SetStartRunFunction((progress, parent) =>
                {
                    // The save step skips the insert when the array is null or empty and still
                    // completes.
                    var datas = (PlanReport[])parent.Tag;
                    if (datas != null && datas.Length > 0)
                        DataManager.Methods.PlanReport_AddArray(auth, datas);
                    return ProgressState.Complete;
                });
                #endregion
            }
            if (down.StartDate.Date <= down.EndDate.Date)
            {
                #region 进度
                var group = new ProgressGroup($"{auth.Plat.ToDesc()}/{auth.AccountId}/推广计划报告/{(down.Device == 1 ? "移动" : "PC")}");
                progressGroup.AddChild(group);
                #endregion
                // Report type 2 loads plan rows by 推广计划ID alongside the account and date columns.
                this.DownloadReport<PlanReport, PlanReportIndex>(auth,
                    2, 1, 1, down, group,
                    (key, i, index) => {
                        #region 索引
                        switch (key)
                        {
                            case "账户":
                            case "账户名称":
                                index.Account = i;
                                break;
                            case "日期":
                                index.Date = i;
                                break;
                            case "推广计划ID":
                                index.PlanId = i;
                                break;
                            case "曝光":
                                index.Display = i;
                                break;
                            case "点击":
                                index.Click = i;
                                break;
                            case "消费":
                                index.Cost = i;
                                break;
                        }
                        #endregion
                    },
                    (row, arry, ind) =>
                    {
                        // AccountId is set from auth here, whereas the account adapter is given
                        // Plat instead.
                        var data = new AdapterPlanReportFile(arry, ind) { Device = down.Device, AccountId = auth.AccountId };
                        return data.ToModel();
                    },
                    DataManager.Methods.PlanReport_AddArray);
            }
            progressGroup.SetStartRunFunction((parent) =>
            {
                foreach (var item in progressGroup.ToArray())
                {
                    item.RunAsync();
                }
            });
        }

        /// <summary>
        /// Header and row mappings are built once and shared by both branches. Today's part is
        /// fetched through the normal report pipeline with time unit 4 rather than from the
        /// real-time summary, and EndDate is shortened only afterwards.
        /// </summary>
        public void DownloadGroupReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            // Maps account, date, plan id, group id and the three metric columns; both the routine
            // and ranged requests parse through this one mapping.
            Action<string, int, GroupReportIndex> action = (key, i, index) => {
                #region 索引
                switch (key)
                {
                    case "账户":
                    case "账户名称":
                        index.Account = i;
                        break;
                    case "日期":
                        index.Date = i;
                        break;
                    case "推广计划ID":
                        index.PlanId = i;
                        break;
                    case "推广组ID":
                        index.GroupId = i;
                        break;
                    case "曝光":
                        index.Display = i;
                        break;
                    case "点击":
                        index.Click = i;
                        break;
                    case "消费":
                        index.Cost = i;
                        break;
                }
                #endregion
            };
            Func<int, string[], GroupReportIndex, GroupReport> func =
                    (row, arry, ind) =>
                    {
                        // Device comes from the request, and this adapter is given neither account
                        // id nor platform.
                        var data = new AdapterGroupReportFile(arry, ind) { Device = down.Device };
                        return data.ToModel();
                    };
            //今天报告数据不全，昨日数据优先获取账户当日报告数据
            if (down.EndDate.Date == DateTime.Now.Date)
            {
                #region 进度
                // The routine group is added to the caller's group before the ranged group, so it
                // is the first child started by the loop below.
                var group = new ProgressGroup($"{auth.Plat.ToDesc()}/{auth.AccountId}/推广组实时报告/{(down.Device == 1 ? "移动" : "PC")}");
                progressGroup.AddChild(group);
                #endregion
                // down.Copy() fixes the request dates before EndDate changes below;
                // DownloadReport's getFile lambda reads its DownReport when it runs, so passing
                // down itself would pick up the shortened range.
                this.DownloadReport<GroupReport, GroupReportIndex>(auth,
                    3, 1, 4, down.Copy(), group, action, func,DataManager.Methods.GroupReport_AddArray,(datas)=> {
                        if (datas == null || datas.Count() < 0)
                            return new GroupReport[0];
                        var dic = new Dictionary<long, GroupReport>();
                        foreach (var data in datas)
                        {
                            GroupReport gr;
                            if (dic.TryGetValue(data.GroupId, out gr))
                            {
                                gr.Add(data);
                            }
                            else
                            {
                                // Only the kept row is re-dated; rows merged into it through Add
                                // are discarded after the call.
                                data.Date = DateTime.Now.Date;
                                dic[data.GroupId] = data;
                            }
                        }
                        return dic.Values.ToArray();
                    });
                // Shortened after the copy, so the ranged report below ends yesterday while the
                // routine request keeps today as its end date.
                down.EndDate = down.EndDate.AddDays(-1);
            }
            if (down.StartDate.Date <= down.EndDate.Date)
            {
                #region 进度
                var group = new ProgressGroup($"{auth.Plat.ToDesc()}/{auth.AccountId}/推广组报告/{(down.Device == 1 ? "移动" : "PC")}");
                progressGroup.AddChild(group);
                #endregion
                // No convert delegate: the ranged report is stored row for row as parsed.
                this.DownloadReport<GroupReport, GroupReportIndex>(auth,
                    3, 1, 1, down, group, action, func, DataManager.Methods.GroupReport_AddArray, null);
            }
            progressGroup.SetStartRunFunction((parent) =>
            {
                foreach (var item in progressGroup.ToArray())
                {
                    item.RunAsync();
                }
            });
        }

        /// <summary>
        /// No real-time split here: DownloadReport wires its five steps straight onto the caller's
        /// group, setting its children and start function, so the range is requested as given,
        /// today included.
        /// </summary>
        public void DownloadIdeaReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            this.DownloadReport<IdeaReport, IdeaReportIndex>(auth,
                4, 1, 1, down, progressGroup,
                (key, i, index) => {
                    #region 索引
                    // Besides the base metrics, three conversion columns are mapped, distinguished
                    // by the text in parentheses after 转化数.
                    switch (key)
                    {
                        case "账户":
                        case "账户名称":
                            index.Account = i;
                            break;
                        case "日期":
                            index.Date = i;
                            break;
                        case "推广计划ID":
                            index.PlanId = i;
                            break;
                        case "创意ID":
                            index.IdeaId = i;
                            break;
                        case "曝光":
                            index.Display = i;
                            break;
                        case "点击":
                            index.Click = i;
                            break;
                        case "消费":
                            index.Cost = i;
                            break;
                        case "转化数":
                            index.Conversion = i;
                            break;
                        case "转化数(转化率)":
                            index.ConversionRate = i;
                            break;
                        case "转化数(转化成本)":
                            index.ConversionCost = i;
                            break;
                    }
                    #endregion
                },
                (row, arry, ind) =>
                {
                    // Device comes from the request; ids and names are taken from the parsed row.
                    var data = new AdapterIdeaReportFile(arry, ind) { Device = down.Device };
                    return data.ToModel();
                },
                DataManager.Methods.IdeaReport_AddArray);
        }

        /// <summary>
        /// Follows DownloadGroupReport exactly, with keywords in place of groups and report type 5.
        /// </summary>
        public void DownloadKeywordReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            // 消费(转化成本) maps to CostOfConversion, kept apart from the plain 消费 cost column.
            Action<string, int, KeywordReportIndex> action = (key, i, index) => {
                #region 索引
                switch (key)
                {
                    case "账户":
                    case "账户名称":
                        index.Account = i;
                        break;
                    case "日期":
                        index.Date = i;
                        break;
                    case "推广计划ID":
                        index.PlanId = i;
                        break;
                    case "推广组ID":
                        index.GroupId = i;
                        break;
                    case "关键词ID":
                        index.KeywordId = i;
                        break;
                    case "曝光":
                        index.Display = i;
                        break;
                    case "点击":
                        index.Click = i;
                        break;
                    case "消费":
                        index.Cost = i;
                        break;
                    case "消费(转化成本)":
                        index.CostOfConversion = i;
                        break;
                }
                #endregion
            };
            Func<int, string[], KeywordReportIndex, KeywordReport> func =
                (row, arry, ind) =>
                {
                    var data = new AdapterKeywordReportFile(arry, ind) { Device = down.Device };
                    return data.ToModel();
                };
            //今天报告数据不全，昨日数据优先获取账户当日报告数据
            if (down.EndDate.Date == DateTime.Now.Date)
            {
                #region 进度
                var group = new ProgressGroup($"{auth.Plat.ToDesc()}/{auth.AccountId}/关键词实时报告/{(down.Device == 1 ? "移动" : "PC")}");
                progressGroup.AddChild(group);
                #endregion
                // The routine request merges rows by KeywordId, keeping the first row per keyword,
                // re-dating it to today and folding later rows in with KeywordReport.Add.
                this.DownloadReport<KeywordReport, KeywordReportIndex>(auth,
                    5, 1, 4, down.Copy(), group, action, func, DataManager.Methods.KeywordReport_AddArray,(datas)=> {
                        if (datas == null || datas.Count() < 0)
                            return new KeywordReport[0];
                        var dic = new Dictionary<long, KeywordReport>();
                        foreach (var data in datas)
                        {
                            KeywordReport gr;
                            if (dic.TryGetValue(data.KeywordId, out gr))
                            {
                                gr.Add(data);
                            }
                            else
                            {
                                data.Date = DateTime.Now.Date;
                                dic[data.KeywordId] = data;
                            }
                        }
                        return dic.Values.ToArray();
                    });
                // As with groups, the shortening happens after the copy so only the ranged request
                // loses today.
                down.EndDate = down.EndDate.AddDays(-1);
            }
            if (down.StartDate.Date <= down.EndDate.Date)
            {
                #region 进度
                var group = new ProgressGroup($"{auth.Plat.ToDesc()}/{auth.AccountId}/关键词报告/{(down.Device == 1 ? "移动" : "PC")}");
                progressGroup.AddChild(group);
                #endregion
                // Report type 5 also makes DownloadReport request click_avg_cost in addition to
                // the base metrics.
                this.DownloadReport<KeywordReport, KeywordReportIndex>(auth,
                    5, 1, 1, down, group, action, func, DataManager.Methods.KeywordReport_AddArray, null);
            }
            progressGroup.SetStartRunFunction((parent) =>
            {
                foreach (var item in progressGroup.ToArray())
                {
                    item.RunAsync();
                }
            });
        }

        /// <summary>
        /// Report type 6 requests only impressions and clicks, yet the mapping lists many more
        /// headers; any column a file does not contain leaves its index field at the default.
        /// </summary>
        public void DownloadSearchwordReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            this.DownloadReport<SearchwordReport, SearchwordReportIndex>(auth,
                6, 1, 1, down, progressGroup,
                (key, i, index) => {
                    #region 索引
                    // 关键词匹配模式 and 关键匹配模式名 are matched as written, so the header text must match
                    // these literals exactly.
                    switch (key)
                    {
                        case "账户":
                        case "账户名称":
                            index.Account = i;
                            break;
                        case "日期":
                            index.Date = i;
                            break;
                        case "推广计划ID":
                            index.PlanId = i;
                            break;
                        case "推广组ID":
                            index.GroupId = i;
                            break;
                        case "关键词ID":
                            index.KeywordId = i;
                            break;
                        case "搜索词":
                            index.Searchword = i;
                            break;
                        case "曝光":
                            index.Display = i;
                            break;
                        case "点击":
                            index.Click = i;
                            break;
                        case "消费":
                            index.Cost = i;
                            break;
                        case "消费(转化成本)":
                            index.CostOfConversion = i;
                            break;
                        case "转化数(转化率)":
                            index.ConversionRate = i;
                            break;
                        case "转化数(转化成本)":
                            index.ConversionCost = i;
                            break;
                        case "转化数":
                            index.Conversion = i;
                            break;
                        case "转化状态名":
                            index.ConversionStateName = i;
                            break;
                        case "关键词匹配模式":
                            index.MatchMode = i;
                            break;
                        case "关键匹配模式名":
                            index.MatchModeName = i;
                            break;
                        case "一级行业name":
                            index.IndustryName = i;
                            break;
                    }
                    #endregion
                },
                (row, arry, ind) =>
                {
                    var data = new AdapterSearchwordReportFile(arry, ind) { Device = down.Device };
                    return data.ToModel();
                },
                DataManager.Methods.SearchwordReport_AddArray);
        }

        /// <summary>
        /// Report type 14 at level 1 with no real-time split; only the header 账户, not 账户名称, maps
        /// the account column.
        /// </summary>
        public void DownloadAccountRegionReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            this.DownloadReport<AccountRegionReport, RegionReportIndex>(auth,
                14, 1, 1, down, progressGroup,
                (key, i, index) => {
                    #region 索引
                    switch (key)
                    {
                        case "账户":
                            index.Account = i;
                            break;
                        case "日期":
                            index.Date = i;
                            break;
                        case "城市名称":
                            index.CityName = i;
                            break;
                        case "曝光":
                            index.Display = i;
                            break;
                        case "点击":
                            index.Click = i;
                            break;
                        case "消费":
                            index.Cost = i;
                            break;
                    }
                    #endregion
                },
                            (row, arry, ind) =>
                            {
                                // This adapter receives platform, device and account id together.
                                var data = new AdapterAccountRegionReportFile(arry, ind) { Plat = (int)auth.Plat, Device = down.Device, AccountId = auth.AccountId };
                                return data.ToModel();
                            },
                DataManager.Methods.AccountRegionReport_AddArray);
        }

        /// <summary>
        /// Same report type 14 as the account region report but at level 2, with region id, region
        /// name and display-rate columns mapped in addition.
        /// </summary>
        public void DownloadPlanRegionReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            this.DownloadReport<PlanRegionReport, RegionReportIndex>(auth,
                14, 2, 1, down, progressGroup,
                (key, i, index) => {
                    #region 索引
                    switch (key)
                    {
                        case "账户":
                            index.Account = i;
                            break;
                        case "区域ID":
                            index.RegionId = i;
                            break;
                        case "区域名称":
                            index.RegionName = i;
                            break;
                        case "展示比例":
                            index.DisplayRate = i;
                            break;
                        case "日期":
                            index.Date = i;
                            break;
                        case "城市名称":
                            index.CityName = i;
                            break;
                        case "曝光":
                            index.Display = i;
                            break;
                        case "点击":
                            index.Click = i;
                            break;
                        case "消费":
                            index.Cost = i;
                            break;
                    }
                    #endregion
                },
                (row, arry, ind) =>
                {
                    // Device and account id come from the request and auth; platform is not set on
                    // this adapter.
                    var data = new AdapterPlanRegionReportFile(arry, ind) { Device = down.Device, AccountId = auth.AccountId };
                    return data.ToModel();
                },
                DataManager.Methods.PlanRegionReport_AddArray);
        }

        /// <summary>
        /// Both conversion report kinds are handed, arguments unchanged, to the shared
        /// Xiaolu.Download instance.
        /// </summary>
        public void DownloadConvReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            xiaoluDownload.DownloadConvReport(auth,down,progressGroup);
        }

        public void DownloadConvCustomReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            xiaoluDownload.DownloadConvCustomReport(auth, down, progressGroup);
        }

        /// <summary>
        /// Adds no steps and sets no start function, so progressGroup is left exactly as passed in.
        /// </summary>
        public void DownloadBribevikReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }

        /// <summary>
        /// Like DownloadBribevikReport, leaves progressGroup untouched.
        /// </summary>
        public void DownloadOcpcReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }
        #region 账户实时数据
        /// <summary>
        /// Asks the real-time service for today's account summary on the requested device and maps
        /// it to one AccountReport with Plat 2, today's date and Display fixed at 0, while cost and
        /// clicks come from the response. Returns null when the call does not complete, which
        /// getReport turns into a failed step.
        /// </summary>
        private AccountReport GetAccountRealTimeReport(Auth auth, DownReport down)
        {
            //账户实时
            var state = this.Result<AccountSummaryDataType, AccountReport>(auth,
           (head) =>
           {
               var service = realTimeReportService;
               // The platform field carries the device value from the request, the same value that
               // selects 移动 or PC in the group label.
               return service.getAccountSummaryData(head, new SummaryDataReqType() { Date = DateTime.Now, platform = down.Device });
           },
           (data) => data == null ? null : new AccountReport()
           {
               Plat = 2,
               Device = down.Device,
               AccountId = auth.AccountId,
               Date = DateTime.Now.Date,
               Display = 0,
               Cost = data.cost,
               Click = data.click
           });
            if (state.Status == EStatus.Complete)
            {
                return state.Data;
            }

            return null;
        }
        #endregion
        #region 推广计划实时数据
        /// <summary>
        /// Maps each plan row of today's summary into a PlanReport carrying plan id and name, with
        /// Display fixed at 0; a null response list maps to null. The array is returned only when
        /// the call completed, otherwise null.
        /// </summary>
        private PlanReport[] GetPlanRealTimeReport(Auth auth, DownReport down)
        {
            //推广计划实时
            var state = this.Results<List<CpcPlanSummaryDataType>, PlanReport>(auth,
           (head) =>
           {
               var service = realTimeReportService;
               return service.getCpcPlanSummaryData(head, new SummaryDataReqType() { Date = DateTime.Now, platform = down.Device });
           },
           (data) => data == null ? null : data.Select(aq =>
           {
               var state1 = new PlanReport()
               {
                   Device = down.Device,
                   AccountId = auth.AccountId,
                   PlanId = aq.cpcPlanId,
                   PlanName = aq.cpcPlanName,
                   Date = DateTime.Now.Date,
                   Display = 0,
                   Cost = aq.cost,
                   Click = aq.click
               };
               return state1;
           }).ToArray());

            if (state.Status == EStatus.Complete)
            {
                return state.Datas;
            }
            return null;
        }
        #endregion
        #region API
        /// <summary>
        /// Generic report pipeline: reportType, levelOfDetails and unitOfTime go straight into the
        /// getReportId request, action maps header names to TIndex positions, func turns each row
        /// into T, funcIn stores a batch, and convert, when given, rewrites the whole parsed
        /// sequence before storage. The steps run getFile, fileStatus, downFileUrl, downReport,
        /// unzipReport, each reading its parent's Tag.
        /// </summary>
        private void DownloadReport<T, TIndex>(Auth auth, int reportType, int levelOfDetails, int unitOfTime, DownReport down, ProgressGroup group, Action<string, int, TIndex> action, Func<int, string[], TIndex, T> func, Func<Auth, T[], int> funcIn, Func<IEnumerable<T>, IEnumerable<T>> convert = null)
            where T : new()
            where TIndex : new()
        {
            var getFile = new Progress("获取下载文件");
            var fileStatus = new Progress("下载报告文件状态");
            var downFileUrl = new Progress("获取文件路径");
            // Only used for step labels; an unknown type leaves the name empty, giving 下载报告, and
            // time unit 4 appends 例行, so type 5 with unit 4 gives 下载关键词例行报告.
            var reportTypeName = string.Empty;
            switch (reportType)
            {
                case 1:
                    reportTypeName = "账户";
                    break;
                case 2:
                    reportTypeName = "推广计划";
                    break;
                case 3:
                    reportTypeName = "推广组";
                    break;
                case 4:
                    reportTypeName = "创意";
                    break;
                case 5:
                    reportTypeName = "关键词";
                    break;
                case 6:
                    reportTypeName = "关键词搜索";
                    break;
                case 14:
                    reportTypeName = "地域";
                    break;
            }
            if (unitOfTime == 4)
            {
                reportTypeName += "例行";
            }
            var downReport = new Progress("下载" + reportTypeName + "报告") { ValueType = ProgressValueType.Count };
            var unzipReport = new Progress("解压" + reportTypeName + "报告");
            // A strict chain of five steps: each depends on the previous one's Tag, so none can be
            // skipped or reordered.
            getFile.SetNext(fileStatus);
            fileStatus.SetNext(downFileUrl);
            downFileUrl.SetNext(downReport);
            downReport.SetNext(unzipReport);
            // The supplied group receives these five steps and, below, a start function; when a
            // caller passes its own ProgressGroup, as the idea, search word, region and hour
            // reports do, that group itself is configured.
            group.SetChild(getFile, fileStatus, downFileUrl, downReport, unzipReport);
            #region 事件
            group.SetStartRunFunction((parent) =>
           {
               getFile.Run();
           });
            getFile.StartRunFunction = (progress, parent) =>
            {
                //获取下载文件
                var reportRequest = new getReportIdRequest()
                {
                    StartDate = down.StartDate,
                    EndDate = down.EndDate,
                    idOnly = false,
                    reportType = reportType,
                    levelOfDetails = levelOfDetails,
                    statRange = 1,
                    unitOfTime = unitOfTime,
                    platform = down.Device,
                    performanceData = new String[] { "impressions", "clicks", "cost" }
                };
                // The default metrics are impressions, clicks and cost; keyword reports add
                // click_avg_cost, and types 6 and 14 drop cost.
                switch (reportType) {
                    case 5:
                        {
                            reportRequest.performanceData = new String[] { "impressions", "clicks", "cost", "click_avg_cost" };
                        }
                        break;
                    case 6:
                    case 14:
                        {
                            reportRequest.performanceData = new String[] { "impressions", "clicks" };
                        }
                        break;
                }
                var state = new Return() { Status = EStatus.Fail };
                // Up to three attempts: success stops the loop, failure code 1028003 waits one
                // second and tries again, and any other failure stops at once. Two 1028003
                // failures then a success complete on the third attempt; three 1028003 failures
                // leave the step failed.
                for (int i = 3; i > 0; i--)
                {
                    state = this.Result<getReportIdResponse>(auth,
                        (head) =>
                        {
                            var service = reportService;
                            return service.getReportId(head, reportRequest);
                        },
                        (data) =>
                        {
                            //进度
                            progress.Tag = data.reportId;
                        });
                    if (state.Status == EStatus.Complete)
                        break;
                    if (state.Code == 1028003)
                    {
                        Thread.Sleep(1000);
                        continue;
                    }
                    break;
                }
                // Only the last attempt's status decides the outcome.
                if (state.Status != EStatus.Complete)
                {
                    getFile.SetText("下载失败");
                    return ProgressState.Fail;
                }
                getFile.SetText("下载成功");
                return ProgressState.Complete;
            };
            fileStatus.StartRunFunction = (progress, parent) =>
            {
                //获取下载状态
                if (parent == null || parent.State != ProgressState.Complete)
                    return ProgressState.Fail;
                // The report id from getFile is copied into this step's Tag for downFileUrl, which
                // takes its id from its parent.
                var fileId = parent.Tag.ToString();
                progress.Tag = fileId;
                var isGenerated = 0;
                int i = 0;
                // Polls once a second until isGenerated is 1. Failure code 1025009 is treated as
                // an empty report: the step completes with Tag set to the marker 空报告 so later
                // steps skip downloading and parsing; any other failure fails the step.
                while (isGenerated != 1)
                {
                    //进度
                    fileStatus.SetValue(0);
                    //延时
                    Thread.Sleep(1000);
                    var state = this.Result<getReportStateResponse>(auth,
                        (head) =>
                        {
                            var service = reportService;
                            return service.getReportState(head, fileId);
                        },
                        (data) =>
                        {
                            //进度
                            isGenerated = data.isGenerated.Value;
                        });
                    //进度
                    i++;
                    if (state.Status != EStatus.Complete)
                    {
                        if (state.Code == 1025009/*任务尚未生成*/)
                        {
                            //返回空结果集
                            progress.Tag = "空报告";
                            return ProgressState.Complete;
                        }
                        else
                        {
                            fileStatus.SetText("生成失败");
                            return ProgressState.Fail;
                        }
                    }
                    else
                    {
                        // Same dot cycle as the account-file poll: one, two, three, then zero dots
                        // as the counter advances.
                        string du = "";
                        for (int j = 0; j < i % 4; j++)
                        {
                            du += ".";
                        }
                        fileStatus.SetText("生成中" + du);
                    }
                }
                //进度
                fileStatus.SetText("生成完毕");
                return ProgressState.Complete;
            };
            downFileUrl.StartRunFunction = (progress, parent) =>
            {
                //获取文件地址
                if (parent == null || parent.State != ProgressState.Complete)
                    return ProgressState.Fail;
                var fileId = parent.Tag.ToString();
                //空报告
                if (fileId == "空报告")
                {
                    progress.Tag = new string[] { "空报告" };
                    return ProgressState.Complete;
                }
                var urlFile = string.Empty;
                var state = this.Result<getReportPathResponse>(auth,
                    (head) =>
                    {
                        var service = reportService;
                        return service.getReportPath(head, fileId);
                    },
                    (data) =>
                    {
                        urlFile = data.reportPath;
                    });
                // An empty or missing report path fails the step, whether or not the call itself
                // completed.
                if (string.IsNullOrEmpty(urlFile))
                {
                    downFileUrl.SetText("下载失败");
                    return ProgressState.Fail;
                }
                //进度
                progress.Tag = new string[] { fileId, urlFile };
                downFileUrl.SetText("下载成功");
                return ProgressState.Complete;
            };
            downReport.StartRunFunction = (progress, parent) =>
            {
                //下载报告
                if (parent == null || parent.State != ProgressState.Complete)
                    return ProgressState.Fail;
                // Element 1 is read only after the marker check, since the empty-report array has
                // a single element.
                var files = (string[])parent.Tag;
                var fileId = files[0];
                //空报告
                if (fileId == "空报告")
                {
                    progress.Tag = "空报告";
                    return ProgressState.Complete;
                }
                var urlFile = files[1];
                // The zip goes to CachePath/report id/res_reportType.zip; report id r1 of type 5
                // becomes CachePath/r1/res_5.zip.
                var filePath = Path.Combine(Config.CachePath, fileId.ToString(), "res_" + reportType.ToString() + ".zip");
                //进度
                progress.Tag = filePath;
                // The URL is fetched with GET into the cache path, and the helper's state becomes
                // this step's result.
                var state = Helpers.HttpHelper.DownloadHttpFile(downReport, urlFile, filePath, Helpers.EHttpMethod.GET);
                if (state != ProgressState.Complete)
                {
                    downReport.SetComplete(state);
                }
                else
                {
                    downReport.SetComplete(state);
                }
                return state;
            };
            unzipReport.StartRunFunction = (progress, parent) =>
            {
                //解压报告
                if (parent == null || parent.State != ProgressState.Complete)
                    return ProgressState.Fail;
                // Reads the local zip path left by downReport, or the marker when the report is
                // empty.
                var zipfile = parent.Tag.ToString();
                // An empty report completes without parsing, storing or deleting anything.
                if (zipfile == "空报告")
                {
                    return ProgressState.Complete;
                }
                progress.Tag = zipfile;
                // Parsing is lazy and runs inside DataManager.SaveData, which receives the
                // inserter funcIn and this step for progress; with a convert delegate the whole
                // parsed sequence passes through it first, as the group and keyword routine
                // reports use to merge rows.
                var datas = DataManager.SaveData<T>(auth, convert == null ? FileParser.Parse<T, TIndex>(zipfile, action, func, true) : convert(FileParser.Parse<T, TIndex>(zipfile, action, func, true)), progress, funcIn);
                //进度
                FileManager.AsynDeleteFile(new string[] { zipfile });
                // The zip is queued for deletion before this check, so it is removed on success
                // and on failure, and a false result from SaveData then fails the step.
                if (datas == false)
                {
                    return ProgressState.Fail;
                }
                return ProgressState.Complete;
            };
            #endregion
        }

        /// <summary>
        /// 账户时段数据
        /// </summary>
        public void DownloadAccountHourReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            // Account-level report type with time unit 4, loaded into AccountHourReport on the
            // caller's group; the 时段 column supplies the hour, and no cost column is mapped.
            this.DownloadReport<AccountHourReport, HourReportIndex>(auth,
                1, 1, 4, down, progressGroup,
                (key, i, index) => {
                    #region 索引
                    switch (key)
                    {
                        case "账户":
                            index.Account = i;
                            break;
                        case "日期":
                            index.Date = i;
                            break;
                        case "时段":
                            index.Hour = i;
                            break;
                        case "曝光":
                            index.Display = i;
                            break;
                        case "点击":
                            index.Click = i;
                            break;
                    }
                    #endregion
                },
                (row, arry, ind) =>
                {
                    // Platform, account id and device come from auth and the request.
                    var data = new AdapterAccountHourReportFile(arry, ind) { Plat = (int)auth.Plat, AccountId = auth.AccountId, Device = down.Device };
                    return data.ToModel();
                },
                DataManager.Methods.AccountHourReport_AddArray);
        }


        /// <summary>
        /// 推广计划时段数据
        /// </summary>
        public void DownloadPlanHourReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            // Plan-level report type 2 with time unit 4; unlike the account hour report, the cost
            // and plan id columns are mapped too.
            this.DownloadReport<PlanHourReport, HourReportIndex>(auth,
                2, 1, 4, down, progressGroup,
                (key, i, index) => {
                    #region 索引
                    switch (key)
                    {
                        case "账户":
                            index.Account = i;
                            break;
                        case "日期":
                            index.Date = i;
                            break;
                        case "消费":
                            index.Cost = i;
                            break;
                        case "推广计划ID":
                            index.PlanId = i;
                            break;
                        case "时段":
                            index.Hour = i;
                            break;
                        case "曝光":
                            index.Display = i;
                            break;
                        case "点击":
                            index.Click = i;
                            break;
                    }
                    #endregion
                },
                (row, arry, ind) =>
                {
                    // Device and account id come from the request and auth, as in the plan region
                    // adapter.
                    var data = new AdapterPlanHourReportFile(arry, ind) { Device = down.Device, AccountId = auth.AccountId };
                    return data.ToModel();
                },
                DataManager.Methods.PlanHourReport_AddArray);
        }
        #endregion

        // Report kinds this platform does not offer: MyDownload calls every IDownload member for each
        // platform, and, as with the other empty Download*Report methods, such a kind downloads nothing.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void DownloadKeywordHourReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }

        /// <summary>
        /// Left empty like DownloadKeywordHourReport above, and likewise marked NoInlining so the
        /// JIT does not inline it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void DownloadGroupRegionReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
        }
    }
}
