/*
 * Describes an account extension table that pairs an account ID column with a remark column. Both
 * fields are readonly, start as null, and are returned unchanged by NoInlining getters.
 */
using Prilarix.Common;
using System.Runtime.CompilerServices;
namespace Prilarix.Data.V3.Toutiao
{
    /// <summary>
    /// 账户扩展
    /// </summary>

    public class AccountExtend : Table
    {
        private readonly Column accountId = null;
        /// <summary>
        /// 账户ID
        /// </summary>
        public Column AccountId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return accountId;
            }
        }
        /// <summary>
        /// The 100-character limit is only documented; nothing here enforces it.
        /// </summary>
        private readonly Column accountDesc = null;
        /// <summary>
        /// 账户备注：100字以内
        /// </summary>
        public Column AccountDesc
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return accountDesc;
            }
        }
    }
}
