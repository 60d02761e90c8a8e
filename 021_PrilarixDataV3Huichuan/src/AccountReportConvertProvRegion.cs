/*
 * Has the same shape as the city-level account conversion table but without the City column. The
 * TableReportConvert base gains platform, account, province and region ID columns, each held in a
 * readonly field and returned unchanged by a get-only property marked NoInlining.
 */
using System.Runtime.CompilerServices;
using Prilarix.Common;

namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// 省份转化报表
    /// </summary>
    public class AccountReportConvertProvRegion : TableReportConvert
    {
        private readonly Column PlatId_;
        private readonly Column AccountId_;
        private readonly Column Prov_;
        /// <summary>
        /// This table has no city column, so province and region ID are its finest location keys.
        /// </summary>
        private readonly Column RegionId_;

        /// <summary>
        /// 平台
        /// </summary>
        public Column PlatId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.PlatId_;
            }
        }

        /// <summary>
        /// 账号ID
        /// </summary>
        public Column AccountId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.AccountId_;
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
