/*
 * Wraps a QH360 keywordInfo record so it can be read through the shared keyword interface, and
 * turns shared KeywordEdit arrays into the keywordAddInfo and keywordUpdateInfo shapes used by the
 * QH360 keyword service. Most properties forward a field of the wrapped Value. Match type and
 * status are translated through ToMatchType and StatusManager, and the many members this adapter
 * leaves empty return null. ToModel copies only the filled members into a KeywordInfo tagged with
 * the QH360 platform id. The two converters map the same edit fields but handle missing ids and
 * prices differently.
 */
using System;
using QuaveNor.Interface;
using QuaveNor.Model;
using QuaveNor.MyStatus;
using static QuaveNor.QH360.Api.KeywordService;
using Prilarix.Common;

namespace QuaveNor.QH360.Adapter
{
    public class AdapterKeyword : BasicAdapterQH360<keywordInfo>, IKeywordInfo, global::QuaveNor.Interface.ISDKModel<KeywordInfo>
    {
        public AdapterKeyword(keywordInfo value) : base(value)
        {
        }

        public long? KeywordId => Value.id;

        public long? GroupId => Value.groupId;

        public string Keyword => Value.word;

        public double? Price => Value.price;

        /// <summary>
        /// The raw matchType is passed through ToMatchType, which the converters below also call on
        /// KeywordEdit.MatchType when writing requests.
        /// </summary>
        public int? MatchType => ToMatchType(Value.matchType);

        public string PcDestinationUrl => Value.destinationUrl;

        public string MobileDestinationUrl => Value.mobileDestinationUrl;

        /// <summary>
        /// Status is read from the raw status field, while Pause is read from the separate
        /// optStatus field.
        /// </summary>
        public int? Status => StatusManager.ToCode(EPlatform.QH360, EMaterialType.Keyword, Value.status, EDevice.PC);

        /// <summary>
        /// Null when optStatus is missing; otherwise true only for the exact, case-sensitive string
        /// "Pause".
        /// </summary>
        public bool? Pause => Value.optStatus != null ? Value.optStatus == "Pause" : null;

        public int? MobileStatus => StatusManager.ToCode(EPlatform.QH360, EMaterialType.Keyword, Value.mobileStatus, EDevice.PC);

        public string Cause => Value.cause;

        /// <summary>
        /// The PC price figures pass through unchanged from their pc-prefixed fields, while
        /// MobileLowestPrice and MPriceGuide further down always return null.
        /// </summary>
        public double? PcLowestPrice => Value.pcLowestPrice;

        public double? Left3PriceGuide => Value.pcLeft3Price;

        public double? LeftPriceGuide => Value.pcLeftPrice;

        public DateTime? AddTime => MyConvert.ToDateTime(Value.addTime);

        public int? WildcardTag => Value.wildcardTag;

        public string TagCause => Value.tagCause;

        /// <summary>
        /// From here to ToModel every member returns null or the default OptType, and none of them
        /// is copied by ToModel.
        /// </summary>
        public string DeeplinkUrl => null;

        public int? IsShow => null;

        public string MiniProgramUrl => null;

        public double? MobileLowestPrice => null;

        public long? MobileQuality => null;

        public int? MobileReason => null;

        public int? MobileReliable => null;

        public int[] MobileScale => null;

        public string MobileUrl => null;

        public double? MPriceGuide => null;

        public string NegativeReason => null;

        public OptType Opt => default(OptType);

        public string OptStatus => null;

        public long? PcQuality => null;

        public int? PcReason => null;

        public int? PcReliable => null;

        public int[] PcScale => null;

        public int? PhraseType => null;

        public long? PlanId => null;

        public int[] Tabs => null;

        public string UpdateTime => null;

        public string Url => null;

        public int? WmatchPrefer => null;

        /// <summary>
        /// Builds a new KeywordInfo from the current Value on each call, with PlatId set to the
        /// integer value of EPlatform.QH360.
        /// </summary>
        public KeywordInfo ToModel()
        {
            return new KeywordInfo
            {
                PlatId = (int)EPlatform.QH360,
                KeywordId = KeywordId,
                GroupId = GroupId,
                Keyword = Keyword,
                Price = Price,
                MatchType = MatchType,
                PcDestinationUrl = PcDestinationUrl,
                MobileDestinationUrl = MobileDestinationUrl,
                Status = Status,
                Pause = Pause,
                MobileStatus = MobileStatus,
                Cause = Cause,
                PcLowestPrice = PcLowestPrice,
                Left3PriceGuide = Left3PriceGuide,
                LeftPriceGuide = LeftPriceGuide,
                AddTime = AddTime,
                WildcardTag = WildcardTag,
                TagCause = TagCause
            };
        }

        /// <summary>
        /// Produces one keywordUpdateInfo per edit at the same index; a null array or element
        /// throws NullReferenceException. A null KeywordId becomes id 0, Price stays nullable, and
        /// Pause maps null to null, false to "Enable" and true to "Pause". DeeplinkUrl is copied
        /// from the edit even though the read side always returns null for it.
        /// </summary>
        internal static keywordUpdateInfo[] ToKeywordUpdateInfo(KeywordEdit[] value)
        {
            keywordUpdateInfo[] tmp = new keywordUpdateInfo[value.Length];
            for (int i = 0; i < value.Length; i++)
            {
                tmp[i] = new keywordUpdateInfo
                {
                    id = value[i].KeywordId == null ? 0 : (long)value[i].KeywordId,
                    price = value[i].Price,
                    mobileUrl = value[i].MobileDestinationUrl,
                    matchType = ToMatchType(value[i].MatchType),
                    status = value[i].Pause == null ? null : value[i].Pause == false ? "Enable" : "Pause",
                    url = value[i].PcDestinationUrl,
                    deeplinkUrl = value[i].DeeplinkUrl
                };
            }
            return tmp;
        }

        /// <summary>
        /// Uses the same mapping as the update converter, keyed by group instead of keyword id. A
        /// missing GroupId becomes -1 rather than 0, and a missing Price becomes 0: an edit with
        /// Price null and GroupId 7 yields price 0 and groupId 7.
        /// </summary>
        internal static keywordAddInfo[] ToKeywordAddInfo(KeywordEdit[] value)
        {
            keywordAddInfo[] tmp = new keywordAddInfo[value.Length];
            for (int i = 0; i < value.Length; i++)
            {
                tmp[i] = new keywordAddInfo
                {
                    groupId = value[i].GroupId == null ? -1 : (long)value[i].GroupId,
                    word = value[i].Keyword,
                    price = value[i].Price == null ? 0 : (double)value[i].Price,
                    mobileUrl = value[i].MobileDestinationUrl,
                    matchType = ToMatchType(value[i].MatchType),
                    status = value[i].Pause == null ? null : value[i].Pause == false ? "Enable" : "Pause",
                    url = value[i].PcDestinationUrl,
                    deeplinkUrl = value[i].DeeplinkUrl
                };
            }
            return tmp;
        }
    }
}
