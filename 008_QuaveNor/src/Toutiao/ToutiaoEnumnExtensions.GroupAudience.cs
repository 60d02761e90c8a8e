/*
 * Turns values of twenty Toutiao enum types into display text through extension overloads that are
 * all named ToDesc, so a caller writes value.ToDesc() and the compiler picks the overload from the
 * value's static enum type. Each overload is a single switch. Most cases return the string that
 * j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP gives back for a fixed integer key written
 * in that case. A few cases instead return a literal that spells the member's own identifier. Any
 * value that matches no case label falls through to default, which passes key 84 in every
 * overload; the methods keep no state of their own and never call one another, so call order does
 * not matter.
 */
namespace QuaveNor.Toutiao
{
    public static partial class ToutiaoEnumnExtensions
    {
        /// <summary>
        /// Maps an EGroupPutInType to text. NoInlining stops the JIT from inlining this method into
        /// its callers, so it always runs as its own call frame; every overload in this class
        /// carries the same attribute. The first sixteen cases take their text from jQN5T3xqjFP by
        /// key, and the twelve cases after them return literals instead.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ToDesc(this EGroupPutInType data)
        {
            // The switch compares the enum's underlying value against each label. C# rejects
            // duplicate case values, so every member listed here must have a distinct underlying
            // value, and adding a member that aliases an existing one to this switch would stop
            // compilation.
            switch (data)
            {
                // Example: EGroupPutInType.AD_STATUS_DELIVERY_OK matches here, and the method
                // returns whatever jQN5T3xqjFP yields for 290272. The key is a constant on this
                // line and is not computed from the enum value, so renumbering the enum members
                // leaves the key tied to the same member.
                case EGroupPutInType.AD_STATUS_DELIVERY_OK:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(290272);
                case EGroupPutInType.AD_STATUS_DISABLE:
                    // AD_STATUS_DISABLE passes 216110, far below the 2902xx keys of its
                    // neighbours, so a key cannot be guessed from the keys around it.
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(216110);
                case EGroupPutInType.AD_STATUS_AUDIT:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(290282);
                case EGroupPutInType.AD_STATUS_REAUDIT:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(289250);
                case EGroupPutInType.AD_STATUS_DONE:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(290296);
                case EGroupPutInType.AD_STATUS_CREATE:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(290326);
                case EGroupPutInType.AD_STATUS_AUDIT_DENY:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(288920);
                case EGroupPutInType.AD_STATUS_BALANCE_EXCEED:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(290338);
                case EGroupPutInType.AD_STATUS_BUDGET_EXCEED:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(290354);
                case EGroupPutInType.AD_STATUS_NOT_START:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(290366);
                case EGroupPutInType.AD_STATUS_NO_SCHEDULE:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(290384);
                case EGroupPutInType.AD_STATUS_CAMPAIGN_DISABLE:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(290400);
                case EGroupPutInType.AD_STATUS_CAMPAIGN_EXCEED:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(290418);
                case EGroupPutInType.AD_STATUS_DELETE:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(290436);
                case EGroupPutInType.AD_STATUS_ALL:
                    // AD_STATUS_ALL and AD_STATUS_NOT_DELETE use keys 290080 and 290098, which are
                    // lower than the keys of the cases above them. Keys therefore don't follow the
                    // order of cases in the switch, and each one must be read from its own line.
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(290080);
                case EGroupPutInType.AD_STATUS_NOT_DELETE:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(290098);
                // Filter lists of 064 Prilarix.TouTiao.Common.EnumFilterManager
                case EGroupPutInType.不限定: return "不限定";
                // Each literal case returns text identical to the member identifier, including the
                // double underscore and any digits. Nothing ties the literal to the name, so
                // renaming a member means editing its string here as well; otherwise the returned
                // text keeps the old spelling.
                case EGroupPutInType.已暂停__账户待审核: return "已暂停__账户待审核";
                case EGroupPutInType.已暂停__计划预算不足: return "已暂停__计划预算不足";
                case EGroupPutInType.已暂停__暂停审核中: return "已暂停__暂停审核中";
                case EGroupPutInType.已暂停__暂停销售: return "已暂停__暂停销售";
                case EGroupPutInType.已暂停__合同续签: return "已暂停__合同续签";
                case EGroupPutInType.已暂停__创意审核不通过: return "已暂停__创意审核不通过";
                case EGroupPutInType.已暂停__价格过高: return "已暂停__价格过高";
                case EGroupPutInType.已暂停__无标签或创意过审: return "已暂停__无标签或创意过审";
                case EGroupPutInType.已暂停__无价: return "已暂停__无价";
                case EGroupPutInType.已暂停__账户余额0元: return "已暂停__账户余额0元";
                case EGroupPutInType.已暂停__账户余额不足0关闭直投: return "已暂停__账户余额不足0关闭直投";
                // Reached for any EGroupPutInType value that has no label above, such as one cast
                // from an integer that matches no listed member. The switch itself raises no error
                // for such input; it hands key 84 to the lookup.
                default:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(84);
            }
        }

        /// <summary>
        /// Maps an EGroupBidType to text. All six listed pricing members go through the key lookup,
        /// each with its own key from 290446 to 290516, and there are no literal cases.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ToDesc(this EGroupBidType data)
        {
            switch (data)
            {
                case EGroupBidType.PRICING_CPC:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(290446);
                case EGroupBidType.PRICING_CPM:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(290460);
                case EGroupBidType.PRICING_OCPC:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(290474);
                case EGroupBidType.PRICING_OCPM:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(290486);
                case EGroupBidType.PRICING_CPV:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(290502);
                case EGroupBidType.PRICING_CPA:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(290516);
                // Every overload in the file passes 84 on its default path, so unmatched values of
                // different enum types share this one key and can't be told apart by the text they
                // produce.
                default:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(84);
            }
        }

        /// <summary>
        /// Maps an ELearningPhase to text for its four listed members, DEFAULT, LEARNING, LEARNED
        /// and LEARN_FAILED, each through its own key.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ToDesc(this ELearningPhase data)
        {
            switch (data)
            {
                case ELearningPhase.DEFAULT:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(290526);
                case ELearningPhase.LEARNING:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(290542);
                case ELearningPhase.LEARNED:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(290552);
                case ELearningPhase.LEARN_FAILED:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(290564);
                // DEFAULT is an ordinary case label above, so ELearningPhase.DEFAULT gets key
                // 290526. Only values that match none of the four labels reach this branch and key
                // 84.
                default:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(84);
            }
        }

        /// <summary>
        /// Maps an EAutoBidType to text. SMART_BID_CUSTOM and SMART_BID_CONSERVATIVE go through
        /// keys 290576 and 290606, while oCPM returns the literal "oCPM", which matches the mixed
        /// case of its identifier exactly.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ToDesc(this EAutoBidType data)
        {
            switch (data)
            {
                case EAutoBidType.SMART_BID_CUSTOM:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(290576);
                case EAutoBidType.SMART_BID_CONSERVATIVE:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(290606);
                // Filter lists of 064 Prilarix.TouTiao.Common.EnumFilterManager
                case EAutoBidType.oCPM: return "oCPM";
                // oCPM is handled just above by its literal, so only values that match none of the
                // three labels end up here at key 84.
                default:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(84);
            }
        }

        /// <summary>
        /// Maps an EGroupPutInTimeType to text. The two SCHEDULE_ members use keys 290618 and
        /// 290640, and the two further members return their identifiers as literals.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ToDesc(this EGroupPutInTimeType data)
        {
            switch (data)
            {
                case EGroupPutInTimeType.SCHEDULE_FROM_NOW:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(290618);
                case EGroupPutInTimeType.SCHEDULE_START_END:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(290640);
                // Filter lists of 064 Prilarix.TouTiao.Common.EnumFilterManager
                case EGroupPutInTimeType.表示设置几天投放期: return "表示设置几天投放期";
                // Like the case before it, this returns the member name verbatim, so the text
                // follows the identifier only as long as both are edited together.
                case EGroupPutInTimeType.固定: return "固定";
                default:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(84);
            }
        }

        /// <summary>
        /// Maps an EGroupPutInSpeedType to text. The three FLOW_CONTROL_MODE_ members go through
        /// keys 290656, 290692 and 290730, and the four further members return literals.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ToDesc(this EGroupPutInSpeedType data)
        {
            switch (data)
            {
                case EGroupPutInSpeedType.FLOW_CONTROL_MODE_FAST:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(290656);
                case EGroupPutInSpeedType.FLOW_CONTROL_MODE_SMOOTH:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(290692);
                case EGroupPutInSpeedType.FLOW_CONTROL_MODE_BALANCE:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(290730);
                // Filter lists of 064 Prilarix.TouTiao.Common.EnumFilterManager
                case EGroupPutInSpeedType.正常投放: return "正常投放";
                case EGroupPutInSpeedType.匀速投放: return "匀速投放";
                // The returned literals keep the digits and the underscore of their identifiers,
                // so 分时段20_匀速投放 yields exactly "分时段20_匀速投放" with no reformatting.
                case EGroupPutInSpeedType.分时段20_匀速投放: return "分时段20_匀速投放";
                case EGroupPutInSpeedType.分时段10_匀速投放: return "分时段10_匀速投放";
                default:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(84);
            }
        }

        /// <summary>
        /// Maps an EGroupAppDownloadType to text for its two app members, APP_ANDROID with key
        /// 290754 and APP_IOS with key 290772.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ToDesc(this EGroupAppDownloadType data)
        {
            switch (data)
            {
                case EGroupAppDownloadType.APP_ANDROID:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(290754);
                // Key 290772 here is also the key passed for EPlatformType.IOS, so these two cases
                // share one lookup key. The two Android cases in those enums use different keys,
                // 290754 and 292376.
                case EGroupAppDownloadType.APP_IOS:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(290772);
                default:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(84);
            }
        }

        /// <summary>
        /// Maps an ECanOpenAudience to text for seven listed members, from REGION to
        /// INTEREST_ACTION, each with its own key.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ToDesc(this ECanOpenAudience data)
        {
            switch (data)
            {
                case ECanOpenAudience.REGION:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(290782);
                // ECanOpenAudience.GENDER passes 290790. This key is unrelated to the keys used
                // for the EGender members further down, so changing one doesn't affect the other.
                case ECanOpenAudience.GENDER:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(290790);
                case ECanOpenAudience.AGE:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(290798);
                case ECanOpenAudience.AD_TAG:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(290806);
                case ECanOpenAudience.INTEREST_TAG:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(290818);
                case ECanOpenAudience.CUSTOM_AUDIENCE:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(290832);
                case ECanOpenAudience.INTEREST_ACTION:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(290850);
                default:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(84);
            }
        }

        /// <summary>
        /// Maps an ERetargetingType to text through three keys, with no literal cases.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ToDesc(this ERetargetingType data)
        {
            switch (data)
            {
                // RETARGETING_NONE passes 133854, the same key used for the NONE members of
                // EGender, EActionAudienceType, EAndroidVersion and EIosVersion. All five of these
                // cases therefore read one shared key.
                case ERetargetingType.RETARGETING_NONE:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(133854);
                case ERetargetingType.RETARGETING_INCLUDE:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(290862);
                case ERetargetingType.RETARGETING_EXCLUDE:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(290876);
                default:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(84);
            }
        }

        /// <summary>
        /// Maps an EGender to text for NONE and the two GENDER_ members.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ToDesc(this EGender data)
        {
            switch (data)
            {
                // Trace: EGender.NONE matches this case and calls jQN5T3xqjFP(133854), the same
                // call made for RETARGETING_NONE.
                case EGender.NONE:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(133854);
                case EGender.GENDER_MALE:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(290890);
                case EGender.GENDER_FEMALE:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(290896);
                default:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(84);
            }
        }

        /// <summary>
        /// Maps an EActionAudienceType to text. NONE reuses key 133854, while CATEGORY and APP use
        /// 290902 and 290912.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ToDesc(this EActionAudienceType data)
        {
            switch (data)
            {
                case EActionAudienceType.NONE:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(133854);
                case EActionAudienceType.CATEGORY:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(290902);
                case EActionAudienceType.APP:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(290912);
                default:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(84);
            }
        }

        /// <summary>
        /// Maps an EAge to text for five age bands. Unlike several enums here, it has no NONE case,
        /// so any value other than the five listed goes to key 84.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ToDesc(this EAge data)
        {
            switch (data)
            {
                case EAge.AGE_BETWEEN_18_23:
                    // Example: EAge.AGE_BETWEEN_18_23 matches here and returns the lookup for
                    // 290924; the band boundaries exist only in the member names and are not
                    // checked by this method.
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(290924);
                case EAge.AGE_BETWEEN_24_30:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(290940);
                case EAge.AGE_BETWEEN_31_40:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(290956);
                case EAge.AGE_BETWEEN_41_49:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(290972);
                case EAge.AGE_ABOVE_50:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(290988);
                default:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(84);
            }
        }

        /// <summary>
        /// Maps an EAndroidVersion to text. NONE uses the shared key 133854, and the twenty-one
        /// version members from _2_0 to _9_0 each have their own key.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ToDesc(this EAndroidVersion data)
        {
            switch (data)
            {
                case EAndroidVersion.NONE:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(133854);
                // Names such as _2_0 start with an underscore because a C# identifier can't start
                // with a digit. The case selects by enum member, so key 291006 stays tied to _2_0
                // however the enum numbers it.
                case EAndroidVersion._2_0:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(291006);
                case EAndroidVersion._2_1:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(291038);
                case EAndroidVersion._2_2:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(291070);
                case EAndroidVersion._2_3:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(291102);
                case EAndroidVersion._3_0:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(291134);
                case EAndroidVersion._3_1:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(291166);
                case EAndroidVersion._3_2:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(291198);
                case EAndroidVersion._4_0:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(291230);
                case EAndroidVersion._4_1:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(291262);
                case EAndroidVersion._4_2:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(291294);
                case EAndroidVersion._4_3:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(291326);
                case EAndroidVersion._4_4:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(291358);
                case EAndroidVersion._4_5:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(291390);
                case EAndroidVersion._5_0:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(291422);
                case EAndroidVersion._5_1:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(291454);
                case EAndroidVersion._6_0:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(291486);
                case EAndroidVersion._7_0:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(291518);
                case EAndroidVersion._7_1:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(291550);
                case EAndroidVersion._8_0:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(291582);
                case EAndroidVersion._8_1:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(291614);
                case EAndroidVersion._9_0:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(291646);
                default:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(84);
            }
        }

        /// <summary>
        /// Maps an EIosVersion to text. NONE uses 133854, and the twenty-six version members from
        /// _4_0 to _12_1 each have their own key.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ToDesc(this EIosVersion data)
        {
            switch (data)
            {
                case EIosVersion.NONE:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(133854);
                // Trace: EIosVersion._4_0 matches here and returns the lookup for 291678; the
                // Android member with the same name, EAndroidVersion._4_0, uses a different key,
                // 291230.
                case EIosVersion._4_0:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(291678);
                case EIosVersion._4_1:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(291702);
                case EIosVersion._4_2:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(291726);
                case EIosVersion._4_3:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(291750);
                case EIosVersion._5_0:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(291774);
                case EIosVersion._5_1:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(291798);
                case EIosVersion._6_0:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(291822);
                case EIosVersion._7_0:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(291846);
                case EIosVersion._7_1:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(291870);
                case EIosVersion._8_0:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(291894);
                case EIosVersion._8_1:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(291918);
                case EIosVersion._8_2:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(291942);
                case EIosVersion._9_0:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(291966);
                case EIosVersion._9_1:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(291990);
                case EIosVersion._9_2:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(292014);
                case EIosVersion._9_3:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(292038);
                case EIosVersion._10_1:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(292062);
                case EIosVersion._10_2:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(292088);
                case EIosVersion._10_3:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(292114);
                case EIosVersion._11_0:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(292140);
                case EIosVersion._11_1:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(292166);
                case EIosVersion._11_2:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(292192);
                case EIosVersion._11_3:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(292218);
                case EIosVersion._11_4:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(292244);
                case EIosVersion._12_0:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(292270);
                case EIosVersion._12_1:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(292296);
                default:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(84);
            }
        }

        /// <summary>
        /// Maps an ENetType to text for five listed members.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ToDesc(this ENetType data)
        {
            switch (data)
            {
                // unknown is an ordinary lower-case member with its own key 292322, so it doesn't
                // reach default. Only values that match none of the five labels get key 84.
                case ENetType.unknown:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(292322);
                case ENetType.WIFI:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(292340);
                case ENetType._2G:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(292352);
                case ENetType._3G:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(292360);
                case ENetType._4G:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(292368);
                default:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(84);
            }
        }

        /// <summary>
        /// Maps an EPlatformType to text for five platforms: ANDROID, IOS, PC, IPAD and WAP.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ToDesc(this EPlatformType data)
        {
            switch (data)
            {
                case EPlatformType.ANDROID:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(292376);
                case EPlatformType.IOS:
                    // IOS reuses 290772 from EGroupAppDownloadType.APP_IOS, while ANDROID, at
                    // 292376, does not share the 290754 used by APP_ANDROID.
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(290772);
                case EPlatformType.PC:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(292394);
                case EPlatformType.IPAD:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(292402);
                case EPlatformType.WAP:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(292414);
                default:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(84);
            }
        }

        /// <summary>
        /// Maps an ECarrierType to text for three carriers. MOBILE passes 136366, while UNICOM and
        /// TELCOM pass 292424 and 292432.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ToDesc(this ECarrierType data)
        {
            switch (data)
            {
                case ECarrierType.MOBILE:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(136366);
                case ECarrierType.UNICOM:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(292424);
                case ECarrierType.TELCOM:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(292432);
                default:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(84);
            }
        }

        /// <summary>
        /// Maps an ELocationType to text for HOME, TRAVEL, ALL and CURRENT.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ToDesc(this ELocationType data)
        {
            switch (data)
            {
                case ELocationType.HOME:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(292440);
                case ELocationType.TRAVEL:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(292462);
                // ALL is an ordinary member here with its own key 292484, not a catch-all, so it
                // matches only when the value equals ELocationType.ALL.
                case ELocationType.ALL:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(292484);
                case ELocationType.CURRENT:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(292506);
                default:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(84);
            }
        }

        /// <summary>
        /// Maps an EAudiencePackageType to text for nine package kinds, from EXTERNAL to APP_IOS.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ToDesc(this EAudiencePackageType data)
        {
            switch (data)
            {
                case EAudiencePackageType.EXTERNAL:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(289182);
                case EAudiencePackageType.ARTICLE:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(292526);
                case EAudiencePackageType.GOODS:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(292538);
                case EAudiencePackageType.DPA:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(292550);
                case EAudiencePackageType.STORE:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(290038);
                case EAudiencePackageType.AWEME:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(290050);
                case EAudiencePackageType.SHOP:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(292562);
                // APP_ANDROID and APP_IOS here pass 292574 and 292592, not the 290754 and 290772
                // used by the members of EGroupAppDownloadType with the same names. The same
                // member name in different enums doesn't imply the same key.
                case EAudiencePackageType.APP_ANDROID:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(292574);
                case EAudiencePackageType.APP_IOS:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(292592);
                default:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(84);
            }
        }

        /// <summary>
        /// Maps an EActionScene to text for E_COMMERCE, NEWS and APP. APP here uses 292644, which
        /// is unrelated to the key 290912 used for EActionAudienceType.APP.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ToDesc(this EActionScene data)
        {
            switch (data)
            {
                case EActionScene.E_COMMERCE:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(292612);
                case EActionScene.NEWS:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(292628);
                case EActionScene.APP:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(292644);
                // As in every other overload, a value that matches none of the three labels ends
                // here at key 84.
                default:
                    return j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(84);
            }
        }
    }
}
