using Prilarix.Common;
using Prilarix.HuiChuan.Model;
using System.Collections.Generic;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;

    // ResotreSEMSeniorWindow in the form the other senior creatives restore (BSEMSeniorAtlas.RowEdits), through
    // SEMSeniorRestore: BSEMSeniorWindow.MultiRestore holds another version (DocSEMSeniorWindowDAL, MultiRestore).
    public partial class BSEMSeniorWindow
    {
        public static int ResotreSEMSeniorWindow(long acc, List<long> list, Progress aProgress = null)
        {
            return SEMSeniorRestore.Restore(acc, list, SEMSeniorWindowEditor, ELocalMateriayType.SEMSeniorWindow, "ResotreSEMSeniorWindow:", aProgress);
        }
    }
}
