// The negative-word limit of an account that the plan and group edit popups hand to ModuleNegativeNew
// (PlanEdit: LuziInfo.Default.CmpnentNewNegative, GroupEdit: AccountHelper.GetNegativeWordsLimit) and
// no file held: the cap 029's PlanValid and GroupValid apply to each negative-word list.
using System;

namespace Prilarix.Editor.SogouSEM.Client.Controls.Edit
{
    internal static class AccountHelper
    {
        /// <summary> The most words one negative-word list of the account may hold (029 PlanValid's cap, the same for every account). </summary>
        public static int GetNegativeWordsLimit(long aAccountId) => 300;
    }

    internal class LuziInfo
    {
        public static LuziInfo Default { get; } = new LuziInfo();

        public Func<long, int> CmpnentNewNegative => AccountHelper.GetNegativeWordsLimit;
    }
}
