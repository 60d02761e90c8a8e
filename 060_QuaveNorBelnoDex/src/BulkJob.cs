/*
 * Sends a bulk job request, made of ad group ids plus format, fileController and templateCreative
 * values, to the endpoint given by ApiPaths.GetUrl(5668) through the client's gzip post calls, and
 * returns a Result holding the taskId from the reply. Both Post overloads send the same body and
 * differ only in credential type and client method.
 */
using App.Api;
using Endpoints;
using Prilarix.Common;
using System;

namespace QuaveNor.BelnoDex
{
    using ApiClient = App.Api.ApiClient;
    public class BulkJob
    {
        /// <summary>
        /// 给API使用的数据类型封装
        /// </summary>
        [Serializable]

        public class BulkJobRequestType
        {
            public long[] adGroupIds { get; set; }

            public int format { get; set; }

            public uint fileController { get; set; }

            /// <summary>
            /// Nullable, so a caller can leave this flag without a value.
            /// </summary>
            public bool? templateCreative { get; set; }
        }

        public class GetAllObjects
        {
            [Serializable]
            public class Data
            {
                /// <summary>
                /// The task id returned by the service for the submitted job.
                /// </summary>
                public long taskId { get; set; }
            }

            [Serializable]
            public class Model
            {
                /// <summary>
                /// Wraps the request so the body nests it under a bulkJobRequestType property.
                /// </summary>
                public BulkJobRequestType bulkJobRequestType { get; set; }
            }

            public static Result<Data> Post(Auth auth,
               BulkJobRequestType bulkJobRequestType)
            {
                return ApiClient.PostWithAuthGzip<Data>(auth, ApiPaths.GetUrl(5668),
                     new Model()
                     {
                         bulkJobRequestType = bulkJobRequestType,
                     });
            }

            public static Result<Data> Post(AuthVelsalix header,
                BulkJobRequestType bulkJobRequestType)
            {
                // Same endpoint and body as the Auth overload, but goes through a different client
                // call for AuthVelsalix credentials.
                return ApiClient.PostGzipResultAlt<Data>(header, ApiPaths.GetUrl(5668),
                     new Model()
                     {
                         bulkJobRequestType = bulkJobRequestType,
                     });
            }

        }
    }
}
