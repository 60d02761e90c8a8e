/*
 * Pairs a blocking queue of ImportPackageModel items with a list of long values.
 */
using System.Collections.Generic;

namespace Prilarix.Editor.SogouSEM.ImportExport.Import
{
    public class ImportThreadPara
    {
        public System.Collections.Concurrent.BlockingCollection<ImportPackageModel> Queue { get; set; }

        public List<long> Accs { get; set; }
    }
}
