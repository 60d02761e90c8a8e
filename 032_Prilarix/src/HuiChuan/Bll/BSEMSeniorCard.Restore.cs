using Prilarix.Common;
using Prilarix.HuiChuan.Model;
using System.Collections.Generic;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;

    // ResotreSEMSeniorCard in the form the other senior creatives restore (BSEMSeniorAtlas.RowEdits), through
    // SEMSeniorRestore: BSEMSeniorCard.cs holds another version, which restores through a platform call.
    public partial class BSEMSeniorCard
    {
        public static int ResotreSEMSeniorCard(long acc, List<long> list, Progress aProgress = null)
        {
            return SEMSeniorRestore.Restore(acc, list, SEMSeniorCardEditor, ELocalMateriayType.SEMSeniorCard, "ResotreSEMSeniorCard:", aProgress);
        }
    }
}
