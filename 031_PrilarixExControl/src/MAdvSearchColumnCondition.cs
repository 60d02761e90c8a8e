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

        /// <summary>
        /// Null until a filter is chosen. IsAdvSearchTemplateVaild rejects any condition whose
        /// Filter is null.
        /// </summary>
        public MSearchFilterItem Filter
        {
            get { return this.filter; }
            set { this.filter = value; }
        }

        /// <summary> The condition's searched value (its filter's first value), as IdeaControl's title search reads it. </summary>
        public string Value => this.filter?.ValueList?.Count > 0 ? this.filter.ValueList[0]?.ToString() : null;
    }
}
