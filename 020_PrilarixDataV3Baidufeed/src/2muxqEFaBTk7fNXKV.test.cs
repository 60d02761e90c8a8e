/*
 * Defines the Baidufeed account table as a Table subclass. Each column is a readonly Column built
 * when the field is initialized and is exposed through a getter-only property. PlatId, AccountId
 * and UserId are created with readOnly: true and primaryIndex 0, 1 and 2. AccountName is also
 * read-only but has no primaryIndex. The money, status, count and tag columns pass neither
 * argument. BaiduFeed registers this table under versions 1 and 12 of its version map.
 */
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.Baidufeed
{
    public class Account : Table
    {


        /// <summary>
        /// This is the first of three columns that carry a primaryIndex, numbered 0, 1 and 2. The
        /// numbers are written explicitly, so moving these fields does not change their order, and
        /// a new key column needs an index not already in use.
        /// </summary>
        private readonly Column platId = new Column(typeof(long), "PlatId", "平台id", readOnly: true, primaryIndex: 0);
        public Column PlatId
        {
            // NoInlining keeps the JIT from inlining this getter. Every property accessor in this
            // class carries the same attribute.
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return platId; }
        }

        private readonly Column accountId = new Column(typeof(long), "AccountId", "账户ID", readOnly: true, primaryIndex: 1);
        public Column AccountId
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return accountId; }
        }

        private readonly Column userId = new Column(typeof(long), "UserId", "用户ID", readOnly: true, primaryIndex: 2);
        public Column UserId
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return userId; }
        }

        /// <summary>
        /// This column is read-only like the key columns but has no primaryIndex, so it is not part
        /// of the 0 to 2 index sequence.
        /// </summary>
        private readonly Column accountName = new Column(typeof(string), "AccountName", "账户名称", readOnly: true);
        public Column AccountName
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return accountName; }
        }

        /// <summary>
        /// Balance, Budget, BalancePackage and ValidFlows are typed double and omit readOnly, so
        /// they take whatever default the Column constructor defines.
        /// </summary>
        private readonly Column balance = new Column(typeof(double), "Balance", "账户风险保障现金余额");
        public Column Balance
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return balance; }
        }

        private readonly Column budget = new Column(typeof(double), "Budget", "账户预算");
        public Column Budget
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return budget; }
        }

        private readonly Column balancePackage = new Column(typeof(double), "BalancePackage", "账户风险保障返点包余额");
        public Column BalancePackage
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return balancePackage; }
        }

        private readonly Column status = new Column(typeof(string), "Status", "账户状态");
        public Column Status
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return status; }
        }

        /// <summary>
        /// The description string states that an empty value means no UA is needed.
        /// </summary>
        private readonly Column uaStatus = new Column(typeof(string), "UaStatus", "UA状态，空的话表示不需要UA");
        public Column UaStatus
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return uaStatus; }
        }

        private readonly Column validFlows = new Column(typeof(double), "ValidFlows", "账户生效流水数");
        public Column ValidFlows
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return validFlows; }
        }

        /// <summary>
        /// Tags is a single string column; nothing in this class splits or formats its value.
        /// </summary>
        private readonly Column tags = new Column(typeof(string), "Tags", "账户标签");
        public Column Tags
        {
            [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
            get { return tags; }
        }




    }
}
