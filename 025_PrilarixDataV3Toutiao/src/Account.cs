/*
 * Describes the Toutiao account table as a Table subclass that keeps each column in a private
 * readonly Column field and exposes it through a get-only property. Every field starts as null,
 * and the class declares no constructor, so its own code never gives a field any other value. Each
 * getter only returns its field. Each getter is also marked NoInlining, so the JIT keeps it as a
 * real call.
 */
using Prilarix.Common;
using System.Runtime.CompilerServices;
namespace Prilarix.Data.V3.Toutiao
{
    /// <summary>
    /// 头条 账户数据
    /// </summary>

    public class Account : Table
    {
        /// <summary>
        /// Backing field for PlatId. Like every column field here it is readonly, so it cannot be
        /// replaced after construction.
        /// </summary>
        private readonly Column platId = null;
        /// <summary>
        /// 平台ID
        /// </summary>
        public Column PlatId
        {
            // NoInlining stops the JIT from inlining this getter, and the same attribute is
            // repeated on every getter in the file.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return platId;
            }
        }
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
        private readonly Column accountName = null;
        /// <summary>
        /// 账户名称
        /// </summary>
        public Column AccountName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return accountName;
            }
        }
        /// <summary>
        /// Balance and Budget are documented in yuan, but nothing in this class converts or checks
        /// the unit.
        /// </summary>
        private readonly Column balance = null;
        /// <summary>
        /// 账户余额（单位：元）
        /// </summary>
        public Column Balance
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return balance;
            }
        }
        private readonly Column budget = null;
        /// <summary>
        /// 账户预算（单位：元）
        /// </summary>
        public Column Budget
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return budget;
            }
        }
        private readonly Column budgetMode = null;
        /// <summary>
        /// 预算类型
        /// </summary>
        public Column BudgetMode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return budgetMode;
            }
        }
        /// <summary>
        /// The documented status codes skip 3 and 4, and this class enforces none of the listed
        /// values.
        /// </summary>
        private readonly Column status = null;
        /// <summary>
        /// 账户状态
        /// 0：正常
        /// 1：余额不足*
        /// 2：广告主子账户不可用：不能直接下单，需要把余额转到主账户后，自动恢复为可下单
        /// 5：账户预算不足
        /// 6：账户被锁
        /// 7：账户已封禁
        /// </summary>
        public Column Status
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return status;
            }
        }
        /// <summary>
        /// 公司名称
        /// </summary>
        private readonly Column companyName = null;

        /// <summary>
        /// From here on, each property has no doc comment of its own; its meaning is in the summary
        /// placed on the field just above it.
        /// </summary>
        public Column CompanyName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return companyName;
            }
        }
        /// <summary>
        /// 账户余额更新时间
        /// </summary>
        private readonly Column updateTime = null;
        public Column UpdateTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return updateTime;
            }
        }
        /// <summary>
        /// 一级行业编码
        /// </summary>
        private readonly Column industry1 = null;
        public Column Industry1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return industry1;
            }
        }
        /// <summary>
        /// 二级行业编码
        /// </summary>
        private readonly Column industry2 = null;
        public Column Industry2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return industry2;
            }
        }
        /// <summary>
        /// 账户角色
        /// 详见头条
        /// </summary>
        private readonly Column role = null;
        /// <summary>
        /// Returns the role column as it is, without mapping its values to names.
        /// </summary>
        public Column Role
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return role;
            }
        }
    }
}
