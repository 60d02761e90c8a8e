/*
 * Lists iOS version choices as ordinal numbers, not version numbers: _4_0 is 1 and _12_1 is 26.
 * The values rise with the version, so comparing them compares versions; for example, _11_0 (20)
 * is above _9_3 (16).
 */
using Prilarix.Common;

namespace QuaveNor
{
    public enum EIosVersion
    {
        /// <summary>
        /// 0 carries the no-limit label and is also what an unset field holds. It sorts below every
        /// real version, so a check such as value &gt;= _9_0 is false for it.
        /// </summary>
        [AttachBinderData("不限")]
        _0_0 = 0,
        [AttachBinderData("iOS 4.0")]
        _4_0 = 1,
        [AttachBinderData("iOS 4.1")]
        _4_1 = 2,
        [AttachBinderData("iOS 4.2")]
        _4_2 = 3,
        [AttachBinderData("iOS 4.3")]
        _4_3 = 4,
        [AttachBinderData("iOS 5.0")]
        _5_0 = 5,
        [AttachBinderData("iOS 5.1")]
        _5_1 = 6,
        [AttachBinderData("iOS 6.0")]
        _6_0 = 7,
        [AttachBinderData("iOS 7.0")]
        _7_0 = 8,
        [AttachBinderData("iOS 7.1")]
        _7_1 = 9,
        [AttachBinderData("iOS 8.0")]
        _8_0 = 10,
        [AttachBinderData("iOS 8.1")]
        _8_1 = 11,
        [AttachBinderData("iOS 8.2")]
        _8_2 = 12,
        [AttachBinderData("iOS 9.0")]
        _9_0 = 13,
        [AttachBinderData("iOS 9.1")]
        _9_1 = 14,
        [AttachBinderData("iOS 9.2")]
        _9_2 = 15,
        [AttachBinderData("iOS 9.3")]
        _9_3 = 16,
        /// <summary>
        /// _10_1 directly follows _9_3 as 17, so a version number cannot be turned into a member by
        /// arithmetic and has to be matched by member name instead.
        /// </summary>
        [AttachBinderData("iOS 10.1")]
        _10_1 = 17,
        [AttachBinderData("iOS 10.2")]
        _10_2 = 18,
        [AttachBinderData("iOS 10.3")]
        _10_3 = 19,
        [AttachBinderData("iOS 11.0")]
        _11_0 = 20,
        [AttachBinderData("iOS 11.1")]
        _11_1 = 21,
        [AttachBinderData("iOS 11.2")]
        _11_2 = 22,
        [AttachBinderData("iOS 11.3")]
        _11_3 = 23,
        [AttachBinderData("iOS 11.4")]
        _11_4 = 24,
        [AttachBinderData("iOS 12.0")]
        _12_0 = 25,
        [AttachBinderData("iOS 12.1")]
        _12_1 = 26,
    }
}
