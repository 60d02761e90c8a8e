/*
 * Defines two serializable edit objects, AccountEdit and AccountTenEdit. Their ToInfo methods copy
 * the editable settings into new AccountInfo and AccountTenInfo objects.
 */
using System;

namespace QuaveNor.Model
{
    [Serializable]
    public class AccountEdit
    {
        /// <summary>
        /// Nullable properties stay null when not set, and ToInfo passes those nulls through
        /// unchanged.
        /// </summary>
        public int? PlatId { get; set; }
        public long? AccountId { get; set; }
        public double? Budget { get; set; }
        public int? BudgetType { get; set; }
        public int? RegionType { get; set; }
        public int[] RegionTarget { get; set; }
        public string[] ExcludeIp { get; set; }
        public bool? IsDynamicCreative { get; set; }
        public bool? IsDynamicTagSublink { get; set; }
        public bool? IsDynamicTitle { get; set; }
        public bool? IsDynamicHotRedirect { get; set; }
        public string DynamicCreativeParam { get; set; }
        public string PlatType { get; set; }
        // AccountControl's region edit (the account's region price factors).
        public QuaveNor.SEM.Model.RegionPriceFactor[] RegionPriceFactor { get; set; }

        public AccountInfo ToInfo()
        {
            // PlatId and RegionType are not copied. Arrays such as RegionTarget and ExcludeIp pass
            // their reference, so the info object shares them. RegionPriceFactor is rebuilt entry
            // by entry from the SEM model type into the BaiduSEM editor type: a null array stays
            // null, an empty one yields an empty array, and each entry copies regionId and
            // priceFactor. A null entry inside the array throws NullReferenceException.
            return new AccountInfo()
            {
                AccountId = this.AccountId,
                Budget = this.Budget,
                BudgetType = this.BudgetType,
                RegionTarget = this.RegionTarget,
                ExcludeIp = this.ExcludeIp,
                IsDynamicCreative = this.IsDynamicCreative,
                IsDynamicTagSublink = this.IsDynamicTagSublink,
                IsDynamicTitle = this.IsDynamicTitle,
                IsDynamicHotRedirect = this.IsDynamicHotRedirect,
                DynamicCreativeParam = this.DynamicCreativeParam,
                PlatType= this.PlatType,
                RegionPriceFactor = this.RegionPriceFactor == null ? null : System.Array.ConvertAll(this.RegionPriceFactor, f => new Prilarix.Editor.BaiduSEM.Model.RegionPriceFactor { regionId = f.regionId, priceFactor = f.priceFactor }),
            };
        }
    }

    [Serializable]
    public class AccountTenEdit
    {
        /// <summary>
        /// AccountId is a non-nullable long here, unlike in AccountEdit, so it is 0 when never set.
        /// </summary>
        public long AccountId { get; set; }
        public double? Budget { get; set; }

        /// <summary>
        /// Copies only AccountId and Budget; a null Budget stays null.
        /// </summary>
        public AccountTenInfo ToInfo()
        {
            return new AccountTenInfo()
            {
                AccountId = this.AccountId,
                Budget = this.Budget,
            };
        }
    }
   
}
