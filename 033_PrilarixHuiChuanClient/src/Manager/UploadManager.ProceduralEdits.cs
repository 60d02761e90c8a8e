/*
 * Turns saved procedural-idea edits into lists of component-level changes and uploads the modified
 * ideas in batches. GetProceduralIdeaEdits reads each plan's editor row through its PlanList join
 * and compares it with the plan's ProceduralIdea row. It emits Add entries for new titles,
 * pictures, three-picture sets and videos, plus Delete entries for the ones the editor already
 * stored, and it also fills the caller's plan-name dictionary. GetProceduralName builds a similar
 * plan-to-title map on its own. Upload drives a run by handling the E, A and U lists in that
 * order, and the Progress object's Tag carries the running error count that AddIdeas_modify
 * updates and that decides the final state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Model;
using QuaveNor;
using QuaveNor.Feed.Lanmenia.Model;
using ExtendStart = Prilarix.Data.V3.HuiChuan;
using Log = Prilarix.HuiChuan.Client.ClientLog;
namespace Prilarix.HuiChuan.Client.Manager
{
    public partial class UploadManager
    {
        /// <summary>
        /// 转化方案中的想法
        /// </summary>
        /// <param name="planIds"></param>
        /// <param name="dicPlanNames"></param>
        /// <param name="onlyIdeaNameSave"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private QuaveNor.Feed.Lanmenia.Model.ProceduralIdeaEdit[] GetProceduralIdeaEdits(List<Int64> planIds, ref Dictionary<Int64, string> dicPlanNames, List<QuaveNor.Feed.Lanmenia.Model.ProceduralIdeaEdit> onlyIdeaNameSave = null)
        {

            #region 查询至最终保存内容
            // Selects the fPHQRdDwKg columns from the editor table; the inner join to PlanList
            // drops editor rows whose plan has no PlanList row, and the PlanId filter matches
            // against the whole id array at once.
            Command cmd = ((Table)ExtendStart.ProceduralIdeaEditor).Select(fPHQRdDwKg);
            cmd.InnerJoin((Table)ExtendStart.PlanList, new ColumnPair(ExtendStart.PlanList.PlanId, ExtendStart.ProceduralIdeaEditor.PlanId));
            cmd.WhereBuilder = (WhereBuilder)(ExtendStart.ProceduralIdeaEditor.PlanId == planIds.ToArray());
            Prilarix.Data.V3.DataReader read = cmd.ExecuteDataReader(IlYQNUbRNj);
            List<QuaveNor.Feed.Lanmenia.Model.ProceduralIdeaEdit> ideaEdits = new List<QuaveNor.Feed.Lanmenia.Model.ProceduralIdeaEdit>();
            int i = 0;
            // One ProceduralIdeaEdit is produced per returned editor row, so a plan with no
            // matching editor row yields nothing and the result can be shorter than planIds.
            foreach (var item in read.Read())
            {
                var ideaEdit = new QuaveNor.Feed.Lanmenia.Model.ProceduralIdeaEdit();
                ideaEdit.GroupId = (long)item[ExtendStart.PlanList.GroupId];
                ideaEdit.PlanId = (long)item[ExtendStart.PlanList.PlanId];
                //更新过属性，则更新，没有更新属性，则恢复到最初
                Command searchCmd = ((Table)ExtendStart.ProceduralIdea).Select(EtHQflBbyo);
                searchCmd.InnerJoin((Table)ExtendStart.PlanList, new ColumnPair(ExtendStart.PlanList.PlanId, ExtendStart.ProceduralIdea.PlanId));
                searchCmd.WhereBuilder = (WhereBuilder)(ExtendStart.ProceduralIdea.PlanId == (Value)ideaEdit.PlanId);
                var searchItem = searchCmd.ExecuteDataReader(IlYQNUbRNj).Read().First();
                ideaEdit.ClickMonitorUrl = (string)item[ExtendStart.ProceduralIdeaEditor.ClickMonitorUrl];
                // Label and Industry are stored as JSON arrays in the editor row and are
                // deserialized straight into the edit.
                ideaEdit.Label = MyJson.Deserialize<string[]>((string)item[ExtendStart.ProceduralIdeaEditor.Label]);
                ideaEdit.Industry = MyJson.Deserialize<int[]>((string)item[ExtendStart.ProceduralIdeaEditor.Industry]);
                ideaEdit.LogoId = (long?)item[ExtendStart.ProceduralIdeaEditor.LogoId];
                var cts = new List<ComponentTypes>();
                var source = item[ExtendStart.ProceduralIdeaEditor.CommonSource];
                var sourceComponent = MyJson.Deserialize<ComponentTypes>(source.Value);

                //有来源的情况下，
                if (sourceComponent != null)
                {
                    // The source is sent as Modify rather than Add. Its title text is written into
                    // the caller's dictionary under the plan id even when the source itself is not
                    // resent, and a source whose content has no title stores null.
                    sourceComponent.OperateType = EOperateType.Modify;
                    var title = MyJson.Deserialize<ProceduralIdeaModel.Procedural_Titles>(sourceComponent.Content);
                    dicPlanNames[ideaEdit.PlanId] = title == null ? null : title.c_text;
                }
                //如果有更新过广告内容就更新来源，没有就不更新
                if (!BTag.CheckValue(ExtendStart.ProceduralIdeaEditor.CommonSource, item[ExtendStart.ProceduralIdeaEditor.CommonSource], searchItem[ExtendStart.ProceduralIdeaEditor.CommonSource]))
                {
                    cts.Add(sourceComponent);
                }
                //ProceduralIdea用
                var titleContentsave = MyJson.Deserialize<List<string>>(item[ExtendStart.ProceduralIdeaEditor.TitleContent].Value, new List<string>());
                foreach (var s2 in titleContentsave)
                {
                    cts.Add(new ComponentTypes() { StyleType = 100080, OperateType = EOperateType.Add, Content = MyJson.SerializeObject(new ProceduralIdeaModel.Procedural_Titles() { c_text = s2 }) });
                }
                //Editor用
                var newTitle = MyJson.Deserialize<List<ComponentTypes>>(item[ExtendStart.ProceduralIdeaEditor.Titles].Value, new List<ComponentTypes>());
                foreach (var nt in newTitle)
                {
                    nt.OperateType = EOperateType.Delete;
                    cts.Add(nt);
                }

                //PicContent用
                var picIds = MyJson.Deserialize<List<string>>((string)item[ExtendStart.ProceduralIdeaEditor.PicContent], new List<string>());
                // Each picture id is resolved through GetPicData; an id it cannot resolve is
                // dropped without logging, and the component's style comes from the picture's own
                // Style.
                foreach (var id in picIds)
                {
                    var picModel = GetPicData(id);
                    if (picModel != null)
                    {
                        cts.Add(new ComponentTypes { OperateType = EOperateType.Add, StyleType = (int)picModel.Style, Content = MyJson.SerializeObject(new ProceduralIdeaModel.Procedural_Pics { c_image_id = picModel.PicId, c_image_url = picModel.PicUrl, c_image_url_h = picModel.Height, c_image_url_w = picModel.Width }) });
                    }
                }
                //Pic用
                var newPics = MyJson.Deserialize<List<ComponentTypes>>(item[ExtendStart.ProceduralIdeaEditor.Pics].Value, new List<ComponentTypes>());
                foreach (var np in newPics)
                {
                    np.OperateType = EOperateType.Delete;
                    cts.Add(np);
                }

                //ThreePicContent用
                var threePicIds = MyJson.Deserialize<List<List<string>>>((string)item[ExtendStart.ProceduralIdeaEditor.ThreePicContent], new List<List<string>>());
                // Each entry must hold at least three picture ids, and if any of the three cannot
                // be resolved the whole set is skipped. Width and height go into the numbered text
                // fields, width first: picture 1 fills text 1 and 2, picture 2 fills text 3 and 4,
                // and picture 3 fills text 5 and 6.
                foreach (var ids in threePicIds)
                {
                    var picModel1 = GetPicData(ids[0]);
                    if (picModel1 == null)
                    {
                        continue;
                    }
                    var picModel2 = GetPicData(ids[1]);
                    if (picModel2 == null)
                    {
                        continue;
                    }
                    var picModel3 = GetPicData(ids[2]);
                    if (picModel3 == null)
                    {
                        continue;
                    }
                    cts.Add(new ComponentTypes { OperateType = EOperateType.Add, StyleType = 105080, Content = MyJson.SerializeObject(new ProceduralIdeaModel.Procedural_ThreePics { c_image_id_picture_1 = picModel1.PicId, c_image_url_picture_1 = picModel1.PicUrl, c_text_text_1 = picModel1.Width, c_text_text_2 = picModel1.Height, c_image_id_picture_2 = picModel2.PicId, c_image_url_picture_2 = picModel2.PicUrl, c_text_text_3 = picModel2.Width, c_text_text_4 = picModel2.Height, c_image_id_picture_3 = picModel3.PicId, c_image_url_picture_3 = picModel3.PicUrl, c_text_text_5 = picModel3.Width, c_text_text_6 = picModel3.Height }) });

                }
                //ThreePic用
                var newThreePics = MyJson.Deserialize<List<ComponentTypes>>(item[ExtendStart.ProceduralIdeaEditor.ThreePics].Value, new List<ComponentTypes>());
                foreach (var ntp in newThreePics)
                {
                    ntp.OperateType = EOperateType.Delete;
                    cts.Add(ntp);
                }
                //VideoContent用
                if (!searchItem[ExtendStart.ProceduralIdea.VideoContent].Equals(item[ExtendStart.ProceduralIdeaEditor.VideoContent]))
                {
                    var videoContentsave = MyJson.Deserialize<List<ProceduralIdeaModel.Procedural_VideoEditor>>((string)item[ExtendStart.ProceduralIdeaEditor.VideoContent], new List<ProceduralIdeaModel.Procedural_VideoEditor>());
                    foreach (var v in videoContentsave)
                    {
                        var pv = new ProceduralIdeaModel.Procedural_Videos();
                        // The cover picture is looked up by the entry's PicUrl; when it is not
                        // found, the cover fields of the video stay unset.
                        var pic = GetPicData(v.PicUrl);
                        if (pic != null)
                        {
                            pv.c_image_id_video_1 = pic.PicId;
                            pv.c_image_url_video_1 = pic.PicUrl;
                        }

                        // For entries under COnQgr0X2W that have an online URL, the HcVideoId is
                        // looked up in MaterialMcVideo by that URL and written back to v.VideoId.
                        // A missing row makes the whole method return null, discarding every plan
                        // already built.
                        if (v.AccId == COnQgr0X2W && !string.IsNullOrEmpty(v.VideoOnlineUrl))
                        {
                            pv.c_video_video_1 = v.VideoOnlineUrl;
                            Command videoIdCmd = ((Table)ExtendStart.MaterialMcVideo).Select(new SqlColumn[] { (SqlColumn)ExtendStart.MaterialMcVideo.HcVideoId });
                            videoIdCmd.WhereBuilder = (WhereBuilder)(ExtendStart.MaterialMcVideo.VideoUrl == v.VideoOnlineUrl);
                            var videoId = videoIdCmd.ExecuteScalar(IlYQNUbRNj);
                            if (videoId == null)
                            {
                                Log.Logger.Error($"上传视频地址：{v.VideoOnlineUrl}失败，请重新上传。");
                                return null;
                            }
                            pv.c_video_id_video_1 = videoId.ToString();
                            v.VideoId = pv.c_video_id_video_1;
                        }
                        // When the id is empty or "0", or the entry belongs to a different AccId,
                        // GetAfterUploadMessage is called with COnQgr0X2W and the entry's
                        // VideoPicUrl. In both branches the component takes v.VideoId as its video
                        // id.
                        if (string.IsNullOrEmpty(v.VideoId) || "0".Equals(v.VideoId) || v.AccId != COnQgr0X2W)
                        {
                            ejEQnBe1Tb.GetAfterUploadMessage(COnQgr0X2W, v.VideoPicUrl);
                            pv.c_video_id_video_1 = v.VideoId;
                        }
                        else
                        {
                            pv.c_video_id_video_1 = v.VideoId;
                        }

                        // A usable id must map back to a URL in MaterialMcVideo, and that URL
                        // replaces any URL set above. An empty or "0" id, or an id with no
                        // matching row, logs an error and returns null for the whole call; for
                        // example, an entry left with VideoId "0" ends the method here.
                        if (!string.IsNullOrEmpty(pv.c_video_id_video_1) && pv.c_video_id_video_1 != "0")
                        {
                            Command videoUrlCmd = ((Table)ExtendStart.MaterialMcVideo).Select(new SqlColumn[] { (SqlColumn)ExtendStart.MaterialMcVideo.VideoUrl });
                            videoUrlCmd.WhereBuilder = (WhereBuilder)(ExtendStart.MaterialMcVideo.HcVideoId == pv.c_video_id_video_1);
                            var videoUrl = videoUrlCmd.ExecuteScalar(IlYQNUbRNj);
                            if (videoUrl == null)
                            {
                                Log.Logger.Error($"上传视频地址：{pv.c_video_id_video_1}失败，请重新上传。");
                                return null;
                            }
                            pv.c_video_video_1 = videoUrl.ToString();
                        }
                        else
                        {
                            Log.Logger.Error($"素材上传失败{COnQgr0X2W}:{MyJson.SerializeObject(v)}");
                            return null;
                        }
                        cts.Add(new ComponentTypes
                        {
                            OperateType = EOperateType.Add,
                            StyleType = MyConvert.ToInt(v.VideoStyle, 0),
                            Content = MyJson.SerializeObject(pv)
                        });
                    }
                    var videoContent = MyJson.Deserialize<List<ComponentTypes>>(item[ExtendStart.ProceduralIdeaEditor.Videos].Value, new List<ComponentTypes>());
                    foreach (var v in videoContent)
                    {
                        v.OperateType = EOperateType.Delete;
                        cts.Add(v);
                    }
                }
                // Entries are kept in build order: the source first, then titles, pictures,
                // three-picture sets and videos, with each group's Add entries ahead of its Delete
                // entries.
                ideaEdit.ComponentTypes = cts.ToArray();
                ideaEdits.Add(ideaEdit);
                i++;

            }
            // The caller gets either the edits for every joined plan or null, if any video lookup
            // failed above.
            return ideaEdits.ToArray();
            #endregion
        }
        /// <summary>
        /// Maps each plan id to its source title text, using the same editor and PlanList query as
        /// above. A plan whose source deserializes to null keeps its id as text, and a source whose
        /// content has no title maps to an empty string; later rows for the same plan overwrite
        /// earlier ones.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Dictionary<Int64, string> GetProceduralName(List<Int64> planIds)
        {
            Command cmd = ((Table)ExtendStart.ProceduralIdeaEditor).Select(new SqlColumn[] { (SqlColumn)ExtendStart.ProceduralIdeaEditor.PlanId, (SqlColumn)ExtendStart.ProceduralIdeaEditor.CommonSource });
            cmd.InnerJoin((Table)ExtendStart.PlanList, new ColumnPair(ExtendStart.PlanList.PlanId, ExtendStart.ProceduralIdeaEditor.PlanId));
            cmd.WhereBuilder = (WhereBuilder)(ExtendStart.ProceduralIdeaEditor.PlanId == planIds.ToArray());
            Prilarix.Data.V3.DataReader read = cmd.ExecuteDataReader(IlYQNUbRNj);
            var result = new Dictionary<long, string>();
            foreach (var item in read.Read())
            {
                var source = (string)item[ExtendStart.ProceduralIdeaEditor.CommonSource];
                var PlanId = (long)item[ExtendStart.ProceduralIdeaEditor.PlanId];
                var sourceComponent = MyJson.Deserialize<ComponentTypes>(source);
                string PlanName = PlanId.ToString();
                if (sourceComponent != null)
                {
                    var title = MyJson.Deserialize<ProceduralIdeaModel.Procedural_Titles>(sourceComponent.Content);
                    PlanName = title == null ? "" : title.c_text;
                }
                result[PlanId] = PlanName;
            }
            return result;
        }

        /// <summary>
        /// 信息流板块的方案编辑上传
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="progress"></param>
        /// <param name="usplist"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ProgressState Upload(Progress logger, IProgress progress, Dictionary<ETagType, List<Int64>> usplist)
        {
            try
            {
                // A run that is cancelled before it starts returns UserCancel, and a null or empty
                // map counts as success with nothing done.
                if (logger.IsCancel)
                {
                    return ProgressState.UserCancel;
                }
                if (usplist == null || usplist.Count == 0)
                {
                    return ProgressState.Success;
                }

                // The total is the sum of all list sizes, with null lists counting as zero; for
                // example, E with 2, A with 5 and U with 3 gives 10.
                var totalCount = 0;
                foreach (var item in usplist)
                {
                    totalCount += item.Value?.Count ?? 0;
                }
                logger.SetTotalValue(totalCount);

                // The steps run in a fixed order: E through DelDeleteEditor first, then A through
                // AddIdeas, then U through AddIdeas_modify. Tags missing from the map are skipped.
                if (usplist.TryGetValue(ETagType.E, out var esplist))
                {
                    this.DelDeleteEditor(logger, esplist);
                }
                if (usplist.TryGetValue(ETagType.A, out var asplist))
                {
                    this.AddIdeas(logger, asplist);
                }
                if (usplist.TryGetValue(ETagType.U, out var usplist2))
                {
                    this.AddIdeas_modify(logger, usplist2);
                }
                if (logger.IsCancel)
                {
                    return ProgressState.UserCancel;
                }
                // logger.Tag holds the error count accumulated by the steps, and any value above
                // zero makes the run Fail even if some plans succeeded. Cancellation is checked
                // first, so a cancelled run reports UserCancel whatever the error count.
                if (MyConvert.ToInt(logger.Tag, 0) > 0)
                {
                    return ProgressState.Fail;
                }
                else
                {
                     return ProgressState.Success;
                }
            }
            catch (Exception ex)
            {
                // Any exception thrown by the steps is logged here and the run ends as Fail.
                Log.Logger.Error("搜索想法任务上传出现错误", ex);
            }
            return ProgressState.Fail;
        }
        /// <summary>
        /// Uploads modified ideas in batches no larger than the platform's update quota. It
        /// continues from the success and error counts already held in logger.Value and logger.Tag,
        /// so counts from earlier steps of the same run keep adding up.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddIdeas_modify(Progress logger, List<Int64> planIds)
        {
            try
            {
                if (logger == null || planIds == null)
                {
                    return;
                }
                if (logger.IsCancel)
                {
                    return;
                }
                var subMenus = ListSplitHelper<Int64>.SplitByCount(planIds, OperManager.GetQuantityLimit(Prilarix.Common.EPlatform.XiaoLuXinXiLiu, QuaveNor.EMaterialType.Idea, QuaveNor.EOperationType.Update));
                // A Value of -1 means no progress has been recorded yet and is treated as 0.
                var successCount = logger.Value == -1 ? 0 : (int)logger.Value;
                var errorCount = MyConvert.ToInt(logger.Tag, 0);
                foreach (var subPlanIds in subMenus)
                {
                    // Cancellation is checked between batches; counts already reported for earlier
                    // batches stay in the logger.
                    if (logger.IsCancel)
                    {
                        return;
                    }
                    // A null result marks every plan in the batch as an error and logs each one,
                    // then returns, so later batches are not attempted and logger.Value is not
                    // advanced.
                    var uploadIdeaEdits = GetIdeaEdits(subPlanIds, ETagType.U, null);
                    if (uploadIdeaEdits == null)
                    {
                        foreach (var id in subPlanIds)
                        {
                            Interlocked.Increment(ref errorCount);
                            logger.Tag = errorCount;
                            this.OvGQK9dFnA.WriteLog(ELocalMateriayType.Idea.GetAttachBinderData(), id.ToString(), "修改信息流想法获取想法为Null", HuichuanEdition.HuiChuan.ToString(), "移除了不满足输出条件的相关物料");
                        }
                        logger.SetText(string.Format("成功上传{0}个计划，修改并上传失败{1}个想法。", successCount, errorCount));
                        return;
                    }
                    // One SearchEdit call is made per batch, using the Style of the first edit for
                    // the whole batch; the batch therefore has to be non-empty, and all of its
                    // edits are sent under that one style.
                    var returnResult = QuaveNor.Feed.Lanmenia.Idea.SearchEdit(COnQgr0X2W, (long)uploadIdeaEdits[0].Style.Value, uploadIdeaEdits);
                    if (returnResult.Fails != null)
                    {
                        foreach (var fail in returnResult.Fails)
                        {
                            string PlanName = "";
                            // Postion indexes into uploadIdeaEdits; the bounds check keeps a
                            // negative or out-of-range position from throwing and leaves the
                            // logged name empty.
                            if (fail.Postion >= 0 && uploadIdeaEdits.Length > fail.Postion && uploadIdeaEdits[fail.Postion].Content != null)
                            {
                                PlanName = uploadIdeaEdits[fail.Postion].Content.Title;
                            }
                            this.OvGQK9dFnA.WriteLog(ELocalMateriayType.Idea.GetAttachBinderData(), fail.Id.ToString(), PlanName, fail.Code.ToString(), fail.Message);
                        }
                    }

                    var returnIdeaInfos = returnResult.Datas;
                    var saveSuccessCount = 0;
                    if (returnIdeaInfos != null && returnIdeaInfos.Length > 0)
                    {
                        // Only ideas whose ids SaveIdeaId actually stores count as successes.
                        saveSuccessCount = UploadSaveManager.SaveIdeaId(IlYQNUbRNj, returnIdeaInfos);
                    }

                    successCount += saveSuccessCount;
                    // Every plan in the batch that was not saved counts as an error whether or not
                    // SearchEdit reported it; for example, a batch of 50 with 47 saved raises
                    // errorCount by 3.
                    errorCount += subPlanIds.Count - saveSuccessCount;
                    logger.Tag = errorCount;
                    logger.SetValue(successCount);
                    logger.SetText(string.Format("成功上传{0}个计划，修改并上传失败{1}个想法。", successCount, errorCount));
                }
            }
            catch (Exception ex)
            {
                // The exception is logged but not rethrown, so Upload still goes on to read the
                // error count left in Tag.
                Log.Logger.Error("修改搜索想法出现异常", ex);
            }
        }
    }
}
