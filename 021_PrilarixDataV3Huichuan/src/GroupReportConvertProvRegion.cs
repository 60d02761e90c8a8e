/*
 * Extends TableReportConvert with unit ID, province and region ID columns for a unit-level
 * conversion report split by province. It is the counterpart of the unit city table without the
 * City column. Each Column is a readonly field that a get-only property marked NoInlining returns
 * unchanged.
 */
using System.Runtime.CompilerServices;
using Prilarix.Common;

namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// 省份转化报表
    /// </summary>
    public class GroupReportConvertProvRegion : TableReportConvert
    {
        private readonly Column GroupId_;
        private readonly Column Prov_;
        /// <summary>
        /// RegionId_ pairs with Prov_ as the location key, and there is no City_ field here.
        /// </summary>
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
