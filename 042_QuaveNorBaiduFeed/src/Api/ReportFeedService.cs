/*
 * Posts report queries through the same PostData and Http.HttpPost steps, each to the URL GetUrl
 * builds from the operation's name. getRealTimeFeedData and getReportFeedId take a full request
 * object, while getReportFeedState and getReportFeedFileUrl take only a reportId string.
 */
namespace QuaveNor.Baidu.Feed.Api
{
	public class ReportFeedService : serviceBaisc
	{
		public Result<getRealTimeFeedDataResponse> getRealTimeFeedData(AuthHeader header, getRealTimeFeedDataRequest getRealTimeFeedData)
		{
			PostData<getRealTimeFeedDataRequest> postData = new PostData<getRealTimeFeedDataRequest>(header);
			postData.body = getRealTimeFeedData;
			return Http.HttpPost<getRealTimeFeedDataResponse>(GetUrl("getRealTimeFeedData", "", ""), postData.Data(), 3);
		}

		public Result<getReportFeedIdResponse> getReportFeedId(AuthHeader header, getReportFeedIdRequest getReportFeedId)
		{
            PostData<getReportFeedIdRequest> postData = new PostData<getReportFeedIdRequest>(header);
			postData.body = getReportFeedId;   
			return Http.HttpPost<getReportFeedIdResponse>(GetUrl("getReportFeedId", "", ""), postData.Data(), 3);
		}

		public Result<getReportFeedStateResponse> getReportFeedState(AuthHeader header, string reportId)
		{
            PostData<getReportFeedStateRequest> postData = new PostData<getReportFeedStateRequest>(header);
			// The reportId is wrapped in a new request object without any check, so a null or
			// empty id is posted as given; getReportFeedFileUrl does the same.
			postData.body = new getReportFeedStateRequest(){ reportId= reportId };
			return Http.HttpPost<getReportFeedStateResponse>(GetUrl("getReportFeedState", "", ""), postData.Data(), 3);
		}

		public Result<getReportFeedFileUrlResponse> getReportFeedFileUrl(AuthHeader header, string reportId)
		{
            PostData<getReportFeedFileUrlRequest> postData = new PostData<getReportFeedFileUrlRequest>(header);
			postData.body = new getReportFeedFileUrlRequest(){ reportId= reportId };
			return Http.HttpPost<getReportFeedFileUrlResponse>(GetUrl("getReportFeedFileUrl", "", ""), postData.Data(), 3);
		}
	}
}
