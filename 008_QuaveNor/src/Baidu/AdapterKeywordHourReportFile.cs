/*
 * Adapts one row of a Baidu keyword report file into an hourly KeywordHourReport model, with
 * KeywordReportIndex giving the column positions. Date and Hour are parsed once in the constructor
 * and then kept as settable values. The other row fields are parsed again on each read. Device is
 * not taken from the row and stays 0 unless the caller sets it before ToModel.
 */
using System;
using QuaveNor.Model;
using System.Runtime.CompilerServices;

namespace QuaveNor.Baidu {
    public class AdapterKeywordHourReportFile : BasicAdapterFileBaidu<KeywordReportIndex>, global::QuaveNor.Interface.ISDKModel<KeywordHourReport> {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public AdapterKeywordHourReportFile(string[] values, KeywordReportIndex index) : base(values, index) {
            // Because the row values are stored here, any later write to Date or Hour replaces
            // them, and ToModel copies whatever the two properties hold at that moment.
            this.Date = ToDateTime(Index.Date);
            this.Hour = ToInt(index.Hour);
        }

        public int Device { get; set; }
        public long PlanId { [MethodImpl(MethodImplOptions.NoInlining)] get { return ToLong(Index.PlanId); } }
        public long GroupId { [MethodImpl(MethodImplOptions.NoInlining)] get { return ToLong(Index.GroupId); } }
        public long KeywordId { [MethodImpl(MethodImplOptions.NoInlining)] get { return ToLong(Index.keywordid); } }
        public string Keyword { [MethodImpl(MethodImplOptions.NoInlining)] get { return ToValueOriginal(Index.Keyword); } }
        public int Hour { get; set; }
        public DateTime Date { get; set; }
        public int Display { [MethodImpl(MethodImplOptions.NoInlining)] get { return ToInt(Index.Display); } }
        public int Click { [MethodImpl(MethodImplOptions.NoInlining)] get { return ToInt(Index.click); } }
        public double Cost { [MethodImpl(MethodImplOptions.NoInlining)] get { return ToDouble(Index.cost); } }
        public double AvgRank { [MethodImpl(MethodImplOptions.NoInlining)] get { return ToDouble(Index.AvgRank); } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public KeywordHourReport ToModel() {
            // Each computed getter is read once here, so the model holds a fixed copy of the
            // parsed row plus the caller-set Device.
            return new KeywordHourReport() {
                Device = this.Device,
                PlanId = this.PlanId,
                GroupId = this.GroupId,
                KeywordId = this.KeywordId,
                Keyword = this.Keyword,

                Date = this.Date,
                Hour = this.Hour,

                Display = this.Display,
                Click = this.Click,
                Cost = this.Cost,
                AvgRank = this.AvgRank,
            };
        }
    }
}
