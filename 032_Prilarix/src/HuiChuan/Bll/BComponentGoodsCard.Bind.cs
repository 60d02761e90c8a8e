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
        /// One batch of UpdateBindType (.3), in the form of the family's BindUpdateState worker (.6,
        /// which nothing creates): a row whose level and bindings already match is left; else both
        /// are written, an unedited row (tag 0) is marked edited (2) and its tag row inserted, an
        /// edited one has its tag row updated. Returns the updated rows.
        /// </summary>
        private static int UpdateBindTypeCore(DBIndex aIndex, List<long> aIds, EComponentBindLevel aBindLevel, string aBindIDs)
        {
            Command select = ComponentGoodsCardEditor.Select(ComponentGoodsCardEditor.ComponentID, ComponentGoodsCardEditor.ComponentLevel,
                ComponentGoodsCardEditor.ComponentBindings, ComponentGoodsCardEditor.EditorTag, ComponentGoodsCardEditor.LocalStatus);
            select.WhereBuilder = ComponentGoodsCardEditor.ComponentID == aIds.ToArray();
            List<Command> updates = new List<Command>();
            List<Command> tags = new List<Command>();
            foreach (DataReaderItem item in select.ExecuteDataReader(aIndex).Read())
            {
                if (BTag.CheckValue(ComponentGoodsCardEditor.ComponentLevel, item[ComponentGoodsCardEditor.ComponentLevel], (int)aBindLevel)
                    && BTag.CheckValue(ComponentGoodsCardEditor.ComponentBindings, item[ComponentGoodsCardEditor.ComponentBindings], aBindIDs))
                {
                    continue;
                }
                ParameterArray pars = new ParameterArray();
                BTag.GetParameter(ComponentGoodsCardEditor.ComponentLevel, (object)(int)aBindLevel, ref pars, true);
                BTag.GetParameter(ComponentGoodsCardEditor.ComponentBindings, (object)aBindIDs, ref pars, true);
                long id = (long)item[ComponentGoodsCardEditor.ComponentID];
                string localStatus = (string)item[ComponentGoodsCardEditor.LocalStatus];
                if ((int)item[ComponentGoodsCardEditor.EditorTag] == 0)
                {
                    pars.Add(ComponentGoodsCardEditor.EditorTag, (int?)2, false);
                    tags.Add(BTag.InsertTagCommand(id, 0L, 0L, ETagType.Update, ELocalMateriayType.ComponentGoodsCard, localStatus, null));
                }
                else
                {
                    tags.Add(BTag.UpdateTagCommand(id, ELocalMateriayType.ComponentGoodsCard, (int)item[ComponentGoodsCardEditor.EditorTag], localStatus, 0L));
                }
                updates.Add(ComponentGoodsCardEditor.Update((Parameters)pars, (WhereBuilder)(ComponentGoodsCardEditor.ComponentID == id)));
            }
            int updated = updates.Count > 0 ? Operation.ExecuteNonQuery(aIndex, updates.ToArray()) : 0;
            if (tags.Count > 0)
            {
                Operation.ExecuteNonQuery(aIndex, tags.ToArray());
            }
            return updated;
        }
    }
}
