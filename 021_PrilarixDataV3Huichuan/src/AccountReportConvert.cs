/*
 * Exposes the columns of a Huichuan account conversion report as read-only Column properties on
 * top of TableReportConvert, with no query logic of its own. PlatId and AccountId come from
 * readonly fields. The six total and cost columns sit in writable fields that only the class
 * itself can reassign, through private setters. Every accessor returns or stores its backing field
 * directly and is marked NoInlining.
 */
using Prilarix.Common;
using System.Runtime.CompilerServices;
using Prilarix.Data;
using Prilarix.Data.V3;

namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// Huichuan.AccountConvert
    /// </summary>
    public class AccountReportConvert : TableReportConvert
    {

        /// <summary>
        /// Readonly, so platId and accountId can only be set during construction, and their
        /// properties have no setter at all.
        /// </summary>
        private readonly Column platId;
        private readonly Column accountId;
        /// <summary>
        /// Not readonly, so the private setters below can replace these six columns after
        /// construction, while code outside the class can only read them.
        /// </summary>
        private Column totalGuest;
        private Column totalDialogue;
        private Column totalLeave;
        private Column totalDialogueCost;
        private Column totalGuestCost;
        private Column totalLeaveCost;

        /// <summary>
        /// 平台账户Id
        /// </summary>
        public Column PlatId
        {
            // NoInlining tells the JIT to keep this accessor as a real call instead of copying its
            // body into callers; it does not change the value returned.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.platId;
            }
        }
        /// <summary>
        /// 账户Id
        /// </summary>
        public Column AccountId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.accountId;
            }
        }
        /// <summary>
        /// 会话客户数
        /// </summary>
        public Column TotalGuest
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.totalGuest;
            }
            // Private setter: only members of this class can swap the TotalGuest column, and
            // whatever is assigned, null included, is stored without any check.
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                this.totalGuest = value;
            }
        }
        /// <summary>
        /// 会话量
        /// </summary>
        public Column TotalDialogue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.totalDialogue;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                this.totalDialogue = value;
            }
        }
        /// <summary>
        /// 留资量
        /// </summary>
        public Column TotalLeave
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.totalLeave;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                this.totalLeave = value;
            }
        }
        /// <summary>
        /// 会话成本
        /// </summary>
        public Column TotalDialogueCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.totalDialogueCost;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                this.totalDialogueCost = value;
            }
        }
        /// <summary>
        /// 客户成本
        /// </summary>
        public Column TotalGuestCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.totalGuestCost;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                this.totalGuestCost = value;
            }
        }
        /// <summary>
        /// 留资成本
        /// </summary>
        public Column TotalLeaveCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.totalLeaveCost;
            }
            // Like the other five setters, this replaces only the field; nothing else in the class
            // is updated when a column changes.
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                this.totalLeaveCost = value;
            }
        }
    }
}
