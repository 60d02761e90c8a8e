/*
 * Serializable holder for a user id, session id and access token.
 */
using System;

namespace Prilarix.Baidu.Feed.Client.Common.ClientShell.Actions
{
    //session信息
    [Serializable]
    public class ResSession
    {
        public long UserId { get; set; }
        public string SessionID { get; set; }
        public string Accesstoken { get; set; }
    }
}
