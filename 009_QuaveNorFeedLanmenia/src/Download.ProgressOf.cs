/*
 * Builds progress tasks that sync one account's video materials and daily reports into local
 * storage. GetProgressOfMaterial lists audited videos, clears and reloads stored md5 records, then
 * runs up to five videos at a time: it saves each missing cover and records md5 info. DownMaterial
 * streams the audited video files into a folder the caller chooses. GetProgressOfReport builds a
 * set of dates from yesterday, today and the dates already stored, then splits it into a
 * current-day group and an optional history group. Each date becomes one progress step that
 * fetches the account, plan, group, idea and keyword reports in that order, and then records the
 * date as done.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Prilarix.Common;
using Prilarix.ORM.V2;
using QuaveNor.Feed.Lanmenia.Model;
using QuaveNor.Implementation;
using QuaveNor.Interface;
using QuaveNor.V2.API;
using QuaveNor.V2.Model;
using QuaveNor.V2.Model.Extension;

namespace QuaveNor.Feed.Lanmenia
{

    public partial class Download : BasicApi, Interface.IDownload, ISyncDownload
    {

        #region 素材
        /// <summary>
        /// 下载素材
        /// </summary>
        /// <returns></returns>
        public ProgressGroup GetProgressOfMaterial(Auth auth)
        {
            // The delegate's ProgressState return value is the task result, and
            // task.SetText/SetValue report status back to the progress UI.
            var downVideo = new Progress("下载视频", (task, parent) =>
            {
                // Runs before the audited list is fetched, so the stored video list is cleared
                // before anything else happens in this task.
                Material.DeleteAllMcVideo(auth);
                var rVideos = Material.ListMcVideo(auth.AccountId , DataOperation.Audited);
                // A non-Ok status ends the task as Error before any md5 or cover data is touched.
                if (rVideos.Status != (int)EReturnStatus.Ok)
                {
                    task.SetText("下载视频-获取视频失败");
                    return ProgressState.Error;
                }
                var uVideos = rVideos.Datas;
               
                // A null list counts as success, and no completion text is set.
                if (uVideos == null) return ProgressState.Completed;
                int count = 0;
                var state = ProgressState.Completed;
                var materialPath = Config.GetUserMaterialPath(EPlatform.HuiChuan, EForderType.Video);
                var downPath = Config.GetDownMaterialFilePath(".InnerUrl");

                // The ids are gathered once so that the md5 delete, the md5 lookup and the cover
                // lookup each run as a single batch call.
                var videoIds = uVideos.Select(a => a.VideoId).ToArray();
                Material.DeleteVideoMd5(auth, videoIds, false);
                // This lookup comes after DeleteVideoMd5, so lMd5s holds only the records that
                // remain after the delete.
                var lMd5s = Material.GetVideoMd5ByVideoId(auth, videoIds);
                var rCovers = Material.GetVideoCovers(auth.AccountId, videoIds);
                var coverDatas = new List<McVideoCover>();
                // When the cover call returns null or empty data, coverDatas stays empty and every
                // video takes the no-cover branch below.
                if (rCovers.Datas != null && rCovers.Datas.Length != 0)
                {
                    foreach (var d in rCovers.Datas)
                        coverDatas.Add(d);
                }


                // Up to five videos are handled at once, and state and count are shared by all of
                // them. Each iteration checks state only when it starts, so after one failure the
                // iterations not yet started do nothing, while those already running finish.
                Parallel.ForEach(uVideos, new ParallelOptions() { MaxDegreeOfParallelism = 5 }, video =>
                {
                    if (state != ProgressState.Completed) return;
                    try
                    {
                        // The md5 record is matched on Id and the cover on VideoId, both against
                        // HcVideoId, so a video with no match gets null for that item.
                        var md5 = lMd5s.Find(a => a.Id == video.HcVideoId);
                        var cover = coverDatas.Find(_ =>_.VideoId == video.HcVideoId);

                        var extension = string.Empty;
                        // The extension is everything after the last '.' in the URL, e.g.
                        // "a/b.mp4": exIndex 3, Substring(4, 7-3-1=3) gives "mp4". With no '.',
                        // exIndex is -1 and the whole URL becomes the extension.
                        var exIndex = video.VideoUrl.LastIndexOf('.');
                        extension = video.VideoUrl.Substring(exIndex + 1, video.VideoUrl.Length - exIndex - 1);

                        if(cover != null)
                        {
                            // The cover is refreshed only when no md5 record exists or the cover
                            // file named by the stored md5 and cover extension is missing from
                            // materialPath. Otherwise the video is skipped entirely and not
                            // counted.
                            if(md5 ==null ||  !System.IO.File.Exists(Path.Combine(materialPath, md5.Md5 + ".att." + md5.CoverExtension)))
                            {
                                var coverExtension = string.Empty;
                                // Unlike the video extension, a cover URL without a '.' gives an
                                // empty extension, so the file ends in ".att.".
                                exIndex = cover.InnerUrl.LastIndexOf('.');
                                if (exIndex >= 0)
                                    coverExtension = cover.InnerUrl.Substring(exIndex + 1, cover.InnerUrl.Length - exIndex - 1);

                                // The saved cover is named by the video Signature, which is also
                                // what gets stored as Md5 below. The next lookup therefore finds
                                // the file through md5.Md5.
                                var saveCoverPath = Path.Combine(materialPath, video.Signature + ".att." + coverExtension);
                                // The download is skipped when the path resolves outside
                                // materialPath or when the file already exists, but the md5 record
                                // is written in either case.
                                if(IsInsideFolder(materialPath, saveCoverPath) && !File.Exists(saveCoverPath))
                                    MyRequest.GetDown(new Progress("下载视频封面-" + cover.InnerUrl), cover.InnerUrl, Encoding.UTF8, saveCoverPath);
                                Material.ListVideoMd5(auth, new VideoMd5Info[]
                                {
                                    new VideoMd5Info
                                    {
                                        Extension = extension,
                                        CoverExtension = coverExtension,
                                        Id = video.HcVideoId.ToLong(),
                                        Md5 = video.Signature
                                    }
                                });
                                // Interlocked keeps the shared counter correct across the parallel
                                // iterations. Only videos whose cover record was refreshed are
                                // counted.
                                Interlocked.Increment(ref count);
                                task.SetValue(count);
                            }
                        }
                        else
                        {
                            // Without a cover, nothing is downloaded. A record is still written,
                            // with ".att" as its cover extension, and the counter is not advanced.
                            Material.ListVideoMd5(auth, new VideoMd5Info[]
                            {
                                    new VideoMd5Info
                                    {   
                                        Extension = extension,
                                        CoverExtension = ".att",
                                        Id = video.HcVideoId.ToLong(),
                                        Md5 = video.Signature
                                    }
                            });
                        }                    
                    }
                    catch (Exception ex)
                    {
                        // The log holds the whole video list, not just the failing item. Setting
                        // state here stops later iterations from starting.
                        log.Error("下载素材出错：" + MyJson.SerializeObjectIgnoreNull(uVideos), ex);
                        state = ProgressState.Error;
                    }
                });

                // The final text depends only on the shared state, because every failure inside
                // the loop sets it to Error.
                if (state == ProgressState.Completed)
                    task.SetText("下载素材完成");
                else
                    task.SetText("下载素材出错");

                return state;
            });
            var group = new ProgressGroup("素材", downVideo);
            // The group holds this single step, and running the group simply runs the step.
            group.Run = (p) => downVideo.Run();

            return group;
        }
        public ProgressGroup DownMaterial(Auth auth, string savePath)
        {
            // Unlike the material task, this one does not touch stored md5 or cover data. It only
            // writes video files into savePath.
            var downVideos = new Progress($"下载视频文件到{savePath}", (task, parent) =>
            {
                var rVideos = Material.ListMcVideo(auth.AccountId, DataOperation.Audited);
                if (rVideos.Status != (int)EReturnStatus.Ok)
                {
                    task.SetText("下载视频-获取视频失败");
                    return ProgressState.Error;
                }
                var uVideos = rVideos.Datas;
                if (uVideos == null) return ProgressState.Completed;
                int byteSize = 0;

                // byteSize is shared by all parallel downloads, so the progress value is a running
                // total for the whole batch, not for one file.
                Parallel.ForEach(uVideos, new ParallelOptions() { MaxDegreeOfParallelism = 5 }, video =>
                {
                    // Only videos whose AuditState lies between Audited and Auditing, both
                    // included in enum order, are downloaded.
                    if (!(video.AuditState >= EAuditStatus.Audited && video.AuditState <= EAuditStatus.Auditing)) return;
                    // A null VideoName makes Combine return savePath itself, and adding ".att"
                    // then gives a sibling path such as "out.att". IsInsideFolder rejects that
                    // path, so the video is skipped.
                    string filePath = System.IO.Path.Combine(savePath, video.VideoName ?? "");
                    if (!filePath.EndsWith(".att"))
                        filePath += ".att";
                    if (!IsInsideFolder(savePath, filePath)) return;
                    // Any existing file with that name is left as it is and not downloaded again.
                    if (!File.Exists(filePath))
                    {
                        var request = WebRequest.Create(video.VideoUrl);
                        request.Method = "GET";
                        var response = request.GetResponse();
                        var stream = response.GetResponseStream();
                        using (var fs = new FileStream(filePath, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Write))
                        {
                            // Reads in chunks of 102400 bytes until Read returns 0.
                            byte[] arry = new byte[102400];
                            while (true)
                            {
                                int i = stream.Read(arry, 0, arry.Length);
                                if (i <= 0)
                                {
                                    break;
                                }
                                // Interlocked.Add returns the new batch-wide total. When IsAppend
                                // is set, SetValue gets the chunk size so the task can add it
                                // itself; otherwise it gets the total.
                                var total = Interlocked.Add(ref byteSize, i);
                                fs.Write(arry, 0, i);
                                task.SetValue(task.IsAppend ? i : total);
                            }
                            stream.Close();
                        }
                    }
                });
                // There is no try/catch here, so a failing request or write escapes
                // Parallel.ForEach as an AggregateException instead of returning Error.
                return ProgressState.Completed;
            });

            var group = new ProgressGroup("下载视频文件", downVideos);
            group.Run = (p) => downVideos.Run();

            return group;
        }

        /// <summary>
        /// Both paths are resolved to full paths first, so ".." segments cannot move the result out
        /// of basePath. An empty basePath means the current directory.
        /// </summary>
        private static bool IsInsideFolder(string basePath, string filePath)
        {
            var baseFull = Path.GetFullPath(string.IsNullOrEmpty(basePath) ? "." : basePath);
            // The trailing separator stops sibling names from matching, e.g. base "C:\data"
            // becomes "C:\data\", so "C:\database\x" fails the prefix test. The comparison ignores
            // case.
            if (!baseFull.EndsWith(Path.DirectorySeparatorChar.ToString()))
                baseFull += Path.DirectorySeparatorChar;
            var full = Path.GetFullPath(filePath);
            return full.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase);
        }
        #endregion

        #region 报表
        /// <summary>
        /// 获取报表
        /// </summary>
        /// <param name="auth"></param>
        /// <returns></returns>
        public ProgressGroup GetProgressOfReport(Auth auth)
        {
            // The same "now" is passed to every date's step, so all of them share one reference
            // time.
            var now = DateTime.Now;
            var tGroup = new ProgressGroup("报表");
            //统计当天报表
            var tCurrDayGroup = new ProgressGroup("统计当天报表");
            tGroup.Add(tCurrDayGroup);

            //昨天凌晨的时间，统计涉及昨天的报表
            var nToday0 = now.Date;
            // Yesterday is always in the set, whatever is already stored, together with today.
            var nYesterday0 = nToday0.AddDays(-1);
            var cYesterday0 = nYesterday0.ToAStr("yyyy-MM-dd");
            var isNewDay = false;

            // Every stored report date is loaded, then filtered to this platform and account and
            // sorted. These are the dates GetReportByDate records once all five report levels are
            // saved.
            var lLastDay = LocalStorage.HcRptDate.All();
            RecordDateRange dates = new RecordDateRange();
            dates.Add(cYesterday0);
            dates.Add(SdkExtension.ToValueStr(nToday0, SdkExtension.Short1));
            dates.AddRange(lLastDay.Where(dr => dr.PlatType == (int)auth.Plat && dr.AccountId == auth.AccountId).OrderBy(dr => dr.Date).Select(dr => dr.Date.ToAStr("yyyy-MM-dd")));
            // GetRecordDateInfos splits the collected dates into groups and says which one is the
            // current day and whether a new day has started.
            var dateInfos = dates.GetRecordDateInfos();

            ProgressGroup tInPastDayGroup = null;
            // The history group exists only on a new day. Otherwise tInPastDayGroup stays null.
            if (dateInfos.isNewDay)
            {
                isNewDay = true;
                //统计之前历史日期
                tInPastDayGroup = new ProgressGroup("统计之前历史日期");
                tGroup.Add(tInPastDayGroup);
            }

            foreach (var tDateGroup in dateInfos.datesGroup)
            {
                Model.RecordDateRange rDates = tDateGroup.dates;
                // The current-day group is found by reference to currDayGroup. Every other group's
                // dates are added to the history group.
                if (tDateGroup == dateInfos.currDayGroup)
                {
                    GetProgressOfReport(auth, rDates, tCurrDayGroup, now);
                }
                else
                {
                    GetProgressOfReport(auth, tDateGroup.dates, tInPastDayGroup, now);
                }
            }

            // On a new day the history group is also started, which covers the past dates.
            tGroup.Run = (p) =>
            {
                // RunAsync is called on each subgroup in turn, and this delegate does not wait for
                // either of them.
                tCurrDayGroup.RunAsync();
                if (isNewDay) tInPastDayGroup.RunAsync();
            };

            tCurrDayGroup.Run = (p) =>
            {
                tCurrDayGroup.RunAsync();
            };

            return tGroup;
        }

        /// <summary>
        /// 获取报表
        /// </summary>
        /// <param name="auth"></param>
        /// <returns></returns>
        public ProgressGroup GetProgressOfReport(Auth auth, RecordDateRange dates, ProgressGroup tGroup, DateTime now)
        {
            var sDate = dates.Start.ToValueStr(SdkExtension.Short1);
            var eDate = dates.End.ToValueStr(SdkExtension.Short1);
            // Each loop pass creates its own dr, so every step's closure keeps its own date and
            // not the last one.
            foreach (var dr in dates)
            {
                tGroup.Add(new Progress("[报表]" + dr.ToValueStr(SdkExtension.Short1), (task, parent) =>
                {
                    // A false result from GetReportByDate turns the step into Error, so the date
                    // is retried the next time this group is built and run.
                    if (!GetReportByDate(auth, dr)) return ProgressState.Error;
                    return ProgressState.Completed;
                }));
            }
            return tGroup;
        }

        private bool GetReportByDate(Auth auth, DateTime date)
        {
            // The levels are checked in a fixed order: account, plan, group, idea, keyword. A
            // level is fetched only when storage has no rows for this user and date. The first
            // level that comes back null or empty returns false, so the later levels are not
            // fetched, while the levels already saved are kept and skipped on a retry.
            var lAccounts = Model.LocalStorage.HcRptAccount.Find(auth.MainUserId, date, date);
            if (lAccounts.Count == 0)
            {
                var eReports = TryGetAccountReport(auth, date);
                if (eReports == null || eReports.Length == 0) return false;
                LocalStorage.HcRptAccount.Saves(auth.MainUserId, eReports);
            }

            var lPlans = Model.LocalStorage.HcRptPlan.Find(auth.MainUserId, date, date);
            if (lPlans.Count == 0)
            {
                var eReports = TryGetPlanReport(auth, date);
                if (eReports == null || eReports.Length == 0) return false;
                LocalStorage.HcRptPlan.Saves(auth.MainUserId, eReports);
            }

            var lGroups = Model.LocalStorage.HcRptGroup.Find(auth.MainUserId, date, date);
            if (lGroups.Count == 0)
            {
                var eReports = TryGetGroupReport(auth, date);
                if (eReports == null || eReports.Length == 0) return false;
                LocalStorage.HcRptGroup.Saves(auth.MainUserId, eReports);
            }

            var lIdeas = Model.LocalStorage.HcRptIdea.Find(auth.MainUserId, date, date);
            if (lIdeas.Count == 0)
            {
                var eReports = TryGetIdeaReport(auth, date);
                if (eReports == null || eReports.Length == 0) return false;
                LocalStorage.HcRptIdea.Saves(auth.MainUserId, eReports);
            }

            var lKeywords = Model.LocalStorage.HcRptKeyword.Find(auth.MainUserId, date, date);
            if (lKeywords.Count == 0)
            {
                var eReports = TryGetKeywordReport(auth, date);
                if (eReports == null || eReports.Length == 0) return false;
                LocalStorage.HcRptKeyword.Saves(auth.MainUserId, eReports);
            }

            // This is reached only when all five levels have rows for the date. Saving the date is
            // what adds it to the stored dates that GetProgressOfReport reads.
            var day = new HcRptDateModel
            {
                AccountId = auth.AccountId,
                Date = date.Date,
                PlatType = (int)auth.Plat
            };

            LocalStorage.HcRptDate.Save(auth.MainUserId, day);

            return true;
        }

        /// <summary>
        /// 按天获取账户报告
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="eDate"></param>
        /// <returns></returns>
        AccountReport[] TryGetAccountReport(Auth auth, DateTime eDate)
        {
            var cDate = eDate.ToAStr("yyyy-MM-dd");
            // The body asks for one account, with the start and end date both set to the same day,
            // so each call covers exactly one day.
            var tx = $@"[{{""AccountId"":{auth.AccountId},""DateRange"":{{""StartDate"":""{cDate}"",""EndDate"":""{cDate}""}}}}]";
            // The request envelope holds the access token and one report request. Only the method
            // and path differ between the five report kinds.
            var param = $@"{{""access_token"":""{auth.Authorization}"",""report_create_request"":[{{""body"":{tx},""jsonrpc"":""2.0"",""method"":""AccountReportGet"",""path"":""/v1/report/GET/AccountReportGet"",""id"": 1}}]}}";

            // This list of column headers is passed to GetFromHcRpt along with the report type
            // name.
            var hcHeads = new List<string>
                {
                    "账户ID", "账户名称", "账户状态", "账户预算", "点击量", "花费", "点击率", "千次展现成本","曝光量", "平均点击价格",
                    "分配比例", "oCPM账户日均转化成本", "oCPM账户累计转化成本","oCPM账户日均转化出价", "oCPM账户累计转化出价", "转化数", "转化率", "转化成本"
                };

            var rDatas = GetFromHcRpt<AccountReport>(param, hcHeads, nameof(AccountReport), null);

            AccountReport[] tDatas = null;
            // A null result from GetFromHcRpt stays null, which makes GetReportByDate return
            // false. Null rows are dropped.
            if (rDatas != null)
                tDatas = (from dr in rDatas
                          where dr != null
                          select new AccountReport()
                          {
                              // Only the account id is copied. Plat is set to HuiChuan and Date to
                              // the requested day.
                              AccountId = dr.AccountId,
                              Plat = (int)EPlatform.HuiChuan,
                              Date = eDate.Date
                          }).ToArray();

            return tDatas;
        }

        /// <summary>
        /// 按天获取计划报告
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="eDate"></param>
        /// <returns></returns>
        PlanReport[] TryGetPlanReport(Auth auth, DateTime eDate)
        {
            var cDate = eDate.ToAStr("yyyy-MM-dd");
            var tx = $@"[{{""AccountId"":{auth.AccountId},""DateRange"":{{""StartDate"":""{cDate}"",""EndDate"":""{cDate}""}}}}]";
            var param = $@"{{""access_token"":""{auth.Authorization}"",""report_create_request"":[{{""body"":{tx},""jsonrpc"":""2.0"",""method"":""PlanReportGet"",""path"":""/v1/report/GET/PlanReportGet"",""id"": 1}}]}}";

            var hcHeads = new List<string>
            {
                "推广计划ID","推广组ID","推广组名称","推广计划名称","计划状态","账户ID" ,"投放状态","日预算","营销目标","投放方式",
                "计费类型","点击量","花费","点击率","千次展现成本","曝光量" ,"平均点击价格","分配比例","oCPM计划日均转化成本","oCPM计划累计转化成本",
                "oCPM计划日均转化出价","oCPM计划累计转化出价" ,"转化数","转化率","转化成本"
            };

            var rDatas = GetFromHcRpt<PlanReport>(param, hcHeads, nameof(PlanReport), null);
            PlanReport[] tDatas = null;
            if (rDatas != null)
                tDatas = (from dr in rDatas
                          where dr != null
                          select new PlanReport()
                          {
                              // Copies the plan id, name, delivery mode and charge type, and
                              // stamps the requested day as Date.
                              PlanId = dr.PlanId,
                              PlanName = dr.PlanName,
                              DeliveryMode = dr.DeliveryMode,
                              ChargeType = dr.ChargeType,
                              Date = eDate.Date
                          }).ToArray();

            return tDatas;
        }

        /// <summary>
        /// 按天获取分组报告
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="eDate"></param>
        /// <returns></returns>
        GroupReport[] TryGetGroupReport(Auth auth, DateTime eDate)
        {
            var cDate = eDate.ToAStr("yyyy-MM-dd");
            var tx = $@"[{{""AccountId"":{auth.AccountId},""DateRange"":{{""StartDate"":""{cDate}"",""EndDate"":""{cDate}""}}}}]";
            var param = $@"{{""access_token"":""{auth.Authorization}"",""report_create_request"":[{{""body"":{tx},""jsonrpc"":""2.0"",""method"":""GroupReportGet"",""path"":""/v1/report/GET/GroupReportGet"", ""id"": 1}}]}}";

            var hcHeads = new List<string>
            {
                "推广组ID","推广计划ID","推广组名称","投放方式","点击量","花费","点击率","千次展现成本","曝光量","平均点击价格",
                "分配比例","营销目标","oCPM组日均转化成本","oCPM组累计转化成本","oCPM组日均转化出价","oCPM组累计转化出价" ,"转化数","转化率","转化成本"
            };

            var rDatas = GetFromHcRpt<GroupReport>(param, hcHeads, nameof(GroupReport), null);
            GroupReport[] tDatas = null;
            if (rDatas != null)
                tDatas = (from dr in rDatas
                          where dr != null
                          select new GroupReport()
                          {
                              // Only the id, name, delivery mode and objective type are copied.
                              // Date is not assigned here, unlike the account and plan results.
                              GroupId = dr.GroupId,
                              GroupName = dr.GroupName,
                              DeliveryMode = dr.DeliveryMode,
                              ObjectiveType = dr.ObjectiveType,
                          }).ToArray();

            return tDatas;
        }

        /// <summary>
        /// 按天获取创意报告
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="eDate"></param>
        /// <returns></returns>
        IdeaReport[] TryGetIdeaReport(Auth auth, DateTime eDate)
        {
            var cDate = eDate.ToAStr("yyyy-MM-dd");
            var tx = $@"[{{""AccountId"":{auth.AccountId},""DateRange"":{{""StartDate"":""{cDate}"",""EndDate"":""{cDate}""}}}}]";
            var param = $@"{{""access_token"":""{auth.Authorization}"",""report_create_request"":[{{""body"":{tx},""jsonrpc"":""2.0"",""method"":""IdeaReportGet"",""path"":""/v1/report/GET/IdeaReportGet"",""id"": 1}}]}}";

            var hcHeads = new List<string>
            {
                "创意ID","创意样式","推广组ID","创意名称","点击量","花费","点击率","千次展现成本","曝光量","平均点击价格","分配比例"
            };

            var rDatas = GetFromHcRpt<IdeaReport>(param, hcHeads, nameof(IdeaReport), null);
            IdeaReport[] tDatas = null;
            if (rDatas != null)
                tDatas = (from dr in rDatas
                          where dr != null
                          select new IdeaReport()
                          {
                              // Only the idea id and group id are copied, and no date is assigned.
                              IdeaId = dr.IdeaId,
                              GroupId = dr.GroupId,
                          }).ToArray();

            return tDatas;
        }

        /// <summary>
        /// 按天获取关键词报告
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="eDate"></param>
        /// <returns></returns>
        KeywordReport[] TryGetKeywordReport(Auth auth, DateTime eDate)
        {
            var cDate = eDate.ToAStr("yyyy-MM-dd");
            var tx = $@"[{{""AccountId"":{auth.AccountId},""DateRange"":{{""StartDate"":""{cDate}"",""EndDate"":""{cDate}""}}}}]";
            var param = $@"{{""access_token"":""{auth.Authorization}"",""report_create_request"":[{{""body"":{tx},""jsonrpc"":""2.0"",""method"":""KeywordReportGet"",""path"":""/v1/report/GET/KeywordReportGet"",""id"": 1}}]}}";

            var hcHeads = new List<string>
            {
                "关键词ID","推广组ID","关键词名称","关键词匹配模式","推广计划ID","关键词状态","关键词出价","关键词修改时间","关键词创建时间",
                "关键词商品价格","点击量","花费","点击率","千次展现成本","曝光量","平均点击价格","分配比例","oCPM关键词日均转化成本、oCPM关键词累计转化成本","oCPM关键词日均转化出价","oCPM关键词累计转化出价"
            };

            var rDatas = GetFromHcRpt<KeywordReport>(param, hcHeads, nameof(KeywordReport), null);
            KeywordReport[] tDatas = null;
            if (rDatas != null)
                tDatas = (from dr in rDatas
                          where dr != null
                          select new KeywordReport()
                          {
                              // Only the keyword id and group id are copied, and no date is
                              // assigned. The saved rows are the ones GetReportByDate later looks
                              // up by user and date.
                              KeywordId = dr.KeywordId,
                              GroupId = dr.GroupId,
                          }).ToArray();

            return tDatas;
        }

        #endregion


    }
}
