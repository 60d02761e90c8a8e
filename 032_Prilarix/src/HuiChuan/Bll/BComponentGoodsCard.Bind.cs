using System.Collections.Generic;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Bll
{
    public partial class BComponentGoodsCard
    {
        /// <summary>
        /// One batch of UpdateBindType (.BindType): the bind edit of ComponentBindCommands (the form of the
        /// family's BindUpdateState worker, .EditWorkers, which nothing creates). Returns the updated rows.
        /// </summary>
        private static int UpdateBindTypeCore(DBIndex aIndex, List<long> aIds, EComponentBindLevel aBindLevel, string aBindIDs)
        {
            return ComponentBindCommands.Run(aIndex, ComponentGoodsCardEditor, ComponentGoodsCardEditor.ComponentID, aIds, ELocalMateriayType.ComponentGoodsCard, aBindLevel, aBindIDs);
        }
    }
}
