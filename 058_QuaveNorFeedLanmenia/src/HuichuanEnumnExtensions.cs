/*
 * Turns values of the feed's enum types into display strings. Each ToDesc overload is an extension
 * method that switches on one enum type and returns a static member of EnumLanguage, which the
 * using static directive lets the code name without qualification. The overloads share no state
 * and need no order of calls: each result depends only on the argument and on what the named
 * EnumLanguage member holds. Several enum types reuse the same text, so editing one EnumLanguage
 * member can change the output of more than one overload. Every overload except the EConvertType
 * one returns keyEConvertTypeZero for a value it does not list.
 */
using System.Runtime.CompilerServices;
using static QuaveNor.Feed.Lanmenia.EnumLanguage;

namespace QuaveNor.Feed.Lanmenia
{
    /// <summary>
    /// Static and non-generic, as C# requires for extension methods. Callers write value.ToDesc(),
    /// and overload resolution picks the method from the static type of the enum expression, so a
    /// value held only as System.Enum or object reaches none of these methods.
    /// </summary>
    public static class HuichuanEnumnExtensions
    {
        /// <summary>
        /// Maps EPaused to text. The key suffixes run against the case order: Enabled reads
        /// keyEPaused1 and Paused reads keyEPaused0. The NoInlining attribute, repeated on every
        /// overload, tells the JIT to keep the method as its own call instead of copying its body
        /// into callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EPaused data)
        {
            switch (data)
            {
                case EPaused.Enabled:
                    {
                        return keyEPaused1;
                    }

                case EPaused.Paused:
                    {
                        return keyEPaused0;
                    }

                // Any EPaused value other than the two cases, for example an integer cast to the
                // enum, gets keyEConvertTypeZero instead of an exception. This is the same
                // fallback that every later overload except the EConvertType one uses.
                default:
                    {
                        return keyEConvertTypeZero;
                    }
            }

        }

        /// <summary>
        /// The widest mapping in the class, with seventeen named cases. The key suffixes do not
        /// follow member order: Download reads keyEConvertType103 while Purchase reads
        /// keyEConvertType7. A new member therefore needs its key picked by hand, not inferred from
        /// its position.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EConvertType data)
        {
            switch (data)
            {
                // None is named explicitly here, so it gets keyEConvertTypeZero, while an unlisted
                // value takes the error path at the end of this switch. The other overloads return
                // this same key for anything they do not list.
                case EConvertType.None:
                    {
                        return keyEConvertTypeZero;
                    }

                // The member name Acctive is used as declared; its text comes from
                // keyEConvertType1.
                case EConvertType.Acctive:
                    {
                        return keyEConvertType1;
                    }

                case EConvertType.Downloaded:
                    {
                        return keyEConvertType2;
                    }

                case EConvertType.ViewContent:
                    {
                        return keyEConvertType3;
                    }

                case EConvertType.Search:
                    {
                        return keyEConvertType4;
                    }

                case EConvertType.FormSubmit:
                    {
                        return keyEConvertType5;
                    }

                case EConvertType.Phone:
                    {
                        return keyEConvertType6;
                    }

                // Download and Downloaded are separate members with separate keys (103 and 2), so
                // the two labels can differ even though the names are close.
                case EConvertType.Download:
                    {
                        return keyEConvertType103;
                    }

                case EConvertType.AddToCart:
                    {
                        return keyEConvertType104;
                    }

                case EConvertType.AddToWishlist:
                    {
                        return keyEConvertType105;
                    }

                case EConvertType.InitiateCheckout:
                    {
                        return keyEConvertType106;
                    }

                // Purchase reads keyEConvertType7, not a key in the 100 range like its neighbours
                // AddToCart through InitiateCheckout.
                case EConvertType.Purchase:
                    {
                        return keyEConvertType7;
                    }

                case EConvertType.CompleteRegistration:
                    {
                        return keyEConvertType8;
                    }

                case EConvertType.Consult:
                    {
                        return keyEConvertType108;
                    }

                // Regist and CompleteRegistration both return keyEConvertType8, so the resulting
                // text cannot tell the two apart. Changing that key changes both labels.
                case EConvertType.Regist:
                    {
                        return keyEConvertType8;
                    }

                case EConvertType.Pay:
                    {
                        return keyEConvertType109;
                    }

                // AcctiveNextDay is the only case that reads keyEConvertType168.
                case EConvertType.AcctiveNextDay:
                    {
                        return keyEConvertType168;
                    }

                // Unlike the other overloads, an unmatched EConvertType is not hidden behind the
                // zero label. Its numeric value is reported instead, so the caller can see which
                // raw value had no text.
                default:
                    {
                        // The value is cast to int and converted with ToString, which uses the
                        // current culture, and the digits come before keyError0. For example, a
                        // value 42 that matches no case gives the text "42" followed immediately
                        // by whatever keyError0 holds, with no separator added here.
                        return "" + ((int)data).ToString() + keyError0;
                    }
            }

        }

        /// <summary>
        /// Three bidding stages map to keys suffixed 21, 22 and 23. The suffixes are only part of
        /// the key names; the code does not tie them to the members' numeric values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EBidStage data)
        {
            switch (data)
            {
                case EBidStage.BidStage1:
                    {
                        return keyEBidStage21;
                    }

                case EBidStage.BidStage2:
                    {
                        return keyEBidStage22;
                    }

                case EBidStage.BidDeep:
                    {
                        return keyEBidStage23;
                    }

                // Any stage outside BidStage1, BidStage2 and BidDeep falls back to
                // keyEConvertTypeZero.
                default:
                    {
                        return keyEConvertTypeZero;
                    }
            }

        }

        /// <summary>
        /// Five audit states, each with its own numbered key. keyEAuditStatus3, read here for
        /// AuditReject, is also returned for AuditReject by the EPlanStatus and EIdeaStatus
        /// overloads, so editing it changes all three.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EAuditStatus data)
        {
            switch (data)
            {
                case EAuditStatus.Audited:
                    {
                        return keyEAuditStatus1;
                    }

                case EAuditStatus.Auditing:
                    {
                        return keyEAuditStatus2;
                    }

                case EAuditStatus.AuditReject:
                    {
                        return keyEAuditStatus3;
                    }

                case EAuditStatus.Other:
                    {
                        return keyEAuditStatus4;
                    }

                case EAuditStatus.DisAudit:
                    {
                        return keyEAuditStatus5;
                    }

                default:
                    {
                        return keyEConvertTypeZero;
                    }
            }

        }

        /// <summary>
        /// Only CPC and CPM have text. Each reads a key named after the member rather than a
        /// numbered one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EChargeType data)
        {
            switch (data)
            {
                case EChargeType.CPC:
                    {
                        return keyEChargeTypeCPC;
                    }

                case EChargeType.CPM:
                    {
                        return keyEChargeTypeCPM;
                    }

                default:
                    {
                        return keyEConvertTypeZero;
                    }
            }

        }

        /// <summary>
        /// Plan states mostly read their own numbered keys, but several of those keys are reused by
        /// the EIdeaStatus overload below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EPlanStatus data)
        {
            switch (data)
            {
                case EPlanStatus.Enable:
                    {
                        return keyEPlanStatus1;
                    }

                case EPlanStatus.Pause:
                    {
                        return keyEPlanStatus2;
                    }

                case EPlanStatus.BudgetInf:
                    {
                        return keyEPlanStatus3;
                    }

                case EPlanStatus.NotInSchedule:
                    {
                        return keyEPlanStatus4;
                    }

                case EPlanStatus.Auditing:
                    {
                        return keyEPlanStatus5;
                    }

                // AuditReject borrows the audit-status key rather than having a keyEPlanStatus
                // member of its own. A plan rejected in audit therefore shows the same text as
                // EAuditStatus.AuditReject.
                case EPlanStatus.AuditReject:
                    {
                        return keyEAuditStatus3;
                    }

                case EPlanStatus.SoonUnderBudget:
                    {
                        return keyEPlanStatus6;
                    }

                default:
                    {
                        return keyEConvertTypeZero;
                    }
            }

        }

        /// <summary>
        /// Idea states mix their own keys (2, 3 and 6) with EPlanStatus keys for Enable,
        /// NotInSchedule, Auditing and SoonUnderBudget, and with the audit key for AuditReject.
        /// Pause and BudgetInf read idea-specific keys even though EPlanStatus has same-named
        /// members.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EIdeaStatus data)
        {
            switch (data)
            {
                // Enable reads keyEPlanStatus1, the text used for an enabled plan.
                case EIdeaStatus.Enable:
                    {
                        return keyEPlanStatus1;
                    }

                case EIdeaStatus.Pause:
                    {
                        return keyEIdeaStatus2;
                    }

                case EIdeaStatus.BudgetInf:
                    {
                        return keyEIdeaStatus3;
                    }

                case EIdeaStatus.NotInSchedule:
                    {
                        return keyEPlanStatus4;
                    }

                case EIdeaStatus.Auditing:
                    {
                        return keyEPlanStatus5;
                    }

                case EIdeaStatus.AuditReject:
                    {
                        return keyEAuditStatus3;
                    }

                // StyleOffline is the one idea state with no same-named EPlanStatus member, and
                // the only case that reads keyEIdeaStatus6.
                case EIdeaStatus.StyleOffline:
                    {
                        return keyEIdeaStatus6;
                    }

                case EIdeaStatus.SoonUnderBudget:
                    {
                        return keyEPlanStatus6;
                    }

                default:
                    {
                        return keyEConvertTypeZero;
                    }
            }

        }

        /// <summary>
        /// Six creative styles map in case order to keys suffixed 31 through 36: picture sizes and
        /// counts first, then GIF, then the two video orientations.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EIdeaStyle data)
        {
            switch (data)
            {
                case EIdeaStyle.BigPic:
                    {
                        return keyEIdeaStyle31;
                    }

                case EIdeaStyle.SmallPic:
                    {
                        return keyEIdeaStyle32;
                    }

                case EIdeaStyle.ThreePic:
                    {
                        return keyEIdeaStyle33;
                    }

                case EIdeaStyle.Gif:
                    {
                        return keyEIdeaStyle34;
                    }

                case EIdeaStyle.HorizontalVideo:
                    {
                        return keyEIdeaStyle35;
                    }

                case EIdeaStyle.VerticalVideo:
                    {
                        return keyEIdeaStyle36;
                    }

                default:
                    {
                        return keyEConvertTypeZero;
                    }
            }

        }

        /// <summary>
        /// The switch compares whole values, so BalanceIsZeroAndBudgetCollision gets its own key,
        /// keyEFinanceStatus3, rather than a join of the two single texts. Any other value that is
        /// not itself one of the four named cases falls to the default.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EFinanceStatus data)
        {
            switch (data)
            {
                // Normal reads a key named after the member, while the three problem states read
                // numbered keys 1 to 3.
                case EFinanceStatus.Normal:
                    {
                        return keyEFinanceStatusNormal;
                    }

                case EFinanceStatus.BudgetCollision:
                    {
                        return keyEFinanceStatus1;
                    }

                case EFinanceStatus.BalanceIsZero:
                    {
                        return keyEFinanceStatus2;
                    }

                case EFinanceStatus.BalanceIsZeroAndBudgetCollision:
                    {
                        return keyEFinanceStatus3;
                    }

                default:
                    {
                        return keyEConvertTypeZero;
                    }
            }

        }

        /// <summary>
        /// Four delivery objectives, each reading a key named after its member.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EObjectiveType data)
        {
            switch (data)
            {
                case EObjectiveType.LandingPage:
                    {
                        return keyEObjectiveTypeLandingPage;
                    }

                case EObjectiveType.IOSApp:
                    {
                        return keyEObjectiveTypeIOSApp;
                    }

                case EObjectiveType.AndroidApp:
                    {
                        return keyEObjectiveTypeAndroidApp;
                    }

                case EObjectiveType.Goods:
                    {
                        return keyEObjectiveTypeGoods;
                    }

                default:
                    {
                        return keyEConvertTypeZero;
                    }
            }

        }

        /// <summary>
        /// Click, Show and Conv each read a key named after the member. The Click and Conv keys are
        /// reused by the EBehavior overload.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EOptTarget data)
        {
            switch (data)
            {
                case EOptTarget.Click:
                    {
                        return keyEOptTargetClick;
                    }

                case EOptTarget.Show:
                    {
                        return keyEOptTargetShow;
                    }

                case EOptTarget.Conv:
                    {
                        return keyEOptTargetConv;
                    }

                default:
                    {
                        return keyEConvertTypeZero;
                    }
            }

        }

        /// <summary>
        /// Five delivery modes, each reading a key named after the member. Anything else falls back
        /// to the zero key.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EDelivery data)
        {
            switch (data)
            {
                case EDelivery.Uniform:
                    {
                        return keyEDeliveryUniform;
                    }

                case EDelivery.SpeedUp:
                    {
                        return keyEDeliverySpeedUp;
                    }

                case EDelivery.LaunchFirst:
                    {
                        return keyEDeliveryLaunchFirst;
                    }

                case EDelivery.EqLaunch:
                    {
                        return keyEDeliveryEqLaunch;
                    }

                case EDelivery.CostFirst:
                    {
                        return keyEDeliveryCostFirst;
                    }

                default:
                    {
                        return keyEConvertTypeZero;
                    }
            }

        }

        /// <summary>
        /// Unlimited reads the shared keyEUnlimited, which the ERegionType and EGender overloads
        /// also return for their Unlimited members. AudienceAndExcludeUser has a key of its own
        /// rather than a join of the two single texts.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EAudienceTargeting data)
        {
            switch (data)
            {
                case EAudienceTargeting.Unlimited:
                    {
                        return keyEUnlimited;
                    }

                case EAudienceTargeting.AudienceUser:
                    {
                        return keyEAudienceTargetingAudience;
                    }

                case EAudienceTargeting.ExcludeUser:
                    {
                        return keyEAudienceTargetingExclude;
                    }

                case EAudienceTargeting.AudienceAndExcludeUser:
                    {
                        return keyEAudienceTargetingAudienceAndExclude;
                    }

                default:
                    {
                        return keyEConvertTypeZero;
                    }
            }

        }

        /// <summary>
        /// Unlimited shares keyEUnlimited with the other targeting enums. ProvAndCity and Country
        /// read keys named after the member.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this ERegionType data)
        {
            switch (data)
            {
                case ERegionType.Unlimited:
                    {
                        return keyEUnlimited;
                    }

                case ERegionType.ProvAndCity:
                    {
                        return keyERegionTypeProvAndCity;
                    }

                case ERegionType.Country:
                    {
                        return keyERegionTypeCountry;
                    }

                default:
                    {
                        return keyEConvertTypeZero;
                    }
            }

        }
        /// <summary>
        /// Same layout as ERegionType: the shared Unlimited text plus one key for each named
        /// gender.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EGender data)
        {
            switch (data)
            {
                case EGender.Unlimited:
                    {
                        return keyEUnlimited;
                    }

                case EGender.Man:
                    {
                        return keyEGenderMan;
                    }

                case EGender.Woman:
                    {
                        return keyEGenderWoman;
                    }

                default:
                    {
                        return keyEConvertTypeZero;
                    }
            }

        }

        /// <summary>
        /// Two settings, Close and Open, each with its own key; any other value gets the zero key.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EIntelliTargeting data)
        {
            switch (data)
            {
                case EIntelliTargeting.Close:
                    {
                        return keyEIntelliTargetingClose;
                    }

                case EIntelliTargeting.Open:
                    {
                        return keyEIntelliTargetingOpen;
                    }

                default:
                    {
                        return keyEConvertTypeZero;
                    }
            }

        }

        /// <summary>
        /// All seven non-empty pairings of Region, Gender and Age are named cases with their own
        /// keys. The switch still compares whole values, so a value that equals none of these seven
        /// names, for example a value with none of the three parts, gets the fallback.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EAutoExpand data)
        {
            switch (data)
            {
                case EAutoExpand.Region:
                    {
                        return keyEAutoExpandRegion;
                    }

                case EAutoExpand.Gender:
                    {
                        return keyEAutoExpandGender;
                    }

                case EAutoExpand.RegionAndGender:
                    {
                        return keyEAutoExpandRegionAndGender;
                    }

                case EAutoExpand.Age:
                    {
                        return keyEAutoExpandAge;
                    }

                case EAutoExpand.RegionAndAge:
                    {
                        return keyEAutoExpandRegionAndAge;
                    }

                case EAutoExpand.GenderAndAge:
                    {
                        return keyEAutoExpandGenderAndAge;
                    }

                case EAutoExpand.RegionAndGenderAndAge:
                    {
                        return keyEAutoExpandRegionAndGenderAndAge;
                    }

                default:
                    {
                        return keyEConvertTypeZero;
                    }
            }

        }

        /// <summary>
        /// Unlike EConvertType.None, which reads keyEConvertTypeZero, EConvertFilter.None has its
        /// own keyEConvertFilterNone. The two None labels can therefore differ.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EConvertFilter data)
        {
            switch (data)
            {
                case EConvertFilter.None:
                    {
                        return keyEConvertFilterNone;
                    }

                case EConvertFilter.Account:
                    {
                        return keyEConvertFilterAccount;
                    }

                case EConvertFilter.Group:
                    {
                        return keyEConvertFilterGroup;
                    }

                case EConvertFilter.Plan:
                    {
                        return keyEConvertFilterPlan;
                    }

                default:
                    {
                        return keyEConvertTypeZero;
                    }
            }

        }

        /// <summary>
        /// IOS, Android and Other each read a member-named key. A value outside these three still
        /// gets the zero key, distinct from the text for Other.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EAppPlatform data)
        {
            switch (data)
            {
                case EAppPlatform.IOS:
                    {
                        return keyEAppPlatformIOS;
                    }

                case EAppPlatform.Android:
                    {
                        return keyEAppPlatformAndroid;
                    }

                case EAppPlatform.Other:
                    {
                        return keyEAppPlatformOther;
                    }

                default:
                    {
                        return keyEConvertTypeZero;
                    }
            }

        }

        /// <summary>
        /// Each identifier kind and its MD5 form are separate cases with separate keys, so hashed
        /// and plain kinds never share text. The OAID members read keys whose names include
        /// Android.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this ECodeType data)
        {
            switch (data)
            {
                case ECodeType.PhoneNumber:
                    {
                        return keyECodeTypePhoneNumber;
                    }

                case ECodeType.IMEI:
                    {
                        return keyECodeTypeIMEI;
                    }

                case ECodeType.IDFA:
                    {
                        return keyECodeTypeIDFA;
                    }

                case ECodeType.PhoneNumber_MD5:
                    {
                        return keyECodeTypePhoneNumber_MD5;
                    }

                case ECodeType.IMEI_MD5:
                    {
                        return keyECodeTypeIMEI_MD5;
                    }

                case ECodeType.IDFA_MD5:
                    {
                        return keyECodeTypeIDFA_MD5;
                    }

                // OAID and OAID_MD5 are the only cases whose key names add a word, Android, that
                // the member names lack.
                case ECodeType.OAID:
                    {
                        return keyECodeTypeAndroidOAID;
                    }

                case ECodeType.OAID_MD5:
                    {
                        return keyECodeTypeAndroidOAID_MD5;
                    }

                default:
                    {
                        return keyEConvertTypeZero;
                    }
            }

        }

        /// <summary>
        /// Member names here are lower case (app, word, url). The keys they read use the
        /// capitalised forms.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this ERecType data)
        {
            switch (data)
            {
                case ERecType.app:
                    {
                        return keyERecTypeApp;
                    }

                case ERecType.word:
                    {
                        return keyERecTypeWord;
                    }

                case ERecType.url:
                    {
                        return keyERecTypeUrl;
                    }

                default:
                    {
                        return keyEConvertTypeZero;
                    }
            }

        }

        /// <summary>
        /// Five audience package kinds, each reading a key named after the member.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EAudiencePackageType data)
        {
            switch (data)
            {
                case EAudiencePackageType.PhoneNumberFile:
                    {
                        return keyEAudiencePackageTypePhoneNumberFile;
                    }

                case EAudiencePackageType.AdAudience:
                    {
                        return keyEAudiencePackageTypeAdAudience;
                    }

                case EAudiencePackageType.IndustryIntention:
                    {
                        return keyEAudiencePackageTypeIndustryIntention;
                    }

                case EAudiencePackageType.CombinatorialOperation:
                    {
                        return keyEAudiencePackageTypeCombinatorialOperation;
                    }

                case EAudiencePackageType.SimilarityExtension:
                    {
                        return keyEAudiencePackageTypeSimilarityExtension;
                    }

                default:
                    {
                        return keyEConvertTypeZero;
                    }
            }

        }

        /// <summary>
        /// Reads the same two keys as EOptTarget.Click and EOptTarget.Conv, so behaviour labels and
        /// optimisation-target labels always match. This switch has no case for Show.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EBehavior data)
        {
            switch (data)
            {
                case EBehavior.Click:
                    {
                        return keyEOptTargetClick;
                    }

                case EBehavior.Conv:
                    {
                        return keyEOptTargetConv;
                    }

                default:
                    {
                        return keyEConvertTypeZero;
                    }
            }

        }

        /// <summary>
        /// Three precision levels, each with a member-named key; any other value gets the zero key.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EPrecision data)
        {
            switch (data)
            {
                case EPrecision.General:
                    {
                        return keyEPrecisionGeneral;
                    }

                case EPrecision.High:
                    {
                        return keyEPrecisionHigh;
                    }

                case EPrecision.Intention:
                    {
                        return keyEPrecisionIntention;
                    }

                default:
                    {
                        return keyEConvertTypeZero;
                    }
            }

        }

        /// <summary>
        /// The member names contain, equal and multi_contain are lower case. multi_contain reads
        /// keyEMatchTypeMultiContain.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EMatchType data)
        {
            switch (data)
            {
                case EMatchType.contain:
                    {
                        return keyEMatchTypeContain;
                    }

                case EMatchType.equal:
                    {
                        return keyEMatchTypeEqual;
                    }

                case EMatchType.multi_contain:
                    {
                        return keyEMatchTypeMultiContain;
                    }

                default:
                    {
                        return keyEConvertTypeZero;
                    }
            }

        }

        /// <summary>
        /// The members days_7, days_30 and days_90 read keys suffixed with the same day counts. A
        /// span with no matching member falls to the zero key.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EKeywordTimeDelta data)
        {
            switch (data)
            {
                case EKeywordTimeDelta.days_7:
                    {
                        return keyEKeywordTimeDelta7;
                    }

                case EKeywordTimeDelta.days_30:
                    {
                        return keyEKeywordTimeDelta30;
                    }

                case EKeywordTimeDelta.days_90:
                    {
                        return keyEKeywordTimeDelta90;
                    }

                default:
                    {
                        return keyEConvertTypeZero;
                    }
            }

        }

        /// <summary>
        /// Six statuses. The member EnsureOverflowt reads keyEAnxtStatusEnsureOverflow, so the key
        /// name and the member name differ by a trailing letter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EAnxtStatus data)
        {
            switch (data)
            {
                case EAnxtStatus.NoSupport:
                    {
                        return keyEAnxtStatusNoSupport;
                    }

                case EAnxtStatus.EnsureUpToStandard:
                    {
                        return keyEAnxtStatusEnsureUpToStandard;
                    }

                // Member and key spelling differ here; searching for one name will not find the
                // other.
                case EAnxtStatus.EnsureOverflowt:
                    {
                        return keyEAnxtStatusEnsureOverflow;
                    }

                case EAnxtStatus.SettlementBa:
                    {
                        return keyEAnxtStatusSettlementBa;
                    }

                case EAnxtStatus.SettlementArrival:
                    {
                        return keyEAnxtStatusSettlementArrival;
                    }

                case EAnxtStatus.SettlementEnd:
                    {
                        return keyEAnxtStatusSettlementEnd;
                    }

                default:
                    {
                        return keyEConvertTypeZero;
                    }
            }

        }

        /// <summary>
        /// Eight tracking modes. The keys use shortened names, for example JfSite reads
        /// keyETrackModeJf and DownLoadData reads keyETrackModeDownLoad. None has its own
        /// keyETrackModeNone rather than the zero fallback.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this ETrackMode data)
        {
            switch (data)
            {
                case ETrackMode.JfSite:
                    {
                        return keyETrackModeJf;
                    }

                case ETrackMode.DownLoadData:
                    {
                        return keyETrackModeDownLoad;
                    }

                case ETrackMode.None:
                    {
                        return keyETrackModeNone;
                    }

                case ETrackMode.CodeMonitoring:
                    {
                        return keyETrackModeCode;
                    }

                case ETrackMode.PathMonitoring:
                    {
                        return keyETrackModePath;
                    }

                case ETrackMode.WebpageApi:
                    {
                        return keyETrackModeWebpage;
                    }

                case ETrackMode.ActiveApi:
                    {
                        return keyETrackModeActive;
                    }

                case ETrackMode.AppDownloadSDK:
                    {
                        return keyETrackModeAppDownloadSDK;
                    }

                // Only a value matching none of the eight modes reaches this fallback;
                // ETrackMode.None is caught by its own case above.
                default:
                    {
                        return keyEConvertTypeZero;
                    }
            }

        }


    }
}
