/*
 * Builds the steps of an account download as IProgress objects whose delegates run later; each
 * delegate gets its own task and the parent step that ran before it. The steps hand data on
 * through Tag. BulkJobGetTaskState reads a task id from its parent's Tag and stores it on its own.
 * DownFile reads that id, downloads and unzips the bulk file, and stores an array of CSV paths,
 * from which DownGroupDB takes index 1 and DownPlanDB_1 takes index 0. Each dependent step returns
 * Error unless its parent exists and ended with End, while Account clears local data first and
 * CheckAccount verifies the account.
 */
using QuaveNor.Feed.Lanmenia.Model;
using Prilarix.Common;
using QuaveNor.Interface;
using QuaveNor.BelnoDex;
using QuaveNor.BelnoDex.Service.AccountMgmt.Account;
using QuaveNor.BelnoDex.Service.AccountMgmt.AppInfo;
using QuaveNor.BelnoDex.Service.AccountMgmt.Industry;
using QuaveNor.BelnoDex.Service.AccountMgmt.Service;
using QuaveNor.BelnoDex.Service.AccountMgmt.ServiceStatus;
using QuaveNor.BelnoDex.Service.AccountMgmt.TotDbGetRpt;
using QuaveNor.BelnoDex.Service.AdMgmt.Idea;
using QuaveNor.BelnoDex.Service.AdMgmt.KeyWord;
using QuaveNor.BelnoDex.Service.AdMgmt.KeyWord.GetRank;
using QuaveNor.BelnoDex.Service.AdMgmt.NegativeWord.BalckList;
using QuaveNor.BelnoDex.Service.AdMgmt.NegativeWord.NegativeWord.groupNegativeWord;
using QuaveNor.BelnoDex.Service.Base;
using QuaveNor.BelnoDex.Service.Report.Batch;
using System;
using System.Collections.Generic;
using System.IO;
using QuaveNor.BelnoDex.BulkJob;
using QuaveNor.BelnoDex.File;
using QuaveNor.BelnoDex.Material;
using QuaveNor.BelnoDex.Material.GetAppName;
using QuaveNor.BelnoDex.Material.GetIndustryName;
using QuaveNor.BelnoDex.Material.GetMaterialCode;
using QuaveNor.BelnoDex.Task;

namespace QuaveNor.Feed.Lanmenia
{
    /// <summary>
    /// 下部分方法
    /// </summary>
    public partial class Download : BasicApi, Interface.IDownload, ISyncDownload
    {
        /// <summary>
        /// Code written to the task log whenever a database insert in the import steps fails or
        /// throws, next to the DataBaseError description.
        /// </summary>
        private const int InsertDataErrorCode = -12;

        /// <summary>
        /// Returns a step that clears locally stored data for the account before a fresh download;
        /// it does not look at a parent and ends with End or Error.
        /// </summary>
        public IProgress Account(AccountDown downInfo)
        {
            var auth = new Auth(base.Auth);
            return new Progress(base.Auth, null,(myTask, parent) => 
            {
               bool isSuccess = true;
               // The && chain short-circuits: the first delete that returns a negative value stops
               // the remaining deletes and leaves isSuccess false, so the tables after it are left
               // untouched.
               if (downInfo.DelLocalData)
               {
                   // Deletes run in a fixed order: groups, plans, ideas, keywords, audiences, each
                   // material table, then components. Each call must return 0 or more to count as
                   // success.
                   isSuccess = Group.Delete(auth) >= 0
                       && Plan.Delete(auth) >= 0
                       && Idea.Delete(auth) >= 0
                       && Keyword.Delete(auth) >= 0
                       && Audience.Delete(auth) >= 0
                       && Material.DeleteAdConvert(auth) >= 0
                       && Material.DeleteAndroidApp(auth) >= 0
                       && Material.DeleteIosApp(auth) >= 0
                       && Material.DeleteAppCategory(auth) >= 0
                       && Material.DeleteInterest(auth) >= 0
                       && Material.DeleteConvertMonitor(auth) >= 0
                       && Material.DeleteCreativeIndustry(auth) >= 0
                       && Material.DeleteSitePage(auth) >= 0
                       && Material.DeleteMcVideo(auth) >= 0
                       && Material.DeleteTargetingPackage(auth) >= 0
                       && Material.DeleteWordPackage(auth) >= 0
                       && Material.DeletePhoneLib(auth) >= 0
                       && Material.DeleteRecommendConvert(auth) >= 0
                       && Component.Delete(auth) >= 0;

                   // Editor copies of groups, plans, ideas, keywords and components are cleared
                   // only when every base delete succeeded and the download is for the editor.
                   if (isSuccess && downInfo.IsEditor)
                   {
                       isSuccess = Group.DeleteEdit(auth) >= 0
                        && Plan.DeleteEditor(auth) >= 0
                        && Idea.DeleteEdit(auth) >= 0
                        && Keyword.DeleteEdit(auth) >= 0
                        && Component.DeleteEdit(auth) >= 0;
                   }
               }
               // Tag deletion runs for editor downloads even when DelLocalData is false, receiving
               // the ids and the DelLocalData flag; it is skipped if an earlier delete failed.
               if(isSuccess&&downInfo.IsEditor)
                   isSuccess= DeleteTag(auth, downInfo.Ids, downInfo.DelLocalData) >= 0;
               // A single generic database-error entry is logged, so the log does not record which
               // delete failed.
               if (!isSuccess)
                   myTask.WriteLog(auth.Plat.ToDesc(), auth.AccountId.ToString(), auth.GetUserName(),
                       ((int)ESystemError.DataBaseError).ToString(), ESystemError.DataBaseError.ToDesc());
               return isSuccess ? ProgressState.End : ProgressState.Error;
            });

        }

        /// <summary>
        /// Returns a step that asks the platform for the account's info and fails, logging the
        /// platform code and translated message, when the call is not successful.
        /// </summary>
        public IProgress CheckAccount()
        {
            var auth = new Auth(base.Auth);
            return new Progress(base.Auth, null, (task, parent) =>
            {
                Return<Model.AccountInfo> info = global::QuaveNor.Feed.Lanmenia.Account.Info(auth.AccountId);
                if (info.Status != EStatus.Success)
                {
                    task.WriteLog(auth.Plat.ToDesc(), auth.AccountId.ToString(), auth.GetUserName(), info.Code.ToString(), ErrorManager.GetErrorMessage(auth.Plat, info.Code, info.Message));
                    return ProgressState.Error;
                }
                return ProgressState.End;
            });
        }

        /// <summary>
        /// Returns a step that submits a bulk export job for the ad group ids in downInfo with its
        /// file controller; fr is forwarded to Result along with the call.
        /// </summary>
        public IProgress BulkJobGetAllObjects(AccountDown downInfo, FuncResult<global::QuaveNor.BelnoDex.BulkJob.GetAllObjects.Data> fr = null)
        {
            var auth = new Auth(base.Auth);

            return new Progress(base.Auth, null,
            (task, parent) =>
            {
                Return ret = this.Result(auth, () => global::QuaveNor.BelnoDex.BulkJob.GetAllObjects.Post(auth, new BulkJobRequestType()
                {
                    fileController = downInfo.FileController,
                    adGroupIds = downInfo.Ids
                }), fr);
                // Only the returned status decides the outcome; on failure ErrorManager turns the
                // platform code and message into the logged text.
                if (ret.Status == EStatus.Success)
                {
                    task.SetText("提交北斗批量任务成功！");
                    return ProgressState.End;
                }
                task.SetText("提交北斗批量任务失败！");
                task.WriteLog(auth.Plat.ToDesc(), auth.AccountId.ToString(), auth.GetUserName(), ret.Code.ToString(), ErrorManager.GetErrorMessage(auth.Plat, ret.Code, ret.Message));
                return ProgressState.Error;
            });
        }

        /// <summary>
        /// 获取批量任务结果
        /// </summary>
        /// <param name="downInfo"></param>
        /// <param name="fr"></param>
        /// <returns></returns>
        public IProgress BulkJobGetTaskState(AccountDown downInfo, FuncResult<global::QuaveNor.BelnoDex.Task.GetTaskState.Data> fr = null)
        {
            var auth = new Auth(base.Auth);

            return new Progress(base.Auth, null, (task, parent) =>
            {
                // Runs only after a successful parent step; a missing or failed parent makes this
                // step fail without calling the service.
                if (parent == null || !(parent.State == ProgressState.End))
                    return ProgressState.Error;

                // The parent's Tag must hold the task id as a boxed long; otherwise the cast
                // throws, and nothing in this delegate catches it.
                long fileId = (long)(parent.Tag);

                // Starts at 1 so the loop body runs at least once; status 6 is the only value that
                // ends polling.
                int isGenerated = 1;
                int times = 0;
                // Stored before polling so the following DownFile step can read the same id from
                // its parent's Tag.
                task.Tag = fileId;

                // Polling ends only on status 6 or on a failed status call; each round first
                // resets the progress value and waits one second.
                while (!(isGenerated == 6))//文件生成完毕
                {
                    task.SetValue(0);
                    System.Threading.Thread.Sleep(1000);
                    Return ret = this.Result(auth, () => TaskService.Get(auth, new GetTaskStateRequestType()
                    {
                        taskId = fileId
                    }), (reportInfo) =>
                    {
                        // The callback copies the reported status into isGenerated, which the loop
                        // condition tests on the next pass.
                        isGenerated = reportInfo.status;
                    });
                    ++times;
                    // A failed call ends polling at once with Error, even if earlier rounds
                    // succeeded.
                    if (ret.Status != EStatus.Success)
                    {
                        task.SetText($"获取批量任务状态");
                        task.WriteLog(auth.Plat.ToDesc(), auth.AccountId.ToString(), auth.GetUserName(), ret.Code.ToString(), ErrorManager.GetErrorMessage(auth.Plat, ret.Code, ret.Message));
                        return ProgressState.Error;
                    }
                    string content = "";
                    // Animates the text with times % 4 dots: rounds 1, 2, 3 and 4 show one, two,
                    // three and zero dots, and the cycle then repeats.
                    for (int i = 0; i < times % 4; ++i)
                    {
                        content += ".";
                    }
                    task.SetText($"获取批量任务状态{content}");
                }
                task.SetText("获取批量任务状态成功！");
                return ProgressState.End;
            });
        }
        /// <summary>
        /// 获取批量任务文件
        /// </summary>
        /// <param name="downInfo"></param>
        /// <param name="localPath"></param>
        /// <param name="fr"></param>
        /// <returns></returns>
        public IProgress DownFile(AccountDown downInfo, string localPath, FuncResult<global::QuaveNor.BelnoDex.Task.GetTaskState.Data> fr = null)
        {
            var auth = new Auth(base.Auth);

            return new Progress(base.Auth, null, (task, parent) =>
            {
                if (parent == null || !(parent.State == ProgressState.End))
                    return ProgressState.Error;
                // Same boxed-long requirement as the polling step, whose Tag feeds this one.
                long fileId = (long)(parent.Tag);

                // The target is the Huichuan download root, then the task id, then EditorReports,
                // so each task id gets its own directory.
                string folderPath = Path.Combine(Config.GetDownFilePath("Huichuan"), fileId.ToString(), "EditorReports");

                // The final false argument is passed through to the file download. Any result
                // other than End becomes this step's state after a FileIOError log entry.
                ProgressState fileState = global::QuaveNor.BelnoDex.File.Download.DownFile(task, auth
                , new global::QuaveNor.BelnoDex.File.Download.Model()
                {
                    taskId = fileId
                }, folderPath, false);
                if (fileState != ProgressState.End)
                {
                    task.WriteLog(auth.Plat.ToDesc(), auth.AccountId.ToString(), auth.GetUserName(), ((int)ESystemError.FileIOError).ToString(), "下载文件失败");
                    return fileState;
                }
                // GetDirectoryName plus the extension-less file name rebuilds the path. For
                // root/123/EditorReports it yields root/123/EditorReports again, since that name
                // has no extension.
                string unZipFolder = Path.Combine(Path.GetDirectoryName(folderPath), Path.GetFileNameWithoutExtension(folderPath));
                ZipHelper.UnZipFile(folderPath, unZipFolder);

                // The CSV path array becomes this step's Tag; the import steps expect the plan
                // file at index 0 and the group file at index 1.
                task.Tag = GetCsvFiles(unZipFolder);
                return fileState;
            }
            );
        }
        /// <summary>
        /// 保存到数据库
        /// </summary>
        /// <param name="downInfo"></param>
        /// <param name="fr"></param>
        /// <returns></returns>
        public IProgress DownGroupDB(AccountDown downInfo, FuncResult<global::QuaveNor.BelnoDex.Task.GetTaskState.Data> fr = null)
        {
            var auth = new Auth(base.Auth);

            return new Progress(base.Auth, null, (task, parent) =>
            {
                // Same parent rule as the earlier steps: no parent or a parent not at End means
                // Error.
                if (parent == null || !(parent.State == ProgressState.End))
                    return ProgressState.Error;

                try
                {
                    string[] paths = (string[])(parent.Tag);
                    // A missing or empty group path counts as nothing to import and ends
                    // successfully. An array with fewer than two entries throws inside the try and
                    // becomes Error.
                    if (string.IsNullOrEmpty(paths[1]) || !File.Exists(paths[1]))
                        return ProgressState.End;

                    // -1 is the failure value of the insert calls checked below.
                    int errAll = -1;
                    int num = 0;
                    long len = 0;

                    List<GroupInfo> tempGroup = new List<GroupInfo>();
                    // Each CSV row is mapped by column name with direct casts, so a cell of an
                    // unexpected type throws and the catch turns it into a logged Error.
                    // Special-flag columns go through JudgeCsvSpecial, and objective and delivery
                    // text go through GetObjectiveType and GetDeliveryMode.
                    var groups = CsvManager.Read<GroupInfo>(paths[1], csvItems =>
                    {
                        GroupInfo item = new GroupInfo();
                        item.AccountId = (int)csvItems["AccountId"];
                        item.AdGroupId = (int)csvItems["AdGroupId"];
                        item.AdGroupName = (string)csvItems["AdGroupName"];
                        item.Budget = (double)csvItems["Budget"];
                        item.BudgetOffline = (string)csvItems["BudgetOffline"];
                        item.ObjectiveType = GetObjectiveType((string)csvItems["ObjectiveType"]);
                        item.DeliveryMode = GetDeliveryMode((string)csvItems["DeliveryMode"]);
                        item.DynamicCreativeType = JudgeCsvSpecial((string)csvItems["DynamicCreativeType"], CsvManager.SpecialFlag);
                        item.PriceRatio = (double)csvItems["PriceRatio"];
                        item.CurrencyConversionRatio = (double)csvItems["CurrencyConversionRatio"];
                        item.Cpa = (double)csvItems["Cpa"];
                        item.CpaBid = (double)csvItems["CpaBid"];
                        item.CpaPkg = (double)csvItems["CpaPkg"];
                        item.Roi = (double)csvItems["Roi"];
                        item.RoiRatio = (double)csvItems["RoiRatio"];
                        item.LpuSwitch = (string)csvItems["LpuSwitch"];
                        item.LpUrl = (string)csvItems["LpUrl"];
                        item.BackupLpUrl = (string)csvItems["BackupLpUrl"];
                        item.AdjustLpUrl = (string)csvItems["AdjustLpUrl"];
                        item.ConvertId = (int)csvItems["ConvertId"];
                        item.ExtConvertId = (double)csvItems["ExtConvertId"];
                        item.DeepConvertType = (string)csvItems["DeepConvertType"];
                        item.DeepCpaBid = (double)csvItems["DeepCpaBid"];
                        return item;
                    }, ',', 0, true);
                    foreach (var @group in groups)
                    {
                        // A budget missing from the CSV is stored as 0 rather than null.
                        if (!@group.Budget.HasValue)
                            @group.Budget = 0;

                        tempGroup.Add(@group);
                        // A batch is sent once len passes 1,500,000. After a successful insert the
                        // batch count is added to num for progress, and the buffer and len reset
                        // for the next batch.
                        if (len > 1500000)
                        {
                            errAll = SDK.Feed.Huichuan.Group.List(auth, tempGroup.ToArray());
                            if (errAll == -1)
                            {
                                task.WriteLog(auth.Plat.ToDesc(), auth.AccountId.ToString(), auth.GetUserName(), InsertDataErrorCode.ToString(), ESystemError.DataBaseError.ToDesc());
                                return ProgressState.Error;
                            }
                            //此时的ID，其他表自动加载
                            num += tempGroup.Count;
                            tempGroup.Clear();
                            len = 0;
                            task.SetValue(num);
                        }
                    }
                    // Rows still buffered after the loop are inserted as one final batch, so
                    // groups below the threshold are still stored.
                    if (tempGroup.Count > 0)
                    {
                        errAll = SDK.Feed.Huichuan.Group.List(auth, tempGroup.ToArray());
                        if (errAll == -1)
                        {
                            task.WriteLog(auth.Plat.ToDesc(), auth.AccountId.ToString(), auth.GetUserName(), InsertDataErrorCode.ToString(), ESystemError.DataBaseError.ToDesc());
                            return ProgressState.Error;
                        }
                        num += tempGroup.Count;
                        tempGroup.Clear();
                        task.SetValue(num);
                    }
                    // The CSV is removed only after every batch is inserted; after an insert
                    // failure or exception it stays on disk.
                    FileManager.AsynDeleteFile(paths[1]);

                    // After the raw groups are stored, InsertSelectGroupEdit is called with an
                    // empty id array, and a -1 result fails the step.
                    errAll = InsertSelectGroupEdit(auth,ids: Array.Empty<long>());
                    if (errAll == -1)
                    {
                        task.WriteLog(auth.Plat.ToDesc(), auth.AccountId.ToString(), auth.GetUserName(), InsertDataErrorCode.ToString(), ESystemError.DataBaseError.ToDesc());
                        return ProgressState.Error;

                    }
                }
                catch (Exception ex)
                {
                    // Any exception from reading, mapping or inserting is logged with its details
                    // and reported as the same database error as a failed insert.
                    Logger.Huichuan.Error("Download.DownGroupDB,插入数据库推广组报错：", ex);
                    task.WriteLog(auth.Plat.ToDesc(), auth.AccountId.ToString(), auth.GetUserName(), InsertDataErrorCode.ToString(), ESystemError.DataBaseError.ToDesc());
                    return ProgressState.Error;
                }

                return ProgressState.End;
            }
            );
        }

        /// <summary>
        /// Returns the plan import step, which follows the same flow as DownGroupDB for the plan
        /// CSV but estimates a size for each plan and collects app keys for the next step.
        /// </summary>
        public IProgress DownPlanDB_1(AccountDown downInfo, FuncResult<global::QuaveNor.BelnoDex.Task.GetTaskState.Data> fr = null)
        {
            var auth = new Auth(base.Auth);
            // Created once per call to DownPlanDB_1 and captured by the delegate, so plan ids
            // accumulate across every run of the returned step instead of starting empty.
            HashSet<long> _planId = new HashSet<long>();

            return new Progress(base.Auth,null, (task, parent) =>
            {
                if (parent == null || !(parent.State == ProgressState.End))
                    return ProgressState.Error;

                // App keys gathered from plan objectives; they reach the next step through Tag
                // only when the step gets to its final End.
                HashSet<long> appKeys = new HashSet<long>();
                try
                {
                    string[] paths = (string[])(parent.Tag);
                    // With no plan file the step ends successfully before Tag is assigned, so
                    // appKeys is not handed on.
                    if (string.IsNullOrEmpty(paths[0]) || !File.Exists(paths[0]))
                        return ProgressState.End;

                    int errAll = -1;

                    int num = 0;
                    long len = 0;
                    List<PlanInfo> tempPlans = new List<PlanInfo>();
                    var plans = CsvManager.Read<PlanInfo>(paths[0], csvItems =>
                    {
                        PlanInfo item = new PlanInfo();
                        item.AccountId = (int)csvItems["AccountId"];
                        item.AdGroupId = (int)csvItems["AdGroupId"];
                        item.PlanId = (int)csvItems["PlanId"];
                        item.PlanName = (string)csvItems["PlanName"];
                        item.Budget = (double)csvItems["Budget"];
                        item.BudgetOffline = (string)csvItems["BudgetOffline"];
                        item.SchedulePeriod = JudgeCsvSpecial((string)csvItems["SchedulePeriod"], CsvManager.SpecialFlag);
                        item.SchedulePeriodRange = JudgeCsvSpecial((string)csvItems["SchedulePeriodRange"], CsvManager.SpecialFlag);
                        item.EmptyPackageStatus = (int)csvItems["EmptyPackageStatus"];
                        item.ControlSwitch = (string)csvItems["ControlSwitch"];
                        item.ControlRatio = (double)csvItems["ControlRatio"];
                        item.KeywordBidSwitch = (string)csvItems["KeywordBidSwitch"];
                        item.AudiencePriceSwitch = (string)csvItems["AudiencePriceSwitch"];
                        item.AudiencePriceRatio = (double)csvItems["AudiencePriceRatio"];
                        item.KeywordBidRatio = (double)csvItems["KeywordBidRatio"];
                        item.AudiencePackageId = JudgeCsvSpecial((string)csvItems["AudiencePackageId"], CsvManager.SpecialFlag);
                        item.TargetSearchSwitch = (string)csvItems["TargetSearchSwitch"];
                        item.AdPauseSwitch = (string)csvItems["AdPauseSwitch"];
                        item.AdPauseThreshold = (double)csvItems["AdPauseThreshold"];
                        item.NightPause = (string)csvItems["NightPause"];
                        item.IpFilter = (string)csvItems["IpFilter"];
                        item.ImmediateShow = (string)csvItems["ImmediateShow"];
                        item.CreativeDelivery = (string)csvItems["CreativeDelivery"];
                        item.ExpectCostSwitch = (string)csvItems["ExpectCostSwitch"];
                        item.AdSwitch = (string)csvItems["AdSwitch"];
                        item.PhoneLibSwitch = (string)csvItems["PhoneLibSwitch"];
                        item.Region = GetRegion((string)csvItems["Region"]);
                        item.ScheduleTime = (string)csvItems["ScheduleTime"];
                        item.PriceRatio = (double)csvItems["PriceRatio"];
                        item.CurrencyConversionRatio = (double)csvItems["CurrencyConversionRatio"];
                        item.AppKeyPackageId = JudgeCsvSpecial((string)csvItems["AppKeyPackageId"], CsvManager.SpecialFlag);
                        item.QueryAppKeyPackageId = JudgeCsvSpecial((string)csvItems["QueryAppKeyPackageId"], CsvManager.SpecialFlag);
                        item.AppKeyPackageSwitch = (string)csvItems["AppKeyPackageSwitch"];
                        item.QueryAppKeyPackageSwitch = (string)csvItems["QueryAppKeyPackageSwitch"];
                        item.VerticalMediaPriceSwitch = (string)csvItems["VerticalMediaPriceSwitch"];
                        item.VerticalMediaPriceRatio = (double)csvItems["VerticalMediaPriceRatio"];
                        item.VtrPackageId = JudgeCsvSpecial((string)csvItems["VtrPackageId"], CsvManager.SpecialFlag);
                        item.VtrPriceSwitch = (string)csvItems["VtrPriceSwitch"];
                        item.VtrPriceRatio = (double)csvItems["VtrPriceRatio"];
                        item.ConvertRatioSwitch = (string)csvItems["ConvertRatioSwitch"];
                        item.ConvertRatio = (double)csvItems["ConvertRatio"];
                        item.KeywordPackageSwitch = (string)csvItems["KeywordPackageSwitch"];
                        item.QueryKeywordPackageSwitch = (string)csvItems["QueryKeywordPackageSwitch"];
                        item.FrontKeywordExtend = (string)csvItems["FrontKeywordExtend"];
                        item.DeepExtendKeyword = (string)csvItems["DeepExtendKeyword"];
                        item.FrontExtendNum = (int)csvItems["FrontExtendNum"];
                        item.DeepExtendNum = (int)csvItems["DeepExtendNum"];
                        item.InterestPackageId = JudgeCsvSpecial((string)csvItems["InterestPackageId"], CsvManager.SpecialFlag);
                        item.InterestPackageSwitch = (string)csvItems["InterestPackageSwitch"];
                        item.WordPackage = JudgeCsvSpecial((string)csvItems["WordPackage"], CsvManager.SpecialFlag);
                        item.WordPackageSwitch = (string)csvItems["WordPackageSwitch"];
                        item.IndustryPackageId = JudgeCsvSpecial((string)csvItems["IndustryPackageId"], CsvManager.SpecialFlag);
                        item.IndustryPackageSwitch = (string)csvItems["IndustryPackageSwitch"];
                        item.SitePackageId = JudgeCsvSpecial((string)csvItems["SitePackageId"], CsvManager.SpecialFlag);
                        item.SitePackageSwitch = (string)csvItems["SitePackageSwitch"];
                        item.SiteBlackWhiteList = (string)csvItems["SiteBlackWhiteList"];
                        item.BackupIdea = JudgeCsvSpecial((string)csvItems["BackupIdea"], CsvManager.SpecialFlag);
                        item.BackupIdeaSwitch = (string)csvItems["BackupIdeaSwitch"];
                        item.MaterialRotation = (string)csvItems["MaterialRotation"];
                        item.CreativeHitRateSwitch = (string)csvItems["CreativeHitRateSwitch"];
                        item.CreativeHitRatio = (double)csvItems["CreativeHitRatio"];
                        item.QueryAppKeyPackageId = JudgeCsvSpecial((string)csvItems["QueryAppKeyPackageId"], CsvManager.SpecialFlag);
                        item.QueryAppKeyPackageName = (string)csvItems["QueryAppKeyPackageName"];
                        item.Rate = (double)csvItems["Rate"];
                        item.QueryKeywordPackageId = JudgeCsvSpecial((string)csvItems["QueryKeywordPackageId"], CsvManager.SpecialFlag);
                        item.QueryKeywordPackageName = (string)csvItems["QueryKeywordPackageName"];
                        item.BackupIdeaId = (int)csvItems["BackupIdeaId"];
                        item.BackupIdeaName = (string)csvItems["BackupIdeaName"];
                        return item;
                    }, ',', 0, true);
                    foreach (var @plan in plans)
                    {
                        if (!@plan.Budget.HasValue)
                            @plan.Budget = 0;
                        // Only positive app keys are kept, and the HashSet drops keys shared by
                        // several plans.
                        if(@plan.Objectives!=null)
                        {
                            foreach (var obj in @plan.Objectives)
                            {
                                if (obj.AppKey.HasValue&& obj.AppKey.Value > 0)
                                    appKeys.Add(obj.AppKey.Value);
                            }
                        }
                        if (@plan.PlanId.HasValue)
                        {
                            _planId.Add(@plan.PlanId.Value);
                        }

                        // len grows by a fixed amount per section plus an amount per element of
                        // each array. A plan with every array null and no Week adds
                        // 113+27+185+496+86+95+126+98+56+73+71+44+68+140+48+78+77+63 = 1944.
                        len += 113;
                        // When Week is present, 27 is multiplied by its entry count, so seven
                        // entries add 189 instead of 27.
                        int dayLen = 27;
                        if (@plan.Week != null)
                            dayLen = @plan.Week.Length * dayLen;
                        len += dayLen;

                        len += 185;
                        // ScheduleTime counts 2 per character, unlike the arrays below, which
                        // count per element.
                        len
                            += (@plan.ScheduleTime?.Length ?? 0) * 2;

                        len += 496;
                        len += (@plan.AppKeyPackage?.Length ?? 0) * 9;

                        len += 86;
                        len += (@plan.QueryAppKeyPackage?.Length ?? 0) * 9;

                        len += 95;
                        len
                            += (@plan.VtrPackageId?.Length ?? 0) * 9;

                        len += 126;
                        len
                          += (@plan.KeywordPackageId?.Length ?? 0) * 9;

                        len += 98;
                        len
                          += (@plan.QueryKeywordPackageId?.Length ?? 0) * 9;

                        len += 56;
                        len
                            += (@plan.InterestPackageId?.Length ?? 0) * 9;

                        len += 73;
                        len
                          += (@plan.WordPackage?.Length ?? 0) * 9;

                        len += 71;
                        len
                          += (@plan.IndustryPackageId?.Length ?? 0) * 9;

                        len += 44;
                        len
                          += (@plan.SitePackageId?.Length ?? 0) * 9;

                        len += 68;
                        len
                          += (@plan.BackupIdea?.Length ?? 0) * 9;

                        len += 140;
                        len
                          += (@plan.CreativeHitRate?.CreativeHitRateIndustry?.Length ?? 0) * 9;
                        len
                         += (@plan.CreativeHitRate?.CreativeHitRateCustom?.Length ?? 0) * 9;

                        len += 48;
                        // Both app OS type arrays count 14 per element, more than the 9 used for
                        // most arrays.
                        len
                          += (@plan.CustomHideAppOsType?.Length ?? 0) * 14;
                        len
                         += (@plan.PreferredAppOsType?.Length ?? 0) * 14;

                        len += 78;
                        len
                          += (@plan.PreferredMobileType?.Length ?? 0) * 9;
                        len
                         += (@plan.PreferredNetworkType?.Length ?? 0) * 9;

                        len += 77;
                        len
                             += (@plan.CityGeo?.Length ?? 0) * 9;

                        len += 63;
                        // Audience packages count 215 each, the largest amount per element, so
                        // plans with many packages fill a batch sooner.
                        len
                            += (@plan.AudiencePackage?.Length ?? 0) * 215;

                        tempPlans.Add(@plan);
                        // With only bare plans at 1944 each, 771 plans give 1,498,824 and the
                        // 772nd reaches 1,500,768, so the first batch holds 772 plans.
                        if (len > 1500000)
                        {
                            errAll = Plan.List(auth, tempPlans.ToArray());
                            if (errAll == -1)
                            {
                                // The whole pending batch is serialized into the error log before
                                // the step fails.
                                Logger.Huichuan.Error("Download.DownPlanDB_1,批量插入计划出错：" + Prilarix.Common.MyJson.SerializeObject(tempPlans, ""));
                                task.WriteLog(auth.Plat.ToDesc(), auth.AccountId.ToString(), auth.GetUserName(), InsertDataErrorCode.ToString(), ESystemError.DataBaseError.ToDesc());
                                return ProgressState.Error;
                            }
                            //此时的ID，其他表自动加载
                            num += tempPlans.Count;
                            tempPlans.Clear();
                            len = 0;
                            task.SetValue(num);
                        }
                    }
                    // Testing len instead of the count gives the same result here, because every
                    // buffered plan adds at least 1944 and len resets together with the buffer.
                    if (len > 0)
                    {
                        errAll = Plan.List(auth,tempPlans.ToArray());
                        if (errAll == -1)
                        {
                            Logger.Huichuan.Error("Download.DownPlanDB_1,批量插入计划出错：" + Prilarix.Common.MyJson.SerializeObject(tempPlans, ""));
                            task.WriteLog(auth.Plat.ToDesc(), auth.AccountId.ToString(), auth.GetUserName(), InsertDataErrorCode.ToString(), ESystemError.DataBaseError.ToDesc());
                            return ProgressState.Error;
                        }
                        num += tempPlans.Count;
                        tempPlans.Clear();
                        task.SetValue(num);
                    }
                    // As with groups, the plan CSV is deleted only after all batches are stored.
                    FileManager.AsynDeleteFile(paths[0]);

                    // InsertSelectPlanEdit runs with an empty id array after every plan batch is
                    // stored, and -1 fails the step.
                    errAll = InsertSelectPlanEdit(auth,ids: Array.Empty<long>());
                    if (errAll == -1)
                    {
                        Logger.Huichuan.Error($"逐条插入出错，ID{errAll}");
                        task.WriteLog(auth.Plat.ToDesc(), auth.AccountId.ToString(), auth.GetUserName(), InsertDataErrorCode.ToString(), ESystemError.DataBaseError.ToDesc());
                        return ProgressState.Error;
                    }
                }                
                catch (Exception ex)
                {
                    // Exceptions from casting, reading or inserting are logged and reported as the
                    // insert error code, and appKeys is then not passed on.
                    Logger.Huichuan.Error("Download.DownPlanDB_1,插入数据库计划报错：",ex);
                    task.WriteLog(auth.Plat.ToDesc(), auth.AccountId.ToString(), auth.GetUserName(), InsertDataErrorCode.ToString(), ESystemError.DataBaseError.ToDesc());
                    return ProgressState.Error;
                }
                // The collected app keys become this step's Tag for the step that follows.
                task.Tag=appKeys;
                return ProgressState.End;
            }
            );
        }
    }
}
