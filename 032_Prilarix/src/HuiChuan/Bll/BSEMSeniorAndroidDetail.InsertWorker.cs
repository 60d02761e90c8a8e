using System.Collections.Concurrent;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.Common;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BSEMSeniorAndroidDetail
    {
        /// <summary>
        /// State half of the title-insert worker (written from its callers: WordEditInsert in
        /// BSEMSeniorAndroidDetail.WordEdits sets these fields, SyncWords in .PasteWorkers reads them).
        /// </summary>
        private sealed partial class InsertWordEditWorker
        {
            public Progress aProgress;
            public long AccountId;
            public WordInsertEditModel wordInsertEditModel;
            public DBIndex _Index;
            public ConcurrentBag<long> _ParentIds;
        }
    }
}
