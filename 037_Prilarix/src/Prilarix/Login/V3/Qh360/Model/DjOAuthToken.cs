using System;

namespace Prilarix.Login.V3.Qh360.Model
{
    /// <summary>
    /// Token fields keep the service's JSON names because deserialization matches them by name.
    /// </summary>
    [Serializable]
    public class DjOAuthToken
    {
        public int error_code { get; set; }
        public string error { get; set; }
        public int expires_in { get; set; }
        public string scope { get; set; }
        public string access_token { get; set; }
    }
}
