/*
 * Builds the account balance table's update command by passing the parameters GetAccountParams
 * derives from an AccountInfo to KuaiShou.Account.UpdateIgnoreNull.
 */
using Prilarix.Common;
using QuaveNor;
using QuaveNor.Feed.Kuaishou;
using QuaveNor.Feed.Kuaishou.Model;
using QuaveNor.Kuaishou.Model;
using QuaveNor.v3;

namespace Prilarix.Data.V3.Kuaishou
{
    public partial class DataMethods
    {
        #region accountBalance  账户余额表
        private Command accountBalance(AccountInfo Model)
        {
            return KuaiShou.Account.UpdateIgnoreNull(GetAccountParams(Model));
        }
        #endregion
    }
}
