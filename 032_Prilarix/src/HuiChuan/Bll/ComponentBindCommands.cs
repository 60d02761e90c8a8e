using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;

namespace Prilarix.HuiChuan.Bll
{
    /// <summary>
    /// The bind edit that the component families' UpdateBindType jobs run on the rows of their editor
    /// table (in the form of the families' BindUpdateState workers): a row whose level and bindings
    /// already match is left; else both are written, an unedited row (tag 0) is marked edited (2) and
    /// its tag row inserted, an edited one has its tag row updated.
    /// </summary>
    internal static class ComponentBindCommands
    {
        /// <summary>
        /// One batch of a component's UpdateBindType: the bind edit of Build run on aIds. Returns the updated rows.
        /// </summary>
        internal static int Run(DBIndex aIndex, ComponentEditorTable aTable, Column aIdColumn, List<long> aIds, ELocalMateriayType aType, EComponentBindLevel aBindLevel, string aBindIDs)
        {
            List<Command> updates = new List<Command>();
            List<Command> tags = new List<Command>();
            Build(aIndex, aTable, aIdColumn, aIdColumn == aIds.ToArray(), aType, aBindLevel, aBindIDs, null, updates, tags);
            int updated = updates.Count > 0 ? Operation.ExecuteNonQuery(aIndex, updates.ToArray()) : 0;
            if (tags.Count > 0)
            {
                Operation.ExecuteNonQuery(aIndex, tags.ToArray());
            }
            return updated;
        }

        /// <summary>
        /// Adds the row updates to aUpdates and the tag commands to aTags, for the rows aWhere selects.
        /// False when aProgress is cancelled on the way (the commands gathered so far are not to run).
        /// </summary>
        internal static bool Build(DBIndex aIndex, ComponentEditorTable aTable, Column aIdColumn, WhereBuilder aWhere, ELocalMateriayType aType,
            EComponentBindLevel aBindLevel, string aBindIDs, Progress aProgress, List<Command> aUpdates, List<Command> aTags)
        {
            Command select = aTable.Select(aIdColumn, aTable.ComponentLevel, aTable.ComponentBindings, aTable.EditorTag, aTable.LocalStatus);
            select.WhereBuilder = aWhere;
            foreach (DataReaderItem item in select.ExecuteDataReader(aIndex).Read())
            {
                if (aProgress != null && aProgress.IsCancel)
                {
                    return false;
                }
                if (BTag.CheckValue(aTable.ComponentLevel, item[aTable.ComponentLevel], (int)aBindLevel)
                    && BTag.CheckValue(aTable.ComponentBindings, item[aTable.ComponentBindings], aBindIDs))
                {
                    continue;
                }
                ParameterArray pars = new ParameterArray();
                BTag.GetParameter(aTable.ComponentLevel, (int)aBindLevel, ref pars, true);
                BTag.GetParameter(aTable.ComponentBindings, aBindIDs, ref pars, true);
                long id = (long)item[aIdColumn];
                string localStatus = (string)item[aTable.LocalStatus];
                int editorTag = (int)item[aTable.EditorTag];
                if (editorTag == 0)
                {
                    pars.Add(aTable.EditorTag, (int?)2, false);
                    aTags.Add(BTag.InsertTagCommand(id, 0L, 0L, ETagType.Update, aType, localStatus, null));
                }
                else
                {
                    aTags.Add(BTag.UpdateTagCommand(id, aType, editorTag, localStatus, 0L));
                }
                aUpdates.Add(aTable.Update((Parameters)pars, (WhereBuilder)(aIdColumn == id)));
            }
            return true;
        }
    }
}
