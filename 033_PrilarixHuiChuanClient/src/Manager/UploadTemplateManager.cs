/*
 * Uploads local idea changes (deletions, additions and modifications) to the remote platform in
 * batches and records each outcome, and provides static helpers that turn image URLs into
 * platform-hosted URLs. UploadSEMIdeas stores its arguments in instance fields and then runs Del,
 * Add and Modify on the same Progress. Each pass splits ids into batches using
 * OperManager.GetQuantityLimit, calls the Idea API, writes per-item lines to the ProgressGroup and
 * saves accepted results through UploadSaveManager. Progress.Value carries the success count and
 * Progress.Tag the failure count across all three passes. ConvertImages first looks for an already
 * uploaded copy by file MD5 before uploading, and ConvertApppic downloads and resizes matching
 * images before uploading them.
 */
using Idea = QuaveNor.Feed.Lanmenia.Idea;
using Material = QuaveNor.Feed.Lanmenia.Material;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using QuaveNor.Ellanix;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using Prilarix.ExControl.Controls.ExSelector;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.Common.Extensions;
using Config = QuaveNor.Config;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.HuiChuan.Client.Manager
{
    public class UploadTemplateManager
    {
        /// <summary>
        /// This field and those below are overwritten at the start of every UploadSEMIdeas call, so
        /// concurrent calls on one instance would replace each other's settings.
        /// </summary>
        private ELocalMateriayType mType;
        private string mTypeName;
        private Table mTable;
        /// <summary>
        /// Called with a batch of ids, the operation kind and, for EAdd, a list it may fill with
        /// ideas that Add then logs as partial success and counts as failures; a null result means
        /// the batch could not be built.
        /// </summary>
        private Func<List<long>, ETagType, List<IdeaEdit>, IdeaEdit[]> mGetModels;
        private DBIndex mIndex;
        private ProgressGroup mProgressGroup;
        /// <summary>
        /// Maps ids to display names, used only to label the log lines for failed deletes.
        /// </summary>
        private Func<List<long>, Table, Dictionary<long, string>> mGetNames;

        /// <summary>
        /// All per-item result lines from the three passes are written to this group.
        /// </summary>
        public UploadTemplateManager(ProgressGroup aProgressGroup)
        {
            mProgressGroup = aProgressGroup;
        }

        /// <summary>
        /// Returns Stop if the task was cancelled, Complete for an empty or null dictionary, Fail
        /// if any failure was counted or an exception escaped, and Complete otherwise.
        /// </summary>
        public ProgressState UploadSEMIdeas(Progress task, IProgress parent, DBIndex aIndex, Dictionary<ETagType, List<long>> dictionary, ELocalMateriayType aType, Table aTable,
            Func<List<long>, ETagType, List<IdeaEdit>, IdeaEdit[]> aGetModels, Func<List<long>, Table, Dictionary<long, string>> aGetNames)
        {
            try
            {
                mType = aType;
                mTable = aTable;
                mTypeName = mType.GetAttachBinderData();
                mGetModels = aGetModels;
                mIndex = aIndex;
                mGetNames = aGetNames;

                // Checked before the total is set, so a cancelled task reports nothing.
                if (task.IsCancel)
                    return ProgressState.Stop;

                if (dictionary == null || dictionary.Count == 0)
                    return ProgressState.Complete;

                // The total covers every operation kind, null lists counting as zero; for example
                // 3 deletes and 2 adds give a total of 5.
                int num = 0;
                foreach (KeyValuePair<ETagType, List<Int64>> item in dictionary)
                {
                    num += item.Value?.Count ?? 0;
                }

                task.SetTotalValue(num);


                // Deletes run first, then adds, then modifies; each pass resumes the counts the
                // previous one left in Value and Tag.
                if (dictionary.TryGetValue(ETagType.EDelete, out List<Int64> list))
                {
                    Del(task, list);
                }

                if (dictionary.TryGetValue(ETagType.EAdd, out List<long> list2))
                {
                    Add(task, list2);
                }

                if (dictionary.TryGetValue(ETagType.EModify, out List<long> list3))
                {
                    Modify(task, list3);
                }

                if (task.IsCancel)
                    return ProgressState.Stop;

                // Tag holds the accumulated failure count, so a single failure marks the whole run
                // Fail even when other ideas succeeded.
                if (MyConvert.ToInt(task.Tag) > 0)
                    return ProgressState.Fail;
                else
                    return ProgressState.Complete;
            }
            catch (Exception ec)
            {
                Log.Error("上传创意", ec);
                return ProgressState.Fail;
            }
        }


        /// <summary>
        /// Sends modified ideas batch by batch and counts successes by the number of rows the local
        /// save reports, not by the API response alone.
        /// </summary>
        private void Modify(Progress a, List<Int64> b)
        {
            try
            {
                if (a == null || b == null)
                    return;

                if (a.IsCancel)
                    return;

                // Each inner list is sent in one SearchEdit call.
                List<List<long>> list = ListSplitHelper<long>.SplitByCount(b, OperManager.GetQuantityLimit(EPlatform.EtHuiChuan, EMaterialType.EIdea, EOperationType.EModify));

                // A Value of -1 is treated as not yet started, so counting begins at 0.
                int num = a.Value == -1 ? 0 : (int)a.Value;
                int tag = MyConvert.ToInt(a.Tag);

                foreach (List<long> item in list)
                {
                    if (a.IsCancel)
                        return;

                    IdeaEdit[] ideaEditLocals = mGetModels?.Invoke(item, ETagType.EModify, null);
                    // When the models cannot be built, every id in the batch is logged and counted
                    // as a failure, and the return skips all remaining batches.
                    if (ideaEditLocals == null)
                    {
                        foreach (long id in item)
                        {
                            Interlocked.Increment(ref tag);
                            a.Tag = tag;
                            mProgressGroup.WriteLog(mType.GetAttachBinderData(), id.ToString(), mTypeName, Prilarix.Common.MyResources.Localization.DataFailed, mTypeName + Prilarix.Common.MyResources.Localization.UploadFailed);
                        }
                        a.SetText(string.Format(Prilarix.Common.MyResources.Localization.UploadSuccessFail, num, tag));
                        return;
                    }

                    // The style of the first model is sent for the whole batch.
                    ReturnArray<IdeaInfo> ReturnArray = Idea.SearchEdit(mIndex.ID, (long)ideaEditLocals[0].Style, ideaEditLocals);
                    if (ReturnArray.Fails != null)
                    {
                        foreach (Fail fail in ReturnArray.Fails)
                        {
                            string text = mTypeName + Prilarix.Common.MyResources.Localization.UploadFailed;
                            // Postion is checked against the batch bounds; when it is out of range
                            // or has no content, the generic failure title is kept.
                            if (fail.Postion >= 0 && ideaEditLocals.Length > fail.Postion && ideaEditLocals[fail.Postion].Content != null)
                            {
                                text = ideaEditLocals[fail.Postion].Content.Title;
                            }

                            mProgressGroup.WriteLog(mTypeName, fail.Id.ToString(), text, fail.Code.ToString(), fail.Message);
                        }

                    }

                    IdeaInfo[] newIdeaLocals = ReturnArray.Datas;
                    int modifyNum = 0;
                    if (newIdeaLocals != null && newIdeaLocals.Length > 0)
                    {
                        // The success count is the value returned by SaveModifySembotIdea, not the
                        // number of returned Datas.
                        modifyNum = UploadSaveManager.SaveModifySembotIdea(mIndex, newIdeaLocals, mTable, mType);
                    }
                    num += modifyNum;
                    // Failures are derived rather than counted per Fail entry; for example, a
                    // batch of 100 with 97 saved adds 97 to num and 3 to tag.
                    tag += item.Count - modifyNum;
                    a.Tag = tag;
                    a.SetValue(num);
                    a.SetText(string.Format(Prilarix.Common.MyResources.Localization.UploadSuccessFail, num, tag));
                }
            }
            catch (Exception ex)
            {
                // An exception adds exactly one failure whatever the batch size, and the remaining
                // batches are not sent.
                Log.Error(Prilarix.Common.MyResources.Localization.EditCreativeMod, ex);
                a.Tag = MyConvert.ToInt(a.Tag) + 1;
            }
        }

        /// <summary>
        /// Sends new ideas batch by batch, stores the remote ids against the local ones, and counts
        /// each API failure and each time-template conflict individually.
        /// </summary>
        private void Add(Progress a, List<Int64> b)
        {
            try
            {
                if (a == null || b == null)
                    return;

                if (a.IsCancel)
                    return;

                List<List<long>> list = ListSplitHelper<long>.SplitByCount(b, OperManager.GetQuantityLimit(EPlatform.EtHuiChuan, EMaterialType.EIdea, EOperationType.EAdd));

                int num = a.Value == -1 ? 0 : (int)a.Value;
                int tag = MyConvert.ToInt(a.Tag);
                foreach (List<long> item in list)
                {
                    if (a.IsCancel)
                        return;
                    //时间性装修模板不能创建多个创意
                    List<IdeaEdit> useTime = new List<IdeaEdit>();
                    // useTime is filled by the delegate with ideas that conflict with the rule in
                    // the comment above.
                    IdeaEdit[] ideaEditLocals = mGetModels?.Invoke(item, ETagType.EAdd, useTime);
                    if (ideaEditLocals == null)
                    {
                        foreach (long id in item)
                        {
                            Interlocked.Increment(ref tag);
                            a.Tag = tag;
                            mProgressGroup.WriteLog(mTypeName, id.ToString(), mTypeName, Prilarix.Common.MyResources.Localization.DataFailed, mTypeName + Prilarix.Common.MyResources.Localization.UploadFailed);
                        }
                        a.SetText(string.Format(Prilarix.Common.MyResources.Localization.UploadSuccessFail, num, tag));
                        return;
                    }

                    // Each conflicting idea is logged as partial success but still increments the
                    // failure count.
                    if (useTime != null && useTime.Count > 0)
                    {
                        foreach (var idea in useTime)
                        {
                            var name = "";
                            if (idea.Content != null)
                            {
                                name = idea.Content.Title;
                            }
                            mProgressGroup.WriteLog(mTypeName, idea.IdeaId.ToString(), name, Prilarix.Common.MyResources.Localization.PartialSuccess, Prilarix.Common.MyResources.Localization.TimeTemplateOnlyOneIdea);
                            Interlocked.Increment(ref tag);
                        }

                    }

                    // As in Modify, the first model's style is sent for the whole batch.
                    ReturnArray<IdeaInfo> returnArray = Idea.SearchAdd(mIndex.ID, (long)ideaEditLocals[0].Style, ideaEditLocals);
                    var editLocals = ideaEditLocals.ToList();
                    if (returnArray.Fails != null)
                    {
                        foreach (Fail fail in returnArray.Fails)
                        {
                            string title = mTypeName + Prilarix.Common.MyResources.Localization.UploadFailed;
                            if (fail.Postion >= 0 && ideaEditLocals.Length > fail.Postion)
                            {
                                if (ideaEditLocals[fail.Postion].Content != null)
                                {
                                    title = ideaEditLocals[fail.Postion].Content.Title;
                                }
                                // The failed entry is taken out of editLocals, so editLocals
                                // lines up by index with the returned Datas.
                                editLocals.Remove(ideaEditLocals[fail.Postion]);
                            }

                            // A failure without an id is logged with an empty id.
                            var originId = fail.Id != null ? fail.Id.ToString() : "";

                            mProgressGroup.WriteLog(mTypeName, originId, title, fail.Code.ToString(), fail.Message);
                            // Unlike Modify and Del, the failure count here grows once per Fail
                            // entry.
                            Interlocked.Increment(ref tag);
                        }

                    }

                    // The two lists below are filled while saving and are handed to
                    // BCommandHelper.IdeaAddUpload after the loop.
                    IdeaInfo[] newIdeaLocals = returnArray.Datas;
                    List<Command> commandList = new List<Command>();
                    List<long> hCIdList = new List<long>();
                    if (newIdeaLocals != null && newIdeaLocals.Length > 0)
                    {
                        for (int i = 0; i < newIdeaLocals.Length; i++)
                        {
                            // Entries that are null or have a zero IdeaId are skipped and counted
                            // as neither success nor failure.
                            if (newIdeaLocals[i] != null && newIdeaLocals[i].IdeaId != 0)
                            {
                                // editLocals[i] is paired with newIdeaLocals[i] by index: the
                                // returned Datas hold only the accepted ideas, in sent order.
                                UploadSaveManager.SaveAddSembotIdea(hCIdList, commandList, mIndex, editLocals[i].IdeaId.Value,
                                    newIdeaLocals[i].IdeaId.Value, ToNullableInt(newIdeaLocals[i].State), mTable, mType);
                                num++;
                            }
                        }
                    }
                    // Runs once per batch, even when nothing was saved and both lists are empty.
                    BCommandHelper.IdeaAddUpload(commandList, hCIdList, mType, mIndex);
                    a.Tag = tag;
                    a.SetValue(num);
                    a.SetText(string.Format(Prilarix.Common.MyResources.Localization.UploadSuccessFail, num, tag));
                }

            }
            catch (Exception ex)
            {
                // An exception adds one failure and stops the remaining batches; successes already
                // saved in earlier batches stay counted.
                Log.Error(Prilarix.Common.MyResources.Localization.HCEditCreativeSave, ex);
                a.Tag = MyConvert.ToInt(a.Tag) + 1;
            }
        }



        /// <summary>
        /// Deletes ideas remotely batch by batch, then removes the ones that were not reported as
        /// failed from the local table.
        /// </summary>
        private void Del(Progress a, List<Int64> b)
        {
            try
            {
                if (a == null || b == null)
                    return;

                if (a.IsCancel)
                    return;

                var apiLimit = OperManager.GetQuantityLimit(EPlatform.EtHuiChuan, EMaterialType.EIdea, EOperationType.EDelete);
                List<List<long>> list = ListSplitHelper<long>.SplitByCount(b, apiLimit);

                int num = a.Value == -1 ? 0 : (int)a.Value;
                int tag = MyConvert.ToInt(a.Tag);

                var failed = new List<long>();
                foreach (List<Int64> item in list)
                {
                    // The delete is sent before the names are fetched, so names serve only the log
                    // lines.
                    ReturnArray<DeleteReturnItem> returnArray = Idea.Delete(mIndex.ID, item.ToArray());
                    Dictionary<long, string> nameDict = mGetNames?.Invoke(item, mTable);
                    if (returnArray.Fails != null)
                    {
                        foreach (Fail fail in returnArray.Fails)
                        {
                            //不存在的创意忽略
                            if (fail.Code != 9016042)
                            {
                                // Postion indexes into the current batch, not into the whole id
                                // list.
                                var id = item[fail.Postion];
                                mProgressGroup.WriteLog(mTypeName, id.ToString(), nameDict != null && nameDict.TryGetValue(id, out var name) ? name : "", fail.Code.ToString(), fail.Message);
                                // The failed list spans all batches, and Except below removes
                                // these ids from each batch's local delete.
                                failed.Add(id);
                            }
                        }
                    }

                    DeleteReturnItem[] delReturnItem = returnArray.Datas;
                    int delnum = 0;
                    // Failures with the ignored code are not in failed, so those ids are deleted
                    // locally and counted as successes.
                    var toDelIdea = item.Except(failed).ToList();
                    // When Datas is null nothing is deleted locally and the whole batch counts as
                    // failed; for example, a batch of 100 with 2 failures and non-null Datas gives
                    // 98 successes and 2 failures.
                    if (delReturnItem != null && toDelIdea.Count > 0)
                    {
                        delnum = toDelIdea.Count;
                        UploadSaveManager.DelSembotIdea(mIndex, toDelIdea, mTable, mType);
                    }
                    num += delnum;
                    tag += item.Count - delnum;
                    a.Tag = tag;
                    a.SetValue(num);//更新界面
                    a.SetText(string.Format(Prilarix.Common.MyResources.Localization.UploadSuccessFail, num, tag));
                }

            }
            catch (Exception ex)
            {
                Log.Error(Prilarix.Common.MyResources.Localization.DeleteIdeaFailed, ex);
                // An exception adds one failure and skips the remaining batches.
                a.Tag = MyConvert.ToInt(a.Tag) + 1;
            }
        }

        /// <summary>
        /// Returns a platform-hosted URL for the image, or the input unchanged when it is empty,
        /// already hosted or cannot be uploaded, so callers see failure only as an unchanged URL.
        /// </summary>
        public static string ConvertImages(string aUrl, long aAccountID)
        {
            try
            {
                if (String.IsNullOrEmpty(aUrl))
                {
                    return aUrl;
                }
                // URLs under these prefixes are treated as already hosted and returned untouched.
                if (aUrl.StartsWith("http://static.imagehost.example") || aUrl.StartsWith("https://static.imagehost.example"))
                {
                    return aUrl;
                }

                // The file's MD5 identifies the image in the account's database, so a picture that
                // was uploaded before is reused instead of uploaded again.
                var fileInfo = Cloud.GetFileInfo(aUrl);
                if (fileInfo != null)
                {
                    var commandmd5 = ImagesMd5.Select(ImagesMd5.Id);
                    commandmd5.WhereBuilder = ImagesMd5.MD5 == fileInfo.MD5;
                    // The id found by MD5 is then used to read the stored hosted URL from
                    // MaterialUploadImage.
                    var imageId = MyConvert.ToLong(commandmd5.ExecuteScalar(DBKeyHelper.GetDBIndex(aAccountID)));
                    var commands = MaterialUploadImage.Select(MaterialUploadImage.HcImageUrl);
                    commands.WhereBuilder = MaterialUploadImage.Id == imageId;
                    //用户插图库有
                    var backUrl = commands.ExecuteScalar(DBKeyHelper.GetDBIndex(aAccountID));
                    if (backUrl != null)
                    {
                        return backUrl.ToString();
                    }
                }

                Log.Error("原图片：");

                Return<QuaveNor.MFileInfo> imageInfo = null;
                var info = Prilarix.Data.V3.Ellanix.DataCache.UserId;
                imageInfo = Material.UploadImageByFile(aAccountID, aUrl);
                Log.Error("服务器1：");
                // An upload counts as successful only with status EOk and a non-empty FileUrl;
                // anything else falls back to the original URL.
                if (imageInfo != null && imageInfo.Status == EStatus.EOk && imageInfo.Data != null && !string.IsNullOrEmpty(imageInfo.Data.FileUrl))
                {
                    Log.Error("愿图片上传成功");
                    return imageInfo.Data.FileUrl;
                }
                else
                {
                    if (imageInfo != null)
                        Log.Error(String.Format("上传图片失败，Code={0},Message={1}", imageInfo.Code, imageInfo.Message));
                    return aUrl;
                }
            }
            catch (Exception ec)
            {
                Log.Error("转换图片失败", ec);
                return aUrl;
            }
        }

        //返回错误信息
        public static string ConvertImages(string aUrl, long aAccountID, ref string aErrorMessage)
        {
            try
            {
                if (String.IsNullOrEmpty(aUrl))
                {
                    // An empty URL is reported as an error here, while the other overload returns
                    // it silently.
                    aErrorMessage = Prilarix.Common.MyResources.Localization.ImageEmptyMessage;
                    return aUrl;
                }
                if (aUrl.StartsWith("http://static.imagehost.example") || aUrl.StartsWith("https://static.imagehost.example"))
                {
                    return aUrl;
                }


                var fileInfo = Cloud.GetFileInfo(aUrl);
                if (fileInfo != null)
                {
                    var commandmd5 = ImagesMd5.Select(ImagesMd5.Id);
                    commandmd5.WhereBuilder = ImagesMd5.MD5 == fileInfo.MD5;
                    var imageId = MyConvert.ToLong(commandmd5.ExecuteScalar(DBKeyHelper.GetDBIndex(aAccountID)));
                    var commands = MaterialUploadImage.Select(MaterialUploadImage.HcImageUrl);
                    commands.WhereBuilder = MaterialUploadImage.Id == imageId;
                    //用户插图库有
                    var backUrl = commands.ExecuteScalar(DBKeyHelper.GetDBIndex(aAccountID));
                    if (backUrl != null)
                    {
                        return backUrl.ToString();
                    }
                }

                Log.Error("原图片：");

                Return<QuaveNor.MFileInfo> imageInfo = null;
                var path1 = ImageSelector.getConfigIniPath(Prilarix.Data.V3.Ellanix.DataCache.UserId);
                var md5ToName = MyJson.Deserialize<Dictionary<string, string>>(new MyIniFile(path1).ReadString("MD5ToName", "UserImageMD5ToName", String.Empty));
                Log.Error("服务器2：");
                var fileName = "";
                // The name lookup is skipped when fileInfo is null.
                if (fileInfo != null)
                    md5ToName?.TryGetValue(fileInfo.MD5, out fileName);
                if (String.IsNullOrEmpty(fileName))
                {
                    fileName = fileInfo?.FileName;
                }

                imageInfo = Material.UploadImageByFile(aAccountID, aUrl);
                Log.Error("服务器1：");
                if (imageInfo != null && imageInfo.Status == EStatus.EOk && imageInfo.Data != null && !string.IsNullOrEmpty(imageInfo.Data.FileUrl))
                {
                    Log.Error("愿图片上传成功");
                    return imageInfo.Data.FileUrl;
                }
                else
                {
                    if (imageInfo != null)
                    {
                        // The platform's message is passed back to the caller when the upload
                        // response is not successful.
                        aErrorMessage = imageInfo.Message;
                        Log.Error(String.Format("上传图片失败，Code={0},Message={1}", imageInfo.Code, imageInfo.Message));
                    }

                    return aUrl;
                }
            }
            catch (Exception ex)
            {
                // Exceptions also return the original URL, with their message as the error.
                aErrorMessage = ex.Message;
                Log.Error("转换图片失败", ex);
                return aUrl;
            }
        }

        /// <summary>
        /// URLs matching the patterns below are downloaded, resized to 120 by 120 and uploaded from
        /// the local copy; all others go through ConvertImages.
        /// </summary>
        public static string ConvertApppic(string aUrl, long aAccountID)
        {
            try
            {
                if (!aUrl.StartsWith("http://imagehost.example/apppic") &&
                    !aUrl.StartsWith("http://imagehost.example/apppic") &&
                    !aUrl.Contains("new_widget_compressed"))
                {
                    return ConvertImages(aUrl, aAccountID);
                }
                else
                {
                    var name = "";
                    // DownloadImage returns the local path and puts the file's MD5 into name; a
                    // failed download returns null, the Bitmap cannot be created, and the catch
                    // returns aUrl.
                    Bitmap imageDown = new Bitmap(DownloadImage(aUrl, out name));

                    var path = Config.GetUserMaterialPath(EPlatform.EtHuiChuan, EForderType.EToday);
                    path = path + @"1_imagehost_apppic_";
                    if (!Directory.Exists(path))
                    {
                        Directory.CreateDirectory(path);
                    }
                    // The file name includes the MD5, so the same picture maps to the same local
                    // file name.
                    var filePath = Config.GetUserMaterialPath(EPlatform.EtHuiChuan, EForderType.EToday) + @"\5_imagehost_apppic_" + name +
                                   ".jpg";

                    // The image is scaled to 120 by 120 with bicubic interpolation before it is
                    // saved and uploaded.
                    var resized = MaterialHelper.ResizeImage(imageDown, 120, 120, InterpolationMode.HighQualityBicubic);
                    resized.Save(filePath);
                    var image = Material.UploadImageByFile(aAccountID, filePath);

                    // Only null results are checked here; the upload status itself is not
                    // examined.
                    if (image == null || image.Data == null)
                    {
                        return aUrl;
                    }
                    return image.Data.FileUrl;
                }
            }
            catch (Exception ec)
            {
                Log.Error("下载并转换图片失败：", ec);
                return aUrl;
            }
        }

        /// <summary>
        /// Downloads the URL to a temporary GUID-named file, then copies it to a file named by its
        /// MD5 in today's material folder and returns that path; on any error it returns null with
        /// an empty Md5.
        /// </summary>
        public static string DownloadImage(string Url, out string Md5, string EndDir = "ImageDownload")
        {
            // dirPath is the final, MD5-named destination and dirPath2 the temporary download
            // area.
            var dirPath = Config.GetUserMaterialPath(EPlatform.EtHuiChuan, EForderType.EToday) + @"\" + EndDir;
            var dirPath2 = Config.GetDownMaterialFilePath("FileDownload") + @"\" + EndDir;

            try
            {
                int num = 0;
                WebRequest req = WebRequest.Create(Url);
                req.Method = "GET";

                // The timeout is applied only when a positive value is configured; otherwise the
                // WebRequest default remains.
                if (Config.TimeOut > 0)
                {
                    req.Timeout = Config.TimeOut; //超时设置
                }

                // An explicit proxy is set only when the system proxy is not used.
                if (!Config.IsSysProxy)
                {
                    req.Proxy = Config.Proxy; //使用指定代理
                }

                WebResponse response = req.GetResponse();
                Stream stream = response.GetResponseStream();
                // A new GUID per download keeps simultaneous downloads from writing to the same
                // temporary file.
                var path = Path.Combine(dirPath2, MyGuid.NewGuid() ?? "");
                FileInfo fileInfo = new FileInfo(path);
                if (!fileInfo.Exists && !Directory.Exists(fileInfo.DirectoryName))
                {
                    Directory.CreateDirectory(fileInfo.DirectoryName);
                }

                // The using blocks dispose the response, its stream and the file before the MD5 is
                // computed, so the file is complete when it is read.
                using (response)
                using (stream)
                using (var paymentFile = new FileStream(path, FileMode.OpenOrCreate, FileAccess.Write))
                {

                    // The stream is copied in 100 KB chunks until Read returns 0 at the end of the
                    // data.
                    byte[] buffer = new byte[102400];
                    while (true)
                    {
                        int readLen = stream.Read(buffer, 0, buffer.Length);
                        if (readLen <= 0)
                        {
                            break;
                        }
                        num += readLen;


                        paymentFile.Write(buffer, 0, readLen);

                    }

                }

                //转换成md5，防止重复
                var fileInfos = Cloud.GetFileInfo(path);
                Md5 = fileInfos.MD5;
                // Naming by MD5 means identical content always lands at the same target path.
                var targetPath = Path.Combine(dirPath, fileInfos.MD5 + ".jpg");
                if (!Directory.Exists(dirPath))
                {
                    Directory.CreateDirectory(dirPath);
                }
                // An existing target is kept rather than overwritten, so repeat downloads of the
                // same image reuse the first copy.
                if (!File.Exists(targetPath))
                {
                    File.Copy(path, targetPath);
                }

                // The temporary copy is deleted asynchronously after the copy step, and the
                // MD5-named file is what callers use.
                FileManager.AsynDeleteFile(path);
                return targetPath;
            }
            catch (Exception ec)
            {
                Log.Error("下载图片失败：");
                Md5 = "";
                return null;
            }
        }

        /// <summary>
        /// Converts a nullable enum or number to a nullable int through IConvertible.ToInt32 with
        /// no format provider; null stays null.
        /// </summary>
        private static int? ToNullableInt<T>(T? value) where T : struct, IConvertible
        {
            if (!value.HasValue)
            {
                return null;
            }
            return value.Value.ToInt32(null);
        }
}
}
