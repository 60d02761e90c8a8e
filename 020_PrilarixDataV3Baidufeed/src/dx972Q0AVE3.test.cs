/*
 * Declares the extended account table. AccountId is read-only with primaryIndex 0 and is the only
 * key column, while AccountDesc and CompanyId are strings created with readOnly: false passed
 * explicitly. BaiduFeed registers this table only under version 13.
 */
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Baidufeed
{
    /// <summary>
    /// 扩展账户信息数据表
    /// </summary>
    public class AccountExtend : Table
    {

        /// <summary>账户ID</summary>
        private readonly Column accountId = new Column(typeof(long), "AccountId", "账户ID", readOnly: true, primaryIndex: 0);
        /// <summary>账户ID</summary>
        public Column AccountId
        {
            // This getter returns the single Column created with the table instance and, like the
            // others, is marked NoInlining.
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return accountId; }
        }

        /// <summary>账户描述</summary>
        private readonly Column accountDesc = new Column(typeof(string), "AccountDesc", "账户描述", readOnly: false);
        /// <summary>账户描述</summary>
        public Column AccountDesc
        {
            // Passing readOnly: false explicitly sets this column apart from AccountId.
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return accountDesc; }
        }

        /// <summary>主体Id</summary>
        private readonly Column companyId = new Column(typeof(string), "CompanyId", "主体Id", readOnly: false);
        /// <summary>主体Id</summary>
        public Column CompanyId
        {
            // CompanyId is stored as a string, while AccountId is a long.
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return companyId; }
        }




    }
}
