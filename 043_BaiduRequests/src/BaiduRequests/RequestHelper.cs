/*
 * Sends authenticated POST requests and turns each reply into a Result<T>. The WithAuth entry
 * points first get an AuthBaidu from a general Auth, and return Config.AuthTokenFail when that
 * fails. Otherwise they pass it to PostJson or Upload. PostJson wraps the caller's object with a
 * PostHeader built from the credentials, serializes it as JSON and posts it. Upload writes the
 * same credentials, plus the derived token, as form fields of a multipart body. Both parse the
 * reply text with MyJson and return a DataIsEmpty result when that gives null.
 */
using System;
using System.IO;
using System.Text;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using QuaveNor;
using QuaveNor.Baidu;
using static QuaveNor.Fail;
using AuthBaidu = QuaveNor.AuthBaidu;

namespace BaiduRequests
{
    class RequestHelper
    {
        /// <summary>
        /// The envelope serialized as the JSON request body: a header holding the credentials, with
        /// the caller's payload under body.
        /// </summary>
        [Serializable]
        class PostData
        {
            private PostHeader _header;
            private object _body;

            [MethodImpl(MethodImplOptions.NoInlining)] public PostData(AuthBaidu authBaidu, object data)
            {
                header = new PostHeader(authBaidu);
                body = data;
            }

            public PostHeader header
            {
                [MethodImpl(MethodImplOptions.NoInlining)] get { return _header; }
                [MethodImpl(MethodImplOptions.NoInlining)] private set { _header = value; }
            }

            public object body
            {
                [MethodImpl(MethodImplOptions.NoInlining)] get { return _body; }
                [MethodImpl(MethodImplOptions.NoInlining)] set { _body = value; }
            }
        }

        /// <summary>
        /// Holds credentials copied from an AuthBaidu when it is constructed; token holds a value
        /// derived from the stored token and the user name, not the stored token itself.
        /// </summary>
        [Serializable]
        class PostHeader
        {
            private string _username;
            private string _password;
            private string _token;
            private string _target;
            private string _accessToken;

            [MethodImpl(MethodImplOptions.NoInlining)] internal PostHeader(AuthBaidu header)
            {
                username = header.UserName;
                password = header.Password;

                // This reads username, so it must come after the assignment above.
                token = qLDAFUAQGKT2YGptR8.bOh7d7XlH7crCm3Es6.Yj9RmgTyI(header.Token, username);
                target = header.Target;
                accessToken = header.AccessToken;
            }

            public string username
            {
                [MethodImpl(MethodImplOptions.NoInlining)] get { return _username; }
                [MethodImpl(MethodImplOptions.NoInlining)] set { _username = value; }
            }

            public string password
            {
                [MethodImpl(MethodImplOptions.NoInlining)] get { return _password; }
                [MethodImpl(MethodImplOptions.NoInlining)] set { _password = value; }
            }

            public string token
            {
                [MethodImpl(MethodImplOptions.NoInlining)] get { return _token; }
                [MethodImpl(MethodImplOptions.NoInlining)] set { _token = value; }
            }

            public string target
            {
                [MethodImpl(MethodImplOptions.NoInlining)] get { return _target; }
                [MethodImpl(MethodImplOptions.NoInlining)] set { _target = value; }
            }

            public string accessToken
            {
                [MethodImpl(MethodImplOptions.NoInlining)] get { return _accessToken; }
                [MethodImpl(MethodImplOptions.NoInlining)] set { _accessToken = value; }
            }
        }

        /// <summary>
        /// Returns the auth failure result without calling PostJson when no AuthBaidu can be taken
        /// from auth.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Result<T> PostJsonWithAuth<T>(Auth auth, string url, object data) where T : class, new()
        {
            AuthBaidu authBaidu = null;
            if (auth.TryAuthBaidu(out authBaidu))
            {
                return PostJson<T>(authBaidu, url, data);
            }

            return Config.AuthTokenFail<T>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Result<T> PostJson<T>(AuthBaidu auth, string url, object data) where T : class, new()
        {
            // Any missing argument gives a SystemFail result before anything is serialized or
            // sent.
            if (null == auth || string.IsNullOrEmpty(url) || null == data)
            {
                return new Result<T>(SystemFail.Code, SystemFail.Message);
            }

            string json = MyJson.SerializeObjectIgnoreNull(new PostData(auth, data), string.Empty);

            // The JSON text is sent as UTF-8 bytes, matching the encoding passed to Post.
            byte[] bytes = Encoding.UTF8.GetBytes(json);

            string dataResult = string.Empty;
            // The callback only sets the content type; MyRequest.Post sends the bytes and returns
            // the reply text through the ref argument.
            MyRequest.Post(url, Encoding.UTF8, bytes, web =>
            {
                web.ContentType = MEshf6taE3eXHNDmMl.mlAr0Ze7d3KXQJV6xx.UHsHVe3b7L(1134);
            }, ref dataResult);

            // A reply that deserializes to null becomes a DataIsEmpty result, so callers never
            // receive null.
            return MyJson.Deserialize<Result<T>>(dataResult) ?? new Result<T>(DataIsEmpty.Code, DataIsEmpty.Message);
        }

        /// <summary>
        /// Uses the same auth step as PostJsonWithAuth, but for a multipart upload.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Result<T> UploadWithAuth<T>(Auth auth, string url, HttpUpload upload) where T : class, new()
        {
            AuthBaidu authBaidu = null;
            if (auth.TryAuthBaidu(out authBaidu))
            {
                return Upload<T>(authBaidu, url, upload);
            }

            return Config.AuthTokenFail<T>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Result<T> Upload<T>(AuthBaidu auth, string url, HttpUpload upload) where T : class, new()
        {
            if (null == auth || string.IsNullOrEmpty(url) || null == upload)
            {
                return new Result<T>(SystemFail.Code, SystemFail.Message);
            }

            // Built only to get the derived token; the fields below take the user name and
            // password directly from auth.
            PostHeader header = new PostHeader(auth);

            // The credential fields are set before the body is streamed below.
            upload.SetFieldValue(MEshf6taE3eXHNDmMl.mlAr0Ze7d3KXQJV6xx.UHsHVe3b7L(0), auth.UserName);
            upload.SetFieldValue(MEshf6taE3eXHNDmMl.mlAr0Ze7d3KXQJV6xx.UHsHVe3b7L(20), auth.Password);
            upload.SetFieldValue(MEshf6taE3eXHNDmMl.mlAr0Ze7d3KXQJV6xx.UHsHVe3b7L(40), auth.UserName);
            upload.SetFieldValue(MEshf6taE3eXHNDmMl.mlAr0Ze7d3KXQJV6xx.UHsHVe3b7L(56), header.token);

            string dataResult = null;
            // Here the callback writes the whole request itself. It sets the content type with the
            // upload's boundary appended, the method, and a header holding a new GUID, then writes
            // the parts.
            MyRequest.Post(url, Encoding.UTF8, (web) =>
            {
                web.ContentType = MEshf6taE3eXHNDmMl.mlAr0Ze7d3KXQJV6xx.UHsHVe3b7L(1198) + upload.Boundary;
                web.Method = MEshf6taE3eXHNDmMl.mlAr0Ze7d3KXQJV6xx.UHsHVe3b7L(1262);
                web.Headers.Set(MEshf6taE3eXHNDmMl.mlAr0Ze7d3KXQJV6xx.UHsHVe3b7L(1274), MyGuid.NewGuid());
                // Set before the request stream is opened, so the length declared matches the
                // bytes written below.
                web.ContentLength = upload.ContentLength;
                using (Stream stream = web.GetRequestStream())
                {
                    // Each chunk from Content is written in order; disposing the stream ends the
                    // body.
                    foreach (byte[] i in upload.Content())
                    {
                        stream.Write(i, 0, i.Length);
                    }
                }
            }, ref dataResult);

            // Uses the same null-to-DataIsEmpty fallback as PostJson; here dataResult starts as
            // null rather than empty.
            return MyJson.Deserialize<Result<T>>(dataResult) ?? new Result<T>(DataIsEmpty.Code, DataIsEmpty.Message);
        }
    }
}
