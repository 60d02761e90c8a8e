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
        /// One batch of UpdateBindType (.3): the bind edit of ComponentBindCommands (the form of the
        /// family's BindUpdateState worker, .6, which nothing creates). Returns the updated rows.
        /// </summary>
        private static int UpdateBindTypeCore(DBIndex aIndex, List<long> aIds, EComponentBindLevel aBindLevel, string aBindIDs)
        {
            List<Command> updates = new List<Command>();
            List<Command> tags = new List<Command>();
            ComponentBindCommands.Build(aIndex, ComponentGoodsCardEditor, ComponentGoodsCardEditor.ComponentID, ComponentGoodsCardEditor.ComponentID == aIds.ToArray(),
                ELocalMateriayType.ComponentGoodsCard, aBindLevel, aBindIDs, null, updates, tags);
            int updated = updates.Count > 0 ? Operation.ExecuteNonQuery(aIndex, updates.ToArray()) : 0;
            if (tags.Count > 0)
            {
                Operation.ExecuteNonQuery(aIndex, tags.ToArray());
            }
            return updated;
        }
    }
}
