/*
 * Wraps three Sogou account-file endpoints, each following the same pattern of wrapping the auth
 * header and a request object in a PostData, then posting to the URL that BuildUrl makes from the
 * endpoint name. The trailing argument 3 goes to PostWithRetry on every call. The intended
 * sequence is to request a file with getAccountFile, check it with getAccountFileStatus using the
 * returned accountFileId, then fetch its location with getAccountFilePath.
 */
using System;
using HttpHelpers;

namespace QuaveNor.Sogou.Api
{
    public class AccountDownloadService: serviceBaisc
    {
        /// <summary>
        /// https://developer.sogou.com/wiki/1053070
        /// </summary>
        public Result<getAccountFileStatusResponse> getAccountFileStatus(AuthHeader header,getAccountFileStatusRequest dataReq)
        {
            // The header goes to the constructor and the request object into body, and Data() then
            // produces the payload that is posted. The other two methods build their requests the
            // same way.
            var postData = new PostData<getAccountFileStatusRequest>(header);
            postData.body = dataReq;
            // The string passed to BuildUrl matches this method's name, so a new endpoint copied
            // from here needs both its name and its generic types changed.
            return SogouRequestClient.PostWithRetry<getAccountFileStatusResponse>(BuildUrl("getAccountFileStatus"), postData.Data(), 3);
        }

        [Serializable]
        public class getAccountFileStatusRequest
        {
            /// <summary>
            /// 文件ID，通过 下载接口 获得
            /// </summary>
            public string accountFileId { get; set; }
        }
        
        /// <summary>
        /// Only isGenerated is mapped, so any other fields in the reply are not read into this
        /// object.
        /// </summary>
        [Serializable]
        public class getAccountFileStatusResponse
        {
            /// <summary>
            /// 文件是否生成成功。0表示生成中，1表示生成成功，2表示生成失败，3表示失效中，4表示已失效（已删除）
            /// </summary>
            public int isGenerated { get; set; }
        }


        public Result<getAccountFilePathResponse> getAccountFilePath(AuthHeader header,getAccountFilePathRequest dataReq)
        {
            var postData = new PostData<getAccountFilePathRequest>(header);
            postData.body = dataReq;
            return SogouRequestClient.PostWithRetry<getAccountFilePathResponse>(BuildUrl("getAccountFilePath"), postData.Data(), 3);
        }

        [Serializable]
        public class getAccountFilePathRequest
        {
            /// <summary>
            /// 文件ID，通过接口 获得。
            /// </summary>
            public string accountFileId { get; set; }
        }
        
        [Serializable]
        public class getAccountFilePathResponse
        {
            /// <summary>
            /// 文件下载路径
            /// </summary>
            public string accountFilePath { get; set; }
        }


        /// <summary>
        /// Starts the file request; the accountFileId in the result is what the status and path
        /// requests take.
        /// </summary>
        public Result<getAccountFileResponse> getAccountFile(AuthHeader header, getAccountFileRequest dataReq)
        {
            var postData = new PostData<getAccountFileRequest>(header);
            postData.body = dataReq;
            return SogouRequestClient.PostWithRetry<getAccountFileResponse>(BuildUrl("getAccountFile"), postData.Data(), 3);
        }
        
        
        /// <summary>
        /// The nullable fields can be left null rather than forced to false or 0.
        /// </summary>
        [Serializable]
        public class getAccountFileRequest
        {
            /// <summary>
            /// 计划ID集合, 传0表示下载所有计划。
            /// </summary>
            public long[] cpcPlanIds { get; set; }

            /// <summary>
            /// 是否包含当前临时版本数据。
            /// </summary>
            public bool? includeTemp { get; set; }

            /// <summary>
            /// 是否包含通投智选预估流量指标。
            /// </summary>
            public bool? includeQuality { get; set; }

            /// <summary>
            /// 如果参数opt == TaskMgrApi.OPT_GETFILE_BY_PLANID, format must be FORMAT_TSV, 
            /// format默认值0表示下载文本格式数据。format=1表示下载加密格式数据。计划少于10万条时推荐使用文本格式(format=0)
            /// 计划等于或大于10万条时推荐使用加密格式(format=1), 文件会更小下载更快。
            /// </summary>
            public int? format { get; set; }

            /// <summary>
            /// 表示下载方式：0表示全量下载，1表示增量下载，2表示删除document_id的配置数据后再执行增量下载。
            /// </summary>
            public OptType opt { get; set; }
        }

        [Serializable]
        public class getAccountFileResponse
        {
            /// <summary>
            /// 数据文件ID
            /// </summary>
            public string accountFileId { get; set; }
        }
    }
}
