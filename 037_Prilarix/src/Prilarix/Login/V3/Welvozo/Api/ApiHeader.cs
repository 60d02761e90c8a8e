/*
 * Holds an advertiser id and access token as one serializable pair, filled by the constructor and
 * changeable afterward through internal setters.
 */
using System;

namespace Prilarix.Login.V3.Welvozo.Api
{
    [Serializable]
    internal class ApiHeader
    {
        internal ApiHeader(long _advertiserId, string _accesstoken) { 
            // The id goes through its property and the token straight to its field; both setters
            // only store the value, so the result is the same.
            AdvertiserId = _advertiserId;
            _accessToken = _accesstoken;
        }

        private long _advertiserId;
        internal long AdvertiserId
        {
            get { return _advertiserId; }
            set { _advertiserId = value; }
        }

        private string _accessToken;
        internal string AccessToken
        {
            get { return _accessToken; }
            set { _accessToken = value; }
        }
    }
}
