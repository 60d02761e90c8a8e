/*
 * Wraps the two redirect-info queries of the Sogou API. Each method places the AuthHeader in a
 * PostData wrapper, sets the request as body, and posts map.Data() through PostWithRetry to the
 * URL that BuildUrl makes from the method name, with the argument 3. The nested classes are the
 * request and reply shapes that the calls send and read into Result.
 */
using System;

namespace QuaveNor.Sogou.Api
{
    public class RedirectService:serviceBaisc
    {

        /// <summary>
        /// 获取跳转信息
        /// </summary>        
        public Result<getUserRedirectInfoResponse> getUserRedirectInfo(AuthHeader header, getUserRedirectInfoRequest dataReq)
        {
            // header and dataReq go in without a null check. body is set before map.Data() is
            // evaluated below.
            var map = new PostData<getUserRedirectInfoRequest>(header);
            map.body=dataReq;
            return HttpHelpers.SogouRequestClient.PostWithRetry<getUserRedirectInfoResponse>(BuildUrl("getUserRedirectInfo"),map.Data(), 3);
        }
        
        
        /// <summary>
        /// 获取跳转信息
        /// </summary>        
        public Result<getAgentRedirectInfoResponse> getAgentRedirectInfo(AuthHeader header, getAgentRedirectInfoRequest dataReq)
        {
            // Same steps as getUserRedirectInfo, with the agent request and response types.
            var map = new PostData<getAgentRedirectInfoRequest>(header);
            map.body=dataReq;
            return HttpHelpers.SogouRequestClient.PostWithRetry<getAgentRedirectInfoResponse>(BuildUrl("getAgentRedirectInfo"),map.Data(), 3);
        }
        
        
        /// <summary>
        /// redirectType, redirectPath, redirectKey and opt are stored as given, and nothing here
        /// checks or fills them.
        /// </summary>
        [Serializable  ]
        public class getUserRedirectInfoRequest
        {        
            private int _redirectType;        
            public int redirectType
            {
                get {return _redirectType;}
                set {_redirectType = value;}
            }        
            private string _redirectPath;        
            public string redirectPath
            {
                get {return _redirectPath;}
                set {_redirectPath = value;}
            }        
            private string _redirectKey;        
            public string redirectKey
            {
                get {return _redirectKey;}
                set {_redirectKey = value;}
            }        
            private OptType _opt;        
            public OptType opt
            {
                get {return _opt;}
                set {_opt = value;}
            }
        }        
        [Serializable  ]
        public class getUserRedirectInfoResponse
        {        
            private string _redirectInfoType;        
            public string redirectInfoType
            {
                get {return _redirectInfoType;}
                set {_redirectInfoType = value;}
            }
        }        
        /// <summary>
        /// Holds only redirectType and opt, without the redirectPath and redirectKey of
        /// getUserRedirectInfoRequest.
        /// </summary>
        [Serializable  ]
        public class getAgentRedirectInfoRequest
        {        
            private int _redirectType;        
            public int redirectType
            {
                get {return _redirectType;}
                set {_redirectType = value;}
            }        
            private OptType _opt;        
            public OptType opt
            {
                get {return _opt;}
                set {_opt = value;}
            }
        }        
        /// <summary>
        /// Has the same single redirectInfoType string as getUserRedirectInfoResponse but is a
        /// separate type, so the two replies cannot be swapped in Result.
        /// </summary>
        [Serializable  ]
        public class getAgentRedirectInfoResponse
        {        
            private string _redirectInfoType;        
            public string redirectInfoType
            {
                get {return _redirectInfoType;}
                set {_redirectInfoType = value;}
            }
        }
    }
}
