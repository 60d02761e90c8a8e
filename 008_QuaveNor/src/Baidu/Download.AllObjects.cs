/*
 * Part of a download class that pulls account data and reports from the remote advertising API
 * into local storage. Report rows become model objects in three ways: keyword hour rows by fixed
 * column positions, statistics rows through a table of label-keyed setters, and OCPC package
 * responses by direct field copies. A nested helper holds one download's auth, owner, ids and
 * progress tasks, and exposes step methods with the signature (task, parent) that return a
 * ProgressState. File steps pass the file id along through the Tag of each progress: they read it
 * from the parent's Tag, and several copy it onto their own task for the next step.
 */
using Prilarix.Common;
using QuaveNor.Model;
using System;
using System.Collections.Generic;
using System.Threading;

namespace QuaveNor.Baidu
{
    public partial class Download : BasicApiBaidu, mPenuPjFwZKxRviXTfg.wkGNQFjYAoQUmYX6cok
    {
        /// <summary>
        /// Hands the generic report downloader a row-to-model lambda and the storage method
        /// KeywordHourReport_AddArray as the sink; the null argument and the third lambda parameter
        /// go unused here.
        /// </summary>
        public void DownloadKeywordHourReport(Auth auth, DownReport down, ProgressGroup progressGroup)
        {
            // The lambda reads fields 0 through 13 by position, so every row must supply at least
            // 14 fields; the date sits at index 6, after the five text columns.
            DownloadReportRows<KeywordHourReport, KeywordReportIndex>(auth, 14, 11, 7, down, progressGroup, null
                , (planId, days, ret) => new KeywordHourReport
                {
                    PlanId = planId,
                    DayReport = MyConvert.ToDateTime(days[6]),
                    DeviceReport = MyConvert.ToInt(days[0]),
                    HourReport = MyConvert.ToInt(days[1]),
                    GroupReport = days[2],
                    KeywordIdReport = days[3],
                    KeywordReport = days[4],
                    SearchWordReport = days[5],
                    ClickCon = MyConvert.ToInt(days[7]),
                    ConsultRound = MyConvert.ToInt(days[8]),
                    ValidClueCount = MyConvert.ToInt(days[9]),
                    SendNum = MyConvert.ToInt(days[10]),
                    WirelessDownload = MyConvert.ToInt(days[11]),
                    WirelessCallUp = MyConvert.ToInt(days[12]),
                    WirelessHowtocon = MyConvert.ToInt(days[13]),

                }, DataManager.Methods.KeywordHourReport_AddArray);
        }

        /// <summary>
        /// Pairs a label key with a property setter so the table below stays one line per metric.
        /// </summary>
        private static KeyValuePair<int, Action<BribevikReport, long>> Metric(int labelKey, Action<BribevikReport, long> setter)
        {
            return new KeyValuePair<int, Action<BribevikReport, long>>(labelKey, setter);
        }

        /// <summary>
        /// Each key is turned into a label fragment at runtime. toModel gives a metric value to the
        /// first entry whose fragment appears in the field label, so order matters when one
        /// fragment is contained in another label. The first two entries both write ConsultNumber.
        /// </summary>
        private static readonly KeyValuePair<int, Action<BribevikReport, long>>[] metricSetters =
        {
            Metric(308778, (m, v) => m.ConsultNumber = v),
            Metric(308798, (m, v) => m.ConsultNumber = v),
            Metric(308818, (m, v) => m.PhoneClick = v),
            Metric(308838, (m, v) => m.PhoneNumber = v),
            Metric(308858, (m, v) => m.FormClick = v),
            Metric(308882, (m, v) => m.FormNumber = v),
            Metric(308906, (m, v) => m.SubmitClick = v),
            Metric(308930, (m, v) => m.SubmitNumber = v),
            Metric(308954, (m, v) => m.DownloadClick = v),
            Metric(308974, (m, v) => m.DownloadNumber = v),
            Metric(308994, (m, v) => m.EvaluationClick = v),
            Metric(309018, (m, v) => m.EvaluationNumber = v),
            Metric(309042, (m, v) => m.WechatcopyClick = v),
            Metric(309066, (m, v) => m.WechatcopyNumber = v),
            Metric(309090, (m, v) => m.CallbackClick = v),
            Metric(309110, (m, v) => m.CallbackNumber = v),
            Metric(309130, (m, v) => m.DrawClick = v),
            Metric(309154, (m, v) => m.DrawNumber = v),
            Metric(309178, (m, v) => m.CardcouponClick = v),
            Metric(309202, (m, v) => m.CardcouponNumber = v),
            Metric(309226, (m, v) => m.VideoPlayBack = v),
            Metric(309240, (m, v) => m.OrderButtonTimes = v),
            Metric(309264, (m, v) => m.OrderButtonNumber = v),
            Metric(309288, (m, v) => m.OrderSuccessfulTimes = v),
            Metric(309308, (m, v) => m.OrderSuccessfulNumber = v),
            Metric(309328, (m, v) => m.OrderPayTimes = v),
            Metric(309348, (m, v) => m.OrderPayNumber = v),
            Metric(309368, (m, v) => m.EnterLiveRoomTimes = v),
            Metric(309386, (m, v) => m.EnterLiveRoomNumber = v),
            Metric(309404, (m, v) => m.CallWeChatTimes = v),
            Metric(309420, (m, v) => m.CallWeChatNumber = v),
            Metric(309436, (m, v) => m.FormSuccessfulTimes = v),
            Metric(309456, (m, v) => m.FormSuccessfulNumber = v),
            Metric(309476, (m, v) => m.CouponTimes = v),
            Metric(309492, (m, v) => m.CouponNumber = v),
            Metric(309508, (m, v) => m.DrawsOnlineTimes = v),
            Metric(309524, (m, v) => m.DrawsOnlineNumber = v),
            Metric(309540, (m, v) => m.EffectiveConsultTimes = v),
            Metric(309556, (m, v) => m.EffectiveConsultNumber = v),
            Metric(309572, (m, v) => m.HighQualityConsultTimes = v),
            Metric(309590, (m, v) => m.HighQualityConsultNumber = v),
            Metric(309608, (m, v) => m.CsOnlineTimes = v),
            Metric(309624, (m, v) => m.CsOnlinNumber = v),
            Metric(309640, (m, v) => m.ConsultOnlineTimes = v),
            Metric(309656, (m, v) => m.ConsultOnlineNumber = v),
            Metric(309672, (m, v) => m.PlaybackCompletedTimes = v),
            Metric(309688, (m, v) => m.Playback75Times = v),
            Metric(309714, (m, v) => m.Playback50Times = v),
            Metric(309740, (m, v) => m.Playback25Times = v),
        };

        /// <summary>
        /// Returns null if any of the three lists is null. Dimension columns are read by position:
        /// 0 date, 2 plan, 3 group, 4 keyword, 5 search word; column 1 is not read. Metric values
        /// pair with fields by index, so metricField needs at least as many entries as metricRow.
        /// </summary>
        public static BribevikReport toModel(List<string> dimensionRow, List<Api.TongJiService.Metricfield> metricField, List<long> metricRow, int device)
        {
            if (dimensionRow == null)
                return null;
            if (metricField == null)
                return null;
            if (metricRow == null)
                return null;

            BribevikReport model = new BribevikReport();
            model.Device = device;
            model.Date = MyConvert.ToDateTime(dimensionRow[0]);
            model.PlanName = dimensionRow[2];
            model.GroupName = dimensionRow[3];
            model.keyword = dimensionRow[4];
            model.Searchword = dimensionRow[5];
            // Example: with metricRow [12, 3], if the second field's label contains the fragment
            // of the PhoneClick entry, PhoneClick becomes 3. A label that matches no entry leaves
            // its property at the default.
            for (int i = 0; i < metricRow.Count; i++)
            {
                var label = metricField[i].label;
                foreach (var setter in metricSetters)
                {
                    // The key is converted to text on every comparison, so the work grows with the
                    // number of metric values times the number of table entries.
                    if (label.Contains(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(setter.Key)))
                    {
                        setter.Value(model, metricRow[i]);
                        // Stopping at the first match means a value is never written to two
                        // properties.
                        break;
                    }
                }
            }
            return model;
        }

        /// <summary>
        /// Copies the OCPC package fields one to one. Impression and click counts are narrowed to
        /// int by explicit casts.
        /// </summary>
        public static OcpcReport toModel(Api.OcpcService.getPackageReportQueryResponse data, int device)
        {
            return new OcpcReport
            {
                Device = device,
                ocpcPackPlanid = data.ocpcPackPlanid,
                Date = MyConvert.ToDateTime(data.date),
                Conv = data.ocpcConversions,
                Display = (int)data.impression,
                Click = (int)data.click,
                Cost = data.cost
            };
        }

        //构造器
        public Download()
        {

        }

        /// <summary>
        /// Plain holder that pairs a bulk-job file id with its path type.
        /// </summary>
        private class DownloadFile
        {
            private string fileId;
            private Api.BulkJobService.FilePathType filePath;

            internal string FileId
            {
                get { return fileId; }
                set { fileId = value; }
            }

            internal Api.BulkJobService.FilePathType FilePath
            {
                get { return filePath; }
                set { filePath = value; }
            }
        }

        private sealed partial class alz
        {
            /// <summary>
            /// Used by every API and storage call the steps make.
            /// </summary>
            public Auth auth;
            /// <summary>
            /// Started by RunGetFile.
            /// </summary>
            public Progress getFile;
            /// <summary>
            /// Supplies Result for API calls and the plan and group file readers.
            /// </summary>
            public Download owner;
            /// <summary>
            /// Its Ids select the objects that GetAllObjects requests.
            /// </summary>
            public AccountDown downInfo;
            /// <summary>
            /// Queried by LoadIndustryUrls.
            /// </summary>
            public IndustryUrl industryUrl;
            public Progress csvIdea;

            /// <summary>
            /// Copies the parent's Tag forward, then deletes groups, plans, ideas, keywords and
            /// industry URLs in that order, with empty delete filters. It stops at the first
            /// negative result, so tables already cleared stay cleared and later ones are left as
            /// they were.
            /// </summary>
            internal ProgressState ClearLocalData(Progress task, IProgress parent)
            {
                task.Tag = parent.Tag;
                if (DataManager.Methods.GroupInfo_Delete(auth, new GroupDelete()) < 0)
                    return ProgressState.Fail;
                if (DataManager.Methods.PlanInfo_Delete(auth, new PlanDelete()) < 0)
                    return ProgressState.Fail;
                if (DataManager.Methods.IdeaInfo_Delete(auth, new IdeaDelete()) < 0)
                    return ProgressState.Fail;
                if (DataManager.Methods.KeywordInfo_Delete(auth, new KeywordDelete()) < 0)
                    return ProgressState.Fail;
                if (DataManager.Methods.IndustryUrlInfo_Delete(auth, new IndustryUrlDelete()) < 0)
                    return ProgressState.Fail;

                return ProgressState.Success;
            }

            /// <summary>
            /// Starts the getFile task; the parent is not used.
            /// </summary>
            internal void RunGetFile(IProgress parent)
            {
                getFile.Run();
            }

            /// <summary>
            /// On success the callback calls SetValue once for each entry in the response, so the
            /// last value set is the count minus one. The returned status alone decides the result.
            /// </summary>
            internal ProgressState GetAllObjects(Progress task, IProgress parent)
            {
                var apiRet = owner.Result(auth, head => bulkJobClient.getAllObjects(head, downInfo.Ids), response =>
                {
                    for (int i = 0; i < response.getAllObjecRes.Count; i++)
                        task.SetValue(i);
                });

                if (apiRet.Status == EStatus.Success)
                {
                    task.SetText(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(311748));
                    return ProgressState.Success;
                }

                task.SetText(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(311736));
                return ProgressState.Fail;
            }

            /// <summary>
            /// Needs a successful parent whose Tag holds the file id, and stores that id on this
            /// task for the steps after it. It polls once a second until the reported status equals
            /// 3. There is no attempt limit: the loop ends only on status 3 or on a failed call.
            /// </summary>
            internal ProgressState WaitFileGenerated(Progress task, IProgress parent)
            {
                if (parent == null || parent.State != ProgressState.Success)
                    return ProgressState.Fail;

                var fileId = parent.Tag.ToString();
                // Starting at 0 makes the loop query the status at least once.
                var status = 0;
                int i = 0;
                task.Tag = fileId;
                while (status != 3)
                {
                    task.SetValue(0);
                    // The wait comes before each query, so even an already finished file costs one
                    // second.
                    Thread.Sleep(1000);
                    // The callback stores the returned status, which the loop condition then
                    // tests.
                    var result = owner.Result(auth, head => bulkJobClient.getFileStatus(head, fileId), resultx => status = resultx.status);
                    i++;
                    if (result.Status != EStatus.Success)
                    {
                        task.SetText(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(311760));
                        return ProgressState.Fail;
                    }
                    string makeStr = "";
                    // The suffix repeats i % 4 times, so for i = 1, 2, 3, 4, 5 the text shows 1,
                    // 2, 3, 0, 1 copies, giving a cycling busy display.
                    for (int j = 0; j < i % 4; j++)
                    {
                        makeStr += j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(167370);
                    }
                    task.SetText($"{j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(302326)}{makeStr}");
                }

                task.SetText(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(311806));
                return ProgressState.Success;
            }

            /// <summary>
            /// Reads the file id from a successful parent and asks for its download path. The
            /// success callback writes the path into the task text before the final status text is
            /// set.
            /// </summary>
            internal ProgressState GetFilePath(Progress task, IProgress parent)
            {
                if (parent == null || parent.State != ProgressState.Success)
                    return ProgressState.Fail;

                var fileId = parent.Tag.ToString();
                var result = owner.Result(auth, head => bulkJobClient.getFilePath(head, fileId), path => task.SetText(path.filePath));

                if (result.Status != EStatus.Success)
                {
                    task.SetText(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(311822));
                    return ProgressState.Fail;
                }

                task.SetText(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(311842));
                return ProgressState.Success;
            }

            /// <summary>
            /// Fetches account info with the current auth; any status other than Success fails the
            /// step.
            /// </summary>
            internal ProgressState CheckAccount(Progress task, IProgress parent)
            {
                var result = new Account().Info(auth);

                if (result.Status != EStatus.Success)
                {
                    task.SetText(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(314918));
                    return ProgressState.Fail;
                }

                task.SetText(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(314898));
                return ProgressState.Success;
            }

            /// <summary>
            /// Tries the industry URL list up to three times, retrying only on Fail or WebFail; any
            /// other status ends the loop at once. The step returns Success even if all three
            /// attempts fail. Example: Fail, Fail, Success makes three calls; WebFail three times
            /// also makes three calls and still succeeds.
            /// </summary>
            internal ProgressState LoadIndustryUrls(Progress task, IProgress parent)
            {
                ReturnArray<IndustryUrlInfo> result;
                int i = 3;

                do
                {
                    result = industryUrl.List(auth, new IndustryUrlList());
                    if (result.Status != EStatus.Fail && result.Status != EStatus.WebFail)
                        break;
                    i--;

                } while (i > 0);

                task.SetText(j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(322456));
                return ProgressState.Success;
            }

            /// <summary>
            /// Streams plans from the file and stores them in batches of 5000, because a flush
            /// happens once the count passes 4999. folderId is the running total shown as progress:
            /// 12,000 plans flush at 5000 and 10000, and the final 2000 bring it to 12,000.
            /// </summary>
            internal ProgressState ImportPlans(Progress task, IProgress parent)
            {
                if (parent == null || parent.State != ProgressState.Success)
                    return ProgressState.Fail;

                var fileId = parent.Tag.ToString();
                task.Tag = fileId;

                int folderId = 0;
                List<PlanInfo> models = new List<PlanInfo>();
                foreach (var plan in owner.readPlanFile(auth, task, fileId))
                {
                    models.Add(plan);

                    if (models.Count > 4999)
                    {
                        DataManager.Methods.PlanInfo_AddArray(auth, models.ToArray());
                        folderId += models.Count;
                        models.Clear();

                        task.SetValue(folderId);
                    }
                }

                // Flushes the last partial batch; an empty file stores nothing and leaves progress
                // unset.
                if (models.Count > 0)
                {
                    DataManager.Methods.PlanInfo_AddArray(auth, models.ToArray());
                    folderId += models.Count;
                    models.Clear();
                    task.SetValue(folderId);
                }

                // The downloaded file is deleted only after every batch has been written.
                FileManager.AsynDeleteFile(fileId);
                return ProgressState.Success;
            }

            /// <summary>
            /// Same flow as ImportPlans, but the batch flushes once the count passes 500, that is
            /// at 501. Example: 1200 groups flush at 501 and 1002, then 198 more for a total of
            /// 1200. The group reader takes no auth.
            /// </summary>
            internal ProgressState ImportGroups(Progress task, IProgress parent)
            {
                if (parent == null || parent.State != ProgressState.Success)
                    return ProgressState.Fail;

                var fileId = parent.Tag.ToString();
                task.Tag = fileId;

                int folderId = 0;
                List<GroupInfo> models = new List<GroupInfo>();
                foreach (var plan in owner.readGroupFile(task, fileId))
                {
                    models.Add(plan);

                    if (models.Count > 500)
                    {
                        DataManager.Methods.GroupInfo_AddArray(auth, models.ToArray());
                        folderId += models.Count;
                        models.Clear();

                        task.SetValue(folderId);
                    }
                }

                if (models.Count > 0)
                {
                    DataManager.Methods.GroupInfo_AddArray(auth, models.ToArray());
                    folderId += models.Count;
                    models.Clear();
                    task.SetValue(folderId);
                }

                FileManager.AsynDeleteFile(fileId);
                return ProgressState.Success;
            }
        }
    }
}
