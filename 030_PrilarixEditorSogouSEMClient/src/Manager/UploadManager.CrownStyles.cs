/*
 * Uploads locally edited crown-style extra ideas to the Sogou SEM service and writes the results
 * back to the local upload database. Upload and UploadIdea share one flow: they set the progress
 * total from every id list, then run deletion, modification and addition in that order; UploadIdea
 * runs DeleteIdea, ModifyIdea and AddIdea. Each of those splits its ids into batches sized by the
 * platform's per-operation limit, makes one remote call per batch, logs failures and saves
 * successful results locally. State is shared through the Progress object: Value holds the running
 * success count (-1 meaning none yet) and Tag the running error count, so each phase continues
 * from the previous phase's totals and the entry point turns a non-zero Tag into Error.
 * GetCrownIdeas reads joined rows and builds the request objects, turning local images into
 * 128x128 base64 payloads.
 */
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Model;
using QuaveNor;
using QuaveNor.SEM.Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using EPlatform = Prilarix.Common.EPlatform;
using IdeaEdit = QuaveNor.Model.IdeaEdit;
using Config = QuaveNor.Config;

namespace Prilarix.Editor.SogouSEM.Client.Manager
{
    public partial class UploadManager
    {
        #region 上传方法

        /// <summary>
        /// 上传
        /// </summary>
        /// <param name="progress">进度对象</param>
        /// <param name="logger">日志记录接口</param>
        /// <param name="uploadedTags">上传创意ID</param>
        /// <returns></returns>
        private ProgressState Upload(Progress progress, IProgress logger, Dictionary<ETagType, List<long>> uploadedTags)
        {
            // Any exception thrown by the phases is caught below, logged and reported as Error
            // instead of reaching the caller.
            try
            {
                if (progress.IsCancel)
                    return ProgressState.Cancel;
                // A null or empty dictionary means there is nothing to upload; it returns Sucess
                // without setting the progress total.
                if (uploadedTags == null || uploadedTags.Count == 0)
                    return ProgressState.Sucess;

                // The total is the sum of all list sizes, with a null list counting as zero; for
                // example Delete 3, Modify none, Add 5 gives a total of 8.
                var sum = 0;
                foreach (var uploadedTag in uploadedTags)
                {
                    sum += uploadedTag.Value?.Count ?? 0;
                }
                progress.SetTotalValue(sum);

                // Deletion runs first, then modification, then addition; a phase is skipped when
                // its key is absent.
                if (uploadedTags.TryGetValue(ETagType.Delete, out var deleteTags))
                {
                    Delete(progress, deleteTags);
                }
                if (uploadedTags.TryGetValue(ETagType.Modify, out var modifyTags))
                {
                    Modify(progress, modifyTags);
                }
                if (uploadedTags.TryGetValue(ETagType.Add, out var addTags))
                {
                    Add(progress, addTags);
                }

                // The phases return early on cancel without reporting it, so cancellation is
                // turned into the Cancel result here.
                if (progress.IsCancel)
                    return ProgressState.Cancel;

                // Tag carries the error count the phases accumulated, read with 0 as the fallback.
                var errorCount = progress.Tag.ToInt(0);
                if (errorCount > 0)
                    return ProgressState.Error;

                return ProgressState.Sucess;
            }
            catch (Exception ex)
            {
                _logger.Error(TextManager.Get("GeneralError"), ex);
                return ProgressState.Error;
            }
        }

        /// <summary>
        /// Maps each id found in CrownStyleEditor to its first sub-chain name, which DeleteIdea
        /// uses as the log title; ids with no row are absent from the result, and a repeated id
        /// keeps the last row read.
        /// </summary>
        private Dictionary<long, string> GetCrownIdeaTitle(List<long> ids)
        {
            var sql = Data.V3.Sem.CrownStyleEditor.Select(Data.V3.Sem.CrownStyleEditor.Id, Data.V3.Sem.CrownStyleEditor.SubChain1Name);
            sql.WhereBuilder = Data.V3.Sem.CrownStyleEditor.Id == ids.ToArray();
            var dr = sql.ExecuteDataReader(_uploadDb);
            var dst = new Dictionary<long, string>();
            foreach (var item in dr.Read())
            {
                dst[(long)item[Data.V3.Sem.CrownStyleEditor.Id]] = (string)item[Data.V3.Sem.CrownStyleEditor.SubChain1Name];
            }
            return dst;
        }

        /// <summary>
        /// Builds one request per local row. Ids with no row in both tables are left out, so the
        /// array can be shorter than ids, and its order comes from the reader rather than from ids.
        /// When ideaEdits is given, rows whose plan or group is in _failedPlanIds or
        /// _failedGroupIds get only ids, pause and device type; they are added to ideaEdits instead
        /// of the returned array.
        /// </summary>
        private CpcExtraIdeaType[] GetCrownIdeas(List<long> ids, List<CpcExtraIdeaType> ideaEdits = null)
        {
            var sql = Data.V3.Sem.CrownStyleEditor.Select(_crownStyleEditColumns);
            // The inner join drops a crown style that has no AdvancedStylesList row with the same
            // Id; plan and group ids are read from that table.
            sql.InnerJoin(Data.V3.Sem.AdvancedStylesList, new ColumnPair(Data.V3.Sem.CrownStyleEditor.Id, Data.V3.Sem.AdvancedStylesList.Id));
            sql.WhereBuilder = Data.V3.Sem.CrownStyleEditor.Id == ids.ToArray();
            var ideaEditDataReader = sql.ExecuteDataReader(_uploadDb);

            var uploadIdeas = new List<CpcExtraIdeaType>();
            foreach (var dataReaderItem in ideaEditDataReader.Read())
            {
                var ideaEdit = new CpcExtraIdeaType();
                ideaEdit.cpcPlanId = (long?)dataReaderItem[Data.V3.Sem.AdvancedStylesList.PlanId];
                ideaEdit.cpcGrpId = (long?)dataReaderItem[Data.V3.Sem.AdvancedStylesList.GroupId];
                ideaEdit.cpcExtraIdeaId = (long?)dataReaderItem[Data.V3.Sem.CrownStyleEditor.Id];
                // Pause is stored as an int and converted by ConvertToBoolean.
                ideaEdit.pause = ConvertToBoolean((int)dataReaderItem[Data.V3.Sem.CrownStyleEditor.Pause]);

                ideaEdit.cpcExtraIdeaDeviceType = 1;

                // Filtering happens only when a collector list is passed, which AddIdea does and
                // ModifyIdea does not.
                if (ideaEdits != null && (_failedPlanIds.Contains((long)dataReaderItem[Data.V3.Sem.AdvancedStylesList.PlanId]) || _failedGroupIds.Contains((long)dataReaderItem[Data.V3.Sem.AdvancedStylesList.GroupId])))
                {
                    ideaEdits.Add(ideaEdit);
                    continue;
                }
                var exIdeaPic1 = new ExIdeaPicInfo();
                exIdeaPic1.picUploadUrl = (string)dataReaderItem[Data.V3.Sem.CrownStyleEditor.PicOnlineUrl];
                exIdeaPic1.picVisitUrl = (string)dataReaderItem[Data.V3.Sem.CrownStyleEditor.PicUrl];
                // Only a non-empty value that is not an http or https URL is treated as a local
                // file path; remote URLs are sent unchanged as picUploadUrl.
                if (!string.IsNullOrEmpty(exIdeaPic1.picUploadUrl) && !exIdeaPic1.picUploadUrl.StartsWith("http://") && !exIdeaPic1.picUploadUrl.StartsWith("https://"))
                {
                    var localFileInfo = FileManager.GetFileInfo(exIdeaPic1.picUploadUrl);
                    var str2 = Config.GetUserMaterialPath(EPlatform.SogouSEM, EForderType.Image) + ".tempImg";
                    if (!Directory.Exists(str2))
                        Directory.CreateDirectory(str2);
                    // The temporary file is named by the image's MD5 and extension, so identical
                    // image content maps to the same file name and is overwritten on each save.
                    string str1 = Config.GetUserMaterialPath(EPlatform.SogouSEM, EForderType.Image) + @"\tempImg\" + localFileInfo.MD5 + localFileInfo.Extension;
                    // The image is stretched to 128x128 and saved, then read back as base64 into
                    // picBytes; picUploadUrl is cleared so the request carries the bytes instead
                    // of a local path.
                    ResizeImage(new Bitmap(Image.FromFile(exIdeaPic1.picUploadUrl)), new Size(128, 128)).Save(str1);
                    exIdeaPic1.picBytes = LocalConvertToBase64(str1);
                    exIdeaPic1.picUploadUrl = null;
                }
                ideaEdit.exIdeaPic = exIdeaPic1;
                // Sub-chains 1 to 4 are always sent with ranks 1 to 4, even when empty, so index 0
                // exists for the title lookups in ModifyIdea and AddIdea; the fifth is added only
                // when its name is non-empty, e.g. an empty SubChain5Name gives four entries.
                var exIdeaSubChainsInfoList = new List<ExIdeaSubChainsInfo>();
                var exIdeaSubChainsInfo1 = new ExIdeaSubChainsInfo();
                exIdeaSubChainsInfo1.rank = 1;
                exIdeaSubChainsInfo1.name = (string)dataReaderItem[Data.V3.Sem.CrownStyleEditor.SubChain1Name];
                exIdeaSubChainsInfo1.url = (string)dataReaderItem[Data.V3.Sem.CrownStyleEditor.SubChain1Url];
                exIdeaSubChainsInfoList.Add(exIdeaSubChainsInfo1);
                var exIdeaSubChainsInfo2 = new ExIdeaSubChainsInfo();
                exIdeaSubChainsInfo2.rank = 2;
                exIdeaSubChainsInfo2.name = (string)dataReaderItem[Data.V3.Sem.CrownStyleEditor.SubChain2Name];
                exIdeaSubChainsInfo2.url = (string)dataReaderItem[Data.V3.Sem.CrownStyleEditor.SubChain2Url];
                exIdeaSubChainsInfoList.Add(exIdeaSubChainsInfo2);
                var exIdeaSubChainsInfo3 = new ExIdeaSubChainsInfo();
                exIdeaSubChainsInfo3.rank = 3;
                exIdeaSubChainsInfo3.name = (string)dataReaderItem[Data.V3.Sem.CrownStyleEditor.SubChain3Name];
                exIdeaSubChainsInfo3.url = (string)dataReaderItem[Data.V3.Sem.CrownStyleEditor.SubChain3Url];
                exIdeaSubChainsInfoList.Add(exIdeaSubChainsInfo3);
                var exIdeaSubChainsInfo4 = new ExIdeaSubChainsInfo();
                exIdeaSubChainsInfo4.rank = 4;
                exIdeaSubChainsInfo4.name = (string)dataReaderItem[Data.V3.Sem.CrownStyleEditor.SubChain4Name];
                exIdeaSubChainsInfo4.url = (string)dataReaderItem[Data.V3.Sem.CrownStyleEditor.SubChain4Url];
                exIdeaSubChainsInfoList.Add(exIdeaSubChainsInfo4);
                var exIdeaSubChainsInfo5 = new ExIdeaSubChainsInfo();
                exIdeaSubChainsInfo5.rank = 5;
                exIdeaSubChainsInfo5.name = (string)dataReaderItem[Data.V3.Sem.CrownStyleEditor.SubChain5Name];
                exIdeaSubChainsInfo5.url = (string)dataReaderItem[Data.V3.Sem.CrownStyleEditor.SubChain5Url];
                if (!string.IsNullOrEmpty(exIdeaSubChainsInfo5.name))
                    exIdeaSubChainsInfoList.Add(exIdeaSubChainsInfo5);
                ideaEdit.exIdeaSubChains = exIdeaSubChainsInfoList.ToArray();
                uploadIdeas.Add(ideaEdit);
            }
            return uploadIdeas.ToArray();
        }
        /// <summary>
        /// 按指定宽高比缩放到一个图像。
        /// </summary>
        /// <param name="imgToResize">图片流</param>
        /// <param name="size">宽高对象</param>
        /// <returns>缩放好的图像</returns>
        public static Image ResizeImage(Image imgToResize, Size size)
        {
            // Bitmap(Image, Size) draws the source into a new bitmap of exactly the given size, so
            // the image is stretched to fit and its proportions are not kept.
            return new Bitmap(imgToResize, size);
        }
        /// <summary>
        /// 上传
        /// </summary>
        /// <param name="progress">进度对象</param>
        /// <param name="logger">日志记录接口</param>
        /// <param name="uploadedTags">上传创意ID</param>
        /// <returns></returns>
        private ProgressState UploadIdea(Progress progress, IProgress logger, Dictionary<ETagType, List<long>> uploadedTags)
        {
            // Same flow as Upload, but using DeleteIdea, ModifyIdea and AddIdea; exceptions are
            // logged and reported as Error.
            try
            {
                if (progress.IsCancel)
                    return ProgressState.Cancel;
                if (uploadedTags == null || uploadedTags.Count == 0)
                    return ProgressState.Sucess;

                var sum = 0;
                foreach (var uploadedTag in uploadedTags)
                {
                    sum += uploadedTag.Value?.Count ?? 0;
                }
                progress.SetTotalValue(sum);

                // Each phase starts from progress.Value and progress.Tag, so the "success/error"
                // summary text accumulates across delete, modify and add.
                if (uploadedTags.TryGetValue(ETagType.Delete, out var deleteTags))
                {
                    DeleteIdea(progress, deleteTags);
                }
                if (uploadedTags.TryGetValue(ETagType.Modify, out var modifyTags))
                {
                    ModifyIdea(progress, modifyTags);
                }
                if (uploadedTags.TryGetValue(ETagType.Add, out var addTags))
                {
                    AddIdea(progress, addTags);
                }

                // The phases return on cancel without a result, so cancellation is turned into the
                // Cancel result here.
                if (progress.IsCancel)
                    return ProgressState.Cancel;

                var errorCount = progress.Tag.ToInt(0);
                if (errorCount > 0)
                    return ProgressState.Error;

                return ProgressState.Sucess;
            }
            catch (Exception ex)
            {
                _logger.Error(TextManager.Get("GeneralError"), ex);
                return ProgressState.Error;
            }
        }
        private void ModifyIdea(Progress progress, List<long> ids)
        {
            // Sends the edited ideas batch by batch and updates local rows from the returned data;
            // success and error counts continue from whatever earlier phases left on the progress
            // object.
            try
            {
                if (progress == null || ids == null)
                    return;
                if (progress.IsCancel)
                    return;
                // Batch size is the edit limit; for example 250 ids with a limit of 100 give
                // batches of 100, 100 and 50.
                var ideaLists = ListSplitHelper<long>.SplitByCount(ids, OperManager.GetQuantityLimit(EPlatform.SogouSEM, SDK.EMaterialType.SuperDynamic, SDK.EOperationType.Edit));

                var auth = AuthHelper.GetAuth(_authAccountId);
                // A Value of -1 means no success count has been set yet and is read as 0.
                var successCount = (progress.Value == -1 ? 0 : (int)progress.Value);
                var errorCount = progress.Tag.ToInt(0);
                foreach (var item in ideaLists)
                {
                    if (progress.IsCancel)
                        return;
                    // No collector is passed, so edits under failed plans or groups are still
                    // sent.
                    var ideaType = GetCrownIdeas(item);
                    if (ideaType == null)
                    {
                        foreach (var jObj in item)
                        {
                            Interlocked.Increment(ref errorCount);
                            progress.Tag = errorCount;
                            _logProgress.WriteLog(ELocalMateriayType.SuperDynamic.GetAttachBinderData(), jObj.ToString(), ELocalMateriayType.SuperDynamic.GetAttachBinderData(), TextManager.Get("InternalCode98"), TextManager.Get("EmptyId"));
                        }
                        progress.SetText(string.Format(TextManager.Get("SummaryTemplate"), successCount, errorCount));
                        // This returns from the whole method, so later batches are not sent.
                        return;
                    }
                    // One remote edit call is made per batch.
                    var ideaReturnArray0 = SDK.SEM.Sogou.CrownStyle.Edit(auth, ideaType);
                    var idea1 = new List<CpcExtraIdeaType>();
                    if (ideaReturnArray0.Fails != null)
                    {
                        foreach (var fail in ideaReturnArray0.Fails)
                        {
                            // A 1015016 failure at a valid position is not written to the log;
                            // only an id-only copy of that request is kept.
                            if (fail.Code == 1015016 && (fail.Postion >= 0) && (ideaType.Length > fail.Postion))
                                idea1.Add(CloneCpcExtraIdeaType(ideaType[fail.Postion]));
                            else
                            {
                                // The response id is replaced by the local id of the request at
                                // the failure position.
                                fail.Id = ideaType[fail.Postion].cpcExtraIdeaId.GetValueOrDefault();
                                string title = TextManager.Get("DetailMissing");
                                // The title falls back to the DetailMissing text when the position
                                // is outside the batch; otherwise it is the first sub-chain name.
                                if (fail.Postion >= 0 && ideaType.Length > fail.Postion)
                                {
                                    title = ideaType[fail.Postion].exIdeaSubChains[0].name;
                                }
                                // For code 1030019 the service message is replaced by the
                                // localized IdeaMainFaith text.
                                if (fail.Code == 1030019)
                                    fail.Message = TextManager.Get("IdeaMainFaith");
                                _logProgress.WriteLog(ELocalMateriayType.SuperDynamic.GetAttachBinderData(), fail.Id.ToString(), title, fail.Code.ToString(), fail.Message);
                            }
                        }
                    }
                    var ideaReturnArray = ideaReturnArray0.Datas;
                    var commands = new List<Command>();
                    var cpcPlanIds = new List<long>();
                    var count = 0;
                    if (ideaReturnArray != null && ideaReturnArray.Length != 0)
                    {
                        // ModifyUploadCrown fills commands and cpcPlanIds and returns how many
                        // results count as saved.
                        count = UploadSaveManager.ModifyUploadCrown(ideaReturnArray, commands, cpcPlanIds);
                    }
                    // This runs for every batch, with empty lists when nothing came back.
                    BCommandHelper.IdeaUpdateUpload(commands, cpcPlanIds, ELocalMateriayType.SuperDynamic, _uploadDb);
                    successCount += count;
                    // Errors are the batch size minus the saved count, so logged failures and ids
                    // without a local row are not added on top; e.g. a batch of 50 with 47 saved
                    // adds 3.
                    errorCount += (item.Count - count);

                    // Tag and Value are written after every batch so the next phase and the final
                    // check see current totals.
                    progress.Tag = errorCount;
                    progress.SetValue(successCount);
                    progress.SetText(string.Format(TextManager.Get("SummaryTemplate"), successCount, errorCount));
                }
            }
            catch (Exception ex)
            {
                // An exception ends the remaining batches; it is logged, but Tag is not raised for
                // ids that were never sent.
                _logger.Error(TextManager.Get("DynamicModificationError"), ex);
            }
        }

        private CpcExtraIdeaType CloneCpcExtraIdeaType(CpcExtraIdeaType ideaType)
        {
            // The copy holds only cpcExtraIdeaId; every other field keeps its default.
            return new CpcExtraIdeaType() { cpcExtraIdeaId = ideaType.cpcExtraIdeaId };
        }
        private void AddIdea(Progress progress, List<long> ids)
        {
            // Sends new ideas batch by batch and records the remote ids; ideas under failed plans
            // or groups are counted as errors without being sent.
            try
            {
                if (progress == null || ids == null)
                    return;
                if (progress.IsCancel)
                    return;

                // Batch size is the add limit.
                var ideaLists = ListSplitHelper<long>.SplitByCount(ids, OperManager.GetQuantityLimit(EPlatform.SogouSEM, SDK.EMaterialType.SuperDynamic, SDK.EOperationType.Add));
                var auth = AuthHelper.GetAuth(_authAccountId);
                var successCount = (progress.Value == -1 ? 0 : (int)progress.Value);
                var errorCount = progress.Tag.ToInt(0);
                foreach (var item in ideaLists)
                {
                    if (progress.IsCancel)
                        return;

                    var idea1 = new List<CpcExtraIdeaType>();
                    // Passing idea1 collects the ideas under failed plans or groups and keeps them
                    // out of the request.
                    var ideaType = GetCrownIdeas(item, idea1);
                    if (ideaType == null)
                    {
                        foreach (var jObj in item)
                        {
                            Interlocked.Increment(ref errorCount);
                            progress.Tag = errorCount;
                            _logProgress.WriteLog(ELocalMateriayType.SuperDynamic.GetAttachBinderData(), jObj.ToString(), ELocalMateriayType.SuperDynamic.GetAttachBinderData(), TextManager.Get("InternalCode98"), TextManager.Get("EmptyId"));
                        }
                        progress.SetText(string.Format(TextManager.Get("SummaryTemplate"), successCount, errorCount));
                        return;
                    }
                    // Each held-back idea is logged as PlanOrGroupDisabled and counted as one
                    // error; Tag is updated at the end of the batch.
                    if (idea1 != null && idea1.Count > 0)
                    {
                        foreach (var idea in idea1)
                        {
                            _logProgress.WriteLog(ELocalMateriayType.SuperDynamic.GetAttachBinderData(), idea.cpcExtraIdeaId.ToString(), TextManager.Get("InternalCode100"), TextManager.Get("PlanOrGroupDisabled"));
                            Interlocked.Increment(ref errorCount);
                        }
                    }
                    // If every row of the batch was held back, this is still called with an empty
                    // array.
                    var returnArray = SDK.SEM.Sogou.CrownStyle.Add(auth, ideaType);
                    if (returnArray.Fails != null)
                    {
                        // Each reported failure is logged and counted as one error, unlike
                        // ModifyIdea, which derives errors from the batch size.
                        foreach (var fail in returnArray.Fails)
                        {
                            string title = TextManager.Get("DetailMissing");
                            if (fail.Postion >= 0 && ideaType.Length > fail.Postion)
                            {
                                title = ideaType[fail.Postion].exIdeaSubChains[0].name;
                            }
                            _logProgress.WriteLog(ELocalMateriayType.SuperDynamic.GetAttachBinderData(), fail.Id.ToString(), title, fail.Code.ToString(), fail.Message);
                            Interlocked.Increment(ref errorCount);
                        }
                    }
                    var ideaReturnArray = returnArray.Datas;
                    var commands = new List<Command>();
                    var cpcPlanIds = new List<long>();
                    if (ideaReturnArray != null && ideaReturnArray.Length != 0)
                    {
                        // Datas is matched to ideaType by index: the local id comes from the
                        // request and the remote id from the response at the same index.
                        for (var index = 0; index < ideaReturnArray.Length; ++index)
                        {
                            // A null entry or one with id 0 counts as neither success nor error
                            // here.
                            if (ideaReturnArray[index] != null && ideaReturnArray[index].cpcExtraIdeaId != 0)
                            {
                                // The list passed as cpcPlanIds receives the local idea id of each
                                // saved row.
                                cpcPlanIds.Add(ideaType[index].cpcExtraIdeaId.Value);
                                // AddUploadCrown gets the local id, the new remote id, the
                                // response and both check statuses, and adds the resulting
                                // commands to the list.
                                UploadSaveManager.AddUploadCrown(ideaType[index].cpcExtraIdeaId.Value, ideaReturnArray[index].cpcExtraIdeaId.Value, ideaReturnArray[index], ideaReturnArray[index].subChainCheckStatus, ideaReturnArray[index].picCheckStatus, commands);
                                successCount++;
                            }
                        }
                    }
                    // The batch's commands and ids go to IdeaAddUpload with _uploadDb, even when
                    // both lists are empty.
                    BCommandHelper.IdeaAddUpload(commands, cpcPlanIds, ELocalMateriayType.SuperDynamic, _uploadDb);
                    progress.Tag = errorCount;
                    progress.SetValue(successCount);
                    progress.SetText(string.Format(TextManager.Get("SummaryTemplate"), successCount, errorCount));
                }
            }
            catch (Exception ex)
            {
                // An exception ends the remaining batches; Tag keeps the value written after the
                // last finished batch.
                _logger.Error(TextManager.Get("DynamicAddError"), ex);
            }
        }

        private void DeleteIdea(Progress progress, List<long> ids)
        {
            // remaining counts ids not yet accounted for, so the catch block can add them to the
            // error count.
            int remaining = (ids != null) ? ids.Count : 0;
            try
            {
                if (progress == null || ids == null)
                    return;
                // Cancellation is checked only here; once the batches start, all of them are sent.
                if (progress.IsCancel)
                    return;
                var ideaLists = ListSplitHelper<long>.SplitByCount(ids, OperManager.GetQuantityLimit(EPlatform.SogouSEM, SDK.EMaterialType.SuperDynamic, SDK.EOperationType.Delete));
                var auth = AuthHelper.GetAuth(_authAccountId);
                var successCount = (progress.Value == -1 ? 0 : (int)progress.Value);
                var errorCount = progress.Tag.ToInt(0);
                // deleteIds collects the ids whose deletion failed across all batches.
                var deleteIds = new List<long>();

                foreach (var item in ideaLists)
                {
                    // The remote delete runs before the titles are read, but the local rows still
                    // exist because they are removed later in the same batch.
                    var returnArray = SDK.SEM.Sogou.CrownStyle.Delete(auth, item.ToArray());
                    var ideaTitles = GetCrownIdeaTitle(item);
                    if (returnArray.Fails != null)
                    {
                        foreach (var fail in returnArray.Fails)
                        {
                            // Failures with code 1000014 or 1000018 are neither logged nor marked
                            // as failed, so those ids count as deleted and their local rows are
                            // removed.
                            if (fail.Code != 1000014 && fail.Code != 1000018)
                            {
                                // The failure position indexes into this batch's id list; a
                                // failure whose position is not in the batch (-1 when the response
                                // gives none) fails every id of the batch and is logged under the id
                                // from the response; an id with no local row logs "0".
                                bool inBatch = fail.Postion >= 0 && item.Count > fail.Postion;
                                long ideaId = inBatch ? item[fail.Postion] : fail.Id;
                                _logProgress.WriteLog(ELocalMateriayType.SuperDynamic.GetAttachBinderData(), ideaId.ToString(), ideaTitles.ContainsKey(ideaId) ? ideaTitles[ideaId] : "0", fail.Code.ToString(), fail.Message);
                                if (inBatch) deleteIds.Add(ideaId); else deleteIds.AddRange(item);
                            }
                        }
                    }
                    var ideaReturnArray = returnArray.Datas;
                    var count1 = 0;
                    // Except removes the failed ids and also drops duplicates; e.g. batch [11, 12,
                    // 13] with a failure at position 1 gives [11, 13], two successes and one
                    // error.
                    var successIds = item.Except(deleteIds).ToList();
                    // Local rows are removed only when the response carries Datas; with null Datas
                    // the whole batch counts as errors.
                    if (ideaReturnArray != null && successIds.Count > 0)
                    {
                        count1 = successIds.Count;
                        UploadSaveManager.DeleteUpload(_uploadDb, successIds);
                    }
                    successCount += count1;
                    errorCount += (item.Count - count1);
                    progress.Tag = errorCount;
                    progress.SetValue(successCount);
                    progress.SetText(string.Format(TextManager.Get("SummaryTemplate"), successCount, errorCount));
                    // remaining drops only after a batch has been fully counted.
                    remaining -= item.Count;
                }
            }
            catch (Exception ex)
            {
                _logger.Error(TextManager.Get("DynamicDeletionError"), ex);
                // For example, 250 ids with a limit of 100 and an exception during the second
                // batch add 150 to Tag; the first batch's counts were already written.
                if (progress != null && remaining > 0)
                {
                    progress.Tag = progress.Tag.ToInt(0) + remaining;
                }
            }
        }
        #endregion
    }
}
