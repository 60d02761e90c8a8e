/*
 * Wraps authenticated calls to the server API and turns bad input, auth failure or an unreadable
 * reply into a Result with a Fail code instead of an exception. Each WithAuth method asks the Auth
 * object for an AuthWelvoZo header and either passes it to the matching WithToken method or
 * returns Config's auth-failure result. The GET path signs the query string with account id, a
 * NetworkClock timestamp and an MD5 check string. POST, upload and download instead send the
 * access token in an Authorization header.
 */
using System;
using System.Text;
using QuaveNor;
using Prilarix.Common;
using App.NetworkTime;
namespace App.ApiClient
{
    using Prilarix.SDKV3.WelvoZo;
    using Auth = QuaveNor.Auth; // the namespace App.Auth (061) would hide the type here

    /// <summary>
    /// 内部工具方法
    /// </summary>
    internal class RequestHelper
    {
        /// <summary>
        /// 从服务器获得数据
        /// </summary>
        internal static Result<T> GetWithAuth<T>(Auth auth, String url, string appendUrl) where T : BaseResponse, new()
        {
            AuthWelvoZo header = null;
            // When TryAuthWelvoZo returns false, no request is made and the auth-failure result
            // comes back typed for T.
            if (auth.TryAuthWelvoZo(out header))
            {
                return GetWithToken<T>(header, url, appendUrl);
            }
            else return Config.AuthTokenFail<T>();
        }

        internal static Result<T> GetWithToken<T>(AuthWelvoZo header, String url, string appendUrl) where T : BaseResponse, new()
        {
            // Checks run in a fixed order, so a null header or empty url reports SystemFail before
            // the account id or token are looked at.
            if ((header == null) || String.IsNullOrEmpty(url))
                return new Result<T>()
                {
                    code = Fail.SystemFail.Code,
                    message = Fail.SystemFail.Message
                };
            if (header.AccountId <= 0)
                return new Result<T>()
                {
                    code = Fail.AccIdIllegal.Code,
                    message = Fail.AccIdIllegal.Message
                };
            if (String.IsNullOrEmpty(header.AccessToken))
                return new Result<T>()
                {
                    code = Fail.AuthTokenFail.Code,
                    message = Fail.AuthTokenFail.Message
                };
            // The signature is rebuilt on every call, so each GET carries a fresh timestamp and
            // check string.
            var qsTp = RequestHelper.GetAuthTokenParam(header.AccountId, header.AccessToken);
            // The signed parameters always come first and appendUrl follows after '&': url "a"
            // with appendUrl "x=1" becomes "a?AccountId=..&TimeStamp=..&CheckString=..&x=1".
            if (!String.IsNullOrEmpty(appendUrl)) url = url + "?" + qsTp.ToQueryString("") + "&" + appendUrl;
            else url = url + "?" + qsTp.ToQueryString("");
            String outJson = string.Empty;
            // The GET adds no headers; the reply text is written into outJson through the ref
            // argument.
            MyRequest.Get(url, Encoding.UTF8, (web) => { }, ref outJson, null);
            T responseModel = MyJson.Deserialize<T>(outJson);
            // A null deserialization result is reported as DataIsIllegal rather than returned with
            // empty data.
            if (responseModel == null)
                return new Result<T>()
                {
                    code = Fail.DataIsIllegal.Code,
                    message = Fail.DataIsIllegal.Message
                };
            Result<T> result = new Result<T>()
            {
                code = responseModel.code,
                message = responseModel.msg
            };
            // The server's code and msg are always copied, but the response object is attached as
            // data only for codes 100 and 101; any other code comes back with data unset.
            if (responseModel.code == 100 || responseModel.code == 101) result.data = responseModel;
            return result ?? new Result<T>() { code = Fail.DataIsEmpty.Code, message = Fail.DataIsEmpty.Message };//定义了返回数据结构不为空时,必须有返回值
        }

        /// <summary>
        /// 向服务器发送数据
        /// </summary>
        internal static Result<T> PostWithAuth<T>(Auth auth, String postUrl, object postData) where T : class, new()
        {
            AuthWelvoZo header = null;
            if (auth.TryAuthWelvoZo(out header))
            {
                return PostWithToken<T>(header, postUrl, postData);
            }
            else
                return Config.AuthTokenFail<T>();
        }
        internal static Result<T> PostWithToken<T>(AuthWelvoZo header, String postUrl, object postData) where T : class, new()
        {
            // Unlike the GET path, every bad argument here, including a missing header, is
            // reported as DataIsEmpty.
            if ((header == null) || String.IsNullOrEmpty(postUrl) || (postData == null))
                return new Result<T>()
                {
                    code = Fail.DataIsEmpty.Code,
                    message = Fail.DataIsEmpty.Message
                };
            // Null properties are left out of the JSON body, which is then sent as UTF-8 bytes.
            String pData = MyJson.SerializeObjectIgnoreNull(postData);
            byte[] postdatabyte = Encoding.UTF8.GetBytes(pData);
            String[] resultOut = new String[] { "" };
            MyRequest.Post(postUrl, Encoding.UTF8, postdatabyte, (web) =>
            {
                web.ContentType = "application/json;charset=UTF-8";
                web.Headers.Set("Pragma", "no-cache");
                web.Headers.Set("Authorization", "Evlavo " + header.AccessToken);
            }, ref resultOut[0], null);
            // The POST reply is read directly as a Result<T>, so the server must answer in that
            // wrapper shape, while the GET reply is read as T and wrapped here.
            Result<T> result = MyJson.Deserialize<Result<T>>(resultOut[0]);
            if (result == null) result = new Result<T>() { code = Fail.DataIsEmpty.Code, message = Fail.DataIsEmpty.Message };
            return result;
        }

        internal static Result<T2> UploadWithAuth<T2>(Auth auth, String postUrl, HttpUpload postData) where T2 : class, new()
        {
            AuthWelvoZo header = null;
            if (auth.TryAuthWelvoZo(out header))
            {
                return UploadWithToken<T2>(header, postUrl, postData);
            }
            else
                return Config.AuthTokenFail<T2>();
        }

        internal static Result<T2> UploadWithToken<T2>(AuthWelvoZo AuthWelvoZo, String postUrl, HttpUpload postData) where T2 : class, new()
        {
            if ((AuthWelvoZo == null) || String.IsNullOrEmpty(postUrl) || (postData == null))
                return new Result<T2>()
                {
                    code = Fail.DataIsEmpty.Code,
                    message = Fail.DataIsEmpty.Message
                };
            //此处是整个程序最为复杂的地方
            String resultOut = "";
            // The whole multipart body is written inside the configure callback, so the request is
            // fully sent before MyRequest reads the reply into resultOut.
            MyRequest.Post(postUrl, Encoding.UTF8, (web) =>
            {
                // The boundary in the Content-Type must be the same one HttpUpload used to build
                // its parts, or the server cannot split the body.
                web.ContentType = "multipart/form-data;boundary=" + postData.Boundary;
                web.Headers.Set("Pragma", "no-cache");
                web.Headers.Set("Authorization", "Evlavo " + AuthWelvoZo.AccessToken);
                web.Method = "POST";
                // The length is set before the request stream is opened because a WebRequest will
                // not accept a new ContentLength once writing has started.
                web.ContentLength = postData.ContentLength;
                using (var newStream = web.GetRequestStream())
                {
                    // Content yields the body as a sequence of byte arrays, written in order, so
                    // their lengths together should match ContentLength.
                    foreach (var l in postData.Content())
                    {
                        newStream.Write(l, 0, l.Length);
                    }
                }
            }, ref resultOut, null);
            Result<T2> result = MyJson.Deserialize<Result<T2>>(resultOut);
            if (result == null)
            {
                result = new Result<T2>()
                {
                    code = Fail.DataIsEmpty.Code,
                    message = Fail.DataIsEmpty.Message
                };
            }
            return result;
        }

        internal static ProgressState DownloadWithAuth(Progress progress, Auth auth, string url, string appendUrl, String savePath)
        {
            AuthWelvoZo header = null;
            if (auth.TryAuthWelvoZo(out header))
            {
                return DownloadWithToken(progress, header, url, appendUrl, savePath);
            }
            else
                return ProgressState.Failed;
        }
        internal static ProgressState DownloadWithToken(Progress progress, AuthWelvoZo AuthWelvoZo, string url, string appendUrl, String savePath)
        {
            if ((AuthWelvoZo == null) || String.IsNullOrEmpty(url))
                return ProgressState.Failed;
            // Downloads get no signed query parameters; appendUrl alone follows the '?' and auth
            // travels only in the header.
            if (!String.IsNullOrEmpty(appendUrl)) url = url + "?" + appendUrl;
            // Encoding.Default is used here, unlike the UTF-8 used elsewhere, and GetDown's
            // ProgressState is returned unchanged.
            return MyRequest.GetDown(progress, url, Encoding.Default, (web) =>
            {
                web.ContentType = "application/json;charset=UTF-8";
                web.Headers.Set("Pragma", "no-cache");
                web.Headers.Set("Authorization", "Evlavo " + AuthWelvoZo.AccessToken);
            }, savePath, null);
        }

        /// <summary>
        /// 获得token参数
        /// </summary>
        static UrlQuerys GetAuthTokenParam(long AccountId, String AccessToken)
        {
            long ts = NetworkClock.GetUnixTimeSeconds();
            UrlQuerys qs = new UrlQuerys();
            qs.Add("AccountId", AccountId);
            qs.Add("TimeStamp", ts);
            // The check string is the lowercase MD5 hex of account id, token and timestamp joined
            // with no separator, e.g. account 42 at timestamp 1000 hashes "42" + token + "1000".
            qs.Add("CheckString", MyMD5.Encrypt(AccountId.ToString() + AccessToken + ts.ToString()).ToLower());
            return qs;
        }
    }
}
