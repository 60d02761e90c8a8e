/*
 * Sends local creative records to the remote platform in batches, or deletes them there, and
 * reports progress on a Progress object. Upload splits the ids by the add-quantity limit and
 * builds IdeaEdit objects for each batch. It swaps local picture or video references for online
 * ones according to the material type, submits the batch with Idea.Add, and logs every failure. It
 * then stores the remote ids through UploadSaveManager and BCommandHelper. DeleteMaterials calls
 * Idea.Delete per batch, takes titles from GetSqlData for its log entries, and removes local data
 * for the ids not reported as failed. Both methods resume their success and failure counts from
 * pro.Value and pro.Tag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Data.V3;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using static Prilarix.Data.V3.HuiChuan;
using MFileItem = Prilarix.LanmeNia.MFileItem;
using Material = QuaveNor.Feed.Lanmenia.Material;

namespace Prilarix.HuiChuan.Client.Manager
{
    public partial class UploadManager
    {
        /// <summary>
        /// 通用创意上传
        /// </summary>
        /// <param name="pro"></param>
        /// <param name="materials"></param>
        /// <param name="smateriayType"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Upload(Progress pro, List<long> materials,ELocalMateriayType smateriayType)
        {
            #region 上传代码 2020-08-09 本地素材数据 -> 远程
            // Any exception in any batch is caught below, which ends the whole run; progress stays
            // as it was after the last finished batch.
            try
            {
                // A null progress or a null id list returns at once, with no log entry and no
                // progress change.
                if (pro == null || materials == null)
                    return;
                if (pro.IsCancel)
                    return;

                //通用的批次处理数据代码
                List<List<long>> list = ListSplitHelper<long>.SplitByCount(materials, OperManager.GetQuantityLimit(EPlatform.汇川, EMaterialType.创意, EOperationType.新增));

                // The id list has been split into batches by the platform's limit for adding
                // creatives. The success count resumes from pro.Value, where -1 means no value
                // yet, so counting starts at 0; a value of 12 means the next saved creative makes
                // 13.
                int ss = pro.Value == -1 ? 0 : (int)pro.Value;
                // The running failure count lives in pro.Tag between calls and falls back to 0
                // when the tag is not convertible.
                int fail = MyConvert.ToInt(pro.Tag, 0);
                foreach (List<long> item in list)
                {
                    // Cancellation is only checked between batches, so a batch that has started
                    // always runs to the end.
                    if (pro.IsCancel) return;


                    //批次虚拟数据集获取
                    List<QuaveNor.Feed.Lanmenia.Model.IdeaEdit> inValidList = new List<QuaveNor.Feed.Lanmenia.Model.IdeaEdit>();
                    List<long> loacl_material_ids = new List<long>();
                    // GetSqlDataReader also fills loacl_material_ids and inValidList; a null
                    // result means the batch's creative objects could not be built.
                    IdeaEdit[] datas = GetSqlDataReader(item, ref loacl_material_ids, smateriayType, inValidList);
                    if (datas == null)
                    {
                        // Every id in the failed batch is logged and counted as a failure, and
                        // then the method returns, so later batches are not processed at all.
                        foreach (long l in item)
                        {
                            Interlocked.Increment(ref fail);
                            pro.Tag = fail;
                            OvGQK9dFnA.WriteLog(smateriayType.GetAttachBinderData(), l.ToString(),
                                "构建创意对象异常出错", "", "");
                        }
                        pro.SetText($"成功{ss}个,失败{fail}个");
                        return;
                    }

                    //图片类型，视频抽象操作
                    switch (smateriayType)
                    {
                        // The three single-picture types share one handling, in which only Pic1Img
                        // can need uploading.
                        case ELocalMateriayType.创意本地大图片上传:
                        case ELocalMateriayType.创意本地小图片上传:
                        case ELocalMateriayType.创意本地竖版图片上传:
                            foreach (IdeaEdit data in datas)
                            {
                                //图片在本地，那么就需要先上传图片，返回后再替换图片的地址为线上地址
                                if (!data.Content.Pic1Img.Contains(COnQgr0X2W.ToString().Trim()))
                                {
                                    // The picture is uploaded only when its address does not
                                    // contain the text of COnQgr0X2W. The file's MD5 and extension
                                    // come from BIdea.GetImageFileItem and are sent with the
                                    // address as one-element arrays.
                                    MFileItem fileItem = BIdea.GetImageFileItem(COnQgr0X2W, data.Content.Pic1Img);
                                    ReturnArray<QuaveNor.Feed.Lanmenia.Model.UploadImage> returnObj = SDK.Feed.Lanmenia.Material.UploadImageInfo(COnQgr0X2W, new string[1] { data.Content.Pic1Img }, new string[1] { fileItem.FileMd5 }, new string[1] { fileItem.Extension });
                                    // Datas is checked for null before index 0 is read. Only one
                                    // image is sent, so only the first result is used. If the
                                    // upload fails, the local address stays and the creative is
                                    // submitted with it.
                                    if (returnObj.Datas != null && returnObj.Status == EStatus.成功)
                                    {
                                        data.Content.Pic1Img = returnObj.Datas[0].HcImageUrl;
                                    }
                                }
                            }
                            break;
                        // In the three-picture type each of Pic1Img, Pic2Img and Pic3Img is
                        // checked and uploaded on its own, so a creative with some pictures
                        // already online only uploads the rest.
                        case ELocalMateriayType.创意本地三图片上传:
                            foreach (IdeaEdit data in datas)
                            {
                                if (!data.Content.Pic1Img.Contains(COnQgr0X2W.ToString().Trim()))
                                {
                                    MFileItem fileItem = BIdea.GetImageFileItem(COnQgr0X2W, data.Content.Pic1Img);
                                    ReturnArray<QuaveNor.Feed.Lanmenia.Model.UploadImage> returnObj = SDK.Feed.Lanmenia.Material.UploadImageInfo(COnQgr0X2W, new string[1] { data.Content.Pic1Img }, new string[1] { fileItem.FileMd5 }, new string[1] { fileItem.Extension });
                                    if (returnObj.Datas != null && returnObj.Status == EStatus.成功)
                                    {
                                        data.Content.Pic1Img = returnObj.Datas[0].HcImageUrl;
                                    }
                                }
                                if (!data.Content.Pic2Img.Contains(COnQgr0X2W.ToString().Trim()))
                                {
                                    MFileItem fileItem = BIdea.GetImageFileItem(COnQgr0X2W, data.Content.Pic2Img);
                                    ReturnArray<QuaveNor.Feed.Lanmenia.Model.UploadImage> returnObj = SDK.Feed.Lanmenia.Material.UploadImageInfo(COnQgr0X2W, new string[1] { data.Content.Pic2Img }, new string[1] { fileItem.FileMd5 }, new string[1] { fileItem.Extension });
                                    if (returnObj.Datas != null && returnObj.Status == EStatus.成功)
                                    {
                                        data.Content.Pic2Img = returnObj.Datas[0].HcImageUrl;
                                    }
                                }
                                if (!data.Content.Pic3Img.Contains(COnQgr0X2W.ToString().Trim()))
                                {
                                    MFileItem fileItem = BIdea.GetImageFileItem(COnQgr0X2W, data.Content.Pic3Img);
                                    // Material here is the alias declared at the top for
                                    // QuaveNor.Feed.Lanmenia.Material, the same class the other
                                    // uploads reach through SDK.Feed.Lanmenia.Material.
                                    ReturnArray<QuaveNor.Feed.Lanmenia.Model.UploadImage> returnObj = Material.UploadImageInfo(COnQgr0X2W, new string[1] { data.Content.Pic3Img }, new string[1] { fileItem.FileMd5 }, new string[1] { fileItem.Extension });
                                    if (returnObj.Datas != null && returnObj.Status == EStatus.成功)
                                    {
                                        data.Content.Pic3Img = returnObj.Datas[0].HcImageUrl;
                                    }
                                }
                            }
                            break;
                        // For horizontal video, the online cover address is computed for every
                        // item before the branch, with true as the last argument; the vertical
                        // case passes false.
                        case ELocalMateriayType.创意本地横版视频上传:
                            foreach (IdeaEdit data in datas)
                            {
                                //获取视频封面的在线地址
                                string strOnlinePic = ejEQnBe1Tb.ConvertToOnlieImage(COnQgr0X2W,data.Content.Pic1Img,true);

                                //创意已上传过, 那么只需要替换视频的封面图片即可
                                long? videoId = data.VideoId;
                                // A lifted comparison on a null VideoId gives false, so a creative
                                // with no video id goes to the not-yet-uploaded branch.
                                if(videoId > 0)
                                {
                                    // For an uploaded video, the cover is replaced only when
                                    // GetVideoFileItem finds the video. Otherwise Pic1Img keeps
                                    // its local value.
                                    MFileItem videoFile = BIdea.GetVideoFileItem(COnQgr0X2W, MyConvert.ToLong(data.VideoId, 0));
                                    if (videoFile != null)
                                    {
                                        data.Content.Pic1Img = strOnlinePic;
                                    }
                                }
                                else//创意未上传过的
                                {
                                    // Pic2Img holds the video source to upload. A result of 0 or
                                    // less leaves VideoId unchanged, but the cover is still
                                    // replaced below.
                                    long videoVlue = ejEQnBe1Tb.GetAfterUploadMessage(COnQgr0X2W, data.Content.Pic2Img);
                                    if(videoVlue > 0)
                                    {
                                        data.VideoId = videoVlue;
                                    }

                                    data.Content.Pic1Img = strOnlinePic;
                                }
                                
                            }
                            break;
                        // This follows the horizontal-video steps, except that false is passed
                        // when the cover address is converted.
                        case ELocalMateriayType.创意本地竖版视频上传:
                            foreach (IdeaEdit data in datas)
                            {
                                //获取视频封面的在线地址
                                string strOnlinePic = ejEQnBe1Tb.ConvertToOnlieImage(COnQgr0X2W, data.Content.Pic1Img, false);

                                //创意已上传过, 那么只需要替换视频的封面图片即可
                                long? videoId = data.VideoId;
                                if (videoId > 0)
                                {
                                    MFileItem videoFile = BIdea.GetVideoFileItem(COnQgr0X2W, MyConvert.ToLong(data.VideoId, 0));
                                    if (videoFile != null)
                                    {
                                        data.Content.Pic1Img = strOnlinePic;
                                    }
                                }
                                else//创意未上传过的
                                {
                                    long videoVlue = ejEQnBe1Tb.GetAfterUploadMessage(COnQgr0X2W, data.Content.Pic2Img);
                                    if (videoVlue > 0)
                                    {
                                        data.VideoId = videoVlue;
                                    }

                                    data.Content.Pic1Img = strOnlinePic;
                                }
                            }
                            break;
                        // Here b1_img serves both as the cover that is converted and as the source
                        // given to GetAfterUploadMessage, and it ends up holding the online cover
                        // address.
                        case ELocalMateriayType.抖音横版视频上传:
                            foreach (IdeaEdit data in datas)
                            {
                                //获取视频封面的在线地址
                                string strOnlinePic = ejEQnBe1Tb.ConvertToOnlieImage(COnQgr0X2W, data.Content.b1_img, false);

                                //创意已上传过, 那么只需要替换视频的封面图片即可
                                long? videoId = data.VideoId;
                                if (videoId > 0)
                                {
                                    MFileItem videoFile = BIdea.GetVideoFileItem(COnQgr0X2W, MyConvert.ToLong(data.VideoId, 0));
                                    if (videoFile != null)
                                    {
                                        data.Content.b1_img = strOnlinePic;
                                    }
                                }
                                else//创意未上传过的
                                {
                                    long videoVlue = ejEQnBe1Tb.GetAfterUploadMessage(COnQgr0X2W, data.Content.b1_img);
                                    if (videoVlue > 0)
                                    {
                                        data.VideoId = videoVlue;
                                    }

                                    data.Content.b1_img = strOnlinePic;
                                }
                            }
                            break;
                        // These two types get no preparation, so their items reach Idea.Add
                        // exactly as GetSqlDataReader built them.
                        case ELocalMateriayType.抖音竖版视频上传:

                            break;
                        case ELocalMateriayType.抖音三图视频上传:
                            break;
                    }

                    //记录批次开始的验证失败
                    if (inValidList != null && inValidList.Count > 0)
                    {
                        // Items rejected while the batch was built are logged with a fixed message
                        // and added to the failure count. They do not change the success count.
                        foreach (IdeaEdit validItem in inValidList)
                        {
                            string ideaTitle = "";
                            // When an invalid item has no Content, its log entry carries an empty
                            // title.
                            if (validItem.Content != null)
                            {
                                ideaTitle = validItem.Content.Title;
                            }

                            OvGQK9dFnA.WriteLog(smateriayType.GetAttachBinderData(), validItem.IdeaId.ToString(),
                                ideaTitle, "本地构建视频对象的时:32景域没有点击测试版标识",
                                "请检查是否设置了景域的视频场景版本-->'测试版'");
                            Interlocked.Increment(ref fail);
                        }
                    }

                    //本地SDK的回传参数
                    ReturnArray<QuaveNor.Feed.Lanmenia.Model.IdeaInfo> addReturnObj = QuaveNor.Feed.Lanmenia.Idea.Add(COnQgr0X2W, datas);
                    // creativeList starts as a copy of the batch. Each failure with a usable
                    // position removes that item, and the save loop below reads local ids from
                    // creativeList with the same index i that it uses on addReturnObj.Datas.
                    var creativeList = datas.ToList();


                    if (addReturnObj.Fails != null)
                    {
                        foreach (QuaveNor.Fail fail1 in addReturnObj.Fails)
                        {
                            string strTitle = "来自景家";
                            // The position is used only when it is in range and its item has
                            // Content. For example, a position of 3 in a batch of 5 takes the
                            // title of datas[3] and removes it from creativeList. A position of -1
                            // keeps the default title and removes nothing.
                            if (fail1.Postion >= 0 && datas.Length > fail1.Postion && datas[fail1.Postion].Content != null)
                            {
                                strTitle = datas[fail1.Postion].Content.Title;

                                creativeList.Remove(datas[fail1.Postion]);
                            }

                            this.OvGQK9dFnA.WriteLog(smateriayType.GetAttachBinderData(), fail1.Id.ToString(), strTitle,
                                fail1.Code.ToString(), fail1.Message);

                            // Each reported failure adds exactly one to the failure count, whether
                            // or not its position was usable.
                            Interlocked.Increment(ref fail);
                        }
                    }

                    QuaveNor.Feed.Lanmenia.Model.IdeaInfo[] ideaIds = addReturnObj.Datas;
                    List<Command> addIdeaInfo = new List<Command>();
                    List<long> errorids = new List<long>();
               
                    if (ideaIds != null && ideaIds.Length > 0)
                    {
                        for (int i = 0; i < ideaIds.Length; i++)
                        {
                            // Null entries and entries with an IdeaId of 0 are skipped and count
                            // as neither success nor failure.
                            if (ideaIds[i] == null)
                                continue;
                            if (ideaIds[i].IdeaId == 0)
                                continue;
                            // Each saved entry pairs the local IdeaId from creativeList with the
                            // remote IdeaId and the state mapped by getIdeaState. The resulting
                            // commands and error ids collect in addIdeaInfo and errorids.
                            UploadSaveManager.SaveIdeaCommand(
                                errorids,
                                addIdeaInfo,
                                this.IlYQNUbRNj,
                                creativeList[i].IdeaId.Value,
                                ideaIds[i].IdeaId.Value,
                                this.getIdeaState<EIdeaStatus>(ideaIds[i].State),
                                smateriayType);

                            // The success count only grows for entries that reached
                            // SaveIdeaCommand.
                            ss++;
                        }
                    }

                    // The collected commands are applied once per batch, even when both lists are
                    // empty.
                    BCommandHelper.IdeaAddUpload(addIdeaInfo, errorids, smateriayType, this.IlYQNUbRNj);

                    // Progress is stored after each batch: the failure count in Tag, the success
                    // count in Value, and a text with both.
                    pro.Tag = fail;
                    pro.SetValue(ss);
                    pro.SetText($"成功{ss}个,失败{fail}个");
                }
            }
            catch (Exception e)
            {
                // All errors from Upload, including SDK or database exceptions, end up in this
                // single log entry.
                Logger._Log.Error("UploadManager 5295 Upload 广告本地数据整合失败 ", e);
            }
            #endregion
        }

        /// <summary>
        /// 通用创意删除
        /// </summary>
        /// <param name="pro"></param>
        /// <param name="delete"></param>
        /// <param name="materialType"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DeleteMaterials(Progress pro, List<long> delete, ELocalMateriayType materialType)
        {
            #region 删除
            // As in Upload, one exception ends all remaining batches, and it is only logged.
            try
            {
                if (pro == null || delete == null)
                    return;
                if (pro.IsCancel)
                    return;
                // Batches follow the platform's limit for deleting creatives. num1 resumes the
                // success count from pro.Value, with -1 read as 0, and num2 resumes the failure
                // count from pro.Tag.
                List<List<long>> list = ListSplitHelper<long>.SplitByCount(delete, OperManager.GetQuantityLimit(EPlatform.汇川, EMaterialType.创意, EOperationType.删除));
                int num1 = pro.Value == -1 ? 0 : (int)pro.Value;
                int num2 = MyConvert.ToInt(pro.Tag, 0);
                // errorIds is declared outside the loop, so it keeps the failed ids of all earlier
                // batches as well.
                List<long> errorIds = new List<long>();
                foreach (List<long> ideaIds in list)
                {
                    // The remote delete runs first. Titles are then read from the local views only
                    // so that failures can be logged with a readable name.
                    ReturnArray<QuaveNor.Feed.Lanmenia.Model.DeleteReturnItem> returnObj = QuaveNor.Feed.Lanmenia.Idea.Delete(COnQgr0X2W, ideaIds.ToArray());
                    Dictionary<long, string> SqlData = GetSqlData(ideaIds,materialType);

                    // Fails is only examined when the overall status is not success.
                    if (returnObj.Status != EStatus.成功)
                    {
                        foreach (QuaveNor.Fail fail in returnObj.Fails)
                        {
                            // Failures with code 9016042 are neither logged nor added to errorIds,
                            // so their ids count as deleted and their local data is removed.
                            if (fail.Code != 9016042L)
                            {
                                // A failure with an out-of-range position goes only to the error
                                // log. Its id is not added to errorIds, so it is treated as
                                // deleted.
                                if (fail.Postion < 0 || ideaIds.Count <= fail.Postion)
                                {
                                    Logger._Log.Error($"删除广告创意日志验证错误:{fail.Code}-索引:{fail.Postion}");
                                }
                                else
                                {
                                    long ideaId = ideaIds[fail.Postion];
                                    string title;
                                    // An id missing from the title map is logged with an empty
                                    // title.
                                    if (!SqlData.TryGetValue(ideaId, out title))
                                    {
                                        title = "";
                                    }
                                    this.OvGQK9dFnA.WriteLog(materialType.GetAttachBinderData(), ideaId.ToString(), title, fail.Code.ToString(), fail.Message);
                                    errorIds.Add(ideaId);
                                }
                            }
                        }
                    }

                    QuaveNor.Feed.Lanmenia.Model.DeleteReturnItem[] datas = returnObj.Datas;
                    int num3 = 0;
                    // list1 holds this batch's ids minus every id recorded as failed so far.
                    List<long> list1 = ideaIds.Except<long>(errorIds).ToList<long>();
                    // If Datas is null, num3 stays 0: nothing is deleted locally and the whole
                    // batch counts as failed. With 10 ids, 2 recorded failures and non-null Datas,
                    // 8 ids are deleted locally, num1 grows by 8 and num2 by 2.
                    if (datas != null && list1.Count > 0)
                    {
                        num3 = list1.Count;
                       
                        // Local records are removed only for the ids in list1, after the remote
                        // call for this batch has returned.
                        UploadSaveManager.DeleteUpData(IlYQNUbRNj, list1, materialType);
                    }
                    num1 += num3;
                    num2 += ideaIds.Count - num3;

                    // Progress is stored after every batch, in the same way as in Upload.
                    pro.Tag = num2;
                    pro.SetValue(num1);
                    pro.SetText($"成功{num1}个,失败{num2}个");
                }
            }
            catch (Exception e)
            {
                // Any exception from the remote call, the title lookup or the local delete ends up
                // here.
                Logger._Log.Error("UploadManager 5396 DeleteMaterials 广告删除本方本地错误!!!", e);
            }
            #endregion
        }

        /// <summary>
        /// Builds a map from creative id to title by querying the local view that matches the
        /// material type, limited to the given ids. Any type without a case returns an empty map.
        /// If the same id is read twice, the later title overwrites the earlier one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Dictionary<long, string> GetSqlData(List<long> ideaId, ELocalMateriayType materialType) {
            Dictionary<long, string> SqlData = new Dictionary<long, string>();

            switch (materialType)
            {
                case ELocalMateriayType.创意本地大图片上传:
                    //本地字段查询 大图片创意视图
                    var sqlDataBigPic = IdeaBigPicEditor.Select(IdeaBigPicEditor.IdeaId, IdeaBigPicEditor.Title);
                    // The filter compares the IdeaId column with the whole id array, so one query
                    // covers the batch.
                    sqlDataBigPic.WhereBuilder = IdeaBigPicEditor.IdeaId == ideaId.ToArray();

                    var readBigPic = sqlDataBigPic.ExecuteDataReader(IlYQNUbRNj).Read();
                    foreach (var item in readBigPic)
                    {
                        // The values are cast directly to long and string, so the column types
                        // must match for the cast to succeed.
                        SqlData[(long)item[IdeaBigPicEditor.IdeaId]] = (string)item[IdeaBigPicEditor.Title];
                    }

                    break;
                case ELocalMateriayType.创意本地小图片上传:
                    //本地字段查询 小图片创意视图
                    var sqlDataSmallPic = IdeaSmallPicEditor.Select(IdeaSmallPicEditor.IdeaId, IdeaSmallPicEditor.Title);
                    sqlDataSmallPic.WhereBuilder = IdeaSmallPicEditor.IdeaId == ideaId.ToArray();

                    var readSmallPic = sqlDataSmallPic.ExecuteDataReader(IlYQNUbRNj).Read();
                    foreach (var item in readSmallPic)
                    {
                        SqlData[(long)item[IdeaSmallPicEditor.IdeaId]] = (string)item[IdeaSmallPicEditor.Title];
                    }
                    break;
                case ELocalMateriayType.创意本地三图片上传:
                    //本地字段查询 三图片创意视图
                    var sqlDataThreePic = IdeaThreePicEditor.Select(IdeaThreePicEditor.IdeaId, IdeaThreePicEditor.Title);
                    sqlDataThreePic.WhereBuilder = IdeaThreePicEditor.IdeaId == ideaId.ToArray();

                    var readThreePic = sqlDataThreePic.ExecuteDataReader(IlYQNUbRNj).Read();
                    foreach (var item in readThreePic)
                    {
                        SqlData[(long)item[IdeaThreePicEditor.IdeaId]] = (string)item[IdeaThreePicEditor.Title];
                    }

                    break;
                case ELocalMateriayType.创意本地竖版图片上传:
                    //本地字段查询 竖版图片创意视图
                    var sqlDataVerPic = IdeaVerPicEditor.Select(IdeaVerPicEditor.IdeaId, IdeaVerPicEditor.Title);
                    sqlDataVerPic.WhereBuilder = IdeaVerPicEditor.IdeaId == ideaId.ToArray();

                    var readVerPic = sqlDataVerPic.ExecuteDataReader(IlYQNUbRNj).Read();
                    foreach (var item in readVerPic)
                    {
                        SqlData[(long)item[IdeaVerPicEditor.IdeaId]] = (string)item[IdeaVerPicEditor.Title];
                    }

                    break;
                case ELocalMateriayType.创意本地横版视频上传:
                    //本地字段查询 横版视频创意视图
                    var sqlDataVideoHor = IdeaHorVideoEditor.Select(IdeaHorVideoEditor.IdeaId, IdeaHorVideoEditor.Title);
                    sqlDataVideoHor.WhereBuilder = IdeaHorVideoEditor.IdeaId == ideaId.ToArray();

                    var readVideoHor = sqlDataVideoHor.ExecuteDataReader(IlYQNUbRNj).Read();
                    foreach (var item in readVideoHor)
                    {
                        SqlData[(long)item[IdeaHorVideoEditor.IdeaId]] = (string)item[IdeaHorVideoEditor.Title];
                    }

                    break;
                // No query runs for vertical video, so deletion failures of that type are logged
                // with empty titles.
                case ELocalMateriayType.创意本地竖版视频上传:
                    break;
            }

           // The map can be empty. Callers use TryGetValue, so a missing id only yields an empty
           // title.
           return SqlData;
        }
    }
}
