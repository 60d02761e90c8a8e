// ImportJBK in the form ImportSelect calls it (GetBackup: the plans chosen from the backup file),
// handing on to the selection it builds (Get_Plan).
using Prilarix.Editor.BaiduSEM.ImportExport.Import;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    public partial class ImportJBK
    {
        internal ImportPlanSelectModel GetBackup() => Get_Plan();
    }
}
