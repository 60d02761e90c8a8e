// The keyword and negative-word calls of the TouTiao client's screens (065 KeywordControl, KeywordAdd,
// GroupControl, PlanControl, PlanEditControl, ModulbrilaViaWord, Feed), with their request models, which
// no part holds: written from those callers, with only the members they use. Neither this part's
// endpoints nor 008's Toutiao classes have keyword or negative-word calls, and the ad platform's web
// API is not rebuilt here: each call is a plain stand-in that answers a failed call (EStatus.WebFail,
// no data), as the QianChuan SDK's Tools does; the screens then log the failure for each item.
using System.Collections.Generic;
using KeywordInfo = global::QuaveNor.Toutiao.Model.KeywordInfo;

namespace QuaveNor.Toutiao
{
    public partial class KeyWord
    {
        public static ReturnArray<KeywordInfo> Add(long accountId, KeyWordEdit[] datas) => NotAvailable<KeywordInfo>();

        public static ReturnArray<KeywordInfo> Edit(long accountId, KeyWordEdit[] datas) => NotAvailable<KeywordInfo>();

        public static ReturnArray<KeywordInfo> Delete(long accountId, KeyWordDelete data) => NotAvailable<KeywordInfo>();

        public static ReturnArray<KeywordInfo> List(long accountId, KeyWordList data) => NotAvailable<KeywordInfo>();

        public static ReturnArray<KeyWordSuggest> Suggest(long accountId, KeyWordList data) => NotAvailable<KeyWordSuggest>();

        internal static ReturnArray<T> NotAvailable<T>() where T : class, new()
        {
            return new ReturnArray<T> { Status = EStatus.WebFail, Message = "Toutiao keyword API is not available in this build", Datas = new T[0] };
        }
    }

    public partial class Tools
    {
        /// <summary>
        /// 计划(广告)否定词更新
        /// </summary>
        public static Return<GetPrivativeWordData> UpdatePrivativeWordAd(long accountId, PrivativeWordAdUpdate data) => NotAvailable<GetPrivativeWordData>();

        /// <summary>
        /// 组(广告组)否定词更新
        /// </summary>
        public static Return<GetPrivativeWordData> UpdatePrivativeWordGroup(long accountId, PrivativeWordCampaignUpdate data) => NotAvailable<GetPrivativeWordData>();

        static Return<T> NotAvailable<T>() where T : class, new()
        {
            return new Return<T> { Status = EStatus.WebFail, Message = "Toutiao negative-word API is not available in this build" };
        }
    }

    /// <summary>
    /// The keywords of one plan to add or change.
    /// </summary>
    public class KeyWordEdit
    {
        public long AccountId { get; set; }
        public long PlanId { get; set; }
        public long GroupId { get; set; }
        public List<KeyWords> Keywords { get; set; }
    }

    /// <summary>
    /// One word to add, as 065 KeywordControl collects them per account before it groups them
    /// by plan into KeyWordEdit requests.
    /// </summary>
    public class KeyWordEditL
    {
        public long AccountId { get; set; }
        public long PlanId { get; set; }
        public long GroupId { get; set; }
        public double Bid { get; set; }
        public EMatchType MatchType { get; set; }
        public string Word { get; set; }
    }

    /// <summary>
    /// One keyword of a KeyWordEdit.
    /// </summary>
    public class KeyWords
    {
        public long KeywordId { get; set; }
        public string Word { get; set; }
        public EMatchType MatchType { get; set; }
        public EKeywordBidType BidType { get; set; }
        public double Bid { get; set; }
        public int IsPause { get; set; }
    }

    /// <summary>
    /// The keywords of one plan to delete.
    /// </summary>
    public class KeyWordDelete
    {
        public long PlanId { get; set; }
        public long[] KeywordIds { get; set; }
    }

    /// <summary>
    /// The keyword list request: the plan id.
    /// </summary>
    public class KeyWordList
    {
        public long Id { get; set; }
    }

    /// <summary>
    /// One suggested keyword.
    /// </summary>
    public class KeyWordSuggest
    {
        public string Keyword { get; set; }
        public EMatchType MatchType { get; set; }
    }

    /// <summary>
    /// The negative words of one plan (ad).
    /// </summary>
    public class PrivativeWordAdUpdate
    {
        public long AccountId { get; set; }
        public long AdId { get; set; }
        public string[] PhraseWords { get; set; }
        public string[] PreciseWords { get; set; }
    }

    /// <summary>
    /// The negative words of one group (campaign).
    /// </summary>
    public class PrivativeWordCampaignUpdate
    {
        public long AccountId { get; set; }
        public long CampaignId { get; set; }
        public string[] PhraseWords { get; set; }
        public string[] PreciseWords { get; set; }
    }

    /// <summary>
    /// The negative words GroupControl builds for one group from its stored words.
    /// </summary>
    public class CampaignList
    {
        public long CampaignId { get; set; }
        public string[] PhraseWords { get; set; }
        public string[] PreciseWords { get; set; }
    }

    /// <summary>
    /// The answer of a negative-word update.
    /// </summary>
    public class GetPrivativeWordData
    {
    }
}
