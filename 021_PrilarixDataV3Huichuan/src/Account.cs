/*
 * Declares column descriptors for three tables: a partial Account table, an AccountEditor table
 * and an AccountReport built on TableReport. Each column lives in a readonly Column field named m_
 * plus the property name, and is exposed through a get-only property whose getter is marked
 * NoInlining and only returns that field. Query code reads such properties to choose columns for
 * selects and to index result rows, as the report and material methods in this namespace do with
 * other tables. Only Agent, IsClosed and IsDeleted are created inline with Column.Define; the
 * remaining fields are declared without initializers.
 */
using Prilarix;
using Prilarix.Common;
using QuaveNor.Feed.Lanmenia.Model;
using System.Runtime.CompilerServices;
using QuaveNor.Feed.Lanmenia;

namespace Prilarix.Data.V3.Huichuan
{
    public partial class Account : Table
    {
        /// <summary>
        /// Readonly: each of these fields can be assigned only during construction, so every later
        /// read of the matching property returns the same Column object for the life of the
        /// instance.
        /// </summary>
        private readonly Column m_PlatId;
        private readonly Column m_AccountId;
        private readonly Column m_UserId;
        private readonly Column m_AccountName;
        private readonly Column m_Balance;
        private readonly Column m_Budget;
        private readonly Column m_Status;
        private readonly Column m_CompanyName;
        private readonly Column m_SiteName;
        private readonly Column m_SiteUrl;
        private readonly Column m_Industry1;
        private readonly Column m_Industry2;
        private readonly Column m_Industry3;
        private readonly Column m_FinanceState;
        private readonly Column m_DeliveryMode;
        /// <summary>
        /// 平台类型
        /// </summary>
        public Column PlatId
        {
            // NoInlining keeps this getter a real method call at run time instead of letting the
            // JIT fold the field read into the caller; every property getter in this file carries
            // it.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_PlatId;
            }
        }
        /// <summary>
        /// 账户ID
        /// </summary>
        public Column AccountId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_AccountId;
            }
        }
        /// <summary>
        /// 用户ID
        /// </summary>
        public Column UserId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_UserId;
            }
        }
        /// <summary>
        /// 账户名
        /// </summary>
        public Column AccountName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_AccountName;
            }
        }
        /// <summary>
        /// Returns the Column descriptor for the balance column, not an amount; the same holds for
        /// Budget and the other properties.
        /// </summary>
        public Column Balance
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Balance;
            }
        }
        public Column Budget
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Budget;
            }
        }
        public Column Status
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Status;
            }
        }
        public Column CompanyName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_CompanyName;
            }
        }
        public Column SiteName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_SiteName;
            }
        }
        public Column SiteUrl
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_SiteUrl;
            }
        }
        public Column Industry1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Industry1;
            }
        }
        public Column Industry2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Industry2;
            }
        }
        public Column Industry3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Industry3;
            }
        }
        public Column FinanceState
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_FinanceState;
            }
        }
        public Column DeliveryMode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_DeliveryMode;
            }
        }
        // The account's agent, closed and deleted columns (033 ComponentHotGuideControl's grid).
        private readonly Column m_Agent = Column.Define(typeof(Account), "Agent");
        private readonly Column m_IsClosed = Column.Define(typeof(Account), "IsClosed");
        private readonly Column m_IsDeleted = Column.Define(typeof(Account), "IsDeleted");
        /// <summary>
        /// Compact forms of the same pattern: each getter only returns its field and keeps the
        /// NoInlining attribute.
        /// </summary>
        public Column Agent { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.m_Agent; } }
        public Column IsClosed { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.m_IsClosed; } }
        public Column IsDeleted { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.m_IsDeleted; } }
    }
    /// <summary>
    /// A Table of its own whose AccountId and Budget fields are separate from those on Account;
    /// nothing in this class links the two sets of columns.
    /// </summary>
    public class AccountEditor : Table
    {
        private readonly Column m_AccountId;
        private readonly Column m_Budget;
        private readonly Column m_LocalStatus;
        private readonly Column m_EditorTag;
        private readonly Column m_ErroInfo;
        private readonly Column m_CcidUser;
        public Column AccountId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_AccountId;
            }
        }
        public Column Budget
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Budget;
            }
        }
        /// <summary>
        /// LocalStatus exists only on the editor table; Account exposes Status, which is a
        /// different field.
        /// </summary>
        public Column LocalStatus
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_LocalStatus;
            }
        }
        public Column EditorTag
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_EditorTag;
            }
        }
        /// <summary>
        /// ErroInfo keeps the spelling of its field; renaming the property changes every caller
        /// that refers to it by this name.
        /// </summary>
        public Column ErroInfo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_ErroInfo;
            }
        }
        public Column CcidUser
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_CcidUser;
            }
        }
    }
    //账户报表统计
    public class AccountReport : TableReport
    {
        /// <summary>
        /// Unlike the regional and hourly report tables, this report declares no Device column; its
        /// columns are platform, account, the two binding track types and PaidReason.
        /// </summary>
        private readonly Column m_PlatId;
        private readonly Column m_AccountId;
        private readonly Column m_BindingTrackType;
        private readonly Column m_DeepBindingTrackType;
        private readonly Column m_PaidReason;
        public Column PlatId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_PlatId;
            }
        }
        public Column AccountId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_AccountId;
            }
        }
        /// <summary>
        /// BindingTrackType and DeepBindingTrackType are two independent columns; nothing here ties
        /// the deep value to the plain one.
        /// </summary>
        public Column BindingTrackType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_BindingTrackType;
            }
        }
        public Column DeepBindingTrackType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_DeepBindingTrackType;
            }
        }
        public Column PaidReason
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_PaidReason;
            }
        }
    }
}
