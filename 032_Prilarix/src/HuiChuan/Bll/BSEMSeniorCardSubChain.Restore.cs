using Prilarix.Common;
using Prilarix.HuiChuan.Model;
using System.Collections.Generic;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;

    // ResotreSEMSeniorCardSubChain in the form the other senior creatives restore (BSEMSeniorAtlas.RowEdits), through
    // SEMSeniorRestore: BSEMSeniorCardSubChain.CopyCut holds another version (BHCPlan, BHCUnit, AppConfig.DefaultMaxMaterialCount).
    public partial class BSEMSeniorCardSubChain
    {
        public static int ResotreSEMSeniorCardSubChain(long acc, List<long> list, Progress aProgress = null)
        {
            return SEMSeniorRestore.Restore(acc, list, SEMSeniorCardSubChainEditor, ELocalMateriayType.SEMSeniorCardSubChain, "ResotreSEMSeniorCardSubChain:", aProgress);
        }
    }
}
