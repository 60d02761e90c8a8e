/*
 * Adds a single keyword ID column to the TableReportConvert base for a keyword conversion report.
 * A get-only property marked NoInlining returns the readonly field unchanged.
 */
using System.Runtime.CompilerServices;
using Prilarix.Common;

namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// 关键词转化报表
    /// </summary>
    public class KeywordReportConvert : TableReportConvert
    {
        private readonly Column KeywordId_;

        /// <summary>
        /// 关键词ID
        /// </summary>
        public Column KeywordId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.KeywordId_;
            }
        }
    }
}
