/*
 * Downloads an account's Kuaishou videos into the local material folder and builds the progress
 * task for saving an advertising report. DownVideo pages through the account's video list and
 * checks each video against its stored MD5 row and local file. It downloads any missing video and
 * cover under a name taken from the video's content MD5, then adds or updates the video and MD5
 * rows. DownAdvertisingReport chains a fetch step, which stores report rows in its Tag, to a save
 * step that reads that Tag from its parent. Each method returns a ProgressResult whose start
 * action runs the first Progress.
 */
using System;
using System.Linq;

using QuaveNor.Kuaishou.Model;
using QuaveNor.Kuaishou.API;

using Prilarix.Common;
using QuaveNor.Model;
using System.Threading.Tasks;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using System.Data;
using System.Web;

namespace QuaveNor.Kuaishou
{
    public partial class Download : BasicApiKuaishou, IDownload
    {
        #region 视频素材下载

        #region 视频内容下载
        ProgressResult<ProgressBase> IDownload.DownVideo(Auth auth, string[] ideaIds, string tmpVideoPath, string tmpFilePath)
        {
            Progress downVideo = new Progress("下载素材并更新基础数据表",
           delegate (Progress task, IProgress parent) //查询素材列表
           {

               // Every page is fetched with an Auth rebuilt from the caller's platform and account
               // id plus DataOperation.Note, and OperManager.GetByPage supplies the page and
               // pageSize.
               var result = OperManager.GetByPage((int page, int pageSize) =>
               {
                   return accountDatasService.VideoList(Auth.GetAuth(auth.Plat, auth.AccountId, DataOperation.Note), page: page, pageSize: pageSize);
               });

               // A failed listing ends the step with Error before any file or table work.
               if (result.Status != EStatus.Success)
               {
                   task.SetText("获取失败，查询素材请求异常");
                   return ProgressState.Error;
               }

               var datas = result.Datas;
               if (datas == null)
               {
                   // A null result list is not an error: the step passes without touching files.
                   return ProgressState.Pass;
               }

               int count = 0;

               // This state is shared by all loop iterations. One failure sets it to Error, and
               // every later item then returns at once.
               var state = ProgressState.Pass;

               string path = DataManager.Methods.GetUserMaterialPath(EPlatform.Kuaishou, EForderType.Video);//获得素材全路径文件夹
               var materialPath = path; //视频下载存储的真实路径
               var materialTmpPath = Config.GetDownMaterialFilePath(tmpVideoPath);//视频临时存储路径

               var photoIds = datas.Select(t => t.PhotoId).ToArray();
               // Existing MD5 rows are read back for these photo ids; a row is removed only
               // when its video is downloaded again and a new row replaces it.

               //获取md5列表
               var lMd5s = DataManager.Methods.VideoKsMd5_ListArray(auth, photoIds);

               var po = new ParallelOptions();
               // At most one iteration runs at a time, so the plain writes to state and the MD5
               // row handling never overlap.
               po.MaxDegreeOfParallelism = 1;

               //开始下载素材
               Parallel.ForEach(datas, po, video =>
               {
                   if (state != ProgressState.Pass)
                   {
                       return;
                   }

                   try
                   {

                       // Find returns the first row with the same PhotoId, or null when the video
                       // has no MD5 row yet.
                       var model = lMd5s.Find(delegate (VideoMd5Info a) { return a.PhotoId == video.PhotoId; });
                       //判断素材文件是否存在本地
                       if (model == null || !File.Exists(Path.Combine(materialPath, model.Md5 + "." + model.Extension)))
                       {

                           var extension = string.Empty; //后缀名
                           #region 下载视频

                           var v_url = video.Url;
                           var m = Regex.Match(v_url.Reverse(), @"\?([^\/\.\?]+)\.[^\?]*$");
                           if (m != null && m.Success)
                           {
                               extension = m.Groups[1].Value.Reverse();
                           }

                           //获得临时视频保存的真是路径
                           var tmpFilePathname = Path.Combine(materialTmpPath, MyGuid.NewGuid() + "." + extension);

                           //如果文件不存在就重新下载
                           if (File.Exists(tmpFilePathname) || DownHttpFile(v_url, tmpFilePathname))
                           {
                               var md5 = MyMD5.GetFileMD5(tmpFilePathname);//计算临时文件md5值

                               // Naming the stored file by content MD5 means identical videos
                               // share one file, so the copy only happens when no file with that
                               // name exists yet.
                               var materialPathname = Path.Combine(materialPath, md5 + "." + extension);
                               if (!File.Exists(materialPathname))
                               {
                                   File.Copy(tmpFilePathname, materialPathname);
                               }

                               // The GUID-named temp file is only staging and is removed once its
                               // content is in the material folder.
                               FileManager.AsynDeleteFile(tmpFilePathname);
                               #endregion

                               #region 下载视频封面
                               var coverExtension = string.Empty; //封面后缀名
                               var j_url = video.CoverUrl;//获得封面的地址
                               var jm = Regex.Match(j_url.Reverse(), @"\?([^\/\.\?]+)\.[^\?]*$");
                               if (jm != null && jm.Success)
                               {
                                   coverExtension = jm.Groups[1].Value.Reverse();
                               }

                               // The cover takes the video's MD5 as its base name, so the cover
                               // and video pair up by MD5 and differ only by extension.
                               var j_materialPathname = Path.Combine(materialPath, md5 + "." + coverExtension);

                               if (!File.Exists(j_materialPathname))
                               {
                                   DownHttpFile(j_url, j_materialPathname);//保存封面到素材地址
                               }
                               #endregion

                               //添加到素材列表
                               var _video = new Model.VideoInfo[] { video };
                               DataManager.Methods.VideoInfo_AddArray(auth, _video);//添加数据进数据表

                               #region 保存视频md5
                               var item = new VideoMd5Info()
                               {
                                   Extension = extension,
                                   PhotoId = video.PhotoId,
                                   Md5 = md5,
                                   CoverExtension = coverExtension,
                               };

                               // The old row for this photo id is deleted before the new one is
                               // added, which leaves one MD5 row per photo id.
                               DataManager.Methods.VideoKsMd5_DeleteArray(auth, new[] { video.PhotoId });
                               DataManager.Methods.VideoKsMd5_AddArray(auth, new VideoMd5Info[] { item });//添加新视频md5值、ext进创意MD5表

                               #endregion
                           }
                       }
                       else
                       {
                           //素材更新
                           var _video = new Model.VideoInfo[] { video };
                           // If the file is already on disk, only the video row is updated and
                           // nothing is downloaded.
                           DataManager.Methods.VideoInfo_UpdateArray(auth, _video);//更新数据表
                       }

                       // Reached for every item that threw no exception, including one whose video
                       // download returned false and so wrote no rows.
                       Interlocked.Increment(ref count);

                       task.SetValue(count);
                   }
                   catch (Exception ex)
                   {
                       // The exception is logged with the video serialized. Setting Error stops
                       // the remaining items and makes the step report failure.
                       log.Error("下载VideoInfo：" + MyJson.SerializeObjectIgnoreNull(video), ex);
                       state = ProgressState.Error;
                   }
               });

               if (state != ProgressState.Pass)
               {
                   task.SetText("下载失败，详细错误请参阅日志");
               }
               else
               {
                   task.SetText("完成");
               }
               return state;
           }
           );

            // Starting the result only runs downVideo, and the whole download happens inside that
            // Progress delegate.
            return ProgressResult.Create(
                (parent) =>
                {
                    downVideo.Run();
                },
                downVideo);
        }
        #endregion

        #endregion


        #region 推广报表

        ProgressResult<ProgressBase> IDownload.DownAdvertisingReport(Auth auth, TreeNode treeNode)
        {
            // auth.Extends holds the JSON of the DownReport settings that GetDownReport uses.
            var down = MyJson.DeserializeObject<DownReport>(auth.Extends);

            Progress results = new Progress("保存近30天花费",
            delegate (Progress progress, IProgress parent) //更新数据表
            {
                //保存此数据
                return DataManager.SaveData(auth, (AccountKsReport[])parent.Tag, progress, DataManager.Methods.AccountReport_AddArray) ? ProgressState.Pass : ProgressState.Error;
            });

            Progress getReport = new Progress("获取快手广告数据报表",
             delegate (Progress progress, IProgress parent)
             {
                 // The fetched report rows are kept on this Progress's Tag, and the save step
                 // passed in below reads them from there.
                 progress.Tag = GetDownReport(auth, down, progress);
                 return ProgressState.Pass;
             },
             results);

            return ProgressResult.Create(
                 //任务启动如何执行
                 (parent) =>
                 {
                     // Only getReport is started here, and the save step is reached through
                     // getReport, which was given it at construction.
                     getReport.Run();
                 },

                getReport);

        }

        #endregion
    }
}
