/*
 * Declares the keyword table as a Table subclass whose ten columns are private readonly Column
 * fields, each returned by a getter the JIT may not inline. It has no image, label or monitor URL
 * columns. It shares Pause, State and Repeat with the idea tables, and RefuseReason only with
 * Idea.
 */
#pragma warning disable IDE1006 // 命名样式
using System.Runtime.CompilerServices;
using System.Data.Common;
using System.Runtime;
namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// Keyword adds no methods beyond the column getters, matching the idea tables.
    /// </summary>
    public class Keyword : Table
    {
        private readonly Column keywordId;
        public Column KeywordId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return this.keywordId; }
        }


        /// <summary>
        /// Price, DestinationUrl and MatchType occur only on Keyword among the tables declared
        /// here.
        /// </summary>
        private readonly Column price;
        public Column Price
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return this.price; }
        }


        private readonly Column destinationUrl;
        public Column DestinationUrl
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return this.destinationUrl; }
        }


        private readonly Column matchType;
        public Column MatchType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return this.matchType; }
        }


        private readonly Column refuseReason;
        public Column RefuseReason
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return this.refuseReason; }
        }


        private readonly Column pause;
        public Column Pause
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return this.pause; }
        }


        private readonly Column state;
        public Column State
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return this.state; }
        }


        private readonly Column repeat;
        public Column Repeat
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return this.repeat; }
        }


        /// <summary>
        /// ShowQ and KeywordLength are stored Column objects like the rest, not computed values.
        /// Their getters return the field and derive nothing.
        /// </summary>
        private readonly Column showQ;
        public Column ShowQ
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return this.showQ; }
        }


        private readonly Column keywordLength;
        public Column KeywordLength
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return this.keywordLength; }
        }
    }
}
#pragma warning restore IDE1006 // 命名样式
