using System.Collections.Generic;
using System.Threading;
using Prilarix.Common;
using Prilarix.Data.V3;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BSEMSeniorPTMixed
    {
        /// <summary>
        /// Restores one chunk of creatives (written from its caller, ResotreSEMSeniorPTMixed in .2,
        /// which runs the chunks in parallel on one shared counter): the work is RestoreContext's
        /// (.7), and its count is added to the counter.
        /// </summary>
        private static void ResotreSEMSeniorPTMixed(DBIndex aIndex, List<long> ids, Progress aProgress, ref int aSuccessCount)
        {
            RestoreContext context = new RestoreContext { aProgress = aProgress, _Index = aIndex };
            context.ExecuteTagDeletion(ids);
            Interlocked.Add(ref aSuccessCount, context._SuccessCount);
        }
    }
}
