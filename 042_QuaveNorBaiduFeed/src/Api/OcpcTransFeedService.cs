/*
 * Adds OCPC conversion feedback by wrapping the caller's request and auth header in PostData and
 * posting it to the OcpcTransFeedService endpoint; the request and reply types are nested classes
 * of SearchFeedService.
 */
using QuaveNor.Baidu.Feed.Api.Model;
using QuaveNor.Baidu.Feed.Api;


namespace QuaveNor.Baidu.Feed.Api
{
    public class OcpcTransFeedService : serviceBaisc
    {
        /// <summary>
        /// 添加OCPC转化反馈方法
        /// </summary>
        /// <param name="header">保存没有操作的重要信息。</param>
        /// <param name="addOcpcTransFeed">请求参数。</param>
        /// <returns></returns>
        public Result<SearchFeedService.OcpcTransFeedType> addOcpcTransFeed(AuthHeader header, SearchFeedService.addOcpcTransFeedRequest addOcpcTransFeed)
        {
            PostData<SearchFeedService.addOcpcTransFeedRequest> pd = new PostData<SearchFeedService.addOcpcTransFeedRequest>(header);
            // The header goes in through the constructor and the request becomes the body, so
            // pd.Data() packages both for the post.
            pd.body = addOcpcTransFeed;
            return Http.HttpPost<SearchFeedService.OcpcTransFeedType>(GetUrl("OcpcTransFeedService", "", ""), pd.Data(), 3);

        }
    }
}
