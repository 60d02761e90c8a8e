/*
 * Declares two nested data holders inside ReportService, Dimensions and Metrics, whose public
 * properties each read and write one private backing field and do nothing else. Dimensions carries
 * only text values, while Metrics mixes string, long and double values, so callers must parse the
 * text ones before doing any arithmetic. Every accessor is marked NoInlining, so the JIT keeps
 * each get and set as a real method call instead of folding it into the caller. No property
 * validates, converts or derives anything: values come out exactly as they went in, and the two
 * classes share no state.
 */
namespace QuaveNor.Toutiao.Api
{
    public partial class ReportService : serviceBaisc
    {
        public partial class Dimensions
        {
            /// <summary>
            /// Each Dimensions property follows one pattern: the getter returns its own private
            /// field and the setter overwrites it, with NoInlining on both accessors. Because the
            /// getter and setter both name a field, renaming or swapping a field must be done on
            /// both accessors together, or the property would read one field and write another.
            /// </summary>
            public string pricing { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => dimensionText1; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { dimensionText1 = value; } }
            /// <summary>
            /// Reference-typed and never initialised, so it and every other Dimensions field read
            /// as null until something assigns them. An empty string and null stay distinct,
            /// because the setter stores whatever it is given.
            /// </summary>
            private string dimensionText1;

            public string image_mode { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => dimensionText2; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { dimensionText2 = value; } }
            private string dimensionText2;

            /// <summary>
            /// inventory is plain text, so a list-like value would be held as one string; nothing
            /// here splits or checks it.
            /// </summary>
            public string inventory { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => dimensionText3; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { dimensionText3 = value; } }
            private string dimensionText3;

            /// <summary>
            /// Backing fields in Dimensions do not follow a single naming scheme: some are numbered
            /// dimensionTextN and others are named after their property. The number in a field name
            /// is not used anywhere in the code, so it carries no ordering rule.
            /// </summary>
            public string campaign_type { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => campaignTypeValue; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { campaignTypeValue = value; } }
            private string campaignTypeValue;

            public string creative_material_mode { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => creativeMaterialModeValue; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { creativeMaterialModeValue = value; } }
            private string creativeMaterialModeValue;

            /// <summary>
            /// external_action is stored as raw text; comparing it to a known value is left to the
            /// caller and is case- and whitespace-sensitive under ordinary string equality.
            /// </summary>
            public string external_action { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => dimensionText6; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { dimensionText6 = value; } }
            private string dimensionText6;

            public string landing_type { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => dimensionText7; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { dimensionText7 = value; } }
            private string dimensionText7;

            public string pricing_category { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => dimensionText8; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { dimensionText8 = value; } }
            private string dimensionText8;

            /// <summary>
            /// province_name and city_name are independent fields, so nothing keeps a city
            /// consistent with its province; setting one never clears or changes the other.
            /// </summary>
            public string province_name { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => dimensionText9; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { dimensionText9 = value; } }
            private string dimensionText9;

            public string city_name { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => cityNameValue; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { cityNameValue = value; } }
            private string cityNameValue;

            public string gender { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => dimensionText11; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { dimensionText11 = value; } }
            private string dimensionText11;

            /// <summary>
            /// age is a string, not a number, so it can hold a range or label as well as a single
            /// value, and sorting it compares text: "9" sorts after "18" under ordinal comparison.
            /// </summary>
            public string age { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ageValue; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { ageValue = value; } }
            private string ageValue;

            public string platform { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => dimensionText13; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { dimensionText13 = value; } }
            private string dimensionText13;

            /// <summary>
            /// AdCategory is the only property in Dimensions written in PascalCase; the rest are
            /// lower case with underscores. Any code that maps values by member name sees this
            /// exact spelling, so changing the case of this or any other property name changes what
            /// such a mapping matches.
            /// </summary>
            public string AdCategory { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => adCategoryValue; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { adCategoryValue = value; } }
            private string adCategoryValue;

            public string ad_tag { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => adTagValue; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { adTagValue = value; } }
            private string adTagValue;

            public string interest_tag { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => dimensionText16; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { dimensionText16 = value; } }
            private string dimensionText16;

            /// <summary>
            /// Identifiers such as material_id and playable_id are kept as strings, so there is no
            /// numeric overflow and leading zeros survive; parsing them into a number is up to the
            /// caller and can fail on non-digit text.
            /// </summary>
            public string material_id { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => dimensionText17; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { dimensionText17 = value; } }
            private string dimensionText17;

            public string playable_id { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => dimensionText18; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { dimensionText18 = value; } }
            private string dimensionText18;

            public string playable_name { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => dimensionText19; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { dimensionText19 = value; } }
            private string dimensionText19;

            /// <summary>
            /// playable_url is not checked as a URI; a malformed or relative address is stored and
            /// returned unchanged.
            /// </summary>
            public string playable_url { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => dimensionText20; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { dimensionText20 = value; } }
            private string dimensionText20;

            public string playable_orientation { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => dimensionText21; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { dimensionText21 = value; } }
            private string dimensionText21;

            /// <summary>
            /// Last Dimensions property; like the others it has no default value beyond null and no
            /// link to playable_url.
            /// </summary>
            public string playable_preview_url { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => playablePreviewUrl; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { playablePreviewUrl = value; } }
            private string playablePreviewUrl;
        }

        public partial class Metrics
        {
            /// <summary>
            /// Metrics declares all of its backing fields in one block ahead of its properties. The
            /// first few, from costValue through conversionRateValue, are strings, so those metrics
            /// keep the text as given and need parsing before being summed or compared numerically.
            /// </summary>
            private string costValue;
            private string showValue;
            /// <summary>
            /// avgShowCostValue is a double even though cost and show are strings, so the three are
            /// held in different representations and nothing ties them together.
            /// </summary>
            private double avgShowCostValue;
            private string clickValue;
            private string avgClickCostValue;
            private string ctrValue;
            private string convertValue;
            private string convertCostValue;
            private string conversionRateValue;
            /// <summary>
            /// From here the fields switch to long for counts and double for costs and rates. Unset
            /// long fields read 0 and unset double fields read 0.0, so a zero cannot be told apart
            /// from a value that was never set, unlike the string fields, which read null.
            /// </summary>
            private long deepConvertValue;
            private double deepConvertCostValue;
            private double deepConvertRateValue;
            private long attributionConvertValue;
            private double attributionConvertCostValue;
            private long attributionDeepConvertValue;
            private double attributionDeepConvertCostValue;
            private long downloadStartValue;
            private double downloadStartCostValue;
            private double downloadStartRateValue;
            private long downloadFinishValue;
            /// <summary>
            /// Fields with numbered names such as doubleMetric21 and longMetric33 keep the same
            /// long-or-double typing as their neighbours; the number is part of the name only and
            /// is not read by any code.
            /// </summary>
            private double doubleMetric21;
            private double doubleMetric22;
            private long clickInstall;
            private long installFinish;
            private double doubleMetric25;
            private double doubleMetric26;
            private long activeValue;
            private double activeCost;
            private double activeRate;
            private long activeRegisterValue;
            private double activeRegisterCost;
            private double activeRegisterRate;
            private long longMetric33;
            private double doubleMetric34;
            private double doubleMetric35;
            /// <summary>
            /// Each remaining field is an ordinary private slot with the C# default value; none is
            /// assigned by an initializer or constructor.
            /// </summary>
            private long attributionNextDayOpenCnt;
            private long gameAddiction;
            private double doubleMetric38;
            private double doubleMetric39;
            private long longMetric40;
            private double activePayCost;
            private double activePayRate;
            private long loanCompletion;
            private double doubleMetric44;
            private double doubleMetric45;
            private long longMetric46;
            private double doubleMetric47;
            private long loanCredit;
            private double doubleMetric49;
            private double doubleMetric50;
            private long inAppUv;
            private long inAppDetailUv;
            private long inAppCart;
            private long inAppPay;
            private long inAppOrder;
            private long longMetric56;
            private long form2;
            private long longMetric58;
            private long button2;
            private long longMetric60;
            private long download2;
            private long longMetric62;
            private long longMetric63;
            private long longMetric64;
            private long longMetric65;
            private long longMetric66;
            private long longMetric67;
            private long consult2;
            private long longMetric69;
            private long longMetric70;
            private long longMetric71;
            private long consultEffective;
            private long coupon2;
            private long couponSinglePage;
            private long longMetric75;
            private long longMetric76;
            private double doubleMetric77;
            private double doubleMetric78;
            private long longMetric79;
            private long longMetric80;
            private long longMetric81;
            private long longMetric82;
            /// <summary>
            /// averagePlayTimePerPlay is a double, so fractional values are kept; the long fields
            /// around it truncate nothing only because the setter takes a long, leaving any
            /// rounding to whoever assigns them.
            /// </summary>
            private double averagePlayTimePerPlay;
            private long longMetric84;
            private double doubleMetric85;
            private double doubleMetric86;
            private long longMetric87;
            private long longMetric88;
            private long advancedCreativePhoneClick;
            private long advancedCreativeCounselClick;
            private long advancedCreativeFormClick;
            private long advancedCreativeCouponAddition;
            private long longMetric93;
            private long comment2;
            private long like2;
            private long follow2;
            private long homeVisited;
            private long iesChallengeClick;
            private long iesMusicClick;
            private long locationClick;

            /// <summary>
            /// cost is text: a caller totalling several rows must parse each value, and a null from
            /// an unset row will make a strict parse throw, so null must be handled first.
            /// </summary>
            public string cost { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => costValue; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { costValue = value; } }

            public string show { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => showValue; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { showValue = value; } }

            /// <summary>
            /// Setting cost or show never updates avg_show_cost, and the reverse holds too. If cost
            /// is "12.5" and show is "500", the derived value 0.025 exists only if a caller
            /// computes and assigns it.
            /// </summary>
            public double avg_show_cost { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => avgShowCostValue; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { avgShowCostValue = value; } }

            public string click { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => clickValue; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { clickValue = value; } }

            public string avg_click_cost { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => avgClickCostValue; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { avgClickCostValue = value; } }

            /// <summary>
            /// ctr, like conversion_rate, is a string, whereas deep_convert_rate and
            /// download_start_rate are doubles, so comparing these rates requires parsing the
            /// string ones first.
            /// </summary>
            public string ctr { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => ctrValue; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { ctrValue = value; } }

            public string convert { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => convertValue; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { convertValue = value; } }

            public string convert_cost { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => convertCostValue; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { convertCostValue = value; } }

            public string conversion_rate { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => conversionRateValue; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { conversionRateValue = value; } }

            /// <summary>
            /// deep_convert is a long, so it holds whole counts only; a fractional value must be
            /// converted by the caller before assignment.
            /// </summary>
            public long deep_convert { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => deepConvertValue; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { deepConvertValue = value; } }

            /// <summary>
            /// Double-valued costs and rates accept any double, including negative numbers, NaN and
            /// infinities; the setter stores them without a check.
            /// </summary>
            public double deep_convert_cost { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => deepConvertCostValue; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { deepConvertCostValue = value; } }

            public double deep_convert_rate { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => deepConvertRateValue; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { deepConvertRateValue = value; } }

            /// <summary>
            /// attribution_convert and attribution_deep_convert are stored separately from convert
            /// and deep_convert; no property copies or sums one pair into the other.
            /// </summary>
            public long attribution_convert { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => attributionConvertValue; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { attributionConvertValue = value; } }

            public double attribution_convert_cost { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => attributionConvertCostValue; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { attributionConvertCostValue = value; } }

            public long attribution_deep_convert { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => attributionDeepConvertValue; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { attributionDeepConvertValue = value; } }

            public double attribution_deep_convert_cost { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => attributionDeepConvertCostValue; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { attributionDeepConvertCostValue = value; } }

            /// <summary>
            /// download_start and download_finish are independent counts; nothing enforces that the
            /// finish count stays at or below the start count.
            /// </summary>
            public long download_start { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => downloadStartValue; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { downloadStartValue = value; } }

            public double download_start_cost { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => downloadStartCostValue; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { downloadStartCostValue = value; } }

            /// <summary>
            /// download_start_rate is not computed from download_start or any other metric, and no
            /// range such as 0 to 1 is enforced, so a value of 150 is kept as 150.
            /// </summary>
            public double download_start_rate { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => downloadStartRateValue; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { downloadStartRateValue = value; } }

            /// <summary>
            /// Last property in Metrics, again a direct read and write of one long field, with
            /// NoInlining keeping both accessors as separate calls.
            /// </summary>
            public long download_finish { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get => downloadFinishValue; [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { downloadFinishValue = value; } }
        }
    }
}
