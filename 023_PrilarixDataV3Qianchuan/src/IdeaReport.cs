/*
 * Describes the Qianchuan creative offline report as a TableReport subclass that adds only an idea
 * ID column. IdeaReportStatis reads that column through QianChuan.IdeaReport.IdeaId.
 */
using Prilarix.Data.V3;

namespace Prilarix.Data.V3.Qianchuan
{
    /// <summary>
    /// 千川-创意离线报表
    /// </summary>
    public class IdeaReport : TableReport
    {
        /// <summary>
        /// 创意ID
        /// </summary>
		public Column IdeaId
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
                return ideaId;
			}
        }
        private readonly Column ideaId;
    }
}
