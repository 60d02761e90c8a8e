using System;
using System.Net;
using System.Text;
using Prilarix.Common;

namespace QuaveNor
{
    /// <summary>
    /// The request helper that the platform clients in namespace QuaveNor call (043 BaiduRequests, 051 Tencent,
    /// 003 Kuaishou feed, 061 Ellanix). It is the same helper as Prilarix.Login.V3.Common.MyRequest, which does
    /// the sending; this class hands its calls on and answers with the matching QuaveNor.Fail.
    /// </summary>
    public static class MyRequest
    {
        public static Fail Get(string url, Encoding encoding, Action<WebRequest> action, out string content)
        {
            return ToFail(Prilarix.Login.V3.Common.MyRequest.Get(url, encoding, action, out content));
        }

        public static Fail Post(string url, Encoding encoding, byte[] postData, Action<WebRequest> action, out string content)
        {
            return ToFail(Prilarix.Login.V3.Common.MyRequest.Post(url, encoding, postData, action, out content));
        }

        /// <summary>
        /// A POST whose body the action writes itself (multipart uploads).
        /// </summary>
        public static Fail Post(string url, Encoding encoding, Action<WebRequest> action, out string content)
        {
            return ToFail(Prilarix.Login.V3.Common.MyRequest.Post(url, encoding, null, action, out content));
        }

        /// <summary>
        /// Downloads url into saveFile (a GET), reporting the bytes written on task.
        /// </summary>
        public static ProgressState GetDown(Progress task, string url, Encoding encoding, string saveFile, Action<WebResponse> actionResponse = null)
        {
            return Prilarix.Login.V3.Common.MyRequest.PostDown(task, url, encoding, null, null, saveFile, actionResponse);
        }

        /// <summary>
        /// The first part of a progress text: the title and how far it has come, e.g. "下载中: 3/10".
        /// </summary>
        public static string GetProgressPart1(string title, int current, int total)
        {
            return title + current + "/" + total;
        }

        private static Fail ToFail(Prilarix.Login.V3.Common.Fail fail)
        {
            if (fail == null) return Fail.SystemFail;
            if (fail.Code == Fail.Success.Code) return Fail.Success;
            if (fail.Code == Fail.SystemFail.Code) return Fail.SystemFail;
            if (fail.Code == Fail.AuthTokenFail.Code) return Fail.AuthTokenFail;
            if (fail.Code == Fail.DataIsEmpty.Code) return Fail.DataIsEmpty;
            if (fail.Code == Fail.DataIsIllegal.Code) return Fail.DataIsIllegal;
            if (fail.Code == Fail.WebException.Code) return Fail.WebException;
            return new Fail { Code = fail.Code, Message = fail.Message };
        }
    }
}
