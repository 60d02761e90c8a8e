/*
 * Fetches industry URL recommendations from a remote service. getIndustryUrlRecommend pairs the
 * caller's AuthHeader with a request object in a PostData wrapper and posts its Data() output to a
 * URL built by the inherited BuildUrl. It then returns the reply typed as
 * getIndustryUrlRecommendResponse inside a Result. The nested classes are plain settable data
 * holders for the request, its filters, the response and each returned item. Nothing is shared
 * between calls apart from what the base class holds.
 */
namespace QuaveNor.Baidu.Api {
    using System.Runtime.CompilerServices;
    using Transport;

    /// <summary>
    /// Inherits BuildUrl from serviceBaisc, so the host and path prefix of each call come from the
    /// base class.
    /// </summary>
    public class KeywordSuggestService : serviceBaisc {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<getIndustryUrlRecommendResponse> getIndustryUrlRecommend(AuthHeader header, getIndustryUrlRecommendRequest getIndustryUrlRecommendRequest) {
            // Header and request body are packaged together, so an auth header is always sent with
            // the same payload it was built for.
            PostData<getIndustryUrlRecommendRequest> o = new PostData<getIndustryUrlRecommendRequest>(header, getIndustryUrlRecommendRequest);
            // The endpoint path comes from a resource lookup and BuildUrl gets an empty second
            // argument. The 3 is the last argument to PostWithRetry, and the typed Result is
            // returned to the caller unchanged.
            return HttpPoster.PostWithRetry<getIndustryUrlRecommendResponse>(BuildUrl(ErrorMessages.Resources.mFfaQLI0EL(15332), ""), o.Data(), 3);
        }

        /// <summary>
        /// Request body; any property left unset is passed along in the wrapper as null.
        /// </summary>
        public class getIndustryUrlRecommendRequest {
            public string source {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set;
            }
            /// <summary>
            /// Each filter adds one condition; an empty or null array adds none.
            /// </summary>
            public RecommendFilter[] filters {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set;
            }
            public string query {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set;
            }
        }

        /// <summary>
        /// One filter condition: a field name, a comparison operator and the list of values it is
        /// tested against.
        /// </summary>
        public class RecommendFilter {
            public string @field {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set;
            }
            /// <summary>
            /// The operator is an enum, so only values that KeywordFilterOperator defines can be
            /// set.
            /// </summary>
            public KeywordFilterOperator @operator {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set;
            }
            public string[] values {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set;
            }
        }

        public class getIndustryUrlRecommendResponse {
            /// <summary>
            /// Declared as long, separately from the items array, so it can hold a total that
            /// differs from the number of items returned.
            /// </summary>
            public long totalCount {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set;
            }
            public industryUrlRecommendItem[] industryUrlRecommendItems {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set;
            }
        }

        /// <summary>
        /// One recommended URL with its title, suggested price, source type and traffic figures.
        /// </summary>
        public class industryUrlRecommendItem {
            public string Url {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set;
            }
            public double recommendPrice {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set;
            }
            public string urlTitle {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set;
            }
            public string frequentQuery {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set;
            }
            public string targetingSourceType {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set;
            }
            /// <summary>
            /// Overall monthly average; the PC and mobile breakdowns follow as separate fields.
            /// </summary>
            public long averageMonthPv {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set;
            }
            public long averageMonthPvPc {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set;
            }
            public long averageMonthPvMobile {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set;
            }
            /// <summary>
            /// Show and click are integer counts, stored as long like the page-view fields.
            /// </summary>
            public long Show {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set;
            }
            public long click {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set;
            }
        }
    }
}
