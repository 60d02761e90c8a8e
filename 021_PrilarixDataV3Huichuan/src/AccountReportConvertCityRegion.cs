/*
 * Extends the TableReportConvert base with five key columns for a conversion report split by city
 * within region, keyed by platform and account. Each Column sits in a private readonly field, and
 * a get-only property returns it unchanged, so callers can read the column descriptors but cannot
 * replace them.
 */
using System.Runtime.CompilerServices;
using Prilarix.Common;

namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// 省份转化报表
    /// </summary>
    public class AccountReportConvertCityRegion : TableReportConvert
    {
        /// <summary>
        /// These backing fields are readonly, so the language lets them be assigned only by an
        /// initializer or a constructor. The properties below return them without copying or
        /// wrapping.
        /// </summary>
        private readonly Column PlatId_;
        private readonly Column AccountId_;
        private readonly Column Prov_;
        private readonly Column City_;
        private readonly Column RegionId_;

        /// <summary>
        /// 平台
        /// </summary>
        public Column PlatId
        {
            // NoInlining keeps every getter in this class a real method call instead of letting
            // the JIT inline the field read.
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
