namespace Prilarix.Editor.BaiduSEM.Valid
{
    /// <summary>
    /// The keys of the group checks' messages, which GroupValid hands to ValidCommon.GetValidCommon
    /// (a lookup of the hidden message table, absent here). No values are shown: numbered from 1 in
    /// the order GroupValid first names them.
    /// </summary>
    public enum ControlsLanguageKey : long
    {
        GroupValidInvalidName = 1,
        GroupValidNameOutOfRange = 2,
        MyControlCommonInvalidUrlNotNull = 3,
        MyControlCommonInvalidUrlOutOfRange = 4,
        GroupValidInvalidURL = 5,
        GroupValidPhraseNegativeCountOutOfRange = 6,
        NegativeValidNegativeWordsNotNull = 7,
        GroupValidPhraseNegativeCOutOfRange = 8,
        GroupValidExactNegativeCountOutOfRange = 9,
        NegativeValidExactNegativeWordsNotNull = 10,
        GroupValidExactNegativeCOutOfRange = 11,
        KeywordValidBidPriceLowerZero = 12,
        KeywordValidMobileBidPriceLowerZero = 13,
        LangExactRatio = 14,
        LangPhraseRatio = 15,
        LangAbroadRatio = 16
    }
}
