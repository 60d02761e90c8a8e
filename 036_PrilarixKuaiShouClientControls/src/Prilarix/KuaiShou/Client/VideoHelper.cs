/*
 * Returns an MFileInfo for a video on an advertiser account. When a videoId is given, it first
 * tries to share that existing video from sourceAccId to accountId and wraps the returned PhotoId.
 * Otherwise, or if the share call fails, it uploads the file from videoPath.
 */
using QuaveNor;
using QuaveNor.Feed.Kuaishou;
using QuaveNor.Feed.Kuaishou.Model;
// The share models stand in QuaveNor.Kuaishou.Model, where the Kuaishou Video.Share takes them.
using VideoShare = QuaveNor.Kuaishou.Model.VideoShare;
using VideoShareInfo = QuaveNor.Kuaishou.Model.VideoShareInfo;

namespace Prilarix.KuaiShou.Client
{
    /// <summary>
    /// 视频助手
    /// </summary>
    public class VideoHelper
    {
        /// <summary>
        /// 上传视频
        /// </summary>
        /// <returns></returns>
        public static Return<MFileInfo> UploadVideo(long accountId, EUploadVideoType uvType, string videoPath,string videoName = null, long sourceAccId = 0, string videoId = null)
        {
            // When the share fails, control falls through to the upload below, so videoPath must
            // still point to a usable file even when videoId is set.
            if (!string.IsNullOrEmpty(videoId))
            {
                long advertiserId = sourceAccId;
                ReturnArray<VideoShareInfo> retun = Video.Share(advertiserId, new VideoShare()
                {
                    PhotoIds = new string[] { videoId },
                    ShareAdvertiserIds = new long[] { accountId }
                });
                if (retun.Status == EStatus.Success)
                {
                    Return<MFileInfo> mFile = new Return<MFileInfo>();
                    mFile.Code = 0;
                    // Takes the first share entry, since only one photo id and one target account
                    // were sent.
                    mFile.Data = new MFileInfo() { Id = retun.Datas[0].PhotoId };
                    mFile.Status = EStatus.Success;
                    return mFile;
                }

            }

            // Without a videoId, videoName is passed on to the upload as given, which may be null.
            return Video.UploadVideo(accountId, uvType, videoPath, videoName);

        }
    }
}
