/*
 * Adapts one row of a Baidu region report file into an AccountRegionReport model; the row is a
 * string array, and a RegionReportIndex gives the column positions. Properties taken from the row
 * parse their column again on every read. Plat, Device and AccountId are not in the row, so the
 * caller must set them before ToModel, or they stay 0. ToModel then copies every value into a new
 * model.
 */
using System;
using QuaveNor.Model;
using System.Runtime.CompilerServices;

namespace QuaveNor.Baidu {
    public class AdapterAccountRegionReportFile : BasicAdapterFileBaidu<RegionReportIndex>, global::QuaveNor.Interface.ISDKModel<AccountRegionReport> {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AdapterAccountRegionReportFile(string[] values, RegionReportIndex index) : base(values, index) {
        }

        public int Plat { get; set; }
        public int Device { get; set; }
        public long AccountId { get; set; }
        /// <summary>
        /// Province and city columns hold Baidu region numbers. Each is parsed as an integer and
        /// mapped through RegionManager.ToCode with EPlatform.Baidu, so Prov and City hold
        /// converted codes, not the raw column values.
        /// </summary>
        public int Prov { [MethodImpl(MethodImplOptions.NoInlining)] get { return RegionManager.ToCode(EPlatform.Baidu, ToInt(Index.provIndex)); } }
        public string ProvName { [MethodImpl(MethodImplOptions.NoInlining)] get { return TotValue(Index.ProvNameIdx); } }
        public int City { [MethodImpl(MethodImplOptions.NoInlining)] get { return RegionManager.ToCode(EPlatform.Baidu, ToInt(Index.CityIdx)); } }
        public string CityName { [MethodImpl(MethodImplOptions.NoInlining)] get { return TotValue(Index.CityNameIdx); } }
        public DateTime Date { [MethodImpl(MethodImplOptions.NoInlining)] get { return ToDateTime(Index.DateIdx); } }
        public int Display { [MethodImpl(MethodImplOptions.NoInlining)] get { return ToInt(Index.DisplayIdx); } }
        public int Click { [MethodImpl(MethodImplOptions.NoInlining)] get { return ToInt(Index.ClickIdx); } }
        public double Cost { [MethodImpl(MethodImplOptions.NoInlining)] get { return ToDouble(Index.CostIdx); } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AccountRegionReport ToModel() {
            return new AccountRegionReport() {
                Plat = this.Plat,
                Device = this.Device,
                AccountId = this.AccountId,

                Prov = this.Prov,
                ProvName = this.ProvName,
                City = this.City,
                CityName = this.CityName,

                Date = this.Date,
                Display = this.Display,
                Click = this.Click,
                Cost = this.Cost,
            };
        }
    }
}
