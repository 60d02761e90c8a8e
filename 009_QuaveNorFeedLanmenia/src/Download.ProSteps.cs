/*
 * Implements the steps of an account download as Progress callbacks, each returning a
 * ProgressState. The data chain runs in order: ProDataDownload posts a bulk job and keeps the
 * returned task id in its Tag, ProWaitDataFile reads that id from parent.Tag and polls the task
 * state once a second until it reports 6, and ProDownDataFile saves the file for that id to the
 * account's task path. Each later step in the chain stops with ERROR unless its parent exists and
 * succeeded. The material steps list an account's logos or images, fetch them three at a time into
 * temporary files, store each under its MD5 in the material folder, and save the id-to-MD5
 * records; ProDownMaterialFile starts both.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using QuaveNor.Interface;

namespace QuaveNor.Feed.Lanmenia
{
    /// <summary> 下载操作 </summary>
    public partial class Download : BasicApi, Interface.IDownload, ISyncDownload
    {
        #region -------------数据下载-------------
        /// <summary> 创建数据任务 </summary>
        /// <param name="task">下载过程</param>
        /// <param name="parent">执行上级</param>
        /// <returns>SUCCESS:成功</returns>
        private ProgressState ProDataDownload(Progress task, IProgress parent)
        {
            // The bar is reset to zero; this step reports no other progress.
            task.SetValue(0);
            // The callback stores the new task id in Tag, which is how the wait step later
            // receives it as parent.Tag.
            Return bulkTask = Result<QuaveNor.BelnoDex.BulkJob.GetAllObjects.Data>(Auth as Auth, () => QuaveNor.BelnoDex.BulkJob.GetAllObjects.Post(Auth as Auth, new QuaveNor.BelnoDex.BulkJob.BulkJobRequestType()),
                (data) =>
                {
                    task.Tag = data.taskId;
                });

            // On failure the log gets platform, account, user, code, and a message resolved by
            // ErrorManager from the platform and code.
            if (bulkTask.Status != ReturnStatus.MyCodeIsSuccess)
            {
                task.WriteLog(((Auth)Auth).Plat.ToDesc(), ((Auth)Auth).AccountId.ToString(), ((Auth)Auth).GetUserName(), bulkTask.Code.ToString(), ErrorManager.GetErrorMessage(((Auth)Auth).Plat, bulkTask.Code, bulkTask.Message));
                return ProgressState.ERROR;
            }

            return ProgressState.SUCCESS;
        }

        /// <summary> 等待数据文件生成 </summary>
        /// <param name="task">下载过程</param>
        /// <param name="parent">执行上级</param>
        /// <returns>SUCCESS:成功</returns>
        private ProgressState ProWaitDataFile(Progress task, IProgress parent)
        {
            // Polling is skipped unless the job-creation step exists and succeeded.
            if (parent == null || parent.State != ProgressState.SUCCESS) return ProgressState.ERROR;

            // Unboxing needs Tag to hold a boxed long, so the callback above must store a long
            // there or this cast throws InvalidCastException.
            long fileId = (long)parent.Tag;
            // Starting at 1 makes the loop poll at least once; it exits when a response sets the
            // status to 6 or when a poll fails.
            int isGenerated = 1;
            int i = 0;
            // The id is passed on unchanged so the file download step can read it from parent.Tag.
            task.Tag = fileId;
            while (isGenerated != 6)
            {
                task.SetValue(0);
                // The one-second pause comes before every poll, including the first.
                System.Threading.Thread.Sleep(1 * 1000);
                Return ret = Result<QuaveNor.BelnoDex.Task.GetTaskState.Data>(Auth as Auth, () => QuaveNor.BelnoDex.Task.GetTaskState.Post(Auth as Auth, new QuaveNor.BelnoDex.Task.GetTaskState.Model()
                {
                    taskId = fileId
                }),
                (data) =>
                {
                    // Each successful response overwrites the status, so the loop condition always
                    // tests the latest one.
                    isGenerated = data.status;

                });

                i++;

                // A single failed poll ends the whole wait with ERROR; there is no retry.
                if (ret.Status != ReturnStatus.MyCodeIsSuccess)
                {
                    task.SetText("处理超时，请从巨推获取速推宝失败日志进行确认！");
                    task.WriteLog(((Auth)Auth).Plat.ToDesc(), ((Auth)Auth).AccountId.ToString(), ((Auth)Auth).GetUserName(), ret.Code.ToString(), ErrorManager.GetErrorMessage(((Auth)Auth).Plat, ret.Code, ret.Message));
                    return ProgressState.ERROR;
                }

                string text = "";
                // The dot count cycles 1, 2, 3, 0 as i goes 1, 2, 3, 4, so the status text
                // animates while waiting.
                for (int line = 0; line < i % 4; line++) text += ".";
                task.SetText("正在获取速推宝 " + text);
            }
            task.SetText("从速推宝获取数据文件完成！");
            return ProgressState.SUCCESS;
        }

        /// <summary> 下载更新数据 </summary>
        /// <param name="task">下载过程</param>
        /// <param name="parent">执行上级</param>
        /// <returns>SUCCESS:成功</returns>
        private ProgressState ProDownDataFile(Progress task, IProgress parent)
        {
            // The same guard as the wait step: the download needs a successful parent holding the
            // task id.
            if (parent == null || parent.State != ProgressState.SUCCESS) return ProgressState.ERROR;

            DataTaskBaseInfo taskInfo = Config.DataTaskBaseInfos[(Auth as Auth).AccountId];
            long fileId = (long)parent.Tag;
            // The target path comes from the account's task info with the "Download" label; the
            // account must already have an entry in DataTaskBaseInfos.
            string path = Config.GenerateDataTaskFileFullPath(taskInfo, "Download");
            ProgressState state = QuaveNor.BelnoDex.File.Download.DownFile(task, Auth as Auth, new QuaveNor.BelnoDex.File.Download.Model()
            {
                taskId = fileId
            }, path, false);
            // Any non-success state is logged with the fixed code -13 and returned as-is.
            if (state != ProgressState.SUCCESS)
            {
                task.WriteLog(((Auth)Auth).Plat.ToDesc(), ((Auth)Auth).AccountId.ToString(), ((Auth)Auth).GetUserName(), (-13).ToString(), "Excel解析失败");
                return state;
            }

            return state;
        }
        #endregion

        #region -------------素材下载-------------
        private ProgressState ProDownLogos(Progress task, IProgress parent)
        {
            Material.DeleteMcLogo(this.Auth as Auth, new long[0]);
            ReturnArray<QuaveNor.Feed.Lanmenia.Model.McLogo> logos = Material.ListMcLogo(((Auth)Auth).AccountId);
            if (logos.Status != ReturnStatus.MyCodeIsSuccess)
            {
                task.SetText("下载失败");
                return ProgressState.ERROR;
            }

            // A null list counts as nothing to fetch and succeeds without changing the progress
            // text.
            if (logos.Datas == null) return ProgressState.SUCCESS;

            ConcurrentBag<Model.LogoMd5Info> sInfos = new ConcurrentBag<Model.LogoMd5Info>();
            ProgressState state = ProgressState.SUCCESS;
            // Finished files go to the material folder; downloads land first in a separate
            // temporary folder.
            string materialPath = Config.GetUserMaterialPath(EPlatform.Huichuan, EForderType.logo);
            string materialTmpPath = Config.GetDownMaterialFilePath();

            long[] ids = logos.Datas.Select(i => i.LogoId.Value).ToArray();
            // Existing MD5 records for these ids are removed first, and the fresh ones are written
            // after the loop.
            Material.DeleteLogoMd5((Auth)Auth, ids, false);

            // Up to three items run at once and share state; after any item fails, items that have
            // not yet started return at once, but running ones finish.
            Parallel.ForEach(logos.Datas, new ParallelOptions { MaxDegreeOfParallelism = 3 }, (logo) =>
            {
                if (state != ProgressState.SUCCESS) return;
                try
                {
                    // Dropping the query and fragment lets "x/a.png?v=1" yield the path "x/a.png",
                    // whose last dot gives the extension "png".
                    string logoUrlPath = logo.LogoUrl.Split('?', '#')[0];
                    int lastPoint = logoUrlPath.LastIndexOf('.');
                    // The extension is the text after the last dot in the URL, leaving out any query
                    // string. A URL with no dot makes Substring throw, which is caught below and
                    // fails the whole step.
                    string extension = logoUrlPath.Substring(lastPoint, logoUrlPath.Length - lastPoint).Trim('.');
                    // A GUID name keeps parallel downloads from colliding in the temporary folder.
                    string imgTempPath = Path.Combine(materialTmpPath, MyGuid.NewGuid() + "." + extension);
                    // A download that returns a non-success state without throwing just skips this
                    // item: no record is added and state stays SUCCESS.
                    if (File.Exists(imgTempPath) || MyRequest.GetDown(task, logo.LogoUrl, System.Text.Encoding.UTF8, null, imgTempPath) == ProgressState.SUCCESS)
                    {
                        string md5 = MyMD5.GetFileMD5(imgTempPath);
                        // Naming the stored file by its MD5 means identical content is copied only
                        // once; a later item with the same hash reuses the existing file.
                        string imgMaterialPath = Path.Combine(materialPath, md5 + "." + extension);

                        if (!File.Exists(imgMaterialPath))
                            File.Copy(imgTempPath, imgMaterialPath);

                        FileManager.AsynDeleteFile(imgTempPath);

                        sInfos.Add(new Model.LogoMd5Info()
                        {
                            Extension = extension,
                            Id = logo.LogoId.Value,
                            Md5 = md5
                        });
                        // The bar shows how many items have finished so far, in whatever order the
                        // threads complete.
                        task.SetValue(sInfos.Count);
                    }
                }
                catch (Exception ex)
                {
                    // The failing item is logged with its serialized fields, and the shared state
                    // is set to ERROR so the step fails.
                    LogHelper.Log.Error("下载文件异常：" + MyJson.SerializeObjectIgnoreNull(logo, ""), ex);
                    state = ProgressState.ERROR;
                }

            });

            // The bar is set to the full count at the end even if some items were skipped or
            // failed.
            task.SetValue(logos.Datas.Length);
            // Records are saved whenever at least one item succeeded, even if the step as a whole
            // fails.
            if (sInfos.Count > 0)
                Material.ListLogoMd5(((Auth)Auth), sInfos.ToArray());

            if (state != ProgressState.SUCCESS)
                task.SetText("素材下载失败!");
            else
                task.SetText("素材下载完成!");

            return state;
        }

        /// <summary>
        /// Follows the same sequence as ProDownLogos for uploaded images, using HcImageUrl, Id and
        /// ImageMd5Info records.
        /// </summary>
        private ProgressState ProDownImages(Progress task, IProgress parent)
        {
            Material.DeleteMcImage(this.Auth as Auth, new long[0]);
            ReturnArray<QuaveNor.Feed.Lanmenia.Model.UploadImage> images = Material.ListUploadImage(((Auth)Auth).AccountId);
            if (images.Status != ReturnStatus.MyCodeIsSuccess)
            {
                task.SetText("下载失败");
                return ProgressState.ERROR;
            }

            if (images.Datas == null) return ProgressState.SUCCESS;

            ConcurrentBag<Model.ImageMd5Info> sInfos = new ConcurrentBag<Model.ImageMd5Info>();
            ProgressState state = ProgressState.SUCCESS;
            string materialPath = Config.GetUserMaterialPath(EPlatform.Huichuan, EForderType.logo);
            string materialTmpPath = Config.GetDownMaterialFilePath();

            long[] ids = images.Datas.Select(i => i.Id.Value).ToArray();
            Material.DeleteImageMd5((Auth)Auth, ids, false);

            Parallel.ForEach(images.Datas, new ParallelOptions { MaxDegreeOfParallelism = 3 }, (image) =>
            {
                if (state != ProgressState.SUCCESS) return;
                try
                {
                    string imageUrlPath = image.HcImageUrl.Split('?', '#')[0];
                    int lastPoint = imageUrlPath.LastIndexOf('.');
                    // As for logos, a URL path with no dot makes Substring throw, and the catch
                    // below fails the step.
                    string extension = imageUrlPath.Substring(lastPoint, imageUrlPath.Length - lastPoint).Trim('.');
                    string imgTempPath = Path.Combine(materialTmpPath, MyGuid.NewGuid() + "." + extension);
                    if (File.Exists(imgTempPath) || MyRequest.GetDown(task, image.HcImageUrl, System.Text.Encoding.UTF8, null, imgTempPath) == ProgressState.SUCCESS)
                    {
                        string md5 = MyMD5.GetFileMD5(imgTempPath);
                        string imgMaterialPath = Path.Combine(materialPath, md5 + "." + extension);

                        if (!File.Exists(imgMaterialPath))
                            File.Copy(imgTempPath, imgMaterialPath);

                        FileManager.AsynDeleteFile(imgTempPath);

                        sInfos.Add(new Model.ImageMd5Info()
                        {
                            Extension = extension,
                            Id = image.Id.Value,
                            Md5 = md5
                        });
                        task.SetValue(sInfos.Count);
                    }
                }
                catch (Exception ex)
                {
                    LogHelper.Log.Error("下载文件异常：" + MyJson.SerializeObjectIgnoreNull(image, ""), ex);
                    // As with logos, one exception marks the whole image step as failed but keeps
                    // the records already collected.
                    state = ProgressState.ERROR;
                }

            });

            task.SetValue(images.Datas.Length);
            if (sInfos.Count > 0)
                Material.ListImageMd5(((Auth)Auth), sInfos.ToArray());

            if (state != ProgressState.SUCCESS)
                task.SetText("素材下载失败!");
            else
                task.SetText("素材下载完成!");

            return state;
        }

        /// <summary> 启动素材Logo和推广图下载 </summary>
        private void ProDownMaterialFile(Progress downLogo, Progress downImage)
        {
            // The logo step is started before the image step, and neither result is checked here.
            downLogo.RunAsync();
            downImage.RunAsync();
        }

        #endregion
    }
}
