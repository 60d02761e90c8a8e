/*
 * Uploads locally stored procedural ideas for a set of plan ids. It runs a delete step, then an
 * add step, then an edit step against the remote Idea service, and mirrors each outcome in local
 * data. UploadYC takes the per-tag id lists and hands each list to its step; every step splits its
 * ids into batches of five and sends one request per batch. All steps share one Progress object:
 * its Value holds the running success count and its Tag the running failure count, and each step
 * reads both on entry, so counts carry over from the step before. The add step builds its payloads
 * from joined local editor and plan rows, resolving pictures through getPicModel and videos
 * through local video records.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Model;
using QuaveNor;
using QuaveNor.Feed.Lanmenia.Model;
namespace Prilarix.HuiChuan.Client.Manager
{
    public partial class UploadManager
    {
        /// <summary>
        /// 上传
        /// </summary>
        /// <param name="progress">进度</param>
        /// <param name="progressReporter">进度报告</param>
        /// <param name="uploadObject">上传实体</param>
        /// <param name="LocalMateriayType">类型</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ProgressState UploadYC(Progress progress, IProgress progressReporter, Dictionary<ETagType, List<long>> uploadObject, ELocalMateriayType LocalMateriayType)
        {
            try
            {
                if (progress.IsCancel)
                {
                    return ProgressState.Cancel;
                }
                // An empty dictionary has nothing to send, so it counts as a success, and the
                // progress total is never set.
                if (uploadObject == null || uploadObject.Count == 0)
                {
                    return ProgressState.Success;
                }

                // The total counts ids under every tag in the dictionary, including tags that none
                // of the three steps below handle; a null list adds zero. For example, 3 delete
                // ids plus 7 add ids give a total of 10.
                int total = 0;
                foreach (var i in uploadObject)
                {
                    total += i.Value?.Count ?? 0;
                }

                progress.SetTotalValue(total);

                
                // The order delete, add, edit matters for the counters: each step starts from the
                // Value and Tag left by the previous one, so the final Tag sums the failures of
                // all three steps.
                List<long> deleteList = null;
                if (uploadObject.TryGetValue(ETagType.ProceduralDelete, out deleteList))
                {
                    //删除程序化
                    deleteProceduralIdea(progress, deleteList);
                }

                List<long> addList = null;
                if (uploadObject.TryGetValue(ETagType.ProceduralAdd, out addList))
                {
                    // 添加程序化
                    addProceduralIdea(progress, addList);
                }

                List<long> editList = null;
                if (uploadObject.TryGetValue(ETagType.ProceduralEdit, out editList))
                {
                    //修改程序化
                    editProceduralIdea(progress, editList);
                }
                // Steps return early on cancellation without reporting an error, so cancellation
                // is checked again here to report a partial run as Cancel rather than judging it
                // by its failure count.
                if (progress.IsCancel)
                {
                    return ProgressState.Cancel;
                }
                // Tag holds the failure count written by the steps; any value above zero, even one
                // failed id among many, makes the whole upload a Failure, with 0 passed to
                // MyConvert.ToInt as the fallback.
                return MyConvert.ToInt(progress.Tag, 0) > 0 ? ProgressState.Failure : ProgressState.Success;
            }
            catch (Exception ex)
            {
                // The three steps catch and log their own exceptions, so an error inside a step
                // does not reach this handler; only the counts that step had already written
                // remain.
                GlobalVariable.AppLog.Error(UploadLang.Generalized_YiChang, ex);
                return ProgressState.Failure;
            }
        }

        /// <summary>
        /// 修改程序化
        /// </summary>
        /// <param name="progress">进度</param>
        /// <param name="uploadObject">上传实体</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void editProceduralIdea(Progress progress, List<long> uploadObject)
        {
            // Nothing is returned; results reach the caller only through progress.Value,
            // progress.Tag and the progress text, and an exception stops the remaining batches
            // after being logged.
            try
            {
                // editSucc collects the plan ids of batches whose Status is Success; it is local
                // to this call.
                List<long> editSucc = new List<long>();
                if (progress == null || uploadObject == null)
                {
                    return;
                }
                if (progress.IsCancel)
                {
                    return;
                }
                // Batches hold at most five ids, with one EditProcedural request each; 12 ids
                // become batches of 5, 5 and 2.
                var insertlist = ListSplitHelper<long>.SplitByCount(uploadObject, 5);
                // A Value of -1 is treated as nothing counted yet, so counting starts at zero;
                // otherwise the success count continues from the earlier steps.
                int success = progress.Value == -1 ? 0 : (int)progress.Value;
                int fail = MyConvert.ToInt(progress.Tag, 0);
                foreach (var list in insertlist)
                {
                    //修改创意方法（一次修改五篇文章）
                    if (progress.IsCancel)
                    {
                        return;
                    }
                    Dictionary<long, string> dictEditTitle = new Dictionary<long, string>();
                    // dictEditTitle is passed by ref and read below to name failed plans in the
                    // log; a null result means no request is sent for this batch.
                    ProceduralIdeaEdit[] datas = getProceduralIdeaItemsEdit(list, ref dictEditTitle, null);

                    // Same rule as in the add step: one unbuildable batch is counted as failed and
                    // the edit step moves on to the next batch.
                    if (datas == null)
                    {
                        foreach (var i in list)
                        {
                            // Interlocked is used on a local counter; progress.Tag is updated on
                            // each pass so the failure count is kept.
                            Interlocked.Increment(ref fail);
                            progress.Tag = fail;
                            OvGQK9dFnA.WriteLog(new string[] { ELocalMateriayType.HuiChuanPlan.GetAttachBinderData(), i.ToString(), UploadLang.WriteData_FailureLog, UploadLang.WriteData_VaildatorJsonEntity, UploadLang.GeneralizedNewAssemblyFailed });
                        }
                        progress.SetText(string.Format(UploadLang.WriteData_Number, success, fail));
                        continue;
                    }
                    // The result gives an overall Status, per-item Fails whose Postion indexes
                    // into datas, and Datas for the items the service accepted.
                    var result = QuaveNor.Feed.Lanmenia.Idea.EditProcedural(COnQgr0X2W, datas);

                    if (result.Status == EStatus.Success)
                    {
                        foreach (var fail_i in datas)
                        {
                            editSucc.Add(fail_i.PlanId);
                        }
                    }
                    else
                    {
                        // Each failure is logged with the plan title when Postion points inside
                        // datas; an out-of-range Postion still logs the failure, but with an empty
                        // name.
                        foreach (var fail_i in result.Fails)
                        {
                            var name = "";
                            if (fail_i.Postion >= 0 && datas.Length > fail_i.Postion)
                            {
                                if (dictEditTitle.TryGetValue(datas[fail_i.Postion].PlanId, out var value))
                                {
                                    name = value;
                                }
                            }
                            OvGQK9dFnA.WriteLog(new string[] { ELocalMateriayType.Idea.GetAttachBinderData(), fail_i.Id.ToString(), name, fail_i.Code.ToString(), fail_i.Message });
                            Interlocked.Increment(ref fail);
                        }
                    }

                    // The returned Datas are written to local storage, and the number of rows
                    // written counts as this batch's successes whatever the Status was.
                    var successData = result.Datas;
                    int newsuccess = 0;
                    if (successData != null && successData.Length != 0)
                    {
                        newsuccess = UploadSaveManager.InsertOrUpdateProceduralIdeaId(IlYQNUbRNj, successData);
                    }
                    
                    success += newsuccess;
                    // The batch's remaining ids are added as failures: with 5 ids and 3 rows
                    // stored, success grows by 3 and fail by 2. This is added on top of the
                    // per-failure increments above.
                    fail += list.Count - newsuccess;
                    // Tag is written back after every batch, so the next step and UploadYC see the
                    // current failure count even if a later batch throws.
                    progress.Tag = fail;
                    progress.SetValue(success);
                    progress.SetText(string.Format(UploadLang.WriteData_Number, success, fail));
                }
            }
            catch (Exception ex)
            {
                GlobalVariable.AppLog.Error(UploadLang.DoWithUploadProceduralIdeaEdit_YiChang, ex);
            }
        }
        /// <summary>
        /// 添加程序化
        /// </summary>
        /// <param name="progress">进度</param>
        /// <param name="uploadObject">上传实体</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void addProceduralIdea(Progress progress, List<long> uploadObject)
        {
            // Works like the edit step but calls AddProceduralCreative. Items that
            // getProceduralIdeaItemsAdd sets aside are logged as failures before the request is
            // sent.
            try
            {
                if (progress == null || uploadObject == null)
                {
                    return;
                }
                if (progress.IsCancel)
                {
                    return;
                }
                var addlist = ListSplitHelper<long>.SplitByCount(uploadObject, 5);
                // As in the other steps, -1 means no successes yet, and the failure count
                // continues from the Tag left by the delete step.
                int success = progress.Value == -1 ? 0 : (int)progress.Value;
                int fail = MyConvert.ToInt(progress.Tag, 0);
                foreach (var list in addlist)
                {
                    if (progress.IsCancel)
                    {
                        return;
                    }
                    //创建创意方法（一次创建五篇文章）
                    var data = new List<ProceduralIdeaEdit>();
                    var dataIds = new List<long>();
                    Dictionary<long, string> dictEditTitle = new Dictionary<long, string>();
                    // data receives items whose plan or group is in one of the exclusion sets
                    // checked in getProceduralIdeaItemsAdd; those items are left out of the
                    // returned array.
                    var datas = getProceduralIdeaItemsAdd(list, ref dataIds, ref dictEditTitle, data);

                    // A null result fails the whole batch, and the add step moves on to the next
                    // batch.
                    if (datas == null)
                    {
                        foreach (var i in list)
                        {
                            Interlocked.Increment(ref fail);
                            progress.Tag = fail;
                            OvGQK9dFnA.WriteLog(new string[] { EMaterialType.ProceduralIdea.GetAttachBinderData(), i.ToString(), UploadLang.WriteData_FailureLog, UploadLang.WriteData_VaildatorJsonEntity, UploadLang.GeneralizedNewAssemblyFailed });
                        }
                        progress.SetText(string.Format(UploadLang.WriteData_Number, success, fail));
                        continue;
                    }

                    // Each excluded plan is logged with a fixed code and message and counted as
                    // one failure; it is never sent to the service.
                    if (data != null && data.Count > 0)
                    {
                        foreach (var fail_i in data)
                        {
                            var names = "";
                            if (dictEditTitle != null && dictEditTitle.TryGetValue(fail_i.PlanId, out var planName))
                            {
                                names = planName;
                            }
                            OvGQK9dFnA.WriteLog(new string[] { EMaterialType.ProceduralIdea.GetAttachBinderData(), fail_i.PlanId.ToString(), names, "500001001", "No components are under the plan" });
                            Interlocked.Increment(ref fail);
                        }
                    }
                    // Positions in result.Fails refer to datas, whose Index values were assigned
                    // in the same order by getProceduralIdeaItemsAdd.
                    var result = QuaveNor.Feed.Lanmenia.Idea.AddProceduralCreative(COnQgr0X2W, datas);


                    // AddSuccessResult starts as a copy of the batch and loses each item whose
                    // failure position and title both resolve.
                    var AddSuccessResult = datas.ToList();
                    if (result.Fails != null)
                    {
                        foreach (var fail_i in result.Fails)
                        {
                            // The name stays the literal text "null" when Postion is out of range
                            // or the plan has no recorded title.
                            var name = "null";
                            if (fail_i.Postion >= 0 && datas.Length > fail_i.Postion)
                            {
                                if (dictEditTitle.TryGetValue(datas[fail_i.Postion].PlanId, out var value))
                                {
                                    name = value;
                                    AddSuccessResult.Remove(datas[fail_i.Postion]);
                                }
                            }
                            OvGQK9dFnA.WriteLog(new string[] { EMaterialType.ProceduralIdea.GetAttachBinderData(), fail_i.Id.ToString(), name, fail_i.Code.ToString(), fail_i.Message });
                            Interlocked.Increment(ref fail);
                        }
                    }

                    var successData = result.Datas;
                    // A missing Datas array adds no successes for this batch.
                    if (successData != null)
                    {
                        UploadSaveManager.InsertOrUpdateProceduralIdeaId(IlYQNUbRNj, successData);
                        // Successes are the length of the returned Datas, not the number of rows
                        // written locally. Unlike the edit step, no list.Count-minus-success
                        // failures are added, so failures here come only from the logged Fails,
                        // the excluded plans and unbuildable batches.
                        success += successData.Length;
                    }
                    progress.Tag = fail;
                    progress.SetValue(success);
                    progress.SetText(string.Format(UploadLang.WriteData_Number, success, fail));
                }

            }
            catch (Exception ex)
            {
                GlobalVariable.AppLog.Error(UploadLang.DoWithUploadProceduralIdeaAdd_YiChang, ex);
            }
        }
        /// <summary>
        /// 删除程序化
        /// </summary>
        /// <param name="progress">进度</param>
        /// <param name="uploadObject">上传实体</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void deleteProceduralIdea(Progress progress, List<long> uploadObject)
        {
            // Sends deletes in batches of five. Failed deletes are collected so their local rows
            // are kept, and only the rest are removed locally. Cancellation is checked only once,
            // before the first batch.
            try
            {
                if (progress == null || uploadObject == null)
                {
                    return;
                }
                if (progress.IsCancel)
                {
                    return;
                }
                var deletelist = ListSplitHelper<long>.SplitByCount(uploadObject, 5);
                int success = progress.Value == -1 ? 0 : (int)progress.Value;
                int fail = MyConvert.ToInt(progress.Tag, 0);
                // successData is declared outside the loop, so it gathers ids from every batch
                // whose delete failed with a code other than the one noted below; those ids are
                // excluded from local deletion.
                List<long> successData = new List<long>();
                foreach (var list in deletelist)
                {
                    var deleteResult = QuaveNor.Feed.Lanmenia.Idea.DeleteProcedural(COnQgr0X2W, list.ToArray());
                    // The result is indexed by plan id to name each failure in the log.
                    var dictPlanName = getPlanName(list);
                    if (deleteResult.Status != EStatus.Success)
                    {
                        
                        foreach (var fail_i in deleteResult.Fails)
                        {
                            //删除成功是9016042
                            if (fail_i.Code != 9016042)
                            {
                                // A position outside the batch cannot be mapped to a plan id, so
                                // only the code and position go to the application log, and that
                                // id is not kept out of local deletion.
                                if (fail_i.Postion < 0 || list.Count <= fail_i.Postion)
                                {
                                    GlobalVariable.AppLog.Error("【fail.Code】" + fail_i.Code.ToString() + "   【fail.Postion】" + fail_i.Postion.ToString());
                                    continue;
                                }
                                var planid = list[fail_i.Postion];
                                OvGQK9dFnA.WriteLog(new string[] { EMaterialType.ProceduralIdea.GetAttachBinderData(), planid.ToString(), dictPlanName[planid], fail_i.Code.ToString(), fail_i.Message });
                                // The failed plan id is kept out of the local delete below.
                                successData.Add(planid);
                            }
                        }
                    }
                    var deleteData = deleteResult.Datas;
                    int success1 = 0;

                    // Except also drops duplicate ids, so [a, a, b] with no failures yields two
                    // ids. For example, batch [a, b, c, d, e] with b failing gives [a, c, d, e].
                    var result = list.Except(successData).ToList();
                    // When Datas is null, nothing is deleted locally and the whole batch counts as
                    // failed: 5 ids give success +0 and fail +5. With [a, c, d, e] and Datas
                    // present, success grows by 4 and fail by 1.
                    if (deleteData != null && result.Count > 0)
                    {
                        success1 = result.Count;
                        UploadSaveManager.DeleteProceduralIdeaId(IlYQNUbRNj, result);
                    }
                    success += success1;

                    fail += (list.Count - success1);
                    progress.Tag = fail;
                    progress.SetValue(success);
                    progress.SetText(string.Format(UploadLang.WriteData_Number, success, fail));
                }
            }
            catch (Exception ex)
            {
                GlobalVariable.AppLog.Error(UploadLang.DoWithUploadProceduralIdeaDelete_YiChang, ex);
            }
        }


        /// <summary>
        /// 构建添加程序化创意ProceduralIdeaEdit[]
        /// </summary>
        /// <param name="listPlanId"></param>
        /// <param name="dataIds"></param>
        /// <param name="dictEditTitle"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ProceduralIdeaEdit[] getProceduralIdeaItemsAdd(List<long> listPlanId, ref List<long> dataIds, ref Dictionary<long,string> dictEditTitle, List<ProceduralIdeaEdit> data = null)
        {
            // Reads one editor row per plan id joined to its plan row and turns each into a
            // ProceduralIdeaEdit whose ComponentTypes hold the common title, titles, single
            // pictures, picture triples and videos. Returns null for the whole batch when any
            // video cannot be resolved, so one bad video fails all plans in the batch.
            var cmd = Prilarix.Data.V3.HuiChuan.ProceduralIdeaEditor.Select(fPHQRdDwKg);
            cmd.InnerJoin(Prilarix.Data.V3.HuiChuan.PlanList, new[] { new ColumnPair(Prilarix.Data.V3.HuiChuan.PlanList.PlanId, Prilarix.Data.V3.HuiChuan.ProceduralIdeaEditor.PlanId) });
            // Only editor rows whose PlanId is in the batch are read; an id without a matching
            // plan row yields no item.
            cmd.WhereBuilder = Prilarix.Data.V3.HuiChuan.ProceduralIdeaEditor.PlanId == listPlanId.ToArray();
            DataReader readerAdd = cmd.ExecuteDataReader(IlYQNUbRNj);
            List<ProceduralIdeaEdit> items = new List<ProceduralIdeaEdit>();
            // Index counts only items actually added, so each item's Index equals its position in
            // the returned array; skipped rows do not advance it.
            int Index = 0;
            // dataIds is replaced with a new empty list and not filled here, so the caller gets an
            // empty list back.
            dataIds = new List<long>();
            //获取多图文创意
            foreach (DataReaderItem reader in readerAdd.Read())
            {
                ProceduralIdeaEdit item = new ProceduralIdeaEdit();
                item.GroupId = (long)reader[Prilarix.Data.V3.HuiChuan.PlanList.GroupId];
                item.PlanId = (long)reader[Prilarix.Data.V3.HuiChuan.PlanList.PlanId];
                // The exclusion check runs only when a data list is passed; with null, excluded
                // plans and groups are built like any other.
                if (data != null)
                {
                    // A row is set aside when its plan id is in AUhQuCaQ6L or its group id is in
                    // RpEQU8lHmE. It then carries only GroupId and PlanId, and no title is
                    // recorded, so its log line has an empty name.
                    if (AUhQuCaQ6L.Contains((long)reader[Prilarix.Data.V3.HuiChuan.PlanList.PlanId]) ||
                        RpEQU8lHmE.Contains((long)reader[Prilarix.Data.V3.HuiChuan.PlanList.GroupId]))
                    {
                        data.Add(item);
                        continue;
                    }
                }
                item.ClickMonitorUrl = (string)reader[Prilarix.Data.V3.HuiChuan.ProceduralIdeaEditor.ClickMonitorUrl];
                item.Label = MyJson.Deserialize<string[]>((string)reader[Prilarix.Data.V3.HuiChuan.ProceduralIdeaEditor.Label]);
                item.Industry = MyJson.Deserialize<int[]>((string)reader[Prilarix.Data.V3.HuiChuan.ProceduralIdeaEditor.Industry]);
                item.LogoId = (long?)reader[Prilarix.Data.V3.HuiChuan.ProceduralIdeaEditor.LogoId];


                List<QuaveNor.Feed.Lanmenia.Model.ComponentTypes> components = new List<QuaveNor.Feed.Lanmenia.Model.ComponentTypes>();
                var commonItem = MyJson.Deserialize<QuaveNor.Feed.Lanmenia.Model.ComponentTypes>(reader[Prilarix.Data.V3.HuiChuan.ProceduralIdeaEditor.CommonSource].Value);
                if (commonItem != null)
                {
                    var commonItemContent = MyJson.Deserialize<QuaveNor.Feed.Lanmenia.Model.ProceduralIdeaModel.Procedural_Titles>(commonItem.Content);
                    // A common component whose content is not a title object drops the entire row
                    // from the request, with no log line and no failure count.
                    if (commonItemContent == null)
                    {
                        continue;
                    }
                    // The common component's text becomes the plan's title in dictEditTitle, which
                    // the caller uses to name the plan in failure logs.
                    dictEditTitle[item.PlanId] = commonItemContent.c_text;
                    components.Add(commonItem);
                }

                // Each stored title becomes its own component with style 100080; an empty list is
                // passed as the deserialization fallback.
                var titleDatas = MyJson.Deserialize<List<string>>(reader[Prilarix.Data.V3.HuiChuan.ProceduralIdeaEditor.TitleContent].Value, new List<string>());
                foreach (var title in titleDatas)
                {
                    components.Add(new QuaveNor.Feed.Lanmenia.Model.ComponentTypes()
                    {
                        StyleType = 100080,
                        OperateType = EOperateType.Add,
                        Content = MyJson.SerializeObject(new QuaveNor.Feed.Lanmenia.Model.ProceduralIdeaModel.Procedural_Titles()
                        {
                            c_text = title
                        }),
                    });
                }

                //一张图片
                var picDatas = MyJson.Deserialize<List<string>>((string)reader[Prilarix.Data.V3.HuiChuan.ProceduralIdeaEditor.PicContent], new List<string>());
                // Pictures that getPicModel cannot resolve are dropped without logging; a resolved
                // picture's style comes from its stored width.
                foreach (var pic_i in picDatas)
                {
                    var picModel = getPicModel(pic_i);
                    if (picModel != null)
                    {
                        components.Add(new QuaveNor.Feed.Lanmenia.Model.ComponentTypes()
                        {
                            OperateType = EOperateType.Add,
                            StyleType = (int)picModel.Style,
                            Content = MyJson.SerializeObject(new QuaveNor.Feed.Lanmenia.Model.ProceduralIdeaModel.Procedural_Pics()
                            {
                                c_image_id = picModel.PicId,
                                c_image_url = picModel.PicUrl,
                                c_image_url_h = picModel.Height,
                                c_image_url_w = picModel.Width
                            })
                        });
                    }
                }

                //三张图片
                var threepic = MyJson.Deserialize<List<List<string>>>((string)reader[Prilarix.Data.V3.HuiChuan.ProceduralIdeaEditor.ThreePicContent], new List<List<string>>());
                // A triple is added only when all three pictures resolve, otherwise it is skipped.
                // Each picture's width and height go into the text fields of the three-picture
                // content, with style 105080.
                foreach (var pictres_i in threepic)
                {
                    var mallModel = getPicModel(pictres_i[0]);
                    if (mallModel == null)
                    {
                        continue;
                    }
                    var mallModel1 = getPicModel(pictres_i[1]);
                    if (mallModel1 == null)
                    {
                        continue;
                    }
                    var mallModel2 = getPicModel(pictres_i[2]);
                    if (mallModel2 == null)
                    {
                        continue;
                    }

                    if (mallModel2 != null && mallModel != null && mallModel1 != null)
                    {
                        components.Add(new QuaveNor.Feed.Lanmenia.Model.ComponentTypes()
                        {
                            OperateType = EOperateType.Add,
                            StyleType = 105080,
                            Content = MyJson.SerializeObject(new QuaveNor.Feed.Lanmenia.Model.ProceduralIdeaModel.Procedural_ThreePics()
                            {
                                c_image_id_picture_1 = mallModel.PicId,
                                c_image_url_picture_1 = mallModel.PicUrl,
                                c_text_text_1 = mallModel.Width,
                                c_text_text_2 = mallModel.Height,
                                c_image_id_picture_2 = mallModel1.PicId,
                                c_image_url_picture_2 = mallModel1.PicUrl,
                                c_text_text_3 = mallModel1.Width,
                                c_text_text_4 = mallModel1.Height,
                                c_image_id_picture_3 = mallModel2.PicId,
                                c_image_url_picture_3 = mallModel2.PicUrl,
                                c_text_text_5 = mallModel2.Width,
                                c_text_text_6 = mallModel2.Height,
                            })
                        });
                    }

                }


                //视频
                var videoDatas = MyJson.Deserialize<List<QuaveNor.Feed.Lanmenia.Model.ProceduralIdeaModel.Procedural_VideoEditor>>((string)reader[Prilarix.Data.V3.HuiChuan.ProceduralIdeaEditor.VideoContent], new List<QuaveNor.Feed.Lanmenia.Model.ProceduralIdeaModel.Procedural_VideoEditor>());
                // Each video needs a resolved video id and URL; any lookup failure here returns
                // null, and the caller then fails the whole batch.
                foreach (var video_i in videoDatas)
                {
                    var model = new QuaveNor.Feed.Lanmenia.Model.ProceduralIdeaModel.Procedural_Videos();
                    // The cover picture is optional: if it cannot be resolved, the image fields
                    // stay unset but the video is still sent.
                    var picmodel = getPicModel(video_i.PicUrl);
                    if (picmodel != null)
                    {
                        model.c_image_id_video_1 = picmodel.PicId;
                        model.c_image_url_video_1 = picmodel.PicUrl;
                    }

                    // For a video on this account with an online URL, the local video table maps
                    // the URL to its HcVideoId; that id overwrites video_i.VideoId and feeds the
                    // checks below.
                    if (video_i.AccId == COnQgr0X2W && !string.IsNullOrEmpty(video_i.VideoOnlineUrl))
                    {
                        model.c_video_video_1 = video_i.VideoOnlineUrl;
                        var cmd_videoOnline = Prilarix.Data.V3.HuiChuan.MaterialMcVideo.Select(new[]
                        {
                            Prilarix.Data.V3.HuiChuan.MaterialMcVideo.HcVideoId,
                        });
                        cmd_videoOnline.WhereBuilder = Prilarix.Data.V3.HuiChuan.MaterialMcVideo.VideoUrl == video_i.VideoOnlineUrl;
                        var obj_videoOnlineId = cmd_videoOnline.ExecuteScalar(IlYQNUbRNj);
                        if (obj_videoOnlineId == null)
                        {
                            GlobalVariable.AppLog.Error(UploadLang.DoWithUploadProceduralIdeaEdit_Geshi + video_i.VideoOnlineUrl + UploadLang.DoWithUploadProceduralIdeaEdit_GeshiW);
                            return null;
                        }
                        else
                        {
                            model.c_video_id_video_1 = obj_videoOnlineId.ToString();
                            video_i.VideoId = model.c_video_id_video_1;
                        }
                    }

                    // For a missing, literal "null" or other-account video id,
                    // GetAfterUploadMessage is called with the video picture URL and its result is
                    // not used; both branches then take video_i.VideoId as it is.
                    if (string.IsNullOrEmpty(video_i.VideoId) || "null".Equals(video_i.VideoId) || video_i.AccId != COnQgr0X2W)
                    {
                        ejEQnBe1Tb.GetAfterUploadMessage(COnQgr0X2W, video_i.VideoPicUrl);

                        model.c_video_id_video_1 = video_i.VideoId;
                    }
                    else
                    {
                        model.c_video_id_video_1 = video_i.VideoId;
                    }


                    // A still-missing id, including the literal "null", aborts the whole batch
                    // after logging the account and the serialized video.
                    if (string.IsNullOrEmpty(model.c_video_id_video_1) || model.c_video_id_video_1 == "null")
                    {
                        GlobalVariable.AppLog.Error(string.Format(UploadLang.DoWithUploadProceduralIdeaEdit_TiShi3, COnQgr0X2W, MyJson.SerializeObject(video_i)));
                        return null;
                    }

                    // The id is mapped back to its URL in the local video table; this requires the
                    // id to be known locally and replaces any URL set above.
                    var cmd_VideoId = Prilarix.Data.V3.HuiChuan.MaterialMcVideo.Select(new[]
                    {
                        Prilarix.Data.V3.HuiChuan.MaterialMcVideo.VideoUrl,
                    });
                    cmd_VideoId.WhereBuilder = Prilarix.Data.V3.HuiChuan.MaterialMcVideo.HcVideoId == model.c_video_id_video_1;
                    var obj_VideoId = cmd_VideoId.ExecuteScalar(IlYQNUbRNj);
                    if (obj_VideoId == null)
                    {
                        GlobalVariable.AppLog.Error(UploadLang.DoWithUploadProceduralIdeaEdit_Geshi + model.c_video_id_video_1 + UploadLang.DoWithUploadProceduralIdeaEdit_GeshiW);
                        return null;
                    }
                    else
                    {
                        model.c_video_video_1 = obj_VideoId.ToString();
                    }


                    // The component style comes from the stored VideoStyle, converted with
                    // MyConvert.ToInt.
                    components.Add(new QuaveNor.Feed.Lanmenia.Model.ComponentTypes()
                    {
                        OperateType = EOperateType.Add,
                        StyleType = MyConvert.ToInt(video_i.VideoStyle),
                        Content = MyJson.SerializeObject(model)
                    });

                }
                item.ComponentTypes = components.ToArray();
                item.Index = Index;
                items.Add(item);
                Index++;
            }
            return items.ToArray();
        }

        /// <summary>
        /// 处理图片
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private PicModel getPicModel(string url)
        {
            // Converts the URL for this account and accepts only results under one of two fixed
            // address prefixes, then looks up the uploaded image's id and size by the converted
            // URL. Returns null for an empty or unaccepted URL, or when no image row matches.
            var url1 = UploadTemplateManager.ConvertImages(url, COnQgr0X2W);
            if (string.IsNullOrEmpty(url1)||( !url1.StartsWith("http://hcz-resource-online-pub.oss-cn-beijing.aliyuncs.com/app-hcz/") && !url1.StartsWith("http://hcz-resource-online.oss-cn-beijing.aliyuncs.com/app-hcz/")))
            {
                return null;
            }

            var cmd = Prilarix.Data.V3.HuiChuan.MaterialUploadImage.Select(new[] {
                 Prilarix.Data.V3.HuiChuan.MaterialUploadImage.Width,
                Prilarix.Data.V3.HuiChuan.MaterialUploadImage.Height,
                Prilarix.Data.V3.HuiChuan.MaterialUploadImage.Id,
            });
            cmd.WhereBuilder = Prilarix.Data.V3.HuiChuan.MaterialUploadImage.HcImageUrl == url1;
            DataReader reader = cmd.ExecuteDataReader(IlYQNUbRNj);
            // Only the first matching row is used, because the method returns from inside the
            // loop.
            foreach (var data in reader.Read())
            {
                var picModel = new PicModel();
                picModel.Width = (string)data[Prilarix.Data.V3.HuiChuan.MaterialUploadImage.Width];
                picModel.Height = (string)data[Prilarix.Data.V3.HuiChuan.MaterialUploadImage.Height];
                picModel.PicId = (string)data[Prilarix.Data.V3.HuiChuan.MaterialUploadImage.Id];
                picModel.PicUrl = url1;

                // The style is chosen by the stored width string: "272" gives ProceduralPicS,
                // "228" gives ProceduralPicM and "720" gives ProceduralPicL. Any other width
                // leaves Style at its default value, which the single-picture component then uses
                // as its StyleType.
                switch (picModel.Width)
                {

                    case "272":
                    {
                        picModel.Style = Prilarix.HuiChuan.Model.EProceduralStyle.ProceduralPicS;
                        break;
                    }
                    case "228":
                    {
                        picModel.Style = Prilarix.HuiChuan.Model.EProceduralStyle.ProceduralPicM;
                        break;
                    }

                    case "720":
                    {
                        picModel.Style = Prilarix.HuiChuan.Model.EProceduralStyle.ProceduralPicL;
                        break;
                    }
                }
                return picModel;
            }
            return null;
        }
    }
}
