using Prilarix.Common;
using Prilarix.Data.V3;

namespace Prilarix.HuiChuan.Bll
{
    /// <summary>
    /// The state half of DeleteContext2 (BSEMSeniorAndroid.PasteWorkers.cs), written from what DeleteEditorTags reads:
    /// the progress it reports to and checks for cancel, the account database it runs on, and the count
    /// of deleted rows it adds to.
    /// </summary>
    public partial class BSEMSeniorAndroid
    {
        private sealed partial class DeleteContext2
        {
            public Progress aProgress;
            public DBIndex _Index;
            public int _SuccessCount;
        }
    }
}
