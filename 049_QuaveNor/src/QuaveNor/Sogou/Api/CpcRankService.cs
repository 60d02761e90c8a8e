/*
 * Wraps three Sogou API calls for the CPC ranking. getCpcRankId asks for a ranking by device types
 * and date and returns a rankId, which is the only input that getCpcRankStatus and getCpcRankPath
 * take. Each method wraps its request in a PostData built from the AuthHeader, sets the request as
 * its body, and posts the result of Data() to a path built by BuildUrl. It gets back a typed
 * Result, and no state is kept between calls.
 */
using System;
using HttpHelpers;

namespace QuaveNor.Sogou.Api {
    /// <summary>
    /// cpc排行榜
    /// </summary>
    public class CpcRankService : serviceBaisc {
        /// <summary>
        /// 获取榜单生成状态
        /// </summary>
        /// <param name="header"></param>
        /// <returns></returns>
        public Result<getCpcRankStatusResponse> getCpcRankStatus (AuthHeader header, getCpcRankStatusRequest dataReq) {
            // The header is fixed at construction and the request is attached afterwards as body,
            // so the payload from Data() carries both.
            var data = new PostData <getCpcRankStatusRequest> (header);
            data.body = dataReq;
            // The endpoint name appears in both the URL path and the method name, and
            // PostWithRetry is told to read the reply as getCpcRankStatusResponse.
            return SogouRequestClient.PostWithRetry <getCpcRankStatusResponse> (BuildUrl ("/getCpcRankStatus"), data.Data (), 3);
        }
        /// <summary>
        /// 获取下载地址
        /// </summary>
        /// <param name="header"></param>
        /// <returns></returns>
        public Result<getCpcRankPathResponse> getCpcRankPath (AuthHeader header, getCpcRankPathRequest dataReq) {
            var data = new PostData <getCpcRankPathRequest> (header);
            data.body = dataReq;
            // Built the same way as getCpcRankStatus; only the path and response type differ.
            return SogouRequestClient.PostWithRetry <getCpcRankPathResponse> (BuildUrl ("/getCpcRankPath"), data.Data (), 3);
        }
        /// <summary>
        /// 获取榜单ID
        /// </summary>
        /// <param name="header"></param>
        /// <returns></returns>
        public Result<getCpcRankIdResponse> getCpcRankId (AuthHeader header, getCpcRankIdRequest dataReq) {
            var data = new PostData <getCpcRankIdRequest> (header);
            data.body = dataReq;
            return SogouRequestClient.PostWithRetry <getCpcRankIdResponse> (BuildUrl ("/getCpcRankId"), data.Data (), 3);
        }

        /// <summary>
        /// Request and response classes are nested, so code outside this service names them as
        /// CpcRankService.getCpcRankStatusRequest and so on.
        /// </summary>
        [Serializable]
        public class getCpcRankStatusRequest {
            /// <summary>
            /// 榜单ID
            /// </summary>
            public string rankId { get; set; }
        }
        /// <summary>
        /// isGenerated is an int rather than a bool, matching the 0/1 codes in its comment.
        /// </summary>
        [Serializable]
        public class getCpcRankStatusResponse {
            /// <summary>
            /// 生成完成，0-未完成   1-已完成
            /// </summary>
            public int isGenerated { get; set; }
        }

        [Serializable]
        public class getCpcRankPathRequest {
            /// <summary>
            /// 榜单ID
            /// </summary>
            public string rankId { get; set; }
        }
        [Serializable]
        public class getCpcRankPathResponse {
            /// <summary>
            /// 下载路径
            /// </summary>
            public string rankPath { get; set; }
        }

        /// <summary>
        /// queryDate is a nullable DateTime, so a request can leave it unset.
        /// </summary>
        [Serializable]
        public class getCpcRankIdRequest {
            /// <summary>
            /// 设备ID，多个之间用;分割
            /// </summary>
            public int[] deviceType { get; set; }
            /// <summary>
            /// 榜单日期
            /// </summary>
            public DateTime? queryDate { get; set; }
        }
        [Serializable]
        public class getCpcRankIdResponse {
            /// <summary>
            /// 榜单ID
            /// </summary>
            public string rankId { get; set; }
        }
    }
}
