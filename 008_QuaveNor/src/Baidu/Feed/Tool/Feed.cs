using QuaveNor.Model;
using Newtonsoft.Json;
using QuaveNor.Baidu.Feed;
namespace QuaveNor.Baidu.Feed.Tool
{
    /// <summary> Feed定向方案详情 </summary>
public  class Feed
{ 
	/// <summary> 定向方案ID </summary>
	[JsonProperty("feed_plan_id")]
	public  long  FeedPlanId{get;set;}
}
}
