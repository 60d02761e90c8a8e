/*
 * Retries failed uploads of crown common keys to the Sogou platform, covering edit, add and
 * delete, and keeps one shared Progress item up to date while doing so. Each retry splits its ids
 * into batches sized by the platform's limit for that operation and sends each batch in a single
 * API call. It logs every failure it counts to the progress log and saves accepted results to the
 * local upload database through UploadSaveManager and BCommandHelper. The edit and add retries
 * first build request objects from local rows through LoadCrownCommonKeys; the delete retry sends
 * the ids as they are. The progress Value holds the running success count and its Tag the running
 * failure count, and both are read back at the start so that successive retries add to one tally.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Documents;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Bll;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Model;
using QuaveNor;
using QuaveNor.SEM.Model;
using log4net;
using EPlatform = QuaveNor.EPlatform;
using CrownCommonKeyRowType = Prilarix.Editor.SogouSEM.Model.CrownCommonKeyRowInfo;

namespace Prilarix.Editor.SogouSEM.Client.Manager
{
    public partial class UploadManager
    {
        /// <summary>
        /// One log4net logger is shared by the whole partial class; it records exceptions that end
        /// a retry and failed picture reads.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(typeof(UploadManager));

        [MethodImpl(MethodImplOptions.NoInlining)]
        public UploadManager()
        {
            // Both lists start empty here. LoadCrownCommonKeys reads them only when it is given an
            // ignoreds list, so they must exist before any add retry runs.
            this._failedPlanIds = new List<long>();
            this._failedGroupIds = new List<long>();
        }

        // 编辑重试操作，重试失败后 写日志
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RetryEdit(Progress progressItem, List<long> ids)
        {
            try
            {
                // A null progress item or id list makes the retry do nothing, and both progress
                // counters stay as they were.
                if (progressItem == null || ids == null)
                    return;

                if (progressItem.IsCancel)
                    return;

                // The batch size is the platform's Idea edit limit, and each batch becomes exactly
                // one CrownCommonKey.Edit request.
                List<List<long>> batches = ListSplitHelper<long>.SplitByCount(ids, OperManager.GetQuantityLimit(EPlatform.Sogou,
                    EMaterialType.Idea, EOperationType.Edit));
                QuaveNor.Auth auth = AuthHelper.GetAuth(this._authAccountId);
                // A Value of -1 is treated as zero successes; any other value is carried on, so
                // successes from earlier retries are kept.
                int i = progressItem.Value == -1 ? 0 : (int)progressItem.Value;
                // Tag holds the running failure count, with 0 as the fallback when it cannot be
                // converted.
                int currcount = MyConvert.ToInt(progressItem.Tag, 0);
                foreach (List<long> item in batches)
                {
                    // Cancellation is checked before each batch, so a batch that was already sent
                    // always finishes its saving and counting.
                    if (progressItem.IsCancel)
                        return;

                    // Passing null for ignoreds means the edit retry never skips keys whose plan
                    // or group failed earlier.
                    CrownCommonKeyType[] items = this.LoadCrownCommonKeys(item, null);
                    // When nothing is loaded, every id in the batch is logged and counted as a
                    // failure, the text is refreshed and the whole retry ends, so later batches
                    // are not processed.
                    if (items == null)
                    {
                        foreach (long id in item)
                        {
                            Interlocked.Increment(ref currcount);
                            progressItem.Tag = currcount;
                            this._logProgress.WriteLog(EMaterialType.CrownCommonKey.GetAttachBinderData(), id.ToString(),
                                EMaterialType.CrownCommonKey.GetAttachBinderData(), SddgIi0c6XpxN7suH0.eF1gNkfIgrDGqMmU0u.GVAXKhmUFR(3384), SddgIi0c6XpxN7suH0.eF1gNkfIgrDGqMmU0u.GVAXKhmUFR(4286));
                        }

                        progressItem.SetText(string.Format(SddgIi0c6XpxN7suH0.eF1gNkfIgrDGqMmU0u.GVAXKhmUFR(3308), i, currcount));
                        return;
                    }

                    // ret holds Fails, each with a position into items, and Datas for the keys the
                    // platform accepted.
                    ReturnArray<CrownCommonKeyType> ret = QuaveNor.SEM.Sogou.CrownCommonKey.Edit(auth, items);

                    List<CrownCommonKeyType> filted = new List<CrownCommonKeyType>();
                    if (ret.Fails != null)
                    {
                        foreach (Fail f in ret.Fails)
                        {
                            // Code 1015016 with an in-range position is not logged as a failure; a
                            // status-only copy of the key is built instead.
                            if (f.Code == 1015016 && f.Postion >= 0 && items.Length > f.Postion)
                            {
                                filted.Add(this.CreateStatusItem(items[f.Postion]));
                            }
                            else
                            {
                                f.Id = items[f.Postion].crownCommonKeyId.GetValueOrDefault();
                                // The default title is kept when the failure position does not
                                // point into items.
                                string title = SddgIi0c6XpxN7suH0.eF1gNkfIgrDGqMmU0u.GVAXKhmUFR(4306);
                                if (f.Postion >= 0 && items.Length > f.Postion)
                                {
                                    // LoadCrownCommonKeys always fills row 0 for every key it
                                    // returns, so the log names the key by its first row's title.
                                    title = items[f.Postion].crownCommonKeyRowList[0].title;
                                }
                                this._logProgress.WriteLog(EMaterialType.CrownCommonKey.GetAttachBinderData(), f.Id.ToString(),
                                title, f.Code.ToString(), f.Message);
                            }
                        }
                    }

                    CrownCommonKeyType[] datas = ret.Datas;
                    List<Prilarix.Data.V3.Command> commands = new List<Prilarix.Data.V3.Command>();
                    List<long> successids = new List<long>();
                    int totalcount = 0;
                    if (datas != null && datas.Length > 0)
                    {
                        // ModifyUploadCommonKey fills commands and successids from the accepted
                        // data and returns how many keys were saved as succeeded; that number
                        // drives both counters below.
                        totalcount = UploadSaveManager.ModifyUploadCommonKey(datas, commands, successids);
                    }
                    // This runs even when datas is empty, in which case the command and id lists
                    // are empty.
                    BCommandHelper.IdeaUpdateUpload(commands, successids, ELocalMateriayType.CrownCommonKey, this._uploadDb);
                    // Example: a batch of 50 ids with 47 saved gives i += 47 and currcount += 3,
                    // so each id in the batch lands in exactly one counter.
                    i += totalcount;
                    currcount = currcount + (item.Count - totalcount);
                    progressItem.Tag = currcount;

                    progressItem.SetValue(i);
                    // The text shows the success count first and the failure count second, the
                    // same order used by every retry here.
                    progressItem.SetText(string.Format(SddgIi0c6XpxN7suH0.eF1gNkfIgrDGqMmU0u.GVAXKhmUFR(3308), i, currcount));
                }
            }
            catch (Exception ex)
            {
                // An exception ends the retry; Value and Tag keep whatever was last written to
                // them.
                UploadManager.logger.Error(SddgIi0c6XpxN7suH0.eF1gNkfIgrDGqMmU0u.GVAXKhmUFR(4800), ex);
            }
        }

        /// <summary>
        /// Builds a minimal key that carries only the id and the effect status for common keys from
        /// BTag; it is used for code 1015016 edit failures.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private CrownCommonKeyType CreateStatusItem(CrownCommonKeyType source)
        {
            return new CrownCommonKeyType()
            {
                crownCommonKeyId = source.crownCommonKeyId,
                status = BTag.GetEffectStatus(EMaterialType.CrownCommonKey)
            };
        }

        // 增加操作，重试失败后 写日志
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RetryAdd(Progress progressItem, List<long> ids)
        {
            try
            {
                if (progressItem == null || ids == null)
                    return;

                if (progressItem.IsCancel)
                    return;

                // The batch size here is the Idea add limit, which can differ from the edit and
                // delete limits.
                List<List<long>> batches = ListSplitHelper<long>.SplitByCount(ids, OperManager.GetQuantityLimit(EPlatform.Sogou,
                    EMaterialType.Idea, EOperationType.Add));
                Auth auth = AuthHelper.GetAuth(this._authAccountId);
                int i = progressItem.Value == -1 ? 0 : (int)progressItem.Value;
                int currcount = MyConvert.ToInt(progressItem.Tag, 0);
                foreach (List<long> item in batches)
                {
                    if (progressItem.IsCancel)
                        return;

                    // A fresh list is made for each batch, so skipped keys are logged only with
                    // the batch they belong to.
                    List<CrownCommonKeyType> ignoreds = new List<CrownCommonKeyType>();

                    // Because a list is passed, keys whose plan id or group id is in the failed
                    // lists are moved to ignoreds and left out of items.
                    CrownCommonKeyType[] items = this.LoadCrownCommonKeys(item, ignoreds);
                    if (items == null)
                    {
                        foreach (long id in item)
                        {
                            Interlocked.Increment(ref currcount);
                            progressItem.Tag = currcount;
                            this._logProgress.WriteLog(EMaterialType.CrownCommonKey.GetAttachBinderData(), id.ToString(),
                                EMaterialType.CrownCommonKey.GetAttachBinderData(), SddgIi0c6XpxN7suH0.eF1gNkfIgrDGqMmU0u.GVAXKhmUFR(3384), SddgIi0c6XpxN7suH0.eF1gNkfIgrDGqMmU0u.GVAXKhmUFR(4400));
                        }

                        progressItem.SetText(string.Format(SddgIi0c6XpxN7suH0.eF1gNkfIgrDGqMmU0u.GVAXKhmUFR(3308), i, currcount));
                        return;
                    }

                    // Each skipped key is logged under its local id and counted as a failure
                    // without being sent.
                    if (ignoreds != null && ignoreds.Count > 0)
                    {
                        foreach (var ignored in ignoreds)
                        {
                            this._logProgress.WriteLog(EMaterialType.CrownCommonKey.GetAttachBinderData(), ignored.crownCommonKeyId.ToString(),
                                SddgIi0c6XpxN7suH0.eF1gNkfIgrDGqMmU0u.GVAXKhmUFR(3714), SddgIi0c6XpxN7suH0.eF1gNkfIgrDGqMmU0u.GVAXKhmUFR(3722));
                            Interlocked.Increment(ref currcount);
                        }
                    }

                    // Only the keys that were not skipped are sent, so positions in ret refer to
                    // items and not to the original id batch.
                    ReturnArray<CrownCommonKeyType> ret = QuaveNor.SEM.Sogou.CrownCommonKey.Add(auth, items);

                    if (ret.Fails != null)
                    {
                        foreach (Fail f in ret.Fails)
                        {
                            // The title falls back to the default when the failure position is out
                            // of range, as in the edit retry.
                            string title = SddgIi0c6XpxN7suH0.eF1gNkfIgrDGqMmU0u.GVAXKhmUFR(4306);
                            if (f.Postion >= 0 && items.Length > f.Postion)
                            {
                                title = items[f.Postion].crownCommonKeyRowList[0].title;
                            }
                            // Unlike the edit retry, every add failure is logged and counted
                            // whatever its code, under the id taken from the response.
                            this._logProgress.WriteLog(EMaterialType.CrownCommonKey.GetAttachBinderData(), f.Id.ToString(),
                                title, f.Code.ToString(), f.Message);
                            Interlocked.Increment(ref currcount);
                        }
                    }

                    CrownCommonKeyType[] datas = ret.Datas;
                    List<Prilarix.Data.V3.Command> commands = new List<Prilarix.Data.V3.Command>();
                    List<long> successids = new List<long>();
                    if (datas != null && datas.Length > 0)
                    {
                        // Returned data is matched to items by index; a null entry or a returned
                        // id of 0 means that key was not created.
                        for (int i2 = 0; i2 < datas.Length; i2++)
                        {
                            if (datas[i2] != null && datas[i2].crownCommonKeyId != 0)
                            {
                                successids.Add((long)items[i2].crownCommonKeyId);
                                // The local id and the new platform id are passed together with
                                // the returned status; the commands gathered here are applied in a
                                // single call by IdeaAddUpload.
                                UploadSaveManager.AddUploadCommonKey((long)items[i2].crownCommonKeyId, (long)datas[i2].crownCommonKeyId, datas[i2], datas[i2].status.Value, commands);
                                // i goes up once for each key created, so Value rises by the
                                // number of successes in the batch.
                                i++;
                            }
                        }
                    }
                    BCommandHelper.IdeaAddUpload(commands, successids, ELocalMateriayType.CrownCommonKey, this._uploadDb);


                    // Here the failure count grows only by skipped keys and reported failures, not
                    // by the batch size minus successes as in the edit and delete retries.
                    progressItem.Tag = currcount;

                    progressItem.SetValue(i);
                    progressItem.SetText(string.Format(SddgIi0c6XpxN7suH0.eF1gNkfIgrDGqMmU0u.GVAXKhmUFR(3308), i, currcount));
                }
            }
            catch (Exception ex)
            {
                // Batches finished before the exception keep their saved results and counters.
                UploadManager.logger.Error(SddgIi0c6XpxN7suH0.eF1gNkfIgrDGqMmU0u.GVAXKhmUFR(4856), ex);
            }
        }

        // 删除操作，重试失败后 写日志
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RetryDelete(Progress progressItem, List<long> ids)
        {
            // remaining starts at the full id count and drops by each finished batch, so the catch
            // can count the unfinished ids as failures.
            int remaining = (ids != null) ? ids.Count : 0;
            try
            {
                if (progressItem == null || ids == null)
                    return;

                if (progressItem.IsCancel)
                    return;

                List<List<long>> batches = ListSplitHelper<long>.SplitByCount(ids, OperManager.GetQuantityLimit(EPlatform.Sogou,
                    EMaterialType.Idea, EOperationType.Delete));
                Auth auth = AuthHelper.GetAuth(this._authAccountId);
                int i = progressItem.Value == -1 ? 0 : (int)progressItem.Value;
                int currcount = MyConvert.ToInt(progressItem.Tag, 0);
                List<long> failids = new List<long>();
                foreach (List<long> item in batches)
                {
                    // The ids are sent exactly as given, which is why fail positions can index
                    // item directly.
                    ReturnArray<QuaveNor.Model.DeleteReturnItem> ret = QuaveNor.SEM.Sogou.CrownCommonKey.Delete(auth, item.ToArray());

                    // Local names are read before the failures are handled so that each logged
                    // failure can show the key's first-row name.
                    Dictionary<long, string> idNameDicts = this.GetIdNameDict(item);

                    if (ret.Fails != null)
                    {
                        foreach (Fail f in ret.Fails)
                        {
                            // Codes 1000014 and 1000018 are neither logged nor added to failids,
                            // so ids with those codes count as deleted and their local rows are
                            // removed.
                            if (f.Code != 1000014 && f.Code != 1000018)
                            {
                                // A delete fail position indexes the id batch itself, because ids
                                // are sent straight from item; a failure whose position is not in
                                // the batch (-1 when the response gives none) fails every id of the
                                // batch and is logged under the id from the response; an id with no
                                // local row logs "0".
                                bool inBatch = f.Postion >= 0 && item.Count > f.Postion;
                                long failId = inBatch ? item[f.Postion] : f.Id;
                                this._logProgress.WriteLog(EMaterialType.CrownCommonKey.GetAttachBinderData(),
                                    failId.ToString(), idNameDicts.ContainsKey(failId) ? idNameDicts[failId] : "0", f.Code.ToString(), f.Message);

                                if (inBatch) failids.Add(failId); else failids.AddRange(item);
                            }
                        }
                    }

                    QuaveNor.Model.DeleteReturnItem[] datas = ret.Datas;
                    int deletecount = 0;
                    // failids gathers ids across all batches, and Except returns distinct ids.
                    // Example: batch [5,6,7] with a failure at position 1 gives deleteIds [5,7],
                    // deletecount 2 and one added failure.
                    var deleteIds = item.Except(failids).ToList();
                    // When the response has no Datas, nothing is deleted locally and the whole
                    // batch counts as failed through the line below.
                    if (datas != null && deleteIds.Count > 0)
                    {
                        deletecount = deleteIds.Count;
                        UploadSaveManager.DeleteUploadCommonKey(this._uploadDb, deleteIds);
                    }

                    i += deletecount;
                    // Every id in the batch counts either as deleted or as failed, matching the
                    // bookkeeping in the edit retry.
                    currcount = currcount + (item.Count - deletecount);

                    progressItem.Tag = currcount;
                    progressItem.SetValue(i);
                    progressItem.SetText(
                        string.Format(SddgIi0c6XpxN7suH0.eF1gNkfIgrDGqMmU0u.GVAXKhmUFR(3308), i, currcount));
                    // This runs only after the batch's bookkeeping is done, so a batch interrupted
                    // by an exception is still included in remaining.
                    remaining -= item.Count;
                }
            }
            catch (Exception ex)
            {
                UploadManager.logger.Error(SddgIi0c6XpxN7suH0.eF1gNkfIgrDGqMmU0u.GVAXKhmUFR(4906), ex);
                // Only the unfinished ids are added to the failure count; Value stays at the last
                // success count.
                if (progressItem != null && remaining > 0)
                {
                    // The current Tag is read again here because the loop has already written the
                    // counts of the batches that finished.
                    progressItem.Tag = MyConvert.ToInt(progressItem.Tag, 0) + remaining;
                }
            }
        }

        /// <summary>
        /// Returns the first-row name for each id in the list that has a local editor row. Ids
        /// without a row are left out, which is why the delete retry falls back to "0".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Dictionary<long, string> GetIdNameDict(List<long> idlist)
        {
            var queryCmd = Sem.CrownCommonKeyEditor.Select(Sem.CrownCommonKeyEditor.Id, Sem.CrownCommonKeyEditor.Row1Name);
            queryCmd.WhereBuilder = (Sem.CrownCommonKeyEditor.Id == idlist.ToArray());

            DataReader reader = queryCmd.ExecuteDataReader(this._uploadDb);
            Dictionary<long, string> nameDict = new Dictionary<long, string>();
            foreach (DataReaderItem item in reader.Read())
            {
                // A repeated id would simply overwrite its earlier entry instead of throwing.
                nameDict[(long)item[Sem.CrownCommonKeyEditor.Id]] = (string)item[Sem.CrownCommonKeyEditor.Row1Name];
            }
            return nameDict;
        }

        /// <summary>
        /// Builds one request object for each local row whose id is in the list, joining the editor
        /// table with AdvancedStylesList on Id to get the plan and group. An id missing from either
        /// table produces no object, so the array can be shorter than idlist and its order follows
        /// the reader.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private CrownCommonKeyType[] LoadCrownCommonKeys(List<long> idlist, List<CrownCommonKeyType> ignoreds = null)
        {
            var queryCmd = Sem.CrownCommonKeyEditor.Select(UploadManager._commonKeyEditColumns);
            queryCmd.InnerJoin(Sem.AdvancedStylesList, new ColumnPair[]
            {
                new ColumnPair(Sem.CrownCommonKeyEditor.Id, Sem.AdvancedStylesList.Id)
            });
            queryCmd.WhereBuilder = (Sem.CrownCommonKeyEditor.Id == idlist.ToArray());

            DataReader reader = queryCmd.ExecuteDataReader(this._uploadDb);
            List<CrownCommonKeyType> list = new List<CrownCommonKeyType>();
            foreach (DataReaderItem item in reader.Read())
            {
                CrownCommonKeyType type = new CrownCommonKeyType();
                type.cpcPlanId = (long?)item[Sem.AdvancedStylesList.PlanId];
                type.cpcGrpId = (long?)item[Sem.AdvancedStylesList.GroupId];
                type.crownCommonKeyId = (long?)item[Sem.CrownCommonKeyEditor.Id];
                type.isPause = (int?)item[Sem.CrownCommonKeyEditor.Pause];
                // Every key is sent with device type 1.
                type.deviceType = 1;
                if (ignoreds != null)
                {
                    // Skipping applies only when the caller passes a list, which here only the add
                    // retry does; a skipped key gets no row data because it is never sent.
                    if (_failedPlanIds.Contains((long)item[Sem.AdvancedStylesList.PlanId]) || _failedGroupIds.Contains((long)item[Sem.AdvancedStylesList.GroupId]))
                    {
                        ignoreds.Add(type);
                        continue;
                    }
                }
                // Each key has four rows with up to eight name and url column pairs each; only the
                // first row carries a picture.
                type.crownCommonKeyRowList = new CrownCommonKeyRowType[4];
                CrownCommonKeyRowType row1 = new CrownCommonKeyRowType();
                row1.picUrl = (string)item[Sem.CrownCommonKeyEditor.PicOnlineUrl];
                // A picture url that starts with neither of the two prefixes is treated as a local
                // file path. Its bytes are sent and the url is cleared, so the request carries one
                // form of the picture, not both.
                if (!row1.picUrl.StartsWith(SddgIi0c6XpxN7suH0.eF1gNkfIgrDGqMmU0u.GVAXKhmUFR(4510)) && !row1.picUrl.StartsWith(SddgIi0c6XpxN7suH0.eF1gNkfIgrDGqMmU0u.GVAXKhmUFR(4528)))
                {
                    // ReadPicBytes returns null for an empty path or a read error, so in that case
                    // the key is sent with neither bytes nor url.
                    row1.picBytes = UploadManager.ReadPicBytes(row1.picUrl);
                    row1.picUrl = null;
                }
                // The visit url comes from a separate column from the picture source read above.
                row1.picVisitUrl = (string)item[Sem.CrownCommonKeyEditor.PicUrl];
                row1.title = (string)item[Sem.CrownCommonKeyEditor.Row1Name];
                row1.col1Name = (string)item[Sem.CrownCommonKeyEditor.Row1_1Text];
                row1.col1Url = (string)item[Sem.CrownCommonKeyEditor.Row1_1Url];
                row1.col2Name = (string)item[Sem.CrownCommonKeyEditor.Row1_2Text];
                row1.col2Url = (string)item[Sem.CrownCommonKeyEditor.Row1_2Url];
                row1.col3Name = (string)item[Sem.CrownCommonKeyEditor.Row1_3Text];
                row1.col3Url = (string)item[Sem.CrownCommonKeyEditor.Row1_3Url];
                row1.col4Name = (string)item[Sem.CrownCommonKeyEditor.Row1_4Text];
                row1.col4Url = (string)item[Sem.CrownCommonKeyEditor.Row1_4Url];
                row1.col5Name = (string)item[Sem.CrownCommonKeyEditor.Row1_5Text];
                row1.col5Url = (string)item[Sem.CrownCommonKeyEditor.Row1_5Url];
                row1.col6Name = (string)item[Sem.CrownCommonKeyEditor.Row1_6Text];
                row1.col6Url = (string)item[Sem.CrownCommonKeyEditor.Row1_6Url];
                row1.col7Name = (string)item[Sem.CrownCommonKeyEditor.Row1_7Text];
                row1.col7Url = (string)item[Sem.CrownCommonKeyEditor.Row1_7Url];
                row1.col8Name = (string)item[Sem.CrownCommonKeyEditor.Row1_8Text];
                row1.col8Url = (string)item[Sem.CrownCommonKeyEditor.Row1_8Url];
                type.crownCommonKeyRowList[0] = row1;
                CrownCommonKeyRowType row2 = new CrownCommonKeyRowType();
                row2.title = (string)item[Sem.CrownCommonKeyEditor.Row2Name];
                row2.col1Name = (string)item[Sem.CrownCommonKeyEditor.Row2_1Text];
                row2.col1Url = (string)item[Sem.CrownCommonKeyEditor.Row2_1Url];
                row2.col2Name = (string)item[Sem.CrownCommonKeyEditor.Row2_2Text];
                row2.col2Url = (string)item[Sem.CrownCommonKeyEditor.Row2_2Url];
                row2.col3Name = (string)item[Sem.CrownCommonKeyEditor.Row2_3Text];
                row2.col3Url = (string)item[Sem.CrownCommonKeyEditor.Row2_3Url];
                row2.col4Name = (string)item[Sem.CrownCommonKeyEditor.Row2_4Text];
                row2.col4Url = (string)item[Sem.CrownCommonKeyEditor.Row2_4Url];
                row2.col5Name = (string)item[Sem.CrownCommonKeyEditor.Row2_5Text];
                row2.col5Url = (string)item[Sem.CrownCommonKeyEditor.Row2_5Url];
                row2.col6Name = (string)item[Sem.CrownCommonKeyEditor.Row2_6Text];
                row2.col6Url = (string)item[Sem.CrownCommonKeyEditor.Row2_6Url];
                row2.col7Name = (string)item[Sem.CrownCommonKeyEditor.Row2_7Text];
                row2.col7Url = (string)item[Sem.CrownCommonKeyEditor.Row2_7Url];
                row2.col8Name = (string)item[Sem.CrownCommonKeyEditor.Row2_8Text];
                row2.col8Url = (string)item[Sem.CrownCommonKeyEditor.Row2_8Url];
                type.crownCommonKeyRowList[1] = row2;
                CrownCommonKeyRowType row3 = new CrownCommonKeyRowType();
                row3.title = (string)item[Sem.CrownCommonKeyEditor.Row3Name];
                row3.col1Name = (string)item[Sem.CrownCommonKeyEditor.Row3_1Text];
                row3.col1Url = (string)item[Sem.CrownCommonKeyEditor.Row3_1Url];
                row3.col2Name = (string)item[Sem.CrownCommonKeyEditor.Row3_2Text];
                row3.col2Url = (string)item[Sem.CrownCommonKeyEditor.Row3_2Url];
                row3.col3Name = (string)item[Sem.CrownCommonKeyEditor.Row3_3Text];
                row3.col3Url = (string)item[Sem.CrownCommonKeyEditor.Row3_3Url];
                row3.col4Name = (string)item[Sem.CrownCommonKeyEditor.Row3_4Text];
                row3.col4Url = (string)item[Sem.CrownCommonKeyEditor.Row3_4Url];
                row3.col5Name = (string)item[Sem.CrownCommonKeyEditor.Row3_5Text];
                row3.col5Url = (string)item[Sem.CrownCommonKeyEditor.Row3_5Url];
                row3.col6Name = (string)item[Sem.CrownCommonKeyEditor.Row3_6Text];
                row3.col6Url = (string)item[Sem.CrownCommonKeyEditor.Row3_6Url];
                row3.col7Name = (string)item[Sem.CrownCommonKeyEditor.Row3_7Text];
                row3.col7Url = (string)item[Sem.CrownCommonKeyEditor.Row3_7Url];
                row3.col8Name = (string)item[Sem.CrownCommonKeyEditor.Row3_8Text];
                row3.col8Url = (string)item[Sem.CrownCommonKeyEditor.Row3_8Url];
                type.crownCommonKeyRowList[2] = row3;
                CrownCommonKeyRowType row4 = new CrownCommonKeyRowType();
                row4.title = (string)item[Sem.CrownCommonKeyEditor.Row4Name];
                row4.col1Name = (string)item[Sem.CrownCommonKeyEditor.Row4_1Text];
                row4.col1Url = (string)item[Sem.CrownCommonKeyEditor.Row4_1Url];
                row4.col2Name = (string)item[Sem.CrownCommonKeyEditor.Row4_2Text];
                row4.col2Url = (string)item[Sem.CrownCommonKeyEditor.Row4_2Url];
                row4.col3Name = (string)item[Sem.CrownCommonKeyEditor.Row4_3Text];
                row4.col3Url = (string)item[Sem.CrownCommonKeyEditor.Row4_3Url];
                row4.col4Name = (string)item[Sem.CrownCommonKeyEditor.Row4_4Text];
                row4.col4Url = (string)item[Sem.CrownCommonKeyEditor.Row4_4Url];
                row4.col5Name = (string)item[Sem.CrownCommonKeyEditor.Row4_5Text];
                row4.col5Url = (string)item[Sem.CrownCommonKeyEditor.Row4_5Url];
                row4.col6Name = (string)item[Sem.CrownCommonKeyEditor.Row4_6Text];
                row4.col6Url = (string)item[Sem.CrownCommonKeyEditor.Row4_6Url];
                row4.col7Name = (string)item[Sem.CrownCommonKeyEditor.Row4_7Text];
                row4.col7Url = (string)item[Sem.CrownCommonKeyEditor.Row4_7Url];
                row4.col8Name = (string)item[Sem.CrownCommonKeyEditor.Row4_8Text];
                row4.col8Url = (string)item[Sem.CrownCommonKeyEditor.Row4_8Url];
                type.crownCommonKeyRowList[3] = row4;
                list.Add(type);
            }
            return list.ToArray();
        }

        /// <summary>
        /// Returns true only when the value is exactly 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsOne(int value)
        {
            if (1 != value)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads a whole local picture file. A null or empty path returns null without logging, and
        /// a read error is logged and also returns null, so a bad picture never stops a key from
        /// loading.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static byte[] ReadPicBytes(string path)
        {
            try
            {
                if (string.IsNullOrEmpty(path))
                {
                    return null;
                }
                return File.ReadAllBytes(path);
            }
            catch (Exception ex)
            {
                UploadManager.logger.Error(SddgIi0c6XpxN7suH0.eF1gNkfIgrDGqMmU0u.GVAXKhmUFR(4962), ex);
                return null;
            }
        }

    }
}
