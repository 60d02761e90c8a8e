/*
 * Pairs one search column with its filter, as a plain holder with no checks; template validation
 * rejects a condition whose Filter is null.
 */
using Prilarix.Data.V3;
using Prilarix.Control;

namespace Prilarix.ExControl
{
    /// <summary>                                       
    /// 高级搜索实体项信息
    /// </summary>
    public class MAdvSearchColumnCondition
    {
        private Column column;

        private MSearchFilterItem filter;

        public Column Column
        {
            get { return this.column; }
            set { this.column = value; }
        }

        public MSearchFilterItem Filter
        {
            get { return this.filter; }
            set { this.filter = value; }
        }
    }
}
