/*
 * Decides whether a video from a source account may be shared to a target account. Both accounts
 * must resolve to the same nonzero user id, and the target must not already hold the video. User
 * ids are read from the database, with the remote account info call as a fallback, and are cached
 * per account in a static concurrent dictionary shared across threads. Existence is checked by URL
 * first, then by MD5.
 */
using Prilarix.Data.V3;
using Prilarix.Data.V3.Baidufeed;
using QuaveNor;
using QuaveNor.Feed.Baidu;
using System.Collections.Concurrent;
using System.Linq;
using Account = QuaveNor.Baidu.Feed.Account;
using Video = QuaveNor.Baidu.Feed.Video;

namespace Prilarix.Baidu.Feed.Client.Common
{
    /// <summary>
    /// 共享助手
    /// </summary>
    public class ShareHelper
    {
        /// <summary>
        /// Maps account id to user id for the life of the process; entries are never removed, and a
        /// resolved 0 is cached too.
        /// </summary>
        private static ConcurrentDictionary<long, long> _userIdCacher = new ConcurrentDictionary<long, long>();

        /// <summary>
        /// 是否是同一个主体
        /// </summary>
        /// <param name="sAccountId">源账户</param>
        /// <param name="tAccountId">目标账户</param>
        /// <returns></returns>
        public static bool IsSameSubject(long sAccountId, long tAccountId)
        {
            if (!_userIdCacher.TryGetValue(sAccountId, out long sUserId))
            {
                // Two concurrent callers may both miss and both fetch; the indexer write keeps
                // whichever result lands last.
                _userIdCacher[sAccountId] = sUserId = _getUserId(sAccountId);
            }

            if (!_userIdCacher.TryGetValue(tAccountId, out long tUserId))
            {
                _userIdCacher[tAccountId] = tUserId = _getUserId(tAccountId);
            }

            // Zero means the user id could not be resolved, so two unresolved accounts never count
            // as the same subject.
            return sUserId != 0 && tUserId != 0 && sUserId == tUserId;
        }

        private static long _getUserId(long accountId)
        {
            var command = BaiduFeed.Account.Select(BaiduFeed.Account.UserId);
            command.WhereBuilder = BaiduFeed.Account.AccountId == accountId;
            // The query runs against the database chosen from the account id's index.
            var userIdValue = command.ExecuteScalar(DBKeyHelper.GetDBIndex(accountId));
            // The remote account info is asked only when the row yields no value; null Data falls
            // through to the conversion, which yields 0.
            if (userIdValue == null)
            {
                var sRes = Account.Info(accountId);
                if (sRes.Data != null)
                    return sRes.Data.UserId;
            }
            return Prilarix.Common.MyConvert.ToLong(userIdValue, 0);
        }

        /// <summary>
        /// 是否已经存在该视频
        /// </summary>
        /// <param name="sAccountId">源账户</param>
        /// <param name="tAccountId">目标账户</param>
        /// <param name="sVideoId">源视频Id</param>
        /// <returns></returns>
        public static bool IsExists(long sAccountId, long tAccountId, long sVideoId)
        {
            // Auth is taken for the source account, since the source video's details are read with
            // it.
            var auth = Auth.GetAuth(Prilarix.Common.EPlatform.Baidu_Feed, sAccountId, DataOperation.Write);
            var tVideoInfo = Video.GetVideoMd5Detail(auth, EGetMaterialColumnType.VideoId, sVideoId)?.FirstOrDefault();
            if (tVideoInfo == null)
                return false;
            long? tVideoId;
            string tVideoMd5;
            string tCoverPicUrl;
            string tPageVideoUrl;
            string tVideoName;
            // Match by video URL in the target account first; the MD5-based check below runs only
            // if this one fails.
            if (MaterialStyleHelper.IsExistVideo(tAccountId, (MyUri)tVideoInfo.Url,
                out tVideoId, out tVideoMd5, out tCoverPicUrl, out tPageVideoUrl, out tVideoName))
            {
                return true;
            }
            if (MaterialStyleHelper.IsExistVideoByMd5(tAccountId, tVideoInfo.Url,
                out tVideoId, out tCoverPicUrl, out tVideoMd5, out tPageVideoUrl))
            {
                return true;
            }
            return false;
        }

        public static bool CanShare(long sAccountId, long tAccountId, long sVideoId)
        {
            // The && short-circuits, so the remote video lookup is skipped when the subjects
            // differ.
            return IsSameSubject(sAccountId, tAccountId) && !IsExists(sAccountId, tAccountId, sVideoId);
        }
    }
}
