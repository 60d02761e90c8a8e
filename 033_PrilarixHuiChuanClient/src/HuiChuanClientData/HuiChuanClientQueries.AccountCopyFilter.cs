// The closure class GetAccountCopyItem filters the account list with (AccountCopyFilter),
// written from that call: an account entry matches by its id.
using static QuaveNor.Ellanix.Account;

namespace HuiChuanClientData
{
	internal partial class HuiChuanClientQueries
	{
		private sealed class AccountCopyFilter
		{
			public long accountId;

			public bool IsAccount(AccItem item) => item.Aid == accountId;
		}
	}
}
