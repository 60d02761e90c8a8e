using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Helper;
using HC = Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Bll
{
    // GetObject (033 ComponentIosAppControl presets the app type from the account's industry): the account row of the
    // account's own store, through GetAccountReader.
    public partial class BAccount
    {
        /// <summary>The account fields the screens read.</summary>
        public sealed class AccountObject
        {
            public long AccountId { get; set; }
            public long IndustryId { get; set; }
        }

        /// <summary>The account's row; an account with no row gives industry 0.</summary>
        public static AccountObject GetObject(long accId)
        {
            // The first-level industry stands for the account's industry (a choice: the screen reads one id).
            DataReaderItem? item = GetAccountReader(accId, HC.Account.Industry1);
            return new AccountObject { AccountId = accId, IndustryId = item == null ? 0 : MyConvert.ToLong(item.Value[HC.Account.Industry1].Value, 0) };
        }
    }
}
