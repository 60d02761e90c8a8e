/*
 * Sends a JSON POST for a Baidu login and turns the reply into a typed result. PostAndDeserialize
 * wraps the caller's payload in PostData. Its PostHeader copies the credentials from an AuthBaidu
 * and replaces the token with the output of TokenCrypto.EncryptToken, so each request carries a
 * freshly encrypted, time-stamped token. The wrapper is serialized with null members dropped, sent
 * as UTF-8, and the response body is parsed as Result<T>.
 */
using Prilarix.Common;
using Prilarix.Login.V3.Baidu.Api;
using LoginTokens;
using System;
using System.Text;

namespace BaiduLogin
{
    internal class BaiduApiClient
    {
        [Serializable]
        private class PostHeader
        {
            internal PostHeader(AuthBaidu header)
            {
                username = header.UserName;
                password = header.Password;
                // EncryptToken catches its own exceptions, so a failed encryption gives an empty
                // token string here instead of throwing out of the constructor.
                token = LoginTokens.TokenCrypto.EncryptToken(header.Token, username);
                target = header.Target;
                accessToken = header.AccessToken;
            }

            public string username { get; set; }
            public string password { get; set; } 
            public string token { get; set; } 
            public string target { get; set; }  
            public string accessToken { get; set; }
        }

        [Serializable]
        private class PostData
        {
            public PostData(AuthBaidu authBaidu,object data)
            {
                this.header = new PostHeader(authBaidu);
                this.Body = data;
            }

            public PostHeader header { get; private set; } 
            public object Body { get; set; } 
        }
        
        /// <summary>
        /// 阻塞访问，请在异步中使用
        /// </summary>
        /// <param name="authBaidu"></param>
        /// <param name="postUrl"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        internal static Result<T> PostAndDeserialize<T>(AuthBaidu authBaidu,string postUrl,object data) where T : class, new()
        {
            // Missing input returns the SystemFail result before anything is serialized or sent.
            if (authBaidu == null || string.IsNullOrEmpty(postUrl) || data == null)
            {
                return new Result<T>(Prilarix.Login.V3.Fail.SystemFail.Code, Prilarix.Login.V3.Fail.SystemFail.Message);

            }
            var pData = new PostData(authBaidu, data);
            var jsonStr = MyJson.SerializeObjectIgnoreNull(pData, "");

            byte[] byteData = Encoding.UTF8.GetBytes(jsonStr);       //编码转换成byte[]  
            string retJson = string.Empty; 
            Prilarix.Login.V3.Common.MyRequest.Post(postUrl, Encoding.UTF8, byteData, x =>
            {
                x.ContentType = "application/json";
            }, out retJson);

            // If deserialization yields null, the DataIsEmpty result is returned instead, so this
            // method never returns null.
            return MyJson.Deserialize<Result<T>>(retJson) ?? new Result<T>(Prilarix.Login.V3.Fail.DataIsEmpty.Code, Prilarix.Login.V3.Fail.DataIsEmpty.Message);
        }
    }
}
