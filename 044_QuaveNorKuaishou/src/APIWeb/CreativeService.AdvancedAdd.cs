/*
 * Holds the data for adding advanced programmed creatives and for describing their targeting, as
 * types nested in the CreativeService partial class. An add request pairs one
 * advancedProgrammedAddInfo for the creative with one UnitService.addInfo for the unit, so a
 * caller fills in both objects and assigns them before the request is used.
 * advancedProgrammedCreative exposes unit, package, review, combination-size, deletion and
 * report-time values. Addsptarget holds targeting choices such as region, age, gender, platform
 * and interest lists. None of the shown types check, copy or convert what they store: each getter
 * returns one field and each setter replaces it, and every accessor is marked NoInlining. Unset
 * members keep their defaults, which are 0 for long and null for strings, arrays and bool?.
 */
using System;
using System.Runtime.CompilerServices;

namespace QuaveNor.Kuaishou.APIWeb
{
    public partial class CreativeService : serviceBasicWeb
    {
        public partial class advancedProgrammedCreative
        {
            /// <summary>
            /// Returns and assigns the stored unit name as it is. An empty or null string is kept,
            /// and nothing here checks it against any unit.
            /// </summary>
            public string unitName
            {
                // NoInlining stops the JIT from folding this accessor into its caller, so every
                // read and write is a real method call and shows as its own frame in stack traces.
                // The same attribute is on every accessor in these types.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get => this.metricSlot125;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set => this.metricSlot125 = value;
            }

            /// <summary>
            /// This value is separate from the packageName on advancedProgrammedAddInfo, so setting
            /// one does not change the other.
            /// </summary>
            public string packageName
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get => this.metricSlot126;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set => this.metricSlot126 = value;
            }

            /// <summary>
            /// A long status code stored with no range check. An object where it was never set
            /// reads 0, which cannot be told apart from an explicit 0.
            /// </summary>
            public long advancedProgramReviewStatus
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get => this.advancedProgramReviewStatusValue;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set => this.advancedProgramReviewStatusValue = value;
            }

            /// <summary>
            /// A plain long. Zero and negative values are accepted and returned unchanged.
            /// </summary>
            public long combineSize
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get => this.combineSizeValue;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set => this.combineSizeValue = value;
            }

            /// <summary>
            /// Although the name reads like a flag, the value is a long, so any number can be
            /// stored, not just 0 or 1, and it is returned unchanged.
            /// </summary>
            public long shouldDeleted
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get => this.metricSlot129;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set => this.metricSlot129 = value;
            }

            /// <summary>
            /// Both report-time values are strings, so no date parsing or time-zone handling
            /// happens here. reportDate and reportDateHour are set separately, and nothing keeps
            /// them consistent with each other.
            /// </summary>
            public string reportDate
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get => this.metricSlot130;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set => this.metricSlot130 = value;
            }

            public string reportDateHour
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get => this.metricSlot131;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set => this.metricSlot131 = value;
            }
        }

        /// <summary>
        /// SerializableAttribute lets formatters that honour it, such as BinaryFormatter, write the
        /// private fields rather than the properties. Renaming creativeTypeValue or unitTypeValue
        /// therefore changes that serialized form.
        /// </summary>
        [Serializable]
        public class advancedProgrammedAddRequest
        {
            /// <summary>
            /// These are the two halves of one add request: the creative to create and the unit it
            /// goes with. Both start null, and nothing in this type sets them, so the caller must
            /// assign each one.
            /// </summary>
            private advancedProgrammedAddInfo creativeTypeValue;
            private UnitService.addInfo unitTypeValue;

            public advancedProgrammedAddInfo creativeType
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get => this.creativeTypeValue;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set => this.creativeTypeValue = value;
            }

            /// <summary>
            /// This is typed as UnitService.addInfo, while advancedProgrammedAddInfo.unitType is a
            /// long. The two members share a name but hold different things.
            /// </summary>
            public UnitService.addInfo unitType
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get => this.unitTypeValue;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set => this.unitTypeValue = value;
            }
        }

        /// <summary>
        /// Carries the fields of one creative to add. It does no checks, so which fields are
        /// required and what values are valid is left to whoever fills it in and sends it.
        /// </summary>
        public class advancedProgrammedAddInfo
        {
            /// <summary>
            /// id, unitId and unitType default to 0 when not set, so an unset id cannot be told
            /// apart from one set to 0.
            /// </summary>
            private long idValue;
            private long unitIdValue;
            private long unitTypeValue;
            /// <summary>
            /// A null covers array and an empty one are different values, and each is stored as
            /// given.
            /// </summary>
            private Cover[] coversValue;
            /// <summary>
            /// Vertical photo IDs are strings but horizontal photo IDs are longs, so callers pass
            /// vertical IDs as text and horizontal IDs as numbers.
            /// </summary>
            private string[] verticalPhotoIdsValue;
            private long[] horizontalPhotoIdsValue;
            private string actionBarValue;
            /// <summary>
            /// coverSlogans and stickerStyles are object arrays, so any element type compiles and
            /// nothing here checks what the elements contain.
            /// </summary>
            private object[] coverSlogansValue;
            private object[] stickerStylesValue;
            private string actionbarClickUrlValue;
            /// <summary>
            /// campaignId is a string even though unitId and siteId are longs, so a numeric
            /// campaign ID has to be turned into text before it is set here.
            /// </summary>
            private string campaignIdValue;
            private string[] captionsValue;
            private string clickUrlValue;
            private string packageNameValue;
            /// <summary>
            /// createSourceType and downloadPageType are raw long codes with no enum behind them.
            /// Any value, including one with no meaning, is stored as given.
            /// </summary>
            private long createSourceTypeValue;
            private long siteIdValue;
            private long downloadPageTypeValue;
            private string downloadPageUrlValue;
            private string creativeCategoryValue;
            private string creativeTagValue;
            /// <summary>
            /// These nullable flags have three states: null for not set, plus an explicit true or
            /// false. Reading .Value on an unset flag throws InvalidOperationException.
            /// </summary>
            private bool? smartCoverValue;
            private bool? assetMiningValue;
            private bool? autoCreatePhotoValue;

            public long id
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get => this.idValue;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set => this.idValue = value;
            }

            public long unitId
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get => this.unitIdValue;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set => this.unitIdValue = value;
            }

            public long unitType
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get => this.unitTypeValue;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set => this.unitTypeValue = value;
            }

            /// <summary>
            /// The getter returns the same array reference that was set, so changing its elements
            /// afterwards changes what this object holds.
            /// </summary>
            public Cover[] covers
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get => this.coversValue;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set => this.coversValue = value;
            }

            public string[] verticalPhotoIds
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get => this.verticalPhotoIdsValue;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set => this.verticalPhotoIdsValue = value;
            }

            public long[] horizontalPhotoIds
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get => this.horizontalPhotoIdsValue;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set => this.horizontalPhotoIdsValue = value;
            }

            public string actionBar
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get => this.actionBarValue;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set => this.actionBarValue = value;
            }

            public object[] coverSlogans
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get => this.coverSlogansValue;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set => this.coverSlogansValue = value;
            }

            public object[] stickerStyles
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get => this.stickerStylesValue;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set => this.stickerStylesValue = value;
            }

            public string actionbarClickUrl
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get => this.actionbarClickUrlValue;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set => this.actionbarClickUrlValue = value;
            }

            public string campaignId
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get => this.campaignIdValue;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set => this.campaignIdValue = value;
            }

            public string[] captions
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get => this.captionsValue;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set => this.captionsValue = value;
            }

            /// <summary>
            /// clickUrl, actionbarClickUrl and downloadPageUrl are plain strings, and no URL format
            /// check happens when they are set.
            /// </summary>
            public string clickUrl
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get => this.clickUrlValue;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set => this.clickUrlValue = value;
            }

            public string packageName
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get => this.packageNameValue;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set => this.packageNameValue = value;
            }

            public long createSourceType
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get => this.createSourceTypeValue;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set => this.createSourceTypeValue = value;
            }

            public long siteId
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get => this.siteIdValue;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set => this.siteIdValue = value;
            }

            public long downloadPageType
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get => this.downloadPageTypeValue;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set => this.downloadPageTypeValue = value;
            }

            public string downloadPageUrl
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get => this.downloadPageUrlValue;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set => this.downloadPageUrlValue = value;
            }

            public string creativeCategory
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get => this.creativeCategoryValue;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set => this.creativeCategoryValue = value;
            }

            public string creativeTag
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get => this.creativeTagValue;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set => this.creativeTagValue = value;
            }

            public bool? smartCover
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get => this.smartCoverValue;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set => this.smartCoverValue = value;
            }

            public bool? assetMining
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get => this.assetMiningValue;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set => this.assetMiningValue = value;
            }

            public bool? autoCreatePhoto
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get => this.autoCreatePhotoValue;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set => this.autoCreatePhotoValue = value;
            }
        }

        public partial class Addsptarget
        {
            /// <summary>
            /// id and targetSource default to 0 until they are set.
            /// </summary>
            private long idValue;
            private long targetSourceValue;
            /// <summary>
            /// Regions can be given as strings in region or as longs in regionIds. The two arrays
            /// are stored separately, and nothing keeps them in step.
            /// </summary>
            private string[] regionValue;
            private long[] regionIdsValue;
            /// <summary>
            /// age, platform and intelliExtend use specific types. The many object[] lists accept
            /// elements of any type, so mistakes in those lists only surface wherever the elements
            /// are read.
            /// </summary>
            private Age[] ageValue;
            /// <summary>
            /// gender is a single string rather than a list, so it holds one value at a time.
            /// </summary>
            private string genderValue;
            private UnitService.platform0 platformValue;
            private object[] languageValue;
            private object[] networkValue;
            private object[] pageValue;
            private object[] interestValue;
            /// <summary>
            /// behaviorInterest is one string, whereas businessInterest is an object array, so the
            /// two kinds of interest are stored in different shapes.
            /// </summary>
            private string behaviorInterestValue;
            private object[] businessInterestValue;
            private object[] populationValue;
            private object[] audienceValue;
            private object[] deviceBrandValue;
            private object[] devicePriceValue;
            private object[] pendingObjectsB;
            private object[] fansStarValue;
            private object[] interestVideoValue;
            private object[] packageNameValue;
            private object[] paidAudienceValue;
            private object[] excludePopulationValue;
            private intelliextend intelliExtendValue;
            private object[] pendingObjectsH;
            private long businessInterestTypeValue;

            public long id
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get => this.idValue;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set => this.idValue = value;
            }

            public long targetSource
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get => this.targetSourceValue;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set => this.targetSourceValue = value;
            }

            public string[] region
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get => this.regionValue;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set => this.regionValue = value;
            }

            public long[] regionIds
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get => this.regionIdsValue;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set => this.regionIdsValue = value;
            }

            public Age[] age
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get => this.ageValue;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set => this.ageValue = value;
            }

            public string gender
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get => this.genderValue;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set => this.genderValue = value;
            }

            public UnitService.platform0 platform
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get => this.platformValue;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set => this.platformValue = value;
            }

            public object[] language
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get => this.languageValue;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set => this.languageValue = value;
            }

            public object[] network
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get => this.networkValue;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set => this.networkValue = value;
            }

            public object[] page
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get => this.pageValue;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set => this.pageValue = value;
            }

            /// <summary>
            /// Null and an empty array are both accepted here, and this type treats neither one
            /// specially.
            /// </summary>
            public object[] interest
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get => this.interestValue;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set => this.interestValue = value;
            }

            public string behaviorInterest
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get => this.behaviorInterestValue;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set => this.behaviorInterestValue = value;
            }

            public object[] businessInterest
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get => this.businessInterestValue;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set => this.businessInterestValue = value;
            }

            public object[] population
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get => this.populationValue;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set => this.populationValue = value;
            }

            public object[] audience
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get => this.audienceValue;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set => this.audienceValue = value;
            }

            /// <summary>
            /// Like the other object[] targeting lists, deviceBrand is kept by reference: the
            /// getter hands back the same array that was set, so editing its elements changes this
            /// target.
            /// </summary>
            public object[] deviceBrand
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get => this.deviceBrandValue;
                [MethodImpl(MethodImplOptions.NoInlining)]
                set => this.deviceBrandValue = value;
            }
        }
    }
}
