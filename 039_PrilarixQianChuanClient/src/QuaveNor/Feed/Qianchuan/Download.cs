// QianChuan SDK material downloads (QuaveNor.Feed.Qianchuan.Download), which no part holds: written from
// the client's callers, with only the members they call. Each call adds one step to the caller's
// progress group (the caller starts the group): the step lists the account's images or videos through
// File, whose calls to the ad platform's web API are stand-ins answering a failed call (EStatus.WebFail),
// so the step ends as failed with the call's message.
using Prilarix.Common;

namespace QuaveNor.Feed.Qianchuan
{
    public static class Download
    {
        /// <summary>
        /// 下载图片 (the account's images)
        /// </summary>
        public static void DownloadImage(long accountId, ProgressGroup group)
        {
            group.AddChild(new Progress(accountId.ToString(), (p, parent) =>
            {
                var ret = File.ImageList(accountId);
                return Finish(p, ret);
            }));
        }

        /// <summary>
        /// 下载视频 (the account's videos)
        /// </summary>
        public static void DownloadVideo(long accountId, ProgressGroup group)
        {
            group.AddChild(new Progress(accountId.ToString(), (p, parent) =>
            {
                var ret = File.VideoList(accountId, null);
                return Finish(p, ret);
            }));
        }

        static ProgressState Finish(Progress p, Return ret)
        {
            if (ret.Status == EStatus.Success)
            {
                return ProgressState.Success;
            }
            p.WriteLog(ret.Message);
            return ProgressState.Fail;
        }
    }
}
