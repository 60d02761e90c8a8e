using System.Collections.Generic;
using Prilarix.Data.V3;

namespace Prilarix.HuiChuan.Bll
{
    // ChildrenDelete, moved word for word from BPlan.SaveConvert.cs: it deletes through the BSEMIdea, BSEMHunter,
    // BSEMTagAbstract and BSEMSubChain families and nothing calls it; the rest of .SaveConvert builds without it.
    public partial class BPlan
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static int ChildrenDelete(DBIndex aIndex, List<long> aIds)
        {
            long accId = aIndex.ID;
            int aResult = 0;
            aResult += BSEMIdea.DeleteIdea(accId, aIds);
            aResult += BSEMHunter.DeleteSeniorHunter(accId, aIds);
            aResult += BSEMTagAbstract.DeleteIdea(accId, aIds);
            aResult += BSEMSubChain.DeleteSeniorSubChain(accId, aIds);
            return aResult;
        }
    }
}
