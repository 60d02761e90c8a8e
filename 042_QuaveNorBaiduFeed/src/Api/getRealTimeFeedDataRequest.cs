/*
 * Wraps one RealTimeFeedDataType as the body of a real-time feed query.
 */
using System;

namespace QuaveNor.Baidu.Feed.Api
{
    [Serializable]
    public class getRealTimeFeedDataRequest
    {
        public RealTimeFeedDataType realTimeRequestType { get; set; }
    }
}
