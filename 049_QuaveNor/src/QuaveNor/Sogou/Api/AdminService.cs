/*
 * Wraps two account-listing calls to the Sogou API. Each public method builds a PostData around
 * the caller's AuthHeader and sets the request object as its body. It then resolves a route from
 * ApiRoutes.EndpointTable, turns that route into a full address with the inherited BuildUrl, and
 * passes the payload to HttpHelpers.SogouRequestClient.PostWithRetry. The Result from that call is
 * returned unchanged. The nested classes are the request and response shapes, and both responses
 * carry pages of the shared AccountTypeVo. The service keeps no state of its own, so the two
 * methods can be called in any order.
 */
using System;


namespace QuaveNor.Sogou.Api
{
    public class AdminService : serviceBaisc
    {
        /// <summary>
        /// The header goes in through the PostData constructor, and body is assigned before Data()
        /// is called, so the payload is produced only after the request is attached. The value 5254
        /// is only a key into EndpointTable, and 3 is passed to PostWithRetry as it stands.
        /// </summary>
        public Result<getAccountsByAgentResponse> getAccountsByAgent(AuthHeader header, getAccountsByAgentRequest dataReq)
        {
            PostData<getAccountsByAgentRequest> postData = new PostData<getAccountsByAgentRequest>(header);
            postData.body = dataReq;
            return HttpHelpers.SogouRequestClient.PostWithRetry<getAccountsByAgentResponse>(BuildUrl(ApiRoutes.EndpointTable.GetString(5254)), postData.Data(), 3);
        }

        /// <summary>
        /// Follows the same steps as getAccountsByAgent and differs only in the EndpointTable key
        /// and the request and response types. Nothing here catches or inspects the outcome, so any
        /// failure reaches the caller through the returned Result.
        /// </summary>
        public Result<getAccountsByAdminResponse> getAccountsByAdmin(AuthHeader header, getAccountsByAdminRequest dataReq)
        {
            PostData<getAccountsByAdminRequest> postData = new PostData<getAccountsByAdminRequest>(header);
            postData.body = dataReq;
            return HttpHelpers.SogouRequestClient.PostWithRetry<getAccountsByAdminResponse>(BuildUrl(ApiRoutes.EndpointTable.GetString(5294)), postData.Data(), 3);
        }

        /// <summary>
        /// Paging values are nullable here, so a caller can leave pageSize and pageNo as null
        /// instead of 0. In getAccountsByAdminRequest the same fields are plain ints that start at
        /// 0.
        /// </summary>
        [System.SerializableAttribute()]
        public class getAccountsByAgentRequest
        {
            private Nullable<int> pagesizeField;

            private Nullable<int> pagenoField;

            private OptType optField;

            public Nullable<int> pageSize
            {
                get
                {
                    return this.pagesizeField;
                }
                set
                {
                    this.pagesizeField = value;
                }
            }

            public Nullable<int> pageNo
            {
                get
                {
                    return this.pagenoField;
                }
                set
                {
                    this.pagenoField = value;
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
        }

        /// <summary>
        /// The paging counters are plain ints, so a counter that was never assigned cannot be told
        /// apart from a real 0. accountTypeVos is a reference that stays null until it is set.
        /// </summary>
        [System.SerializableAttribute()]
        public class getAccountsByAgentResponse
        {

            private int totalCountField;

            private int pageSizeField;

            private int pageNoField;

            private AccountTypeVo[] accountTypeVosField;


            public int totalCount
            {
                get
                {
                    return this.totalCountField;
                }
                set
                {
                    this.totalCountField = value;
                }
            }

            public int pageSize
            {
                get
                {
                    return this.pageSizeField;
                }
                set
                {
                    this.pageSizeField = value;
                }
            }

            public int pageNo
            {
                get
                {
                    return this.pageNoField;
                }
                set
                {
                    this.pageNoField = value;
                }
            }

            public AccountTypeVo[] accountTypeVos
            {
                get
                {
                    return this.accountTypeVosField;
                }
                set
                {
                    this.accountTypeVosField = value;
                }
            }
        }

        /// <summary>
        /// Describes one account entry and is used by both response types in this class.
        /// updateDateTime is a non-nullable DateTime, so when it is unset it reads as DateTime's
        /// default (year 1, midnight) and never as null.
        /// </summary>
        [System.SerializableAttribute()]
        public class AccountTypeVo
        {
            private string usernameField;

            private string companyField;

            private OptType optField;

            private System.DateTime updateDateTimeField;

            public string username
            {
                get
                {
                    return this.usernameField;
                }
                set
                {
                    this.usernameField = value;
                }
            }

            public string company
            {
                get
                {
                    return this.companyField;
                }
                set
                {
                    this.companyField = value;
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

            public System.DateTime updateDateTime
            {
                get
                {
                    return this.updateDateTimeField;
                }
                set
                {
                    this.updateDateTimeField = value;
                }
            }
        }

        /// <summary>
        /// Unlike the agent request, pageSize and pageNo here are non-nullable ints, so a new
        /// instance holds 0 for both until they are assigned.
        /// </summary>
        [System.SerializableAttribute()]
        public class getAccountsByAdminRequest
        {
            private int pagesizeField;

            private int pagenoField;

            private OptType optField;

            public int pageSize
            {
                get
                {
                    return this.pagesizeField;
                }
                set
                {
                    this.pagesizeField = value;
                }
            }

            public int pageNo
            {
                get
                {
                    return this.pagenoField;
                }
                set
                {
                    this.pagenoField = value;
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
        }

        /// <summary>
        /// These counters are nullable, the reverse of the agent pair. Code that reads totalCount,
        /// pageSize or pageNo must handle null, for example with totalCount ?? 0 before doing
        /// arithmetic.
        /// </summary>
        [System.SerializableAttribute()]
        public class getAccountsByAdminResponse
        {

            private Nullable<int> totalCountField;

            private Nullable<int> pageSizeField;

            private Nullable<int> pageNoField;

            private AccountTypeVo[] accountTypeVosField;


            public Nullable<int> totalCount
            {
                get
                {
                    return this.totalCountField;
                }
                set
                {
                    this.totalCountField = value;
                }
            }

            public Nullable<int> pageSize
            {
                get
                {
                    return this.pageSizeField;
                }
                set
                {
                    this.pageSizeField = value;
                }
            }

            public Nullable<int> pageNo
            {
                get
                {
                    return this.pageNoField;
                }
                set
                {
                    this.pageNoField = value;
                }
            }

            public AccountTypeVo[] accountTypeVos
            {
                get
                {
                    return this.accountTypeVosField;
                }
                set
                {
                    this.accountTypeVosField = value;
                }
            }
        }
    }


}
