/*
 * Wraps one split row of an idea report as an IIdeaReportAdapter. The constructor passes the
 * string fields and an IdeaReportIndex to BasicAdapterFileBaidu, and each computed property
 * converts its column, located through the matching Index entry, with a base-class helper. Nothing
 * is cached, so each property read converts the field again. ToModel reads each property once to
 * build an IdeaReport. Device is the one value not taken from the row.
 */
using System;
using QuaveNor.Model;
using System.Runtime.CompilerServices;
using QuaveNor.Baidu.Feed;

namespace QuaveNor.Baidu
{
    public class AdapterIdeaReportFile : BasicAdapterFileBaidu<IdeaReportIndex>, IIdeaReportAdapter
    {
        #region constructor
        public AdapterIdeaReportFile(string[] values, IdeaReportIndex index) : base(values, index) { }        
        #endregion

        #region property
        public long PlanId => ToLong(Index.SplitPlanId);

        public long GroupId => ToLong(Index.SplitGroupId);

        public long IdeaId => ToLong(Index.SplitIdeaId);

        public string IdeaTitle => ToValueOriginal(Index.SplitIdeaTitle);

        public string IdeaDesc1 => ToValueOriginal(Index.SplitIdeaDesc1);

        public string IdeaDesc2 => ToValueOriginal(Index.SplitIdeaDesc2);

        public DateTime Date => ToDateTime(Index.SplitDate);

        public int Display => ToInt(Index.SplitDisplay);

        public int Click => ToInt(Index.SplitClick);

        public double Cost => ToDouble(Index.SplitCost);

        /// <summary>
        /// Device is a plain int that stays 0 until a caller assigns it, and ToModel copies
        /// whatever value it holds when called.
        /// </summary>
        public int Device { [MethodImpl(MethodImplOptions.AggressiveInlining)] get; [MethodImpl(MethodImplOptions.AggressiveInlining)] set; }
        #endregion

        #region public
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public IdeaReport ToModel()
        {
            return new IdeaReport
            {
                Device = Device,
                PlanId = PlanId,
                GroupId = GroupId,
                IdeaId = IdeaId,
                IdeaTitle = IdeaTitle,
                IdeaDesc1 = IdeaDesc1,
                IdeaDesc2 = IdeaDesc2,
                Date = Date,
                Display = Display,
                Click = Click,
                Cost = Cost
            };
        }
        #endregion
    }
}
