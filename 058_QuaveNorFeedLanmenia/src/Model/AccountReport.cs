/*
 * Report row for one account, adding a platform code, account id and account name to the metrics
 * inherited from BaseReport.
 */
using System.Runtime.CompilerServices;
using QuaveNor.Feed.Lanmenia.Utility;

namespace QuaveNor.Feed.Lanmenia.Model
{
	public class AccountReport : BaseReport
	{
		private int plat;

		private long accountId;

		private string accountName;

		public int Plat
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return plat;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				plat = value;
			}
		}

		public long AccountId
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

		public string AccountName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return accountName;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				accountName = value;
			}
		}

		/// <summary>
		/// Each new instance starts with Plat set to 8; callers that need another platform value
		/// must overwrite it after construction.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public AccountReport()
		{
			Plat = 8;
		}
	}
}
