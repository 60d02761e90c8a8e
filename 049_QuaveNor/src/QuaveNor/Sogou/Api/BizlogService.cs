/*
 * Wraps three Sogou API calls using the same steps as the other service classes. Each method wraps
 * its request in a PostData with the caller's AuthHeader, resolves a route from
 * ApiRoutes.EndpointTable, builds the address, and posts through PostWithRetry. getOptRecordId
 * sends a date range and filter options and gets back a single reportId string. getOptRecordStatus
 * and getOptRecordPath each send one recordId string and get back an int or a file path string.
 * The service holds no state, so passing one call's output into the next call's input is left to
 * the caller.
 */
using System;


namespace QuaveNor.Sogou.Api
{
    public class BizlogService : serviceBaisc
    {
        /// <summary>
        /// The three methods differ only in their EndpointTable key and generic types. The Result
        /// from PostWithRetry is returned without being inspected, so failures reach the caller
        /// through it.
        /// </summary>
        public Result<getOptRecordStatusResponse> getOptRecordStatus(AuthHeader header, getOptRecordStatusRequest dataReq)
        {
            PostData<getOptRecordStatusRequest> postData = new PostData<getOptRecordStatusRequest>(header);
            postData.body = dataReq;
            return HttpHelpers.SogouRequestClient.PostWithRetry<getOptRecordStatusResponse>(BuildUrl(ApiRoutes.EndpointTable.GetString(5350)), postData.Data(), 3);
        }

        public Result<getOptRecordPathResponse> getOptRecordPath(AuthHeader header, getOptRecordPathRequest dataReq)
        {
            PostData<getOptRecordPathRequest> postData = new PostData<getOptRecordPathRequest>(header);
            postData.body = dataReq;
            return HttpHelpers.SogouRequestClient.PostWithRetry<getOptRecordPathResponse>(BuildUrl(ApiRoutes.EndpointTable.GetString(5390)), postData.Data(), 3);
        }

        public Result<getOptRecordIdResponse> getOptRecordId(AuthHeader header, getOptRecordIdRequest dataReq)
        {
            PostData<getOptRecordIdRequest> postData = new PostData<getOptRecordIdRequest>(header);
            postData.body = dataReq;
            return HttpHelpers.SogouRequestClient.PostWithRetry<getOptRecordIdResponse>(BuildUrl(ApiRoutes.EndpointTable.GetString(5426)), postData.Data(), 3);
        }

        /// <summary>
        /// recordId is a plain string, and nothing in this class checks it for null or empty.
        /// </summary>
        [System.SerializableAttribute()]
        public class getOptRecordStatusRequest
        {
            private string recordIdField;

            public string recordId
            {
                get
                {
                    return this.recordIdField;
                }
                set
                {
                    this.recordIdField = value;
                }
            }
        }

        /// <summary>
        /// isGenerated is an int, not a bool. A new instance holds 0, and this class gives no
        /// meaning to any particular value.
        /// </summary>
        [System.SerializableAttribute()]
        public class getOptRecordStatusResponse
        {

            private int isGeneratedField;

            public int isGenerated
            {
                get
                {
                    return this.isGeneratedField;
                }
                set
                {
                    this.isGeneratedField = value;
                }
            }
        }

        [System.SerializableAttribute()]
        public class getOptRecordPathRequest
        {
            private string recordIdField;

            public string recordId
            {
                get
                {
                    return this.recordIdField;
                }
                set
                {
                    this.recordIdField = value;
                }
            }
        }

        [System.SerializableAttribute()]
        public class getOptRecordPathResponse
        {

            private string optRecordFilePathField;

            public string optRecordFilePath
            {
                get
                {
                    return this.optRecordFilePathField;
                }
                set
                {
                    this.optRecordFilePathField = value;
                }
            }
        }

        /// <summary>
        /// Dates go in as DateTime values through StartDate and EndDate, whose getters are private,
        /// and come back out only as strings through startDate and endDate. The remaining options
        /// are nullable or arrays, so they can be left as null.
        /// </summary>
        [System.SerializableAttribute()]
        public class getOptRecordIdRequest
        {

            private System.DateTime startDateField;

            private System.DateTime endDateField;

            private Nullable<int> optRangeLevelField;

            private long[] statIdsField;

            private Nullable<int> optRoleField;

            private int[] optLevelField;

            private OptType optField;

            private Nullable<int> formatField;

            public System.DateTime StartDate
            {
                private get
                {
                    return this.startDateField;
                }
                set
                {
                    this.startDateField = value;
                }
            }

            /// <summary>
            /// Formats with "yyyy-MM-dd" and no format provider, so the current culture applies and
            /// the time of day is dropped: a StartDate at 23:59 yields only its date part. If
            /// StartDate was never set, the result is DateTime's default value, "0001-01-01".
            /// </summary>
            public string startDate
            {
                get
                {
                    return StartDate.ToString("yyyy-MM-dd");
                }

            }

            public System.DateTime EndDate
            {
                private get
                {
                    return this.endDateField;
                }
                set
                {
                    this.endDateField = value;
                }
            }

            /// <summary>
            /// Uses the same formatting as startDate. Nothing in this class checks that EndDate
            /// falls on or after StartDate, so keeping the range in order is up to the caller.
            /// </summary>
            public string endDate
            {
                get
                {
                    return EndDate.ToString("yyyy-MM-dd");
                }
            }

            public Nullable<int> optRangeLevel
            {
                get
                {
                    return this.optRangeLevelField;
                }
                set
                {
                    this.optRangeLevelField = value;
                }
            }

            /// <summary>
            /// The setters for statIds and optLevel store the caller's array reference itself, so
            /// later changes to that array show through these properties.
            /// </summary>
            public long[] statIds
            {
                get
                {
                    return this.statIdsField;
                }
                set
                {
                    this.statIdsField = value;
                }
            }

            public Nullable<int> optRole
            {
                get
                {
                    return this.optRoleField;
                }
                set
                {
                    this.optRoleField = value;
                }
            }

            public int[] optLevel
            {
                get
                {
                    return this.optLevelField;
                }
                set
                {
                    this.optLevelField = value;
                }
            }

            public OptType opt
            {
                get
                {
                    return this.optField;
                }
                set
                {
                    this.optField = value;
                }
            }

            public Nullable<int> format
            {
                get
                {
                    return this.formatField;
                }
                set
                {
                    this.formatField = value;
                }
            }
        }

        /// <summary>
        /// Holds the single string returned by getOptRecordId, and it stays null on a new instance.
        /// </summary>
        [System.SerializableAttribute()]
        public class getOptRecordIdResponse
        {

            private string reportIdField;

            public string reportId
            {
                get
                {
                    return this.reportIdField;
                }
                set
                {
                    this.reportIdField = value;
                }
            }
        }
    }



}
