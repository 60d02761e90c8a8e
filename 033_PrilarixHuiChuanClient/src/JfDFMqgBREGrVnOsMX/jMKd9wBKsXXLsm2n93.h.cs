// The closure class GetAccountCopyItem filters the account list with (hidden name h),
// written from that call: an account entry matches by its id.
using static QuaveNor.Ellanix.Account;

namespace JfDFMqgBREGrVnOsMX
{
	internal partial class jMKd9wBKsXXLsm2n93
	{
		private sealed class h
		{
			public long accountId;

			public bool bgo(AccItem item) => item.Aid == accountId;
		}
	}
}
