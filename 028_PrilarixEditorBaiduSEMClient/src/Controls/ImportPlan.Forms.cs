// ImportPlan in the forms ImportSelect calls it, handing on to what the view already does: the
// target accounts leave the source-account list (LoadData(account)) and come back when deselected
// (RemoveLocalAccount); a platform change reloads the list (LoadData(platform, accounts)); the
// selection and the source account's database are read back for the import.
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.Editor.BaiduSEM.ImportExport.Import;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    public partial class ImportPlan
    {
        internal void LoadData(string accountKey) => RemoveAccount(accountKey);

        internal void LoadData(EPlatform platform, List<string> selectedAccs) => SetPlatform(platform, selectedAccs);

        internal void RemoveLocalAccount(List<string> accountKeys) =>
            ResetAccounts(_accountItems.Select(item => item.Key).Union(accountKeys).ToList());

        internal ImportPlanSelectModel GetImportPlanSelect() => GetImportPlanSelectModel();

        internal string GetSourceAccPath() => DBKeyHelper.GetTableIndex((int)_platform, _accountId)?.GetKey();
    }
}
