/*
 * Serializable record of account details: ids, user, company and site names, three industry
 * strings, finance and audit state codes, balance and budget. Every property only reads or writes
 * its backing field with no checks, and each accessor is marked NoInlining.
 */
using System;
using System.Runtime.CompilerServices;

namespace QuaveNor.Feed.Lanmenia.Model
{
	[Serializable]
	public class AccountInfo
	{
		/// <summary>
		/// The numeric fields are all nullable, so a value that was never set stays null instead of
		/// defaulting to zero; readers must check HasValue before using them.
		/// </summary>
		private long? accountId;

		private long? userId;

		private string userName;

		private double? balance;

		private string companyName;

		private string siteName;

		/// <summary>
		/// Three separate industry strings, each set on its own; nothing in this class ties them
		/// together or requires them to be filled in order.
		/// </summary>
		private string industry1;

		private string industry2;

		private string industry3;

		/// <summary>
		/// Finance and audit states are stored as nullable integer codes with no range check on
		/// set; their meaning is not defined in this class.
		/// </summary>
		private int? financeState;

		private int? auditState;

		/// <summary>
		/// Unlike AccountEdit.Budget, which is a plain double that defaults to 0, this budget is
		/// nullable, so an absent budget reads as null.
		/// </summary>
		private double? budget;

		public long? AccountId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return accountId;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				accountId = value;
			}
		}

		public long? UserId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return userId;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				userId = value;
			}
		}

		public string UserName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return userName;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				userName = value;
			}
		}

		public double? Balance
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return balance;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				balance = value;
			}
		}

		public string CompanyName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return companyName;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				companyName = value;
			}
		}

		public string SiteName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return siteName;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				siteName = value;
			}
		}

		public string Industry1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return industry1;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				industry1 = value;
			}
		}

		public string Industry2
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return industry2;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				industry2 = value;
			}
		}

		public string Industry3
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return industry3;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				industry3 = value;
			}
		}

		public int? FinanceState
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return financeState;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				financeState = value;
			}
		}

		public int? AuditState
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return auditState;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				auditState = value;
			}
		}

		public double? Budget
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return budget;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				budget = value;
			}
		}
	}
}
