/*
 * Builds chains of progress steps that bring an advertising account's data from a remote API into
 * the local database: a full download of plans, groups, keywords and creatives with their images,
 * plus a set of performance reports. Each public method only links the steps and assigns their
 * start functions, and nothing runs until the supplied ProgressGroup's start function is called.
 * Steps hand results down the chain through Tag: first a remote task id, then a file id, then file
 * paths. Each dependent step returns Error unless its parent exists and succeeded. Most report
 * methods pass report type, detail level and time unit codes, a row mapper and a database writer
 * to DownReportInType. The other interface methods throw NotSupportedException.
 */
using Prilarix.Common;
using GetAllObjects = QuaveNor.Ali.SEM.BulkJob.GetAllObjects;
using FileDownload = QuaveNor.Ali.SEM.File.Download;
using GetReport = QuaveNor.Ali.SEM.Report.GetReport;
using GetTaskState = QuaveNor.Ali.SEM.Task.GetTaskState;
using QuaveNor.Interface;
using QuaveNor.SEM;
using QuaveNor.Model;
using QuaveNor.SEM.Velsalix.Adapter;
using QuaveNor.SEM.Velsalix.Model;
using QuaveNor.Ellanix;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace QuaveNor.SEM.Velsalix
{
    /// <summary>
    /// Implements IDownload on top of BasicApi. Its Result helper is called with a request delegate
    /// and a data callback, and the Status it returns decides whether a step succeeds.
    /// </summary>
    public class Download : BasicApi, IDownload
    {
        #region 账户全量下载
        /// <summary>
        /// Links the full account download. Creating the remote bulk job leads to polling until it
        /// completes, then an optional purge of local data, then the download and unzip of the
        /// archive. The four CSV writers and the image step are all chained after the unzip step,
        /// and a final refresh follows the image step.
        /// </summary>
        public void DownloadAccountFull(Auth auth, AccountDown downInfo, ProgressGroup progressGroup)
        {
            // This step's Tag ends up holding the bulk job task id, which every later step of the
            // chain depends on.
            var getFile = new Progress("正在调用接口生成下载文件...")
            {
                ValueType = ProgressValueType.Increment
            };
            // Despite its caption this step polls the remote task state until the job completes;
            // it only passes the task id on.
            var unZipFile = new Progress("文件已下载完成")
            {
                ValueType = ProgressValueType.Increment
            };
            // This step downloads the archive and unzips it, and its Tag becomes a four-entry
            // array of CSV paths for the writers.
            var edit = new Progress("本地数据已生成，正在处理计划,请稍后...")
            {
                ValueType = ProgressValueType.Sequence
            };
            var loadFileLog = new Progress("正在上传计划文件")
            {
                ValueType = ProgressValueType.Increment
            };
            // Each writer reads one slot of that path array: plans 0, groups 1, keywords 2,
            // creatives 3, matching the slots filled by GetFilePaths.
            var planWriteToDb = new Progress("正在写入计划数据到数据库");
            var groupWriteToDb = new Progress("正在写入组数据到数据库");
            var cWriteToDb = new Progress("正在写入创意数据到数据库");
            var kwriteToDb = new Progress("正在写入关键词数据到数据库");
            // Linked after the image step, so the image segment refresh can only start once images
            // were processed.
            var refreshDbLog = new Progress("下载成功，正在刷新界面数据")
            {
                ValueType = ProgressValueType.Increment
            };
            getFile.SetNext(new[] { unZipFile });
            // All five steps get edit as their parent, so the four writers read the same path
            // array and each first checks that edit succeeded.
            edit.SetNext(new[] { planWriteToDb, groupWriteToDb, kwriteToDb, cWriteToDb, loadFileLog });
            loadFileLog.SetNext(new[] { refreshDbLog });
            // Only the first two steps are registered on the group here. The purge step, edit and
            // the writers are added below, while loadFileLog and refreshDbLog are linked only
            // through SetNext.
            progressGroup.SetChild(getFile,unZipFile);
            //是否需要编辑
            if (downInfo.DelLocalData || downInfo.IsEditor)
            {
                // The purge step sits between polling and download only when the caller asked to
                // delete local data or already has edits; otherwise polling links straight to the
                // download step.
                var delLocalData = new Progress("正在清除该账户的本地数据")
                {
                    ValueType = ProgressValueType.Increment,
                    StartRunFunction = (task, parent) =>
                    {
                        // This guard opens every dependent step, so a failure anywhere upstream
                        // turns into Error for each step below it with no further API or database
                        // work.
                        if (parent == null || parent.State != ProgressState.Succeed)
                        {
                            return ProgressState.Error;
                        }
                        // Copying the parent's Tag keeps the task id flowing to the download step,
                        // which unboxes it as a long; without this copy that cast would fail.
                        task.Tag = parent.Tag;
                        var isSucceed = true;
                        if (downInfo.DelLocalData)
                        {
                            // A result below zero counts as failure, and && stops at the first
                            // one, so the remaining tables are not touched after a failed delete.
                            isSucceed = SEM.Plan.Delete(auth) >= 0 &&
                                        SEM.Group.Delete(auth) >= 0 &&
                                        SEM.Idea.Delete(auth) >= 0  &&
                                        SEM.Keyword.Delete(auth) >= 0;

                            if (isSucceed)//修改的编辑删除
                            {
                                // The edit copies are cleared only after the four tables were
                                // purged successfully and only when the caller has edits.
                                if (downInfo.IsEditor)
                                {
                                    isSucceed = SEM.Plan.DeleteEdit(auth) >= 0 &&
                                             SEM.Group.DeleteEdit(auth) >= 0 &&
                                             SEM.Idea.DeleteEdit(auth) >= 0 &&
                                             SEM.Keyword.DeleteEdit(auth) >= 0;
                                }
                            }
                        }
                        // Whether or not local data was purged, a caller with edits has the tags
                        // for downInfo.Ids removed, and the DelLocalData flag is passed to that
                        // call.
                        if (isSucceed && downInfo.IsEditor)//已经编辑过再下载才需要清除
                        {
                            isSucceed = SEM.Download.DeleteTag(auth, downInfo.Ids, downInfo.DelLocalData) >= 0;
                        }

                        if (!isSucceed)
                        {
                            // Every log row in this file uses the same five fields: platform
                            // description, account id, user name, error code and message.
                            task.WriteLog(new[] { auth.Plat.ToDesc(), auth.AccountId.ToString(), auth.GetUserName(), ((int)ESystemError.账号数据本地删除失败).ToString(), ESystemError.账号数据本地删除失败.ToDesc() });
                        }
                        return isSucceed ? ProgressState.Succeed : ProgressState.Error;
                    }
                };
                unZipFile.SetNext(new[] { delLocalData});
                delLocalData.SetNext(new[] { edit });
                progressGroup.AddChild(delLocalData);
            }
            else
            {
                unZipFile.SetNext(new[] { edit });
            }
            // The purge step, when present, was already added above, so the group lists the steps
            // in chain order.
            progressGroup.AddChild(edit, planWriteToDb, groupWriteToDb, kwriteToDb, cWriteToDb);
            // Starting the group only runs getFile; each later step is reached from its
            // predecessor through the SetNext links.
            progressGroup.StartRunFunction = r => getFile.Run();
            getFile.StartRunFunction = (task, parent) =>
            {
                // Account info must load first; if that call fails, no bulk job is requested and
                // the whole chain stops here.
                var subReturn = QuaveNor.SEM.Account.Info(auth);
                if (subReturn.Status != EStatus.Success)
                {
                    task.WriteLog(new []
                    {
                        auth.Plat.ToDesc(),
                        auth.AccountId.ToString(),
                        auth.GetUserName(),
                        subReturn.Code.ToString(),
                        ErrorManager.GetErrorMessage(auth.Plat, subReturn.Code, subReturn.Message)
                    });
                    return ProgressState.Error;
                }

                // A failure of InsertSelectAccountEdit is only logged, using the code and message
                // of the account info call, and the step goes on to request the bulk job.
                if (SEM.Download.InsertSelectAccountEdit(auth) == -1)
                {
                    task.WriteLog(new[]
                    {
                        auth.Plat.ToDesc(),
                        auth.AccountId.ToString(),
                        auth.GetUserName(),
                        subReturn.Code.ToString(),
                        ErrorManager.GetErrorMessage(auth.Plat, subReturn.Code, subReturn.Message)
                    });
                }

                // The bulk job covers the campaign ids in downInfo.Ids and also asks for template
                // creatives; the data callback stores the returned task id in Tag for the polling
                // step.
                var ret = Result(auth,
                    () =>
                    {
                        return (Return<GetAllObjects.Data>)GetAllObjects.Post(auth, new GetAllObjects.BulkJobRequestType
                        {
                            campaignIds = downInfo.Ids,
                            templateCreative = true
                        });
                    }, data => { task.Tag = data.taskId; });

                if (ret.Status == EStatus.Success)
                {
                    task.SetText("正在调用接口生成下载文件已完成");
                    return ProgressState.Succeed;
                }
                task.SetText("正在调用接口生成下载文件已失败");
                task.WriteLog(new[]
                {
                    auth.Plat.ToDesc(),
                    auth.AccountId.ToString(),
                    auth.GetUserName(),
                    ret.Code.ToString(),
                    ErrorManager.GetErrorMessage(auth.Plat, ret.Code, ret.Message)
                });
                return ProgressState.Error;
            };
            unZipFile.StartRunFunction = (task, parent) =>
            {
                
                if (parent == null || parent.State != ProgressState.Succeed)
                {
                    return ProgressState.Error;
                }
                // The Tag written by getFile is a boxed long, so this unboxing cast only works
                // with exactly that type.
                var fileId = (long)parent.Tag;
                var isGenerated = "初始化状态";
                var s = 0;
                task.Tag = fileId;
                // The loop has no attempt limit: it ends only when the reported status equals the
                // completion text or when a status request fails. Each round waits one second
                // before asking, so even a finished job costs at least one second.
                while (isGenerated != "执行完成")
                {
                    task.SetValue(0);
                    Thread.Sleep(1000);
                    var generateRet = Result(auth,
                        () => (Return<GetTaskState.Data>)GetTaskState.Post(auth, new GetTaskState.Model
                        {
                            taskId = fileId
                        }),
                        data => { isGenerated = data.status; });
                    // This counter only drives the animated dots in the status text.
                    s++;
                    if (generateRet.Status != EStatus.Success)
                    {
                        task.SetText("正在检测生成下载文件状态(请求异常)");
                        task.WriteLog(new[]
                        {
                            auth.Plat.ToDesc(),
                            auth.AccountId.ToString(),
                            auth.GetUserName(),
                            generateRet.Code.ToString(),
                            ErrorManager.GetErrorMessage(auth.Plat, generateRet.Code, generateRet.Message)
                        });
                        return ProgressState.Error;
                    }
                    var ss = "";
                    // s % 4 gives 1, 2, 3 and 0 dots on rounds one to four and then repeats, so
                    // the caption changes every second while waiting.
                    for (var i = 0; i < s % 4; i++)
                    {
                        ss += ".";
                    }
                    task.SetText("正在检测生成下载文件状态" + ss);
                }
                task.SetText("正在检测生成下载文件状态(成功)");
                return ProgressState.Succeed;
            };
            edit.StartRunFunction = (task, parent) =>
            {
                if (parent == null || parent.State != ProgressState.Succeed)
                {
                    return ProgressState.Error;
                }
                // The polled task id also serves as the file id passed to the file download API.
                var fileId = (long)parent.Tag;
                // The archive is saved as batchjob.zip in a folder named after the id under the
                // temporary download path, so each task uses its own folder.
                var p = Path.Combine(Config.GetDownFilePath("Temp"), fileId.ToString(), "batchjob.zip");
                var ret = FileDownload.DownFile(task, auth, new FileDownload.Model() { fileId = fileId }, p);
                if (ret == ProgressState.Succeed)
                {
                    // The unzip target is the zip path without its extension, for example a folder
                    // named batchjob next to batchjob.zip.
                    var unzipPath = Path.Combine(Path.GetDirectoryName(p), Path.GetFileNameWithoutExtension(p));
                    ZipHelper.UnZipFile(p, unzipPath);
                    // Tag holds the paths only after a successful download; when the download
                    // fails, the writers stop on the parent-state guard before they read Tag.
                    task.Tag = GetFilePaths(unzipPath);
                }
                if (ret != ProgressState.Succeed)
                {
                    task.WriteLog(new[]
                    {
                        auth.Plat.ToDesc(),
                        auth.AccountId.ToString(),
                        auth.GetUserName(),
                        ((int)ESystemError.下载文件失败).ToString(),
                        "下载文件失败"
                    });
                }
                return ret;
            };
            // Reads the plan CSV from slot 0, stamps each row with the account id and stores the
            // rows in chunks. It then deletes the CSV and calls InsertSelectPlanEdit. A null or
            // missing file counts as success with nothing written.
            planWriteToDb.StartRunFunction = (task, parent) =>
            {
                if (parent == null || parent.State != ProgressState.Succeed)
                {
                    return ProgressState.Error;
                }
                try
                {
                    var filePaths = (string[])parent.Tag;
                    // GetFilePaths always returns four entries, so index 0 is in range; a null
                    // entry means the archive had no plan file.
                    if (string.IsNullOrEmpty(filePaths[0]) || !File.Exists(filePaths[0]))
                    {
                        return ProgressState.Succeed;
                    }

                    var index = 0;
                    var itemList = new List<PlanInfo>();
                    foreach (var item in CsvManager.Read(filePaths[0], info => new AdapterPlanFile(info) { AccountId = auth.AccountId }.ToModel()))
                    {
                        // A plan without a budget is stored with budget 0 instead of null.
                        if (!item.Budget.HasValue)
                        {
                            item.Budget = 0;
                        }
                        itemList.Add(item);
                        // Count > 4999 flushes at exactly 5000 rows. For 12,000 plans, chunks are
                        // written at 5000 and 10000 inside the loop and the last 2000 after it,
                        // with progress values 5000, 10000 and 12000.
                        if (itemList.Count > 4999)
                        {
                            // A -1 from the write aborts the step, and chunks already written stay
                            // in the database.
                            if (SEM.Plan.List(auth, itemList.ToArray()) == -1)
                            {
                                task.WriteLog(new[]
                                {
                                    auth.Plat.ToDesc(),
                                    auth.AccountId.ToString(),
                                    auth.GetUserName(),
                                    ((int)ESystemError.写入数据库失败).ToString(),
                                    "写入计划数据到数据库失败"
                                });
                                return ProgressState.Error;
                            }
                            index += itemList.Count;
                            itemList.Clear();
                            task.SetValue(index);
                        }
                    }
                    // This writes whatever is left after the last full chunk; when the file has no
                    // rows at all, nothing is written.
                    if (itemList.Count > 0)
                    {
                        if (SEM.Plan.List(auth, itemList.ToArray()) == -1)
                        {
                            task.WriteLog(new[]
                            {
                                auth.Plat.ToDesc(),
                                auth.AccountId.ToString(),
                                auth.GetUserName(),
                                ((int)ESystemError.写入数据库失败).ToString(),
                                "写入计划数据到数据库失败"
                            });
                            return ProgressState.Error;
                        }
                        index += itemList.Count;
                        itemList.Clear();
                        task.SetValue(index);
                    }
                    // The CSV is deleted only after every chunk was stored; each failure path
                    // returns before this call and leaves the file on disk.
                    FileManager.AsynDeleteFile(filePaths[0]);

                    // Runs only after all plan rows were stored; its failure marks the step as
                    // Error even though those rows are already saved.
                    if (SEM.Download.InsertSelectPlanEdit(auth) == -1)
                    {
                        task.WriteLog(new[]
                        {
                            auth.Plat.ToDesc(),
                            auth.AccountId.ToString(),
                            auth.GetUserName(),
                            ((int)ESystemError.写入数据库失败).ToString(),
                            "写入计划数据到数据库失败"
                        });
                        return ProgressState.Error;
                    }
                }
                catch (Exception e)
                {
                    // Any exception from reading, mapping or writing is logged through log4net and
                    // reported with the same log row as a failed write.
                    log4net.LogManager.GetLogger("UpdateAccountInfo").Error("新增写入计划数据到数据库异常", e);
                    task.WriteLog(new[]
                    {
                        auth.Plat.ToDesc(),
                        auth.AccountId.ToString(),
                        auth.GetUserName(),
                        ((int)ESystemError.写入数据库失败).ToString(),
                        "写入计划数据到数据库失败"
                    });
                    return ProgressState.Error;
                }
                return ProgressState.Succeed;
            };
            // Same flow as the plan writer for slot 1, without the account id stamping or budget
            // default and with a smaller chunk size, finished by InsertSelectGroupEdit.
            groupWriteToDb.StartRunFunction = (task, parent) =>
            {
                if (parent == null || parent.State != ProgressState.Succeed)
                {
                    return ProgressState.Error;
                }
                try
                {
                    var filePaths = (string[])parent.Tag;
                    if (string.IsNullOrEmpty(filePaths[1]) || !File.Exists(filePaths[1]))
                    {
                        return ProgressState.Succeed;
                    }

                    var index = 0;
                    var itemList = new List<GroupInfo>();
                    foreach (var item in CsvManager.Read(filePaths[1],
                            info => new AdapterGroupFile(info).ToModel()))
                    {
                        itemList.Add(item);
                        // Count > 500 flushes every 501 rows, so 1,200 groups are written as 501,
                        // 501 and then 198 after the loop.
                        if (itemList.Count > 500)
                        {
                            if (SEM.Group.List(auth, itemList.ToArray()) == -1)
                            {
                                task.WriteLog(new[]
                                {
                                    auth.Plat.ToDesc(),
                                    auth.AccountId.ToString(),
                                    auth.GetUserName(),
                                    ((int)ESystemError.写入数据库失败).ToString(),
                                    "写入组数据到数据库失败"
                                });
                                return ProgressState.Error;
                            }

                            index += itemList.Count;
                            itemList.Clear();
                            task.SetValue(index);
                        }
                    }
                    if (itemList.Count > 0)
                    {
                        if (SEM.Group.List(auth, itemList.ToArray()) == -1)
                        {
                            task.WriteLog(new[]
                            {
                                auth.Plat.ToDesc(),
                                auth.AccountId.ToString(),
                                auth.GetUserName(),
                                ((int)ESystemError.写入数据库失败).ToString(),
                                "写入组数据到数据库失败"
                            });
                            return ProgressState.Error;
                        }

                        index += itemList.Count;
                        itemList.Clear();
                        task.SetValue(index);
                    }
                    FileManager.AsynDeleteFile(filePaths[1]);

                    if (SEM.Download.InsertSelectGroupEdit(auth) == -1)
                    {
                        task.WriteLog(new[]
                        {
                            auth.Plat.ToDesc(),
                            auth.AccountId.ToString(),
                            auth.GetUserName(),
                            ((int)ESystemError.写入数据库失败).ToString(),
                            "写入组数据到数据库失败"
                        });
                        return ProgressState.Error;
                    }
                }
                catch (Exception e)
                {
                    log4net.LogManager.GetLogger("UpdateAccountInfo").Error("新增写入组数据到数据库异常", e);
                    task.WriteLog(new[]
                    {
                        auth.Plat.ToDesc(),
                        auth.AccountId.ToString(),
                        auth.GetUserName(),
                        ((int)ESystemError.写入数据库失败).ToString(),
                        "写入组数据到数据库失败"
                    });
                    return ProgressState.Error;
                }
                return ProgressState.Succeed;
            };
            // Same flow for creatives, read from slot 3 in chunks of 5000 rows and finished by
            // InsertSelectIdeaEdit.
            cWriteToDb.StartRunFunction = (task, parent) =>
            {
                if (parent == null || parent.State != ProgressState.Succeed)
                {
                    return ProgressState.Error;
                }
                try
                {
                    var filePaths = (string[])parent.Tag;
                    // Slot 3 is shared by the creative, idea and template creative file names in
                    // GetFilePaths.
                    if (string.IsNullOrEmpty(filePaths[3]) || !File.Exists(filePaths[3]))
                    {
                        return ProgressState.Succeed;
                    }

                    var index = 0;
                    var itemList = new List<IdeaInfo>();
                    foreach (var item in CsvManager.Read(filePaths[3],
                            info => new AdapterIdeaFile(info).ToModel()))
                    {
                        itemList.Add(item);
                        if (itemList.Count > 4999)
                        {
                            if (SEM.Idea.List(auth, itemList.ToArray()) == -1)
                            {
                                task.WriteLog(new[]
                                {
                                    auth.Plat.ToDesc(),
                                    auth.AccountId.ToString(),
                                    auth.GetUserName(),
                                    ((int)ESystemError.写入数据库失败).ToString(),
                                    "写入创意数据到数据库失败"
                                });
                                return ProgressState.Error;
                            }

                            index += itemList.Count;
                            itemList.Clear();
                            task.SetValue(index);
                        }
                    }
                    if (itemList.Count > 0)
                    {
                        if (SEM.Idea.List(auth, itemList.ToArray()) == -1)
                        {
                            task.WriteLog(new[]
                            {
                                auth.Plat.ToDesc(),
                                auth.AccountId.ToString(),
                                auth.GetUserName(),
                                ((int)ESystemError.写入数据库失败).ToString(),
                                "写入创意数据到数据库失败"
                            });
                            return ProgressState.Error;
                        }

                        index += itemList.Count;
                        itemList.Clear();
                        task.SetValue(index);
                    }
                    FileManager.AsynDeleteFile(filePaths[3]);

                    if (SEM.Download.InsertSelectIdeaEdit(auth) == -1)
                    {
                        task.WriteLog(new[]
                        {
                            auth.Plat.ToDesc(),
                            auth.AccountId.ToString(),
                            auth.GetUserName(),
                            ((int)ESystemError.写入数据库失败).ToString(),
                            "写入创意数据到数据库失败"
                        });
                        return ProgressState.Error;
                    }
                }
                catch (Exception e)
                {
                    log4net.LogManager.GetLogger("UpdateAccountInfo").Error("新增写入创意数据到数据库异常", e);
                    task.WriteLog(new[]
                    {
                        auth.Plat.ToDesc(),
                        auth.AccountId.ToString(),
                        auth.GetUserName(),
                        ((int)ESystemError.写入数据库失败).ToString(),
                        "写入创意数据到数据库失败"
                    });
                    return ProgressState.Error;
                }
                return ProgressState.Succeed;
            };
            // Same flow for keywords, read from slot 2 in chunks of 5000 rows and finished by
            // InsertSelectKeywordEdit.
            kwriteToDb.StartRunFunction = (task, parent) =>
            {
                if (parent == null || parent.State != ProgressState.Succeed)
                {
                    return ProgressState.Error;
                }
                try
                {
                    var filePaths = (string[])parent.Tag;
                    if (string.IsNullOrEmpty(filePaths[2]) || !File.Exists(filePaths[2]))
                    {
                        return ProgressState.Succeed;
                    }

                    var index = 0;
                    var itemList = new List<KeywordInfo>();
                    foreach (var item in CsvManager.Read(
                        filePaths[2],
                        info => new AdapterKeywordFile(info).ToModel()))
                    {
                        itemList.Add(item);

                        if (itemList.Count > 4999)
                        {
                            if (SEM.Keyword.List(auth, itemList.ToArray()) == -1)
                            {
                                task.WriteLog(new[]
                                {
                                    auth.Plat.ToDesc(),
                                    auth.AccountId.ToString(),
                                    auth.GetUserName(),
                                    ((int)ESystemError.写入数据库失败).ToString(),
                                    "写入关键词数据到数据库失败"
                                });
                                return ProgressState.Error;
                            }

                            index += itemList.Count;
                            itemList.Clear();
                            task.SetValue(index);
                        }
                    }

                    if (itemList.Count > 0)
                    {
                        if (SEM.Keyword.List(auth, itemList.ToArray()) == -1)
                        {
                            task.WriteLog(new[]
                            {
                                auth.Plat.ToDesc(),
                                auth.AccountId.ToString(),
                                auth.GetUserName(),
                                ((int)ESystemError.写入数据库失败).ToString(),
                                "写入关键词数据到数据库失败"
                            });
                            return ProgressState.Error;
                        }

                        index += itemList.Count;
                        itemList.Clear();
                        task.SetValue(index);
                    }
                    FileManager.AsynDeleteFile(filePaths[2]);

                    if (SEM.Download.InsertSelectKeywordEdit(auth) == -1)
                    {
                        task.WriteLog(new[]
                        {
                            auth.Plat.ToDesc(),
                            auth.AccountId.ToString(),
                            auth.GetUserName(),
                            ((int)ESystemError.写入数据库失败).ToString(),
                            "写入关键词数据到数据库失败"
                        });
                        return ProgressState.Error;
                    }
                }
                catch (Exception e)
                {
                    log4net.LogManager.GetLogger("UpdateAccountInfo").Error("新增写入关键词数据到数据库异常", e);
                    task.WriteLog(new[]
                    {
                        auth.Plat.ToDesc(),
                        auth.AccountId.ToString(),
                        auth.GetUserName(),
                        ((int)ESystemError.写入数据库失败).ToString(),
                        "写入关键词数据到数据库失败"
                    });
                    return ProgressState.Error;
                }
                return ProgressState.Succeed;
            };
            // For each value of ICImageTemplateType this step lists the account's images,
            // downloads each into a temporary folder, copies it into the user material folder as
            // its PicId with a .png extension and records the path and a hash through
            // Image.SelectAndUpdate.
            loadFileLog.StartRunFunction = (task, parent) =>
            {
                ReturnArray<ImageInfo> returnData = null;
                // One variable holds the listing for the current template type and is shared by
                // all parallel image tasks of that type.
                foreach (ICImageTemplateType templateType in Enum.GetValues(typeof(ICImageTemplateType)))
                {
                    // A failed listing is tried again after a second, at most three times in all.
                    var tries = 0;
                    do
                    {
                        if (tries++ > 0)
                            Thread.Sleep(1000);
                        returnData = Image.List(auth.AccountId, (int)templateType);
                        if (returnData.Status != EStatus.Success && tries >= 3)
                        {
                            task.SetText("准备下载图片失败");
                            // A third failed listing ends the whole step as Error, and the
                            // remaining template types are not processed.
                            return ProgressState.Error;
                        }
                    } while (returnData.Status != EStatus.Success);
                    // Both the permanent and the temporary image folders get a subfolder named
                    // after the template's numeric value, for example \3 for value 3.
                    var materialPath = Config.GetUserMaterialPath(EPlatform.推广易, EForderType.Img) + @"\" + (int)templateType;
                    var materialTmpPath = Config.GetDownMaterialFilePath("Temp") + @"\" + (int)templateType;
                    Directory.CreateDirectory(materialPath);
                    // At most three images download at a time. The body runs on worker threads, so
                    // task and returnData are shared between concurrent downloads.
                    Parallel.ForEach(returnData.Datas, new ParallelOptions { MaxDegreeOfParallelism = 3 }, image =>
                    {
                        try
                        {
                            var size = 0;
                            var httpRequest = WebRequest.Create(image.Url);
                            httpRequest.Method = "GET";
                            // A timeout is set only when Config.TimeOut is positive; otherwise the
                            // WebRequest default stays in place.
                            if (Config.TimeOut > 0)
                                httpRequest.Timeout = Config.TimeOut;
                            // When the system proxy is not in use, the configured proxy replaces
                            // the request's default.
                            if (!Config.IsSysProxy)
                                httpRequest.Proxy = Config.Proxy;
                            var httpResponseStream = httpRequest.GetResponse().GetResponseStream();
                            // A new GUID name for each image keeps concurrent downloads from
                            // writing into the same temporary file.
                            var fileName = Path.Combine(materialTmpPath, MyGuid.NewGuid());
                            var fileInfo = new FileInfo(fileName);
                            if (!fileInfo.Exists && !Directory.Exists(fileInfo.DirectoryName))
                            {
                                Directory.CreateDirectory(fileInfo.DirectoryName);
                            }
                            using (var stream = new FileStream(fileName, FileMode.OpenOrCreate, FileAccess.Write))
                            {
                                // The response is copied in 102,400-byte chunks, so progress is
                                // reported at most once per chunk.
                                var buffer = new byte[102400];
                                while (true)
                                {
                                    var read = httpResponseStream.Read(buffer, 0, buffer.Length);
                                    if (read <= 0)
                                        break;
                                    size += read;
                                    stream.Write(buffer, 0, read);
                                    // Reports either the size of this chunk or the running total
                                    // for this file, depending on task.IsAppend.
                                    task.SetValue(task.IsAppend ? read : size);
                                }
                            }
                            var imgPath = Path.Combine(materialPath, image.PicId.ToString() + ".png");

                            // An existing image file with this PicId is kept; the hash and
                            // database update below are then taken from that stored file, not from
                            // the new download.
                            if (!File.Exists(imgPath))
                            {
                                File.Copy(fileName, imgPath);
                            }

                            // The value stored is the stored file's MD5 joined to the template id
                            // with an asterisk.
                            var md5 = Xiaolu.Cloud.GetFileInfo(imgPath).MD5 + "*" + image.TemplateId;

                            Image.SelectAndUpdate(image.UserId, imgPath, md5);
                            FileManager.AsynDeleteFile(fileName);
                        }
                        catch (Exception)
                        {
                            // A failed image only changes the caption; the other images and
                            // template types continue, and the step still ends as Succeed.
                            task.SetText("准备下载图片失败");
                            returnData.Status = EStatus.LocalError;
                        }
                    });
                }
                task.SetText("图片信息下载完成");
                return ProgressState.Succeed;
            };
            // Runs only after the image step succeeded. The return value of
            // InsertSelectImageSegmentEdit is not checked, so only an exception makes this step
            // fail.
            refreshDbLog.StartRunFunction = (task, parent) =>
            {
                if (parent == null || parent.State != ProgressState.Succeed)
                {
                    return ProgressState.Error;
                }
                try
                {
                    SEM.Download.InsertSelectImageSegmentEdit(auth);
                }
                catch (Exception e)
                {
                    log4net.LogManager.GetLogger("UpdateAccountImageInfo").Error("本地刷新数据异常", e);
                    return ProgressState.Error;
                }

                return ProgressState.Succeed;
            };
        }

        /// <summary>
        /// Sorts the CSV files of the unzipped folder into four fixed slots by the lower-cased part
        /// of the name before the first underscore: 0 plans, 1 groups, 2 keywords, 3 creatives.
        /// Non-CSV files and prefixes matching no case are skipped, leaving that slot null. Each
        /// CSV name is expected to contain an underscore. When two files map to one slot, the one
        /// enumerated later wins. For example, Campaign_1.csv gives campaign and lands in slot 0.
        /// </summary>
        private static string[] GetFilePaths(string path)
        {
            var filePaths = new string[4];
            foreach (var file in new DirectoryInfo(path).GetFiles())
            {
                // The extension is compared in lower case, so .CSV files are accepted as well.
                if (!file.Extension.ToLower().Equals(".csv"))
                {
                    continue;
                }
                var name = file.Name.Substring(0, file.Name.IndexOf('_')).ToLower();
                switch (name)
                {
                    case "campaign":
                    case "plan":
                        filePaths[0] = file.FullName;
                        break;
                    case "adgroup":
                    case "group":
                        filePaths[1] = file.FullName;
                        break;
                    case "keyword":
                    case "word":
                        filePaths[2] = file.FullName;
                        break;
                    case "creative":
                    case "idea":
                    case "templatecreative":
                        filePaths[3] = file.FullName;
                        break;
                }
            }
            return filePaths;
        }
        #endregion

        #region 多账户报表
        /// <summary>
        /// Account report with report type 2, detail level 2 and time unit 5. Each row becomes an
        /// AccountReport stamped with platform, account id and the requested device.
        /// </summary>
        public void DownloadAccountReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            DownReportInType<AccountReport>(auth, 2, 2, 5, down, progressGroup, info => new AccountReport()
            {
                Plat = auth.Plat,
                AccountId = auth.AccountId,
                Device = (EDevice)down.Device,
                Date = (DateTime)info["日期"],
                Display = (int)info["展现量"],
                Click = (int)info["点击量"],
                Cost = (double)info["消费"]
            }, SEM.Report.Account);
        }
        #endregion

        #region 计划报表
        /// <summary>
        /// Plan report with report type 10, detail level 3 and time unit 5; rows also carry plan id
        /// and name.
        /// </summary>
        public void DownloadPlanReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            DownReportInType<PlanReport>(auth, 10, 3, 5, down, progressGroup, info => new PlanReport()
            {
                Plat = auth.Plat,
                AccountId = auth.AccountId,
                Device = (EDevice)down.Device,
                Date = (DateTime)info["日期"],
                PlanId = (long)info["计划ID"],
                PlanName = (string)info["计划名称"],
                Display = (int)info["展现量"],
                Click = (int)info["点击量"],
                Cost = (double)info["消费"]
            }, SEM.Report.Plan);
        }
        #endregion

        #region 组报表
        /// <summary>
        /// Group report with report type 11, detail level 5 and time unit 5. The group id and group
        /// name lookups each pass two candidate header names to the row indexer, and platform and
        /// account id are not set on these rows.
        /// </summary>
        public void DownloadGroupReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            DownReportInType<GroupReport>(auth, 11, 5, 5, down, progressGroup, info =>
            {
                return new GroupReport()
                {
                    Device = (EDevice)down.Device,
                    Date = (DateTime)info["日期"],
                    PlanId = (long)info["计划ID"],
                    GroupId = (long)info["精选推广单元ID", "单元ID"],
                    GroupName = (string)info["组", "单元名称"],
                    Display = (int)info["展现量"],
                    Click = (int)info["点击量"],
                    Cost = (double)info["消费"],
                };
            }, SEM.Report.Group);
        }
        #endregion

        #region 创意报表
        /// <summary>
        /// Creative report with report type 12, detail level 7 and time unit 5; the creative text
        /// column is split into title and description before mapping.
        /// </summary>
        public void DownloadIdeaReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            DownReportInType<IdeaReport>(auth, 12, 7, 5, down, progressGroup, info =>
            {
                var titile = string.Empty;
                var creative = string.Empty;
                // The creative column is split on single spaces. The first part becomes the title,
                // and the parts between the first and the last are joined without separators as
                // the description; the last part is dropped. For "A B C D" the title is "A" and
                // the description "BC". For "A B" the description stays empty, and a null value
                // leaves both empty.
                var ideaValue = (string)info["创意"];
                var strs = ideaValue?.Split(' ');
                if (strs != null)
                {
                    if (strs.Length >= 1)
                    {
                        titile = strs[0];
                    }
                    if (strs.Length >= 3)
                    {
                        for (var i = 1; i < strs.Length - 1; i++)
                        {
                            creative += strs[i];
                        }
                    }
                }
                return new IdeaReport()
                {
                    Device = (EDevice)down.Device,
                    Date = (DateTime)info["日期"],
                    PlanId = (long)info["计划ID"],
                    GroupId = (long)info["精选推广单元ID", "单元ID"],
                    IdeaId = (long)info["创意ID"],
                    IdeaTitle = titile,
                    IdeaDesc1 = creative,
                    Display = (int)info["展现量"],
                    Click = (int)info["点击量"],
                    Cost = (double)info["消费"],
                };
            }, SEM.Report.Idea);
        }
        #endregion

        #region 关键词
        /// <summary>
        /// Keyword report with report type 14, detail level 11 and time unit 5; type 14 also makes
        /// the request include AvgRank, which this mapper reads.
        /// </summary>
        public void DownloadKeywordReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            // The counter map is local to this call, so synthetic ids start over with each keyword
            // report download.
            var keyDic = new Dictionary<string, long>();
            DownReportInType<KeywordReport>(auth, 14, 11, 5, down, progressGroup, info =>
            {
                var ret = new KeywordReport()
                {
                    Device = (EDevice)down.Device,
                    Date = (DateTime)info["日期"],
                    PlanId = (long)info["计划ID"],
                    GroupId = (long)info["精选推广单元ID", "单元ID"],
                    KeywordId = (long)info["关键词ID"],
                    Keyword = (string)info["关键词"],
                    Display = (int)info["展现量"],
                    Click = (int)info["点击量"],
                    Cost = (double)info["消费"],
                    AvgRank = (double)info["平均排名"],
                };
                // A row with keyword id -1 gets a unique negative id for its date. With date
                // digits D, the first such row gets -(D × 1,000,000 + 1), the next -(D × 1,000,000
                // + 2), and so on; for D = 12345678 that gives -12345678000001 and then
                // -12345678000002.
                if (ret.KeywordId == -1)
                {
                    var dateStr = ret.Date.ToString("yyyyMMdd");
                    if (keyDic.ContainsKey(dateStr))
                    {
                        keyDic[dateStr] += 1;
                    }
                    else
                    {
                        keyDic[dateStr] = MyConvert.ToLong(dateStr) * 1000000 + 1;
                    }
                    ret.KeywordId = keyDic[dateStr] * -1;
                }
                return ret;
            }, SEM.Report.Keyword);
        }
        #endregion

        #region 搜索词报表
        public void DownloadSearchwordReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            var md5Dic = new Dictionary<string, int>();
            // The request is split by ReportManager.SplitDownReport with the argument 25, and each
            // piece gets its own sub-group with the four report steps.
            foreach (var report in ReportManager.SplitDownReport(down, 25))
            {
                // Each sub-group starts empty; DownReportInType fills it with its steps and start
                // function.
                var g = new ProgressGroup(
                    $"{auth.Plat.ToDesc()}-{auth.AccountId}-账户下的搜索词报表同步过程",
                    Array.Empty<IProgress>());
                // Search word report with report type 6, detail level 12 and time unit 5. Plan and
                // group id lookups pass several candidate header names.
                DownReportInType<SearchwordReport>(auth, 6, 12, 5, report, g, info =>
                {
                    var titile = string.Empty;
                    var creative = string.Empty;
                    var ideaValue = (string)info["创意"];
                    var strs = ideaValue?.Split(' ');
                    if (strs != null)
                    {
                        if (strs.Length >= 1)
                        {
                            titile = strs[0];
                        }

                        if (strs.Length >= 3)
                        {
                            for (var i = 1; i < strs.Length - 1; i++)
                            {
                                creative += strs[i];
                            }
                        }
                    }
                    var ret = new SearchwordReport()
                    {
                        Device = (EDevice)down.Device,
                        Date = (DateTime)info["日期"],
                        PlanId = (long)info["推广计划ID", "计划ID"],
                        PlanName = (string)info["计划名称"],
                        GroupId = (long)info["精选推广单元ID", "推广单元ID", "单元ID"],
                        GroupName = (string)info["组", "单元名称"],
                        KeywordId = (long)info["关键词ID"],
                        Keyword = (string)info["关键词"],
                        IdeaId = (long)info["创意ID"],
                        IdeaTitle = titile,
                        IdeaDesc1 = creative,
                        Searchword = (string)info["搜索词"],
                        MatchType = (string)info["匹配方式"],
                        Display = (int)info["展现量"],
                        Click = (int)info["点击量"],
                        Cost = (double)info["消费"],
                        AvgRank = (double)info["平均排名"],
                    };

                    // Rows with keyword id -1, an empty search word or the unknown marker get a
                    // numeric suffix so that otherwise identical rows stay distinct. The first two
                    // cases first receive a placeholder word. The counter is keyed by a hash of
                    // date, creative id, keyword id, search word and match type. Two identical
                    // rows therefore end with suffixes 1 and 2, and since the map is shared by all
                    // pieces, counting continues across them.
                    if (ret.KeywordId == -1 || string.IsNullOrEmpty(ret.Searchword) || ret.Searchword == "未知")
                    {
                        if (ret.KeywordId == -1 || string.IsNullOrEmpty(ret.Searchword))
                        {
                            ret.Searchword = "词ID未知";
                        }
                        var str = MyMD5.Encrypt($"{ret.Date}{ret.IdeaId}{ret.KeywordId}{ret.Searchword}{ret.MatchType}");
                        if (md5Dic.ContainsKey(str))
                        {
                            md5Dic[str] += 1;
                        }
                        else
                        {
                            md5Dic[str] = 1;
                        }
                        ret.Searchword += md5Dic[str];
                    }
                    return ret;
                }, SEM.Report.Searchword);
                // Every piece's sub-group becomes a child of the caller's group.
                progressGroup.AddChild(g);
            }

            // Starting the group runs each child sub-group in the order returned by ToArray, which
            // is called at start and so includes every piece added above.
            progressGroup.StartRunFunction = parent =>
            {
                foreach (var s in progressGroup.ToArray())
                {
                    s.Run();
                }
            };
        }
        #endregion

        #region 区域报表
        /// <summary>
        /// Account region report with report type 5, detail level 2 and time unit 5.
        /// </summary>
        public void DownloadAccountRegionReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            DownReportInType<AccountRegionReport>(auth, 5, 2, 5, down, progressGroup, info =>
            {
                // The region column is read as an integer and ToCode turns it into a region code,
                // stored as City. Prov is the parent code of that region looked up under
                // EPlatform.MediaV2, falling back to the city code itself when there is no region
                // or no parent.
                var code = RegionManager.ToCode(EPlatform.推广易, (int) info["地域"]);
                return new AccountRegionReport()
                {
                    Plat = auth.Plat,
                    AccountId = auth.AccountId,
                    Device = (EDevice)down.Device,
                    Date = (DateTime)info["日期"],
                    City = code,
                    Prov = RegionManager.GetRegion(EPlatform.MediaV2, code)?.Parent?.Code??code,
                    Display = (int)info["展现量"],
                    Click = (int)info["点击量"],
                    Cost = (double)info["消费"],
                };
            }, SEM.Report.AccountRegion);
        }
        #endregion

        #region 计划地域报表
        /// <summary>
        /// Plan region report with report type 5, detail level 3 and time unit 5; it maps regions
        /// the same way as the account region report and adds plan id and name.
        /// </summary>
        public void DownloadPlanRegionReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            DownReportInType<PlanRegionReport>(auth, 5, 3, 5, down, progressGroup, info =>
            {
                var code = RegionManager.ToCode(EPlatform.推广易, (int) info["地域"]);
                return new PlanRegionReport()
                {
                    Plat = auth.Plat,
                    AccountId = auth.AccountId,
                    PlanId = (long)info["计划ID"],
                    PlanName = (string)info["计划名称"],
                    Device = (EDevice)down.Device,
                    Date = (DateTime)info["日期"],
                    City = code,
                    Prov = RegionManager.GetRegion(EPlatform.MediaV2, code)?.Parent?.Code??code,
                    Display = (int)info["展现量"],
                    Click = (int)info["点击量"],
                    Cost = (double)info["消费"],
                };
            }, SEM.Report.PlanRegion);
        }
        #endregion

        #region 账户时段报表
        /// <summary>
        /// Account hourly report with report type 2, detail level 2 and time unit 7; time unit 7
        /// adds the hour suffix to the level text used in captions.
        /// </summary>
        public void DownloadAccountHourReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            DownReportInType<AccountHourReport>(auth, 2, 2, 7, down, progressGroup, head =>
            {
                var accountHourData = new AccountHourReport
                {
                    Plat = auth.Plat,
                    AccountId = auth.AccountId,
                    Device = (EDevice)down.Device,
                    Display = (int)head["展现量"],
                    Click = (int)head["点击量"],
                    Cost = (double)head["消费"]
                };

                // The date column holds a date and an hour part separated by one space, for
                // example a second part "13时" gives Hour 13. Any split other than exactly two
                // parts leaves Date and Hour at their defaults. An hour mark that is missing or at
                // position 0 leaves Hour at its default.
                var strArr = ((string)head["日期"])?.Split(' ');
                if (strArr != null && strArr.Length == 2)
                {
                    accountHourData.Date = MyConvert.ToDateTime(strArr[0]);
                    var startIndex = strArr[1].IndexOf('时');
                    if (startIndex > 0)
                    {
                        accountHourData.Hour = MyConvert.ToInt(strArr[1].Substring(0, startIndex));
                    }
                }

                return accountHourData;
            }, SEM.Report.AccountHour);
        }
        #endregion

        #region 计划时段报表
        /// <summary>
        /// Plan hourly report with report type 10, detail level 3 and time unit 7; the generic type
        /// comes from the mapper's PlanHourReport result.
        /// </summary>
        public void DownloadPlanHourReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            DownReportInType(auth, 10, 3, 7, down, progressGroup, head =>
            {
                var accountHourData = new PlanHourReport()
                {
                    Plat = auth.Plat,
                    AccountId = auth.AccountId,
                    Device = (EDevice)down.Device,
                    PlanId = (long)head["计划ID"],
                    PlanName = (string)head["计划名称"],
                    Display = (int)head["展现量"],
                    Click = (int)head["点击量"],
                    Cost = (double)head["消费"]
                    
                };

                // Same date and hour parsing as the account hourly report.
                var strArr = ((string)head["日期"])?.Split(' ');
                if (strArr != null && strArr.Length == 2)
                {
                    accountHourData.Date = MyConvert.ToDateTime(strArr[0]);
                    var startIndex = strArr[1].IndexOf('时');
                    if (startIndex > 0)
                    {
                        accountHourData.Hour = MyConvert.ToInt(strArr[1].Substring(0, startIndex));
                    }
                }

                return accountHourData;
            }, SEM.Report.PlanHour);
        }
        #endregion

        #region 创意模版报表
        /// <summary>
        /// Template creative report with report type 32, detail level 7 and time unit 5. The
        /// template id is down.CRType minus 300000000: a CRType value of 300000005 gives 5. That id
        /// is sent as creativeTemplateId and used in the level text and in the downloaded file name
        /// 32_5.
        /// </summary>
        public void DownloadTemplateIdeaReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            DownReportInType(auth, 32, 7, 5, down, progressGroup, info =>
            {
                return new IdeaReport()
                {
                    Device = (EDevice)down.Device,
                    Date = (DateTime)info["日期"],
                    PlanId = (long)info["计划ID"],
                    GroupId = (long)info["精选推广单元ID", "单元ID"],
                    IdeaId = (long)info["创意ID"],
                    Display = (int)info["展现量"],
                    Click = (int)info["点击量"],
                    Cost = (double)info["消费"]
                };
            }, SEM.Report.IdeaTemp, (int)down.CRType - 300000000);
        }
        #endregion

        #region 下载报表主函数
        /// <summary>
        /// Shared report pipeline. Requesting the report leads to polling until it is generated,
        /// then downloading the file and finally mapping each CSV row with funcItem and storing the
        /// rows through funcIn. reportType, levelOfDetails and unitOfTime are sent to the API
        /// unchanged. tempId is 0 except for template reports.
        /// </summary>
        private void DownReportInType<T>(Auth auth, int reportType, int levelOfDetails, int unitOfTime, DownReport down, ProgressGroup progressGroup, Func<CsvItems, T> funcItem, Func<Auth, T[], int> funcIn, int tempId = 0) where T : new()
        {
            
            // The level text is only used in captions and log messages; codes 3, 4, 7, 8, 9, 13
            // and any unlisted code leave it empty.
            var level = string.Empty;
            //获取返回级别
            switch (reportType)
            {
                //账户
                case 2:
                    level = "账户";
                    break;
                //计划
                case 10:
                    level = "计划";
                    break;
                //组
                case 11:
                    level = "组";
                    break;
                //创意
                case 12:
                    level = "创意";
                    break;
                //关键词
                case 14:
                    level = "关键词";
                    break;
                case 6:
                    level = "搜索词";
                    break;
                case 5:
                    level = "地域";
                    break;
                case 32:
                    level = $"模版{tempId}";
                    break;
                case 3:
                    break;
                case 4:
                    break;
                case 7:
                    break;
                case 8:
                    break;
                case 9:
                    break;
                case 13:
                    break;
            }
            //获取返回时间
            if (unitOfTime == 7)
            {
                level += "小时";
            }
            var getFile = new Progress("正在调用接口生成报表");
            var fileStatus = new Progress("正在检测生成报表状态");
            var unZipFile = new Progress("下载文件" + level + "报表")
            {
                ValueType = ProgressValueType.Sequence
            };
            var readFromFile = new Progress("正在解析" + level + "报表");
            // The chain is strictly linear, and each step reads the Tag left by the one before it.
            getFile.SetNext(new[] { fileStatus });
            fileStatus.SetNext(new[] { unZipFile });
            unZipFile.SetNext(new[] { readFromFile });
            progressGroup.SetChild(getFile,fileStatus, unZipFile, readFromFile);
            // Starting the group runs only the request step; the rest follow through SetNext.
            progressGroup.SetStartRunFunction(b => getFile.Run());
            getFile.StartRunFunction = (progress, parent) =>
            {
                // Every report asks for display, click and cost; keyword reports, type 14, also
                // ask for the average rank.
                var performanceData = new[] { "Display", "Click", "Cost" };
                if (reportType == 14)
                    performanceData = new[] { "Display", "Click", "Cost", "AvgRank" };
                // Dates are sent as yyyy-MM-dd. statRange 2 and idOnly false are the same for
                // every report.
                var ret = Result(auth,
                    () => (Return<GetReport.Data>)GetReport.Post(auth, new GetReport.Model
                    {
                        startDate = down.StartDate.ToString("yyyy-MM-dd"),
                        endDate = down.EndDate.ToString("yyyy-MM-dd"),
                        idOnly = false,
                        reportType = reportType,
                        levelOfDetails = levelOfDetails,
                        statRange = 2,
                        unitOfTime = unitOfTime,
                        performanceData = performanceData,
                        creativeTemplateId = tempId
                    }),
                    data =>
                    {
                        // The task id is stored only when data is not null.
                        if (data != null)
                        {
                            progress.Tag = data.taskId;
                        }
                    });
                if (ret.Status == EStatus.Success)
                {
                    progress.SetText("正在调用接口生成下载文件已完成");
                    return ProgressState.Succeed;
                }
                else
                {
                    getFile.SetText("正在调用接口生成下载文件已失败");
                    progress.WriteLog(new[]
                    {
                        auth.Plat.ToDesc(), auth.AccountId.ToString(),
                        auth.GetUserName(), ret.Code.ToString(),
                        ErrorManager.GetErrorMessage(auth.Plat, ret.Code, ret.Message)
                    });
                    return ProgressState.Error;
                }
            };
            fileStatus.StartRunFunction = (progress, parent) =>
            {
                if (parent == null || parent.State != ProgressState.Succeed)
                {
                    return ProgressState.Error;
                }
                // As in the account download, the task id is a boxed long and also serves as the
                // file id for the download.
                var fileId = (long)parent.Tag;
                progress.Tag = fileId;
                var isGenerated = string.Empty;
                var loopCount = 0;
                // Same polling as the account download, one second per round with no attempt
                // limit, except that the status starts empty and a null status reply leaves it
                // unchanged.
                while (isGenerated != "执行完成")
                {
                    Thread.Sleep(1000);

                    var generateRet = Result(auth,
                        () =>
                            (Return<GetTaskState.Data>)GetTaskState.Post(auth,
                                new GetTaskState.Model
                                {
                                    taskId = fileId
                                }), data =>
                                {
                                    if (data != null)
                                    {
                                        isGenerated = data.status;
                                    }
                                });
                    loopCount++;
                    if (generateRet.Status != EStatus.Success)
                    {
                        fileStatus.SetText("正在检测生成下载文件状态(请求异常)");
                        progress.WriteLog(new[]
                        {
                            auth.Plat.ToDesc(),
                            auth.AccountId.ToString(),
                            auth.GetUserName(),
                            generateRet.Code.ToString(),
                            ErrorManager.GetErrorMessage(auth.Plat, generateRet.Code, generateRet.Message)
                        });
                        return ProgressState.Error;
                    }
                    var ss = "";
                    for (var s = 0; s < loopCount % 4; s++)
                    {
                        ss += ".";
                    }
                    fileStatus.SetText("正在检测生成下载文件状态" + ss);
                }
                fileStatus.SetText("正在检测生成下载文件状态(成功)");
                return ProgressState.Succeed;


            };
            unZipFile.StartRunFunction = (progress, parent) =>
            {
                if (parent == null || parent.State != ProgressState.Succeed)
                {
                    return ProgressState.Error;
                }
                var fileId = (long)parent.Tag;
                // The file name joins report type and template id, for example 10_0 for a plan
                // report or 32_5 for template 5; this path is also stored in Tag for the reader.
                var p = Path.Combine(Config.GetDownFilePath("Temp"), fileId.ToString(), $"{reportType}_{tempId}");
                progress.Tag = p;
                var ret = FileDownload.DownFile(progress, auth, new FileDownload.Model { fileId = fileId }, p);
                if (ret != ProgressState.Succeed)
                {
                    progress.WriteLog(new[]
                    {
                        auth.Plat.ToDesc(),
                        auth.AccountId.ToString(),
                        auth.GetUserName(),
                        ((int)ESystemError.下载文件失败).ToString(),
                        "下载文件" + level + "报表的文件失败"
                    });
                }
                return ret;
            };
            readFromFile.StartRunFunction = (progress, parent) =>
            {
                if (parent == null || parent.State != ProgressState.Succeed)
                {
                    return ProgressState.Error;
                }
                // The reader takes the path from the download step's Tag.
                var filePath = parent.Tag.ToString();
                progress.Tag = filePath;
                // CsvManager.Read maps rows with funcItem, and DataManager.SaveData gets funcIn as
                // the writer and 5000 as its size argument; a false result is logged with the
                // download failure code.
                var ret = DataManager.SaveData(auth, CsvManager.Read(filePath, funcItem), progress, funcIn, 5000);
                if (!ret)
                {
                    progress.WriteLog(new[]
                    {
                        auth.Plat.ToDesc(),
                        auth.AccountId.ToString(),
                        auth.GetUserName(),
                        ((int)ESystemError.下载文件失败).ToString(),
                        "保存" + level + "报表数据到数据库失败"
                    });
                }
                return ret ? ProgressState.Succeed : ProgressState.Error;
            };

        }
        #endregion

        #region 巨匠信息流下载报表主函数
        /// <summary>
        /// Not offered by this class; calling it throws NotSupportedException, as do the methods
        /// below for the other report kinds.
        /// </summary>
        public void DownloadBribevikReport(Auth auth, DownReport down, ProgressGroup download)
        {
            throw new NotSupportedException();
        }
        #endregion

        #region 蜂巢信息流下载报表主函数
        public void DownloadFengwuReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            throw new NotSupportedException();
        }
        #endregion

        #region 点睛信息流下载报表主函数

        public void DownloadOcpcReport(Auth auth, DownReport down, ProgressGroup download)
        {
            throw new NotSupportedException();
        }
        #endregion

        #region 关键词时段报表
        /// <summary>
        /// Keyword hourly reports are not offered here; calling this throws NotSupportedException.
        /// </summary>
        public void DownloadKeywordHourReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            throw new NotSupportedException();
        }
        #endregion

        #region 组地域报表
        /// <summary>
        /// Group region reports are not offered here; calling this throws NotSupportedException.
        /// </summary>
        public void DownloadGroupRegionReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            throw new NotSupportedException();
        }
        #endregion
        #region 点睛账户转入转出下载报表主函数
        public void DownloadOcpcPayAccountReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            throw new NotSupportedException();
        }

        #endregion

        #region 点睛付费明细报表主函数
        public void DownloadOcpcPaidReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            throw new NotSupportedException();
        }

        #endregion

        #region 下载优质新媒体(优享+超级首位)素材报表

        public void DownloadAdvIdeaReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            throw new NotSupportedException();
        }

        #endregion

        #region 组时段报表
        /// <summary>
        /// Group, creative and search word hourly reports are not offered here; each of these
        /// methods throws NotSupportedException.
        /// </summary>
        public void DownloadGroupHourReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            throw new NotSupportedException();
        }
        #endregion

        #region 创意时段报表
        public void DownloadIdeaHourReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            throw new NotSupportedException();
        }
        #endregion

        #region 搜索词时段报表
        public void DownloadSearchwordHourReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            throw new NotSupportedException();
        }
        #endregion

        #region 账户省份报表
        /// <summary>
        /// Province-level region reports for account, group and plan are not offered here; each
        /// throws NotSupportedException.
        /// </summary>
        public void DownloadAccountProvRegionReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            throw new NotSupportedException();
        }

        #endregion

        #region 组省份地域报表
        public void DownloadGroupProvRegionReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            throw new NotSupportedException();
        }

        #endregion

        #region 计划省份地域报表
        public void DownloadPlanProvRegionReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            throw new NotSupportedException();
        }

        #endregion

        #region 转化报告 (this version has no conversion reports; the interface asks for them)
        public void DownloadConvReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Custom conversion reports throw NotSupportedException, like standard conversion reports.
        /// </summary>
        public void DownloadConvCustomReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            throw new NotSupportedException();
        }
        #endregion
    }

}
