/*
 * Holds one volatile int per field of a group report row: names, match, three price kinds, rank,
 * date, traffic, cost, conversion and ROI figures, plus a run of S-numbered slots. Every field
 * starts at -1, a value no zero-based position can take, so any field left unassigned stays
 * recognisable. Because the fields are volatile, a value written on one thread is seen by reads on
 * another without a lock, though updating several fields together is not atomic.
 */
namespace QuaveNor.Model
{
    public partial class GroupReportIndex
    {

        internal volatile int Type = -1;
        internal volatile int PlanName = -1;
        internal volatile int GroupName = -1;
        internal volatile int Keyword = -1;
        internal volatile int Match = -1;
        internal volatile int Price = -1;
        internal volatile int PhrasePrice = -1;
        internal volatile int AbsolutePrice = -1;
        internal volatile int AvgRank = -1;
        internal volatile int Date = -1;
        internal volatile int Views = -1;
        /// <summary>
        /// S3 sits between Views and Clicks, and S8 to S13 between Cost and Conversions; they are
        /// assigned like any named field.
        /// </summary>
        internal volatile int S3 = -1;
        internal volatile int Clicks = -1;
        internal volatile int Ctr = -1;
        internal volatile int AveragePrice = -1;
        internal volatile int Cost = -1;
        internal volatile int S8 = -1;
        internal volatile int S9 = -1;
        internal volatile int S10 = -1;
        internal volatile int S11 = -1;
        internal volatile int S12 = -1;
        internal volatile int S13 = -1;
        internal volatile int Conversions = -1;
        internal volatile int ConversionRate = -1;
        internal volatile int S16 = -1;
        internal volatile int ConversionValue = -1;
        internal volatile int Roi = -1;
        /// <summary>
        /// S19 to S48 form an unbroken tail of thirty fields after Roi.
        /// </summary>
        internal volatile int S19 = -1;
        internal volatile int S20 = -1;
        internal volatile int S21 = -1;
        internal volatile int S22 = -1;
        internal volatile int S23 = -1;
        internal volatile int S24 = -1;
        internal volatile int S25 = -1;
        internal volatile int S26 = -1;
        internal volatile int S27 = -1;
        internal volatile int S28 = -1;
        internal volatile int S29 = -1;
        internal volatile int S30 = -1;
        internal volatile int S31 = -1;
        internal volatile int S32 = -1;
        internal volatile int S33 = -1;
        internal volatile int S34 = -1;
        internal volatile int S35 = -1;
        internal volatile int S36 = -1;
        internal volatile int S37 = -1;
        internal volatile int S38 = -1;
        internal volatile int S39 = -1;
        internal volatile int S40 = -1;
        internal volatile int S41 = -1;
        internal volatile int S42 = -1;
        internal volatile int S43 = -1;
        internal volatile int S44 = -1;
        internal volatile int S45 = -1;
        internal volatile int S46 = -1;
        internal volatile int S47 = -1;
        internal volatile int S48 = -1;


    }
}
