/*
 * Wraps two live-report endpoints as typed calls. Each method pairs the caller's AuthHeader with a
 * request object in a PostData envelope. It posts that envelope's Data() to a URL that BuildUrl
 * makes from a fixed endpoint path, and returns the HttpPoster result as a Result of the matching
 * response type. The nested request classes carry the query fields and the response classes take
 * the returned rows. No state is kept between calls, so the two methods can be called in any
 * order.
 */
using System;
using Prilarix.Common;
using Transport;

namespace QuaveNor.Baidu.Api
{
    public class LiveReportService : serviceBaisc
    {
        /// <summary>
        /// Builds the envelope and posts it in one step, taking header and postData as given. The
        /// literal 3 is passed through to PostWithRetry unchanged.
        /// </summary>
        public Result<getAccountLiveDataResponse> getAccountLiveData(AuthHeader header, getAccountLiveDataRequest postData)
        {
            PostData<getAccountLiveDataRequest> req = new PostData<getAccountLiveDataRequest>(header,postData);
            return HttpPoster.PostWithRetry<getAccountLiveDataResponse>(BuildUrl("LiveReportService/getAccountLiveData"), req.Data(), 3);

        }
        /// <summary>
        ///获取账户级实时数据 参考：https://drm.baidu.com/help?docid=2752&id=26680#content_top
        /// </summary>
        [Serializable]
        public class getAccountLiveDataRequest
        {
            /// <summary>
            /// The constructor presets dataType to 1, so a caller who sets only device still sends
            /// dataType 1; device is left at the int default of 0.
            /// </summary>
            public getAccountLiveDataRequest()
            {
                _dataType = 1;
            }
            private int _dataType;
            public int dataType
            {
                get { return _dataType; }
                set { _dataType = value; }
            }

            private int _device;
            public int device
            {
                get { return _device; }
                set { _device = value; }
            }

        }
        /// <summary>
        /// 获取账户级实时数据返回数据
        /// </summary>
        [Serializable]
        public class getAccountLiveDataResponse
        {
            /// <summary>
            /// updateTime starts as an empty string rather than null, so an object built by this
            /// constructor reads "" until a value is set; the ids, click count and cost start at 0.
            /// </summary>
            public getAccountLiveDataResponse()
            {
                _updateTime = string.Empty;
            }

            private string _updateTime;
            public string updateTime
            {
                get { return _updateTime; }
                set { _updateTime = value; }
            }
            private long _userId;
            public long userId
            {
                get { return _userId; }
                set { _userId = value; }
            }

            private long _campaignId;
            public long campaignId
            {
                get { return _campaignId; }
                set { _campaignId = value; }
            }

            private long _todayTotalClick;
            public long todayTotalClick
            {
                get { return _todayTotalClick; }
                set { _todayTotalClick = value; }
            }

            private double _todayTotalCost;
            public double todayTotalCost
            {
                get { return _todayTotalCost; }
                set { _todayTotalCost = value; }
            }


        }

        /// <summary>
        /// Same flow as getAccountLiveData, but with the keyword endpoint path and the keyword
        /// request and response types.
        /// </summary>
        public Result<getKeywordLiveDataResponse> getKeywordLiveData(AuthHeader header, getKeywordLiveDataRequest postData)
        {
            PostData<getKeywordLiveDataRequest> req = new PostData<getKeywordLiveDataRequest>(header, postData);
            return HttpPoster.PostWithRetry<getKeywordLiveDataResponse>(BuildUrl("LiveReportService/getKeywordLiveData"), req.Data(),3);

        }
        [Serializable]
        public class getKeywordLiveDataRequest
        {
            /// <summary>
            /// As with the account request, dataType is preset to 1. keywordIds and regionTarget
            /// stay null until the caller assigns arrays.
            /// </summary>
            public getKeywordLiveDataRequest()
            {
                _dataType = 1;
            }
            private int _dataType;
            public int dataType
            {
                get { return _dataType; }
                set { _dataType = value; }
            }

            private long[] _keywordIds;
            public long[] keywordIds
            {
                get { return _keywordIds; }
                set { _keywordIds = value; }
            }

            private int _device;
            public int device
            {
                get { return _device; }
                set { _device = value; }
            }

            /// <summary>
            /// startTime and endTime are nullable, so leaving them unset gives null rather than
            /// DateTime.MinValue, and an unset time range can be told apart from an explicit one.
            /// </summary>
            private DateTime? _startTime;
            public DateTime? startTime
            {
                get { return _startTime; }
                set { _startTime = value; }
            }

            private DateTime? _endTime;
            public DateTime? endTime
            {
                get { return _endTime; }
                set { _endTime = value; }
            }

            private int[] _regionTarget;
            public int[] regionTarget
            {
                get { return _regionTarget; }
                set { _regionTarget = value; }
            }
        }
        [Serializable]
        public class getKeywordLiveDataResponse
        {
            private long _keywordId;
            public long keywordId
            {
                get { return _keywordId; }
                set { _keywordId = value; }
            }

            /// <summary>
            /// regionId and device are nullable, so a row that never sets them reads null instead
            /// of 0. keywordId and the rank, shows, click and cost fields read 0 in that case.
            /// </summary>
            private int? _regionId;
            public int? regionId
            {
                get { return _regionId; }
                set { _regionId = value; }
            }

            private int? _device;
            public int? device
            {
                get { return _device; }
                set { _device = value; }
            }

            // minute defaults to DateTime.MinValue, so a row whose reply supplies no minute can be
            // told apart from one that carries a real time.
            private DateTime _minute;
            public DateTime minute
            {
                get { return _minute; }
                set { _minute = value; }
            }

            /// <summary>
            /// The four rank fields are doubles and the four shows fields are ints, one of each for
            /// the left, right, top and bottom positions; all start at 0.
            /// </summary>
            private double _leftRank;
            public double leftRank
            {
                get { return _leftRank; }
                set { _leftRank = value; }
            }

            private double _rightRank;
            public double rightRank
            {
                get { return _rightRank; }
                set { _rightRank = value; }
            }

            private double _topRank;
            public double topRank
            {
                get { return _topRank; }
                set { _topRank = value; }
            }

            private double _bottomRank;
            public double bottomRank
            {
                get { return _bottomRank; }
                set { _bottomRank = value; }
            }

            private int _leftShows;
            public int leftShows
            {
                get { return _leftShows; }
                set { _leftShows = value; }
            }

            private int _rightShows;
            public int rightShows
            {
                get { return _rightShows; }
                set { _rightShows = value; }
            }

            private int _topShows;
            public int topShows
            {
                get { return _topShows; }
                set { _topShows = value; }
            }

            private int _bottomShows;
            public int bottomShows
            {
                get { return _bottomShows; }
                set { _bottomShows = value; }
            }

            /// <summary>
            /// click is an int here, while the account response's todayTotalClick is a long; cost
            /// is a double in both responses.
            /// </summary>
            private int _click;
            public int click
            {
                get { return _click; }
                set { _click = value; }
            }

            private double _cost;
            public double cost
            {
                get { return _cost; }
                set { _cost = value; }
            }
        }


    }
}
