/*
 * Extends TableReportConvert with unit ID, province, city and region ID columns for a unit-level
 * conversion report split by city. Unlike the account-level city table it has no platform or
 * account column, only GroupId. Each Column is held in a readonly field and returned unchanged by
 * a get-only property marked NoInlining.
 */
using System.Runtime.CompilerServices;
using Prilarix.Common;

namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// 省份转化报表
    /// </summary>
    public class GroupReportConvertCityRegion : TableReportConvert
    {
        private readonly Column GroupId_;
        private readonly Column Prov_;
        /// <summary>
        /// City_ is the one column that separates this table from the province-level unit table.
        /// </summary>
        private readonly Column City_;
        private readonly Column RegionId_;

        /// <summary>
        /// 单元ID
        /// </summary>
        public Column GroupId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GroupId_;
            }
        }

        /// <summary>
        /// 省份
        /// </summary>
        public Column Prov
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.Prov_;
            }
        }

        /// <summary>
        /// 城市
        /// </summary>
        public Column City
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.City_;
            }
        }

        /// <summary>
        /// 地区ID
        /// </summary>
        public Column RegionId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.RegionId_;
            }
        }
    }
}
