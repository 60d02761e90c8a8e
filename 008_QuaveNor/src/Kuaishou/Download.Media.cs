using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Prilarix.Common;

namespace QuaveNor.Kuaishou
{
    /// <summary>
    /// The image and video library downloads of one account (the 036 KuaiShou client's
    /// ClientHelper), moved out of Download.cs with the step that fetches each list.
    /// </summary>
    public partial class Download
    {
        #region // 静态函数

        private static Download _download = new Download();

        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DownloadImage(long[] accountIds, ProgressGroup progressGroup)
        {
            // Each account gets its own child group, built and filled before anything runs. An
            // empty id array gives a group with no children.
            var progress = new List<IProgress>();
            foreach (var accountId in accountIds)
            {
                var p = new ProgressGroup($@"账户：{accountId}");
                _download.DownloadImage(Auth.GetAuth(EPlatform.Kuaishou, accountId, 0), p);
                progress.Add(p);
            }
            progressGroup.AddChild(progress.ToArray());
            // The child groups do not start on their own; starting the parent group runs all of
            // them.
            progressGroup.SetStartRunFunction((f, b) => progress.ForEach(v => v.Run(false))); //设置为统一开始
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DownloadImage(long accountId, ProgressGroup progressGroup)
        {
            _download.DownloadImage(Auth.GetAuth(EPlatform.Kuaishou, accountId, 0), progressGroup);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DownloadVideo(long[] accountIds, ProgressGroup progressGroup)
        {
            var progress = new List<IProgress>();
            foreach (var accountId in accountIds)
            {
                var p = new ProgressGroup($@"账户：{accountId}");
                _download.DownloadVideo(Auth.GetAuth(EPlatform.Kuaishou, accountId, 0), p);
                progress.Add(p);
            }
            progressGroup.AddChild(progress.ToArray());
            // Same as the image download: each account's group only starts when the parent group
            // starts.
            progressGroup.SetStartRunFunction((f, b) => progress.ForEach(v => v.Run(false))); //设置为统一开始
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void DownloadVideo(long accountId, ProgressGroup progressGroup)
        {
            _download.DownloadVideo(Auth.GetAuth(EPlatform.Kuaishou, accountId, 0), progressGroup);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void DownloadImage(Auth auth, ProgressGroup progressGroup)
        {

            // A single step job. The parent group's start function just runs this step.
            var downImage = new Progress("图片库");
            downImage.StartRunFunction = (f, b) => DownloadImage(Auth.GetAuthShort(auth), f);

            progressGroup.SetStartRunFunction((f, b) => { downImage.Run(false); });
            progressGroup.SetChild(downImage);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void DownloadVideo(Auth auth, ProgressGroup progressGroup)
        {

            // A single step job. The parent group's start function just runs this step.
            var downVideo = new Progress("视频库");
            downVideo.StartRunFunction = (f, b) => DownloadVideo(Auth.GetAuthShort(auth), f);

            progressGroup.SetStartRunFunction((f, b) => { downVideo.Run(false); });
            progressGroup.SetChild(downVideo);
        }

        /// <summary>
        /// The step that fetches the account's image library page by page; Image.List saves each
        /// page through DataManager.Methods.ImageInfo_AddArray.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ProgressState DownloadImage(Auth auth, Progress task)
        {
            task.SetText("进度：开始...");
            var result = OperManager.GetByPage<Model.ImageInfo>((page, pageSize) => Image.List(auth.AccountId, page, pageSize), 200);
            if (result.Status == EStatus.Success)
            {
                task.SetText("下载图片库完成。");
                return ProgressState.Success;
            }
            task.SetText("进度：下载图片库失败。");
            return ProgressState.Fail;
        }

        /// <summary>
        /// The step that fetches the account's video library page by page; Video.List saves each
        /// page through DataManager.Methods.VideoInfo_AddArray.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ProgressState DownloadVideo(Auth auth, Progress task)
        {
            task.SetText("进度：开始...");
            var result = OperManager.GetByPage<Model.VideoInfo>((page, pageSize) => Video.List(auth.AccountId, page, pageSize), 200);
            if (result.Status == EStatus.Success)
            {
                task.SetText("下载视频库完成。");
                return ProgressState.Success;
            }
            task.SetText("进度：下载视频库失败。");
            return ProgressState.Fail;
        }
    }
}
