/*
 * Asks the task endpoint for all objects of a bulk job. getAllObjects stores the caller's
 * BulkJobRequestType in a bulkJobRequest body and puts it, with the header, into a PostData for
 * VelsalixRequest.Request. The URL comes from BuildUrl over Constants.API_TASK_GETALLOBJECTS, and
 * the reply is read as TaskService.getAllObjectsResponse.
 */
using System;
using ApiClient;

namespace QuaveNor.Velsalix.Api
{
    public class BulkJobService : serviceBaisc
    {
        public Result<TaskService.getAllObjectsResponse> getAllObjects(AuthHeader header, BulkJobRequestType bulkJobRequesType)
        {
            // The request type is stored unchanged as the body's bulkJobRequestType property.
            var post = new PostData<bulkJobRequest>(header, new bulkJobRequest { bulkJobRequestType = bulkJobRequesType });

            return VelsalixRequest.Request<TaskService.getAllObjectsResponse, bulkJobRequest>(header,
                BuildUrl(Constants.API_TASK_GETALLOBJECTS, ""), post, 3, false);
        }

        [Serializable]
        public class bulkJobRequest
        {
            public BulkJobRequestType bulkJobRequestType { get; set; }
        }

        /// <summary>
        /// singleFile, format and fileController are non-nullable with backing fields, so when
        /// unset they go out as 0, and templateCreative as false. campaignIds and variableColumns
        /// stay null unless assigned.
        /// </summary>
        [Serializable]
        public class BulkJobRequestType
        {
            public long[] campaignIds { get; set; }

            int _singleFile;

            public int singleFile
            {
                get
                {
                    return _singleFile;
                }
                set
                {
                    _singleFile = value;
                }
            }

            int _format;

            public int format
            {
                get
                {
                    return _format;
                }
                set
                {
                    _format = value;
                }
            }

            public string[] variableColumns { get; set; }

            /// <summary>
            /// Unsigned, so fileController can never hold a negative value.
            /// </summary>
            uint _fileController;

            public uint fileController
            {
                get
                {
                    return _fileController;
                }
                set
                {
                    _fileController = value;
                }
            }

            public bool templateCreative { get; set; }
        }

    }
}
