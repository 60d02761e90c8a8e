// QuaveNor.MyRequest: the request helper under the name the SDK parts call (MyRequest.GetDown in 003, 009,
// 039 and more): Prilarix.Login.V3.Common.MyRequest's members, plus the GET download forms those callers
// use, which run its PostDown with no post data (a GET) and answer Success or Fail.
namespace QuaveNor
{
    using System;
    using System.Net;
    using System.Text;
    using Prilarix.Common;

    public class MyRequest : Prilarix.Login.V3.Common.MyRequest
    {
        public static ProgressState GetDown(Progress task, string url, Encoding encoding, string saveFile, Action<WebResponse> actionResponse = null)
        {
            return PostDown(task, url, encoding, null, null, saveFile, actionResponse);
        }

        public static ProgressState GetDown(Progress task, string url, Encoding encoding, Action<WebRequest> action, string saveFile, Action<WebResponse> actionResponse = null)
        {
            return PostDown(task, url, encoding, null, action, saveFile, actionResponse);
        }
    }
}
