using Prilarix.Common;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Bll
{
    // UpdateBindType as 033's ComponentHotGuide calls it, in the form of the other components'
    // (BComponentGoodsCard.BindType/.Bind); BComponentHotGuide.BindType holds another version (ModifyBindTypeP,
    // Operation.Current, ELogCode).
    public partial class BComponentHotGuide
    {
        public static int UpdateBindType(long accId, List<long> aId, EComponentBindLevel aBindLevel, string aBindIDs, Progress aProgress)
        {
            try
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                var index = DBKeyHelper.GetDBIndex(accId);
                int success = 0;
                Parallel.ForEach(ListSplitHelper<long>.SplitByCount(aId, AppConfig.TaskCount), item =>
                {
                    Interlocked.Add(ref success, ComponentBindCommands.Run(index, ComponentHotGuideEditor, ComponentHotGuideEditor.ComponentID, item, ELocalMateriayType.ComponentHotGuide, aBindLevel, aBindIDs));
                    if (aProgress != null)
                    {
                        aProgress.SetValue(aProgress.Value + 1);
                    }
                });
                if (aProgress != null && aProgress.IsCancel)
                {
                    return 0;
                }
                return success;
            }
            catch (Exception e)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(126100), e);
                return 0;
            }
        }
    }
}
