/*
 * Adds hour, platform and account key columns to the TableReportConvert base for an hourly
 * conversion report. Each Column sits in a readonly field, and a get-only property marked
 * NoInlining returns it as is, so the JIT keeps the getter a separate call.
 */
using System.Runtime.CompilerServices;
using Prilarix.Common;

namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// 小时数据转化报表
    /// </summary>
    public class AccountReportConvertHour : TableReportConvert
    {
        private readonly Column Hour_;
        private readonly Column PlatId_;
        private readonly Column AccountId_;

        /// <summary>
        /// 小时
        /// </summary>
        public Column Hour
        {
            // Returns the Column descriptor itself, not an hour value from any row.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.Hour_;
            }
        }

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
        /// 账户
        /// </summary>
        public Column AccountId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.AccountId_;
            }
        }
    }
}
