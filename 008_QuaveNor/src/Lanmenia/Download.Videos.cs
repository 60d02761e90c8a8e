/*
 * Builds Progress task chains that fetch an account's video materials and report CSV files and
 * store them locally. DownloadVideos wraps one task that lists the videos, downloads any that are
 * missing under their MD5-based name, writes a thumbnail and records each video. DownNewReport
 * adds a local account-report import to day groups. DownReport picks a typed parser by report
 * type, and the generic DownReport links five steps: request a report task id, poll until it is
 * ready, build the post data, download the CSV, then parse and save it. Each step hands its result
 * to the next through Tag, and the whole chain starts from handlers on the returned Progress's
 * ProgressEvent.
 */
using Prilarix.Common;
using static QuaveNor.Lanmenia.Api.ReportingService;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

namespace QuaveNor.Lanmenia
{
    public partial class Download : BasicApiHuichuan, IDownload
    {
        /// <summary>
        /// The outer progress only carries identity and display text; the downVideo task is run
        /// from its ProgressEvent handler.
        /// </summary>
        public Progress DownloadVideos(Auth auth)
        {
            var progress = new Progress((EPlatform)auth.Plat, EProgressType.DownVideo, auth.AccountId.ToString(), auth.Secret);

            // The task returns Fail at once only when the list request fails; a failure on a
            // single video is recorded in state and the loop goes on with the remaining videos.
            var downVideo = new Progress(new Func<Progress, IProgress, ProgressState>((task, parent) =>
            {
                var stopwatch = new System.Diagnostics.Stopwatch();
                stopwatch.Start();
                var data = MaterialApi.GetVideoList(Auth.GetAuth(auth.Plat, auth.AccountId, DataOperation.Note, 0));
                if (data.Status != ResultStatus.OK)
                {
                    task.SetText("下载素材数据失败");
                    return ProgressState.Fail;
                }

                Model.McVideo[] uVideos = data.Datas;
                // A null list means there is nothing to download, and it counts as success.
                if (uVideos == null)
                    return ProgressState.Complete;

                int iCount = 0;
                // alreadyIds holds the ids of videos whose thumbnail was written, so a reload
                // after the timer expires skips them.
                var alreadyIds = new HashSet<int>();
                var state = ProgressState.Complete;
                // path is the lasting material folder, where files are named by content MD5; path3
                // is the temporary download folder.
                string path = DataManager.Methods.GetUserMaterialPath((Common.EPlatform)EMaterialchannel.Huichuan, EForderType.Video);

                string path3 = Config.GetDownMaterialFilePath("汇川");
                long[] videoIds = uVideos.Select(a => (long)a.HcVideoId).ToArray();
                QuaveNor.DataManager.Methods.VideoMd5_DeleteArray(auth, videoIds, false);
                // The MD5 records are fetched once here and searched for each video; records added
                // inside the loop are not put into md5s.
                var md5s = QuaveNor.DataManager.Methods.VideoMd5_ListArray(auth, videoIds);

                // The outer loop repeats only when the timer forces a reload; the for loop then
                // starts again from index 0 over the refreshed, filtered list.
                while (true)
                {
                    if (uVideos == null)
                        return ProgressState.Complete;
                    bool reload = false;
                    for (int i = 0; i < uVideos.Length; i++)
                    {
                        // The limit is 30 * 60 * 1000 = 1,800,000 ms. When it is exceeded, the
                        // list is fetched again and the timer is restarted.
                        if (stopwatch.ElapsedMilliseconds > (long)30 * 60 * 1000)
                        {
                            stopwatch.Restart();
                            data = MaterialApi.GetVideoList(Auth.GetAuth(auth.Plat, auth.AccountId, QuaveNor.DataOperation.Note, 0));
                            if (data.Status != ResultStatus.OK)
                            {
                                task.SetText("下载素材数据失败");
                                return ProgressState.Fail;
                            }
                            if (data.Datas != null)
                                uVideos = Array.FindAll(data.Datas, a => !alreadyIds.Contains(a.HcVideoId.GetValueOrDefault()));
                            reload = true;
                            break;
                        }
                        try
                        {
                            // A download happens only when the video has no MD5 record, or when
                            // the file named by that record is missing from path.
                            Model.VideoMd5Info md5 = md5s.Find(a => a.Id == uVideos[i].HcVideoId);
                            if (md5 == null || !File.Exists(Path.Combine(path, md5.Md5 + "." + md5.Extension)))
                            {
                                // The group captures the trailing word characters after a dot. For
                                // example, ".../clip.mp4" gives "mp4", while a URL ending in a
                                // query such as "?x=1" gives no match and leaves ext empty.
                                var urlMatch = System.Text.RegularExpressions.Regex.Match(uVideos[i].VideoUrl, @"[^\.]+\.(\w+)$");
                                string ext = string.Empty;
                                if (urlMatch != null && urlMatch.Success)
                                {
                                    ext = urlMatch.Groups[1].Value;
                                }
                                // Because the temporary name is a fresh GUID, the File.Exists
                                // check short-circuits only if a file with that name already
                                // exists; in the usual case the download runs.
                                string videoTempPathFileName = Path.Combine(path3, MyGuid.NewGuid() + "." + ext);

                                if (File.Exists(videoTempPathFileName) || Network.DownloadFile(uVideos[i].VideoUrl, videoTempPathFileName))
                                {
                                    // The final name comes from the file's content MD5, so two ids
                                    // with identical content share one file, and the copy is
                                    // skipped when that file already exists.
                                    string md5String = MyMD5.GetFileMD5(videoTempPathFileName);
                                    string destPath = Path.Combine(path, md5String + "." + ext);
                                    if (!File.Exists(destPath))
                                    {
                                        File.Copy(videoTempPathFileName, destPath);
                                    }
                                    FileManager.AsynDeleteFile(videoTempPathFileName);
                                    // Setting md5 here lets the thumbnail step below run for a
                                    // file that was just downloaded. The new record is also
                                    // stored.
                                    md5 = new Model.VideoMd5Info() { Extension = ext, Id = uVideos[i].HcVideoId.Value, Md5 = md5String };
                                    QuaveNor.DataManager.Methods.VideoMd5_AddArray(auth, md5);
                                }
                            }
                            // md5 is null here only when there was no record and the download
                            // failed; the video is logged as failed but is still saved below.
                            if (md5 != null)
                            {
                                // The thumbnail is taken from the stored video, and its pixel size
                                // sets the video's width, height and format.
                                System.Drawing.Bitmap image = MaterialHelper.GetThumbnail(Path.Combine(path, md5.Md5 + "." + md5.Extension));
                                if (image != null)
                                {
                                    uVideos[i].Width = image.Width;
                                    uVideos[i].Height = image.Height;

                                    uVideos[i].VideoFromat = MaterialHelper.GetVideoFormat(image.Width, image.Height);

                                    System.Drawing.Bitmap bmp = null;
                                    // 16:9 frames are resized to 640x360 and 9:16 frames to
                                    // 720x1280; any other format keeps the original image.
                                    if (uVideos[i].VideoFromat == EVideoFormat.Format_16_9)
                                        bmp = MaterialHelper.ResizeImage(image, 640, 360);
                                    else if (uVideos[i].VideoFromat == EVideoFormat.Format_9_16)
                                        bmp = MaterialHelper.ResizeImage(image, 720, 1280);
                                    if (bmp == null)
                                        bmp = image;
                                    // The thumbnail is written next to the video under the same
                                    // MD5 name.
                                    MaterialHelper.SaveBitmap(bmp, Path.Combine(path, md5.Md5 + ".jpg"), System.Drawing.Imaging.ImageFormat.Png);
                                    // An id is marked done only when a thumbnail was produced, so
                                    // a reload retries videos without one.
                                    alreadyIds.Add(uVideos[i].HcVideoId.GetValueOrDefault());
                                }
                            }
                            else
                            {
                                Log.Core.LogClient.Error(string.Format("视频{0}未下载成功", uVideos[i].HcVideoId));
                                state = ProgressState.Fail;
                            }
                            // The video record is stored whether or not its file arrived, with
                            // size and format filled in only when a thumbnail was read.
                            QuaveNor.DataManager.Methods.McVideo_AddArray(auth, uVideos[i]);
                            // iCount counts every processed video, including failed downloads, and
                            // drives the task's progress value.
                            Interlocked.Increment(ref iCount);
                            task.SetValue(iCount);
                        }
                        catch (Exception ex)
                        {
                            // An exception on one video logs that video as JSON and marks the run
                            // failed; the loop then goes on to the next index.
                            Log.Core.LogClient.Error("素材保存错误:" + Common.MyJson.SerializeObjectIgnoreNull(uVideos[i], ""), ex);
                            state = ProgressState.Fail;
                        }
                    }
                    if (!reload)
                        break;
                }
                // The final text shows whether every video was downloaded and given a thumbnail
                // without error.
                if (state != ProgressState.Complete)
                {
                    task.SetText("保存完成，本次下载素材ok，视频未下载成功，请重新启动浏览器");
                }
                else
                {
                    task.SetText("保存完成，本次下载素材ok，视频下载成功");
                }
                stopwatch.Stop();
                return state;
            }));

            var tGroup = new ProgressGroup(progress.Id);
            {
                tGroup.AddTask(downVideo);
            };

            var tCurrDayGroup = new ProgressGroup(progress.Id);
            {
                tCurrDayGroup.AddTask(downVideo);
            };

            progress.ProgressEvent += (parent) => { downVideo.Run(); };
            return progress;
        }

        /// <summary>
        /// The result key is built from the end date, and the two named groups start only from the
        /// handlers attached at the end.
        /// </summary>
        public Progress DownNewReport(Auth auth, DownReport down)
        {
            var progress = new Prilarix.Common.Progress((Common.EPlatform)EMaterialchannel.Huichuan, EProgressType.ReportFile, "", "正在获取报表");
            progress.AddResultKey(new[] { "report_file_" }, auth, down.EndDate.Date);

            var tGroup = new ProgressGroup("Huichuan_DownReport", 1000);
            var tCurrDayGroup = new ProgressGroup("Huichuan_DownReport_CurrDay", 1000);

            // now is taken when the chain is built, so the merged record is dated with the build
            // day, not the run day.
            var now = DateTime.Now;

            // toSave folds all parsed rows into one AccountHcReport for this account through Add.
            // Null input gives an empty array; any other input, even an empty sequence, gives one
            // merged record.
            IEnumerable<Model.AccountHcReport> toSave(IEnumerable<Model.AccountHcReport> datas)
            {
                if (datas == null || datas.Count() < 0)
                    return new Model.AccountHcReport[] { };
                Model.AccountHcReport day = new Model.AccountHcReport() { AccountId = auth.AccountId, Plat = (int)auth.Plat, Date = now.Date };
                foreach (var o in datas) day.Add(o);
                return new[] { day };
            }

            #region 01 account  //直接在func里操作IO
            // The local import task is added only when AccountReportLocal has entries and the
            // account report path does not exist.
            if (down.AccountReportLocal.Any((a) => !File.Exists(QuaveNor.DownReport.GetDownPath("account_hc_report"))))
            {
                var getFile = Progress.Convert(TableIndex.Instance, auth, 2, 2, (a) =>
                {
                    var csv = new CsvOp<Model.AccountHcReportIndex>(File.ReadAllLines(a), 2);
                    var old = csv.ToArray(4, (row, arry, ind) => new AdapterAccountReportFile(arry, ind) { Plat = (int)auth.Plat }.ToModel());
                    // The parser is disposed before toSave runs, because the rows are already
                    // copied into old.
                    csv.Dispose();

                    return toSave(old);

                }, ',');
                // The same task goes into both groups, so it runs with whichever group is started.
                tCurrDayGroup.AddTask(getFile); tGroup.AddTask(getFile);
            }
            #endregion

            // Without today's report, only the current-day group runs; otherwise both groups are
            // started asynchronously.
            if (!down.HasTodayReport)
            {
                progress.ProgressEvent += (parent) => { tCurrDayGroup.RunAsync(); };
            }
            else
            {
                progress.ProgressEvent += (parent) =>
                {
                    tCurrDayGroup.RunAsync();
                    tGroup.RunAsync();
                };
            }

            return progress;
        }

        /// <summary>
        /// Type 2 and any type that is not listed build the account chain, and types 10 and 14
        /// build their own chains. Types 11, 12, 15 and 16 fall to the final return of null, which
        /// callers must handle.
        /// </summary>
        public Progress DownReport(Auth auth, DownReport down, int reportType, int saveType, Model.EFileOperMode mode = Model.EFileOperMode.dNet)
        {
            switch (reportType)
            {
                case 2:
                default:
                    // The literal 2 is passed as unitOfTime into the report request.
                    return DownReport<Model.AccountHcReport, Model.AccountHcReportIndex>(auth, down, reportType, 2,
                        QuaveNor.DataManager.Methods.AccountHcReport_AddArray,
                        (row, arry, ind) => new AdapterAccountReportFile(arry, ind) { Plat = (int)auth.Plat }.ToModel(),
                        (a) =>
                        {
                            // Account rows are merged into one record dated by the first row's
                            // date; an empty sequence yields an empty array.
                            if (a == null || a.Count() <= 0)
                                return new Model.AccountHcReport[] { };
                            Model.AccountHcReport day = new Model.AccountHcReport() { AccountId = auth.AccountId, Plat = (int)auth.Plat, Date = a.First().Date.Date };
                            foreach (var o in a) day.Add(o);
                            return new[] { day };
                        });
                case 10:
                    // Group rows and, below, ocpc pay rows are saved as parsed, with no merging.
                    return DownReport<Model.GroupHcReport, Model.GroupHcReportIndex>(auth, down, reportType, 2,
                      QuaveNor.DataManager.Methods.GroupHcReport_AddArray,
                      (row, arry, ind) => new AdapterGroupReportFile(arry, ind) { AccountId = auth.AccountId }.ToModel(),
                      (a) => { return a; });
                case 11:
                    break;
                case 12:
                    break;
                case 14:
                    return DownReport<Model.OcpcPayCostHcReport, Model.HcOcpcPayCostIndex>(auth, down, reportType, 2,
                        QuaveNor.DataManager.Methods.OcpcPayCostHcReport_AddArray,
                        (row, arry, ind) => new AdapterOcpcPayCostReportFile(arry, ind) { AccountId = auth.AccountId }.ToModel(),
                        (a) => { return a; });
                case 15:
                    break;
                case 16:
                    break;
            }
            return null;
        }

        /// <summary>
        /// T is the stored model and Index is the row index type passed to the parser. func maps a
        /// CSV row to T, convert reshapes the parsed rows, funcIn stores the final array, and
        /// action is an optional row hook handed to SaveUnionView.Index.
        /// </summary>
        private Progress DownReport<T, Index>(Auth auth, DownReport down,
            int reportType, int unitOfTime,
            Func<Auth, T[], int> funcIn,
            Func<int, string[], Index, T> func,
            Func<IEnumerable<T>, IEnumerable<T>> convert,
            Action<string, int, Index> action = null,
            EMaterialchannel channel = EMaterialchannel.Huichuan, EProgressType p = EProgressType.DownReport)
                 where T : new()
                 where Index : new()
        {
            // mainProgress is the handle returned to callers; its text and key identify the report
            // type.
            var mainProgress = new Prilarix.Common.Progress((Common.EPlatform)channel, p, "report_file_" + reportType.ToString(), "正在获取报表");

            // Step one asks for report generation over the date range, formatted as yyyy-MM-dd,
            // and keeps the returned taskId in its Tag.
            var getFileInfo = Progress.Convert(TableIndex.Instance, null, reportType, 2000, "reportFileType", EDataMedia.ReportService, null, null, (progress, parent) =>
             {
                 var request = new Api.ReportingService.getReportRequest()
                 {
                     startDate = down.StartDate.ToString("yyyy-MM-dd"),
                     endDate = down.EndDate.ToString("yyyy-MM-dd"),
                     unitOfTime = unitOfTime
                 };
                 var result = this.Result<ReportFileType>(auth, head =>
                 {
                     // A type not handled here returns a Parameter status, which fails the step.
                     switch (reportType)
                     {
                         case 2:
                             return ReportApi.account(head, request);
                         case 10:
                             return ReportApi.adGroup(head, request);
                         case 11:
                             return ReportApi.campaign(head, request);
                         case 12:
                             return ReportApi.creative(head, request);
                         case 14:
                             return ReportApi.ocpcpay(head, request);
                         case 15:
                             return ReportApi.ocpcpaid(head, request);
                         case 16:
                             return ReportApi.ocpcpayAccount(head, request);
                         default:
                             return new Result<ReportFileType>() { status = ResultStatus.Parameter };
                     }
                 }, (data) =>
                 {
                     // Tag is set only when data is present; otherwise the next step finds no id
                     // and fails.
                     if (data != null)
                         progress.Tag = data.taskId;
                 });
                 if (result.Status != ResultStatus.OK)
                 {
                     progress.SetText("获取报表文件id失败");
                     return ProgressState.Fail;
                 }
                 progress.SetText("获取报表文件id成功");
                 return ProgressState.Complete;
             });

            var getFile = new Progress(new Func<Progress, IProgress, ProgressState>((progress, parent) =>
             {
                 // Every step requires a completed parent and reads its input from the parent's
                 // Tag.
                 if (parent == null || parent.State != ProgressState.Complete) return ProgressState.Fail;
                 long? fileId = (long?)parent.Tag;
                 if (!fileId.HasValue) return ProgressState.Fail;
                 progress.Tag = fileId;
                 // The loop polls once per second with no upper bound on attempts, and it stops
                 // only on ready or on an API error.
                 bool readay = false; int i = 0;
                 while (!readay)
                 {
                     progress.SetValue(0);
                     Thread.Sleep(1000);
                     // adReport is false only for type 16.
                     var r = this.Result<getFileResponse>(auth, head => ReportApi.getFile(head, new getFileRequest() { taskId = fileId.Value, adReport = reportType != 16 }), (data) =>
                     {
                         readay = data != null && data.reportFileType != null && data.reportFileType.ready == true;
                     });
                     i++;
                     if (r.Status != ResultStatus.OK)
                     {
                         progress.SetText("获取报表文件状态失败");
                         return ProgressState.Fail;
                     }
                     string dot = "";
                     // The dot count cycles from 0 to 3 with i % 4; for example, attempt 5 shows
                     // one dot.
                     for (int j = 0; j < i % 4; j++)
                         dot += ".";
                     progress.SetText("等待汇川生成报表" + dot);
                 }
                 progress.SetText("汇川报表已准备好");
                 return ProgressState.Complete;
             }));

            var getPostData = new Progress(new Func<Progress, IProgress, ProgressState>((progress, parent) =>
             {
                 if (parent == null || parent.State != ProgressState.Complete) return ProgressState.Fail;
                 long? fileId = (long?)parent.Tag;
                 if (!fileId.HasValue) return ProgressState.Fail;
                 // Tag becomes a pair of task id and post data, which downReport unpacks by
                 // position.
                 progress.Tag = new object[] { parent.Tag, ReportApi.getDownloadFilePostData(this.Convert(auth), new getFileRequest() { taskId = fileId.Value, adReport = reportType != 16 }) };
                 progress.SetText("获取下载报表参数成功");
                 return ProgressState.Complete;
             }));

            var downReport = new Prilarix.Common.Progress(new Func<Progress, IProgress, ProgressState>((progress, parent) =>
             {
                 if (parent == null || parent.State != ProgressState.Complete)
                     return ProgressState.Fail;
                 object[] data = (object[])parent.Tag;
                 long? fileId = (long?)data[0];
                 if (!fileId.HasValue) return ProgressState.Fail;
                 // The CSV goes to <material folder>/<taskId>/report_<type>.csv; for example, type
                 // 10 gives report_10.csv.
                 byte[] postData = System.Text.Encoding.UTF8.GetBytes(data[1].ToString());
                 string path = Path.Combine(Config.GetMaterialFilePath("汇川"), fileId.ToString(), "report_" + reportType.ToString() + ".csv");
                 progress.Tag = path;
                 var state = Progress.Download(progress, postData, path);
                 if (state != ProgressState.Complete)
                     progress.SetComplete(state);
                 else
                     progress.SetComplete(state);
                 return state;
             }));

            var saveData = new Prilarix.Common.Progress(new Func<Progress, IProgress, ProgressState>((progress, parent) =>
             {
                 if (parent == null || parent.State != ProgressState.Complete) return ProgressState.Fail;
                 // The parent's Tag is the CSV path. It is parsed, reshaped by convert, stored
                 // through funcIn, and then deleted whatever the save result.
                 string a = parent.Tag.ToString();
                 progress.Tag = a;

                 var state = QuaveNor.DataManager.SaveData<T>(auth,
                convert.Invoke(SaveUnionView.Index<T, Index>(
                    a, action, func, ',')), progress, funcIn);

                 FileManager.AsynDeleteFile(a);

                 return state ? ProgressState.Complete : ProgressState.Fail;
             }));

            // Each step completes together with the step after it. The order is request id, wait
            // for ready, post data, download, save, so mainProgress finishes only when the save
            // does.
            downReport.AutoCompleteDependOn = saveData;
            getFile.AutoCompleteDependOn =  getPostData;
            getPostData.AutoCompleteDependOn =  downReport;
            getFileInfo.AutoCompleteDependOn =  getFile;
            mainProgress.AutoCompleteDependOn =  getFileInfo;

            // Each handler starts the following step, so the runs happen in the same order as the
            // completion links above, beginning from mainProgress.
            mainProgress.ProgressEvent += (parent) => { getFileInfo.Run(); };
            downReport.ProgressEvent += (parent) => { saveData.Run(); };
            getFile.ProgressEvent += (parent) => { getPostData.Run(); };
            getPostData.ProgressEvent += (parent) => { downReport.Run(); };
            getFileInfo.ProgressEvent += (parent) => { getFile.Run(); };
            return mainProgress;
        }
    }
}
