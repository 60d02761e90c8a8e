/*
 * Wraps a set of campaign endpoints as nested operation classes. Each one has a static Post that
 * packs its arguments into a nested Model and hands it, with an endpoint constant from AliConst,
 * to AliGateway.ApiClient, returning the Result<Data> that comes back. The Auth overload goes
 * through PostJsonSourceless and the AuthVelsalix overload goes through PostJsonCore. Shared types
 * such as CampaignType, Targeting, BidType and ScheduleType describe a campaign and appear both in
 * request bodies and in response data. The code keeps no state between calls and imposes no call
 * order; only Targeting's word and url getters and UpdateBudget's budget conversion change data
 * rather than copying it.
 */
using AliGateway;
using QuaveNor.v3;
using System.Linq;

namespace QuaveNor.Ali.Feed
{
    /// <summary>
    /// 计划管理
    /// </summary>
    public class Campaign
    {
        /// <summary>
        /// 新增计划（AddCampaign）
        /// </summary>
        public class AddCampaign
        {
            /// <summary>
            /// Wraps the caller's campaign definitions in a Model and posts them to the AddCampaign
            /// endpoint. The array goes through untouched, so a null or empty array reaches
            /// ApiClient as it is, with no local check. Whatever ApiClient reports comes back
            /// inside the Result, and Data exposes a campaignIds array.
            /// </summary>
            public static Result<Data> Post(Auth auth, CampaignType[] campaignTypes)
            {
                return AliGateway.ApiClient.PostJsonSourceless<Data>(auth, AliConst.AddCampaign, new Model
                {
                    campaignTypes = campaignTypes
                });
            }

            /// <summary>
            /// Sends the same body as the Auth overload, but with AuthVelsalix credentials through
            /// PostJsonCore. Every operation class in this file pairs its overloads this way, and
            /// both overloads of a pair build an identical Model.
            /// </summary>
            public static Result<Data> Post(AuthVelsalix header, CampaignType[] campaignTypes)
            {
                return AliGateway.ApiClient.PostJsonCore<Data>(header, AliConst.AddCampaign, new Model
                {
                    campaignTypes = campaignTypes
                });
            }

            /// <summary>
            /// Request body for AddCampaign, holding only the campaignTypes array. Within each
            /// CampaignType, id is nullable and can stay unset, while adGroupId is a plain long
            /// that always carries a value and is 0 when the caller never assigns it.
            /// </summary>
            [System.Serializable]
            public class Model
            {
                public CampaignType[] campaignTypes { get; set; }
            }

            /// <summary>
            /// Response payload for AddCampaign, a single array of long ids. Most update operations
            /// below use a Data class of exactly this shape.
            /// </summary>
            [System.Serializable]
            public class Data
            {
                public long[] campaignIds { get; set; }
            }
        }

        /// <summary>
        /// 查看计划（AdGroupCampaign）
        /// </summary>
        [System.Serializable]
        public class AdGroupCampaign
        {
            /// <summary>
            /// Pairs one ad group id with an array of campaigns. It is the element type of both
            /// GetCampaignByAdGroupId.Data and GetCampaignIdByAdGroupId.Data. adGroupId is a
            /// non-nullable long, so it reads as 0 rather than null when absent.
            /// </summary>
            public long adGroupId { get; set; }
            public CampaignType[] campaignTypes { get; set; }
        }

        /// <summary>
        /// 查看计划（Objective）
        /// </summary>
        [System.Serializable]
        public class Objective
        {
            /// <summary>
            /// Every value-typed member here is nullable and every other member is a string, so
            /// each field of an Objective may be left unset. Nothing in this class checks or links
            /// the fields to one another.
            /// </summary>
            public string targetUrl { get; set; }
            public string schemeUrl { get; set; }
            public long? siteId { get; set; }
            public long? appKey { get; set; }
            public long? packageKey { get; set; }
            public string appName { get; set; }
            public int? convertType { get; set; }
            public long? adConvertId { get; set; }
            public int? deepConvertType { get; set; }
            public string downloadUrl { get; set; }
            public string packageName { get; set; }
            public string versionName { get; set; }
            public string developer { get; set; }
            public string permission { get; set; }
            public string privacy { get; set; }
            public string updateTime { get; set; }
            public string appLogo { get; set; }
        }

        /// <summary>
        /// 查看计划（ScheduleType）
        /// </summary>
        [System.Serializable]
        public class ScheduleType
        {
            /// <summary>
            /// startDate and endDate are nullable ints, and each weekday has its own string. No
            /// formatting or validation happens here, so UpdateDateAndPeriod sends exactly what the
            /// caller put in.
            /// </summary>
            public int? startDate { get; set; }
            public int? endDate { get; set; }
            public string monday { get; set; }
            public string tuesday { get; set; }
            public string wednesday { get; set; }
            public string thursday { get; set; }
            public string friday { get; set; }
            public string saturday { get; set; }
            public string sunday { get; set; }
        }

        /// <summary>
        /// 查看计划（BidType）
        /// </summary>
        [System.Serializable]
        public class BidType
        {
            /// <summary>
            /// bid, optBid and deepBid are strings rather than numbers, so the caller decides how
            /// amounts are written. The other settings are nullable ints that can stay unset. The
            /// same type is the body field for both UpdateBid and UpdateBidByPercentage.
            /// </summary>
            public string bid { get; set; }
            public string optBid { get; set; }
            public int? bidStage { get; set; }
            public int? operateNum { get; set; }
            public int? percentage { get; set; }
            public int? slotBidding { get; set; }
            public string deepBid { get; set; }
            public int? deepConvertStrategy { get; set; }
            public int? skipFirstStage { get; set; }
        }

        /// <summary>
        /// 查看计划（CampaignType）
        /// </summary>
        [System.Serializable]
        public class CampaignType
        {
            /// <summary>
            /// id is nullable but adGroupId is not, so every CampaignType always carries an ad
            /// group id, defaulting to 0. budget is a string here, as it is in UpdateBudget's
            /// Model. objectives, targetings and bids are arrays, and each may be null.
            /// </summary>
            public long? id { get; set; }
            public long adGroupId { get; set; }
            public string name { get; set; }
            public int? type { get; set; }
            public bool? paused { get; set; }
            public int? state { get; set; }
            public int? optTarget { get; set; }
            public int? delivery { get; set; }
            public Objective[] objectives { get; set; }
            public string trackArgs { get; set; }
            public Targeting[] targetings { get; set; }
            public string budget { get; set; }
            public ScheduleType schedule { get; set; }
            public int? chargeType { get; set; }
            public BidType[] bids { get; set; }
            public int? anxtStatus { get; set; }
            public bool? enableAnxt { get; set; }
            public int? index { get; set; }
        }

        /// <summary>
        /// 查看计划（Targeting）
        /// </summary>
        [System.Serializable]
        public class Targeting
        {
            /// <summary>
            /// Hold explicitly assigned word and url arrays. While either stays null, its getter
            /// falls back to building a value from words or urls.
            /// </summary>
            private string[] _word;
            private string[] _url;

            /// <summary>
            /// all_region (string) and allRegion (int?) are separate properties. Setting one leaves
            /// the other unchanged, and nothing here keeps them in step.
            /// </summary>
            public long? targetingPackageId { get; set; }
            public AudienceType[] audiences { get; set; }
            public string audienceTargeting { get; set; }
            public string all_region { get; set; }
            public int? allRegion { get; set; }
            public string regionPeople { get; set; }
            public int[] region { get; set; }
            public string gender { get; set; }
            public string age { get; set; }
            public int[] interest { get; set; }
            /// <summary>
            /// word is computed on each read. An explicitly set array wins, otherwise the text of
            /// each entry in words is used, otherwise the result is null.
            /// </summary>
            public string[] word
            {
                get
                {
                    // Any non-null assigned array takes precedence, even an empty one. Assigning
                    // an empty array therefore hides a non-empty words list.
                    if (_word != null)
                        return _word;

                    // Projects each Word to its word text, in order. For example, words holding
                    // {source 1, "a"} and {source 2, "b"} yields ["a", "b"]. Each read allocates a
                    // new array, so changing that array does not change words.
                    if (words != null && words.Length > 0)
                        return words.Select(o => o.word).ToArray();

                    // Reached when nothing was assigned and words is null or empty. An empty words
                    // array gives null here, not an empty array.
                    return null;
                }

                set
                {
                    // Only the backing field changes; words is left alone. Assigning null
                    // re-enables the fallback to words on the next read.
                    _word = value;
                }
            }

            /// <summary>
            /// Richer form of word, where each entry pairs a source int with the text. word reads
            /// from it only when no explicit word array is set.
            /// </summary>
            public Word[] words { get; set; }
            /// <summary>
            /// url mirrors word exactly: an assigned array wins, otherwise the url of each TUrl in
            /// urls is used, otherwise the result is null.
            /// </summary>
            public string[] url
            {
                get
                {
                    // A non-null assigned array, even an empty one, is returned before urls is
                    // consulted.
                    if (_url != null)
                        return _url;

                    // Builds a new array in urls order, e.g. entries with urls "x" and "y" give
                    // ["x", "y"]. The source values are dropped.
                    if (urls != null && urls.Length > 0)
                        return urls.Select(o => o.url).ToArray();

                    // Null when nothing was assigned and urls is null or empty.
                    return null;
                }

                set
                {
                    // Writes only the backing field; urls is unchanged, and assigning null
                    // restores the fallback.
                    _url = value;
                }
            }

            /// <summary>
            /// Source list for url when no explicit url array is set. Each entry keeps its source
            /// int alongside the text.
            /// </summary>
            public TUrl[] urls { get; set; }
            public string[] app { get; set; }
            public long[] appcategory { get; set; }
            public string networkEnv { get; set; }
            public int? intelliTargeting { get; set; }
            public string platform { get; set; }
            public int? convertFilter { get; set; }
            public int? autoExpand { get; set; }
            public int? autoTargeting { get; set; }
        }

        /// <summary>
        /// 查看计划（AudienceType）
        /// </summary>
        [System.Serializable]
        public class AudienceType
        {
            /// <summary>
            /// Both members are nullable, so an entry may carry an audience id without a mode or
            /// the reverse. UpdateAudience sends an array of these.
            /// </summary>
            public long? audience { get; set; }
            public int? mode { get; set; }
        }

        /// <summary>
        /// 查看计划（Word）
        /// </summary>
        [System.Serializable]
        public class Word
        {
            /// <summary>
            /// source is a non-nullable int, so it is 0 when unset. Targeting.word keeps only the
            /// word text.
            /// </summary>
            public int source { get; set; }
            public string word { get; set; }
        }

        /// <summary>
        /// 查看计划（TUrl）
        /// </summary>
        [System.Serializable]
        public class TUrl
        {
            /// <summary>
            /// Same shape as Word, holding a url instead. Targeting.url keeps only the url text.
            /// </summary>
            public int source { get; set; }
            public string url { get; set; }
        }

        /// <summary>
        /// 删除计划（DeleteCampaign）
        /// </summary>
        public class DeleteCampaign
        {
            /// <summary>
            /// Posts the campaign ids to the DeleteCampaign endpoint. The ids array is passed
            /// through without local checks for null, empty input or duplicates.
            /// </summary>
            public static Result<Data> Post(Auth auth, long[] campaignIds)
            {
                return AliGateway.ApiClient.PostJsonSourceless<Data>(auth, AliConst.DeleteCampaign, new Model
                {
                    campaignIds = campaignIds
                });
            }

            /// <summary>
            /// Deletes the campaigns with the given ids using AuthVelsalix credentials.
            /// </summary>
            public static Result<Data> Post(AuthVelsalix header, long[] campaignIds)
            {
                return AliGateway.ApiClient.PostJsonCore<Data>(header, AliConst.DeleteCampaign, new Model
                {
                    campaignIds = campaignIds
                });
            }

            /// <summary>
            /// Request body for both DeleteCampaign overloads: just the campaignIds array.
            /// </summary>
            [System.Serializable]
            public class Model
            {
                public long[] campaignIds { get; set; }
            }

            /// <summary>
            /// Response payload for DeleteCampaign: an array of long ids.
            /// </summary>
            [System.Serializable]
            public class Data
            {
                public long[] campaignIds { get; set; }
            }
        }

        /// <summary>
        /// 查看计划（GetCampaignByAdGroupId）
        /// </summary>
        public class GetCampaignByAdGroupId
        {
            /// <summary>
            /// Posts ad group ids to the GetCampaignByAdGroupId endpoint. The Model and Data shapes
            /// match GetCampaignIdByAdGroupId; only the AliConst constant differs.
            /// </summary>
            public static Result<Data> Post(Auth auth, long[] adGroupIds)
            {
                return AliGateway.ApiClient.PostJsonSourceless<Data>(auth, AliConst.GetCampaignByAdGroupId, new Model
                {
                    adGroupIds = adGroupIds
                });
            }

            /// <summary>
            /// This is the AuthVelsalix form of the ad group lookup.
            /// </summary>
            public static Result<Data> Post(AuthVelsalix header, long[] adGroupIds)
            {
                return AliGateway.ApiClient.PostJsonCore<Data>(header, AliConst.GetCampaignByAdGroupId, new Model
                {
                    adGroupIds = adGroupIds
                });
            }

            [System.Serializable]
            public class Model
            {
                public long[] adGroupIds { get; set; }
            }

            /// <summary>
            /// Each AdGroupCampaign element pairs an ad group id with a CampaignType array, so
            /// results are grouped by ad group rather than flattened.
            /// </summary>
            [System.Serializable]
            public class Data
            {
                public AdGroupCampaign[] adGroupCampaigns { get; set; }
            }
        }

        /// <summary>
        /// 查看计划（GetCampaignByCampaignId）
        /// </summary>
        public class GetCampaignByCampaignId
        {
            /// <summary>
            /// Looks up full CampaignType records by id through the GetCampaignByCampaignId
            /// endpoint. The ids are sent unchanged, with no local deduplication.
            /// </summary>
            public static Result<Data> Post(Auth auth, long[] campaignIds)
            {
                return AliGateway.ApiClient.PostJsonSourceless<Data>(auth, AliConst.GetCampaignByCampaignId, new Model
                {
                    campaignIds = campaignIds
                });
            }

            /// <summary>
            /// This is the AuthVelsalix form of the campaign id lookup.
            /// </summary>
            public static Result<Data> Post(AuthVelsalix header, long[] campaignIds)
            {
                return AliGateway.ApiClient.PostJsonCore<Data>(header, AliConst.GetCampaignByCampaignId, new Model
                {
                    campaignIds = campaignIds
                });
            }

            [System.Serializable]
            public class Model
            {
                public long[] campaignIds { get; set; }
            }

            /// <summary>
            /// Full campaign records, targetings included. Their word and url getters derive from
            /// words and urls whenever no explicit array was set.
            /// </summary>
            [System.Serializable]
            public class Data
            {
                public CampaignType[] campaignTypes { get; set; }
            }
        }

        /// <summary>
        /// 查看计划（GetCampaignIdByAdGroupId）
        /// </summary>
        public class GetCampaignIdByAdGroupId
        {
            /// <summary>
            /// Same request and response shapes as GetCampaignByAdGroupId, posted to the
            /// GetCampaignIdByAdGroupId endpoint instead.
            /// </summary>
            public static Result<Data> Post(Auth auth, long[] adGroupIds)
            {
                return AliGateway.ApiClient.PostJsonSourceless<Data>(auth, AliConst.GetCampaignIdByAdGroupId, new Model
                {
                    adGroupIds = adGroupIds
                });
            }

            /// <summary>
            /// This is the AuthVelsalix form of the campaign id by ad group lookup.
            /// </summary>
            public static Result<Data> Post(AuthVelsalix header, long[] adGroupIds)
            {
                return AliGateway.ApiClient.PostJsonCore<Data>(header, AliConst.GetCampaignIdByAdGroupId, new Model
                {
                    adGroupIds = adGroupIds
                });
            }

            [System.Serializable]
            public class Model
            {
                public long[] adGroupIds { get; set; }
            }

            [System.Serializable]
            public class Data
            {
                /// <summary>
                /// Same AdGroupCampaign element type as GetCampaignByAdGroupId.Data. Nothing here
                /// limits which CampaignType fields are filled.
                /// </summary>
                public AdGroupCampaign[] adGroupCampaigns { get; set; }
            }
        }

        /// <summary>
        /// 修改计划（UpdateAge）
        /// </summary>
        public class UpdateAge
        {
            /// <summary>
            /// Sends one string target for all listed campaign ids to the UpdateAge endpoint. The
            /// string is forwarded as given, with no parsing or validation.
            /// </summary>
            public static Result<Data> Post(Auth auth, long[] campaignIds, string target)
            {
                return AliGateway.ApiClient.PostJsonSourceless<Data>(auth, AliConst.UpdateAge, new Model
                {
                    campaignIds = campaignIds,
                    target = target
                });
            }

            public static Result<Data> Post(AuthVelsalix header, long[] campaignIds, string target)
            {
                return AliGateway.ApiClient.PostJsonCore<Data>(header, AliConst.UpdateAge, new Model
                {
                    campaignIds = campaignIds,
                    target = target
                });
            }

            [System.Serializable]
            public class Model
            {
                public long[] campaignIds { get; set; }
                public string target { get; set; }
            }

            [System.Serializable]
            public class Data
            {
                public long[] campaignIds { get; set; }
            }
        }

        /// <summary>
        /// 修改计划（UpdateAudience）
        /// </summary>
        public class UpdateAudience
        {
            /// <summary>
            /// Sends a string target together with an AudienceType array for the listed campaigns.
            /// All three values go into the Model unchanged.
            /// </summary>
            public static Result<Data> Post(Auth auth, long[] campaignIds, string target, AudienceType[] audiences)
            {
                return AliGateway.ApiClient.PostJsonSourceless<Data>(auth, AliConst.UpdateAudience, new Model
                {
                    campaignIds = campaignIds,
                    target = target,
                    audiences = audiences
                });
            }

            public static Result<Data> Post(AuthVelsalix header, long[] campaignIds, string target, AudienceType[] audiences)
            {
                return AliGateway.ApiClient.PostJsonCore<Data>(header, AliConst.UpdateAudience, new Model
                {
                    campaignIds = campaignIds,
                    target = target,
                    audiences = audiences
                });
            }

            /// <summary>
            /// Request body for UpdateAudience. A null audiences array is not replaced with an
            /// empty one.
            /// </summary>
            [System.Serializable]
            public class Model
            {
                public long[] campaignIds { get; set; }
                public string target { get; set; }
                public AudienceType[] audiences { get; set; }
            }

            [System.Serializable]
            public class Data
            {
                public long[] campaignIds { get; set; }
            }
        }

        /// <summary>
        /// 修改计划（UpdateBid）
        /// </summary>
        public class UpdateBid
        {
            /// <summary>
            /// Posts a single BidType that applies to every listed campaign id, using the UpdateBid
            /// endpoint.
            /// </summary>
            public static Result<Data> Post(Auth auth, long[] campaignIds, BidType bidType)
            {
                return AliGateway.ApiClient.PostJsonSourceless<Data>(auth, AliConst.UpdateBid, new Model
                {
                    campaignIds = campaignIds,
                    bidType = bidType
                });
            }

            public static Result<Data> Post(AuthVelsalix header, long[] campaignIds, BidType bidType)
            {
                return AliGateway.ApiClient.PostJsonCore<Data>(header, AliConst.UpdateBid, new Model
                {
                    campaignIds = campaignIds,
                    bidType = bidType
                });
            }

            [System.Serializable]
            public class Model
            {
                public long[] campaignIds { get; set; }
                public BidType bidType { get; set; }
            }

            [System.Serializable]
            public class Data
            {
                public long[] campaignIds { get; set; }
            }
        }

        /// <summary>
        /// 修改计划（UpdateBidByPercentage）
        /// </summary>
        public class UpdateBidByPercentage
        {
            /// <summary>
            /// Same Model shape as UpdateBid; only the AliConst endpoint differs. Here the
            /// BidType's percentage member sits alongside the bid strings.
            /// </summary>
            public static Result<Data> Post(Auth auth, long[] campaignIds, BidType bidType)
            {
                return AliGateway.ApiClient.PostJsonSourceless<Data>(auth, AliConst.UpdateBidByPercentage, new Model
                {
                    campaignIds = campaignIds,
                    bidType = bidType
                });
            }

            public static Result<Data> Post(AuthVelsalix header, long[] campaignIds, BidType bidType)
            {
                return AliGateway.ApiClient.PostJsonCore<Data>(header, AliConst.UpdateBidByPercentage, new Model
                {
                    campaignIds = campaignIds,
                    bidType = bidType
                });
            }

            [System.Serializable]
            public class Model
            {
                public long[] campaignIds { get; set; }
                public BidType bidType { get; set; }
            }

            [System.Serializable]
            public class Data
            {
                public long[] campaignIds { get; set; }
            }
        }

        /// <summary>
        /// 修改计划（UpdateBudget）
        /// </summary>
        public class UpdateBudget
        {
            /// <summary>
            /// A budget of exactly -1 becomes the string "MIN"; any other value goes through
            /// double.ToString(), which follows the current culture. For example, 150.5 gives
            /// "150.5" under an invariant culture but "150,5" under a culture that uses a comma
            /// separator. -2 gives "-2", not "MIN". force defaults to true and is sent as
            /// forceBudget.
            /// </summary>
            public static Result<Data> Post(Auth auth, long[] campaignIds, double budget, bool force = true)
            {
                // The comparison is an exact double equality, so -1.0 maps to "MIN" but -0.9999 is
                // formatted as a number.
                return AliGateway.ApiClient.PostJsonSourceless<Data>(auth, AliConst.UpdateBudget, new Model
                {
                    campaignIds = campaignIds,
                    budget = budget == -1 ? "MIN" : budget.ToString(),
                    forceBudget = force
                });
            }

            /// <summary>
            /// Same budget mapping and forceBudget default as the Auth overload, sent through
            /// PostJsonCore.
            /// </summary>
            public static Result<Data> Post(AuthVelsalix header, long[] campaignIds, double budget, bool force = true)
            {
                return AliGateway.ApiClient.PostJsonCore<Data>(header, AliConst.UpdateBudget, new Model
                {
                    campaignIds = campaignIds,
                    budget = budget == -1 ? "MIN" : budget.ToString(),
                    forceBudget = force
                });
            }

            /// <summary>
            /// budget is a string so it can hold either "MIN" or a formatted number. forceBudget is
            /// a non-nullable bool, so it always has a value.
            /// </summary>
            [System.Serializable]
            public class Model
            {
                public long[] campaignIds { get; set; }
                public string budget { get; set; }
                public bool forceBudget { get; set; }
            }

            [System.Serializable]
            public class Data
            {
                public long[] campaignIds { get; set; }
            }
        }

        /// <summary>
        /// 修改计划（UpdateCampaign）
        /// </summary>
        public class UpdateCampaign
        {
            /// <summary>
            /// Sends whole CampaignType records to the UpdateCampaign endpoint. The Model matches
            /// AddCampaign's, and nothing here checks that each record's nullable id is set.
            /// </summary>
            public static Result<Data> Post(Auth auth, CampaignType[] campaignTypes)
            {
                return AliGateway.ApiClient.PostJsonSourceless<Data>(auth, AliConst.UpdateCampaign, new Model
                {
                    campaignTypes = campaignTypes
                });
            }

            public static Result<Data> Post(AuthVelsalix header, CampaignType[] campaignTypes)
            {
                return AliGateway.ApiClient.PostJsonCore<Data>(header, AliConst.UpdateCampaign, new Model
                {
                    campaignTypes = campaignTypes
                });
            }

            [System.Serializable]
            public class Model
            {
                public CampaignType[] campaignTypes { get; set; }
            }

            [System.Serializable]
            public class Data
            {
                public long[] campaignIds { get; set; }
            }
        }

        /// <summary>
        /// 修改计划（UpdateConvertfilter）
        /// </summary>
        public class UpdateConvertfilter
        {
            /// <summary>
            /// Sends an int target for the listed campaigns to the UpdateConvertfilter endpoint.
            /// The int is non-nullable, so 0 is sent when the caller passes 0.
            /// </summary>
            public static Result<Data> Post(Auth auth, long[] campaignIds, int target)
            {
                return AliGateway.ApiClient.PostJsonSourceless<Data>(auth, AliConst.UpdateConvertfilter, new Model
                {
                    campaignIds = campaignIds,
                    target = target
                });
            }

            public static Result<Data> Post(AuthVelsalix header, long[] campaignIds, int target)
            {
                return AliGateway.ApiClient.PostJsonCore<Data>(header, AliConst.UpdateConvertfilter, new Model
                {
                    campaignIds = campaignIds,
                    target = target
                });
            }

            [System.Serializable]
            public class Model
            {
                public long[] campaignIds { get; set; }
                public int target { get; set; }
            }

            [System.Serializable]
            public class Data
            {
                public long[] campaignIds { get; set; }
            }
        }

        /// <summary>
        /// 修改计划（UpdateDateAndPeriod）
        /// </summary>
        public class UpdateDateAndPeriod
        {
            /// <summary>
            /// Sends one ScheduleType applied to every listed campaign id. The schedule object is
            /// forwarded as given, so its unset nullable fields stay null.
            /// </summary>
            public static Result<Data> Post(Auth auth, long[] campaignIds, ScheduleType schedule)
            {
                return AliGateway.ApiClient.PostJsonSourceless<Data>(auth, AliConst.UpdateDateAndPeriod, new Model
                {
                    campaignIds = campaignIds,
                    schedule = schedule
                });
            }

            public static Result<Data> Post(AuthVelsalix header, long[] campaignIds, ScheduleType schedule)
            {
                return AliGateway.ApiClient.PostJsonCore<Data>(header, AliConst.UpdateDateAndPeriod, new Model
                {
                    campaignIds = campaignIds,
                    schedule = schedule
                });
            }

            [System.Serializable]
            public class Model
            {
                public long[] campaignIds { get; set; }
                public ScheduleType schedule { get; set; }
            }

            [System.Serializable]
            public class Data
            {
                public long[] campaignIds { get; set; }
            }
        }

        /// <summary>
        /// 修改计划（UpdateGender）
        /// </summary>
        public class UpdateGender
        {
            /// <summary>
            /// Same shape as UpdateAge, using the UpdateGender endpoint: a string target passed
            /// through unchanged.
            /// </summary>
            public static Result<Data> Post(Auth auth, long[] campaignIds, string target)
            {
                return AliGateway.ApiClient.PostJsonSourceless<Data>(auth, AliConst.UpdateGender, new Model
                {
                    campaignIds = campaignIds,
                    target = target
                });
            }

            public static Result<Data> Post(AuthVelsalix header, long[] campaignIds, string target)
            {
                return AliGateway.ApiClient.PostJsonCore<Data>(header, AliConst.UpdateGender, new Model
                {
                    campaignIds = campaignIds,
                    target = target
                });
            }

            [System.Serializable]
            public class Model
            {
                public long[] campaignIds { get; set; }
                public string target { get; set; }
            }

            [System.Serializable]
            public class Data
            {
                public long[] campaignIds { get; set; }
            }
        }

        /// <summary>
        /// 修改计划（UpdateIntelli）
        /// </summary>
        public class UpdateIntelli
        {
            /// <summary>
            /// Same shape as UpdateConvertfilter, using the UpdateIntelli endpoint: a non-nullable
            /// int target.
            /// </summary>
            public static Result<Data> Post(Auth auth, long[] campaignIds, int target)
            {
                return AliGateway.ApiClient.PostJsonSourceless<Data>(auth, AliConst.UpdateIntelli, new Model
                {
                    campaignIds = campaignIds,
                    target = target
                });
            }

            public static Result<Data> Post(AuthVelsalix header, long[] campaignIds, int target)
            {
                return AliGateway.ApiClient.PostJsonCore<Data>(header, AliConst.UpdateIntelli, new Model
                {
                    campaignIds = campaignIds,
                    target = target
                });
            }

            [System.Serializable]
            public class Model
            {
                public long[] campaignIds { get; set; }
                public int target { get; set; }
            }

            [System.Serializable]
            public class Data
            {
                public long[] campaignIds { get; set; }
            }
        }

        /// <summary>
        /// 修改计划（UpdateNetworkEnv）
        /// </summary>
        public class UpdateNetworkEnv
        {
            /// <summary>
            /// String target for the UpdateNetworkEnv endpoint, forwarded without parsing.
            /// </summary>
            public static Result<Data> Post(Auth auth, long[] campaignIds, string target)
            {
                return AliGateway.ApiClient.PostJsonSourceless<Data>(auth, AliConst.UpdateNetworkEnv, new Model
                {
                    campaignIds = campaignIds,
                    target = target
                });
            }

            public static Result<Data> Post(AuthVelsalix header, long[] campaignIds, string target)
            {
                return AliGateway.ApiClient.PostJsonCore<Data>(header, AliConst.UpdateNetworkEnv, new Model
                {
                    campaignIds = campaignIds,
                    target = target
                });
            }

            [System.Serializable]
            public class Model
            {
                public long[] campaignIds { get; set; }
                public string target { get; set; }
            }

            [System.Serializable]
            public class Data
            {
                public long[] campaignIds { get; set; }
            }
        }

        /// <summary>
        /// 修改计划（UpdatePaused）
        /// </summary>
        public class UpdatePaused
        {
            /// <summary>
            /// Sets paused to one value for all listed campaigns. The bool is non-nullable, so
            /// false is always sent explicitly rather than left out.
            /// </summary>
            public static Result<Data> Post(Auth auth, long[] campaignIds, bool paused)
            {
                return AliGateway.ApiClient.PostJsonSourceless<Data>(auth, AliConst.UpdatePaused, new Model
                {
                    campaignIds = campaignIds,
                    paused = paused
                });
            }

            public static Result<Data> Post(AuthVelsalix header, long[] campaignIds, bool paused)
            {
                return AliGateway.ApiClient.PostJsonCore<Data>(header, AliConst.UpdatePaused, new Model
                {
                    campaignIds = campaignIds,
                    paused = paused
                });
            }

            [System.Serializable]
            public class Model
            {
                public long[] campaignIds { get; set; }
                public bool paused { get; set; }
            }

            [System.Serializable]
            public class Data
            {
                public long[] campaignIds { get; set; }
            }
        }

        /// <summary>
        /// 修改计划（UpdatePlatform）
        /// </summary>
        public class UpdatePlatform
        {
            /// <summary>
            /// String target for the UpdatePlatform endpoint, forwarded without parsing.
            /// </summary>
            public static Result<Data> Post(Auth auth, long[] campaignIds, string target)
            {
                return AliGateway.ApiClient.PostJsonSourceless<Data>(auth, AliConst.UpdatePlatform, new Model
                {
                    campaignIds = campaignIds,
                    target = target
                });
            }

            public static Result<Data> Post(AuthVelsalix header, long[] campaignIds, string target)
            {
                return AliGateway.ApiClient.PostJsonCore<Data>(header, AliConst.UpdatePlatform, new Model
                {
                    campaignIds = campaignIds,
                    target = target
                });
            }

            [System.Serializable]
            public class Model
            {
                public long[] campaignIds { get; set; }
                public string target { get; set; }
            }

            [System.Serializable]
            public class Data
            {
                public long[] campaignIds { get; set; }
            }
        }

        /// <summary>
        /// 修改计划（UpdateRegion）
        /// </summary>
        public class UpdateRegion
        {
            /// <summary>
            /// Sends allRegion, region and regionPeople together for the listed campaigns.
            /// allRegion is a plain int here, unlike Targeting's nullable allRegion, so it always
            /// has a value. region may be null and is not checked against allRegion.
            /// </summary>
            public static Result<Data> Post(Auth auth, long[] campaignIds, int allRegion, int[] region, string regionPeople)
            {
                return AliGateway.ApiClient.PostJsonSourceless<Data>(auth, AliConst.UpdateRegion, new Model
                {
                    campaignIds = campaignIds,
                    allRegion = allRegion,
                    region = region,
                    regionPeople = regionPeople
                });
            }

            public static Result<Data> Post(AuthVelsalix header, long[] campaignIds, int allRegion, int[] region, string regionPeople)
            {
                return AliGateway.ApiClient.PostJsonCore<Data>(header, AliConst.UpdateRegion, new Model
                {
                    campaignIds = campaignIds,
                    allRegion = allRegion,
                    region = region,
                    regionPeople = regionPeople
                });
            }

            /// <summary>
            /// Request body for UpdateRegion. The int[] region and the string regionPeople are
            /// forwarded as given, with no cross-checks against allRegion.
            /// </summary>
            [System.Serializable]
            public class Model
            {
                public long[] campaignIds { get; set; }
                public int allRegion { get; set; }
                public int[] region { get; set; }
                public string regionPeople { get; set; }
            }

            [System.Serializable]
            public class Data
            {
                public long[] campaignIds { get; set; }
            }
        }

    }
}
