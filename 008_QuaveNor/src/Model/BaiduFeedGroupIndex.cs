/*
 * Holds one volatile int for each of 35 named fields of a Baidu feed group record, from type and
 * title through prices, flags, image sets and ids. Each starts at -1, a value no zero-based
 * position can take, so a field that was never assigned stays distinct from one set to 0.
 */
using System;

namespace QuaveNor.Model
{
    public partial class BaiduFeedGroupIndex
    {
        /// <summary>
        /// Every field is internal and mutable, so any code in the assembly can assign it; volatile
        /// makes each single write visible to other threads, but a run of writes is not atomic as a
        /// group.
        /// </summary>
        internal volatile int Type = -1;
        internal volatile int Title = -1;
        internal volatile int MinSymbol = -1;
        internal volatile int Fc = -1;
        internal volatile int Ci = -1;
        internal volatile int Equip = -1;
        internal volatile int SearchType = -1;
        internal volatile int ImgSource = -1;
        internal volatile int InterestTagId = -1;
        internal volatile int PriceSource = -1;
        internal volatile int IsVerific = -1;
        internal volatile int IsPriceTrend = -1;
        internal volatile int IsHidden = -1;
        internal volatile int ConfirmStatus = -1;
        internal volatile int StopTime = -1;
        internal volatile int PriceFather = -1;
        internal volatile int TitleSource = -1;
        internal volatile int OriginalKeyword = -1;
        internal volatile int Label = -1;
        internal volatile int KeyId = -1;
        internal volatile int InterestTagName = -1;
        internal volatile int PriceMini = -1;
        internal volatile int StopRuleId = -1;
        internal volatile int IsTestModel = -1;
        internal volatile int IsAudit = -1;
        internal volatile int UploadType = -1;
        internal volatile int ImagesPath = -1;
        internal volatile int Images_4_3 = -1;
        internal volatile int Images_3_4 = -1;
        internal volatile int Images_16_9 = -1;
        internal volatile int Images_1_1 = -1;
        internal volatile int Images_30_11 = -1;
        internal volatile int PlanId = -1;
        internal volatile int UgId = -1;
        internal volatile int IsOutputDataSource = -1;

    }
}
