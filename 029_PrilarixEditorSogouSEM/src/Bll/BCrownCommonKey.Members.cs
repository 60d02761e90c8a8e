// Members of BCrownCommonKey that BCrownCommonKey.cs reads and no piece holds, written from that caller on the
// crown common-key editor table, as BCrownStyle.Members does for the crown style.
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Model;
using System.Collections.Generic;

namespace Prilarix.Editor.SogouSEM.Bll
{
    public partial class BCrownCommonKey
    {
        /// <summary> The selected rows of the account, with their styles-list row joined. </summary>
        private static Command GetJoinSelectCommand(List<SqlColumn> aColumns, long aAcc, GetExSelectedModel aSelected)
        {
            Command command = BCrownCommonKeyEditor.GetJoinSelectCommand(aColumns);
            command.WhereBuilder = BTag.GetExWhere(aAcc, Sem.CrownCommonKeyEditor.Id, aSelected);
            return command;
        }

        /// <summary>
        /// The values of a moved row: the row copied under a new id of its account (drawn from the batch allocator,
        /// which MoveToGroup persists with SetUUID), into the new plan and group.
        /// </summary>
        private static void SetNewIds(ParameterArray aParameters, DataReaderItem aItem, long aNewPlanId, long aNewGroupId)
        {
            long newId = AddMaterialID.GetAddIDBatch((long)aItem[Sem.CrownCommonKeyEditor.AccountId], ELocalMateriayType.CrownCommonKey);
            aParameters.AddRange(BCrownCommonKeyEditor.GetEditorInsertParameter(aItem, newId, (string)aItem[Sem.CrownCommonKeyEditor.LocalStatus]));
            aParameters.Add(Sem.CrownCommonKeyEditor.PlanId, aNewPlanId);
            aParameters.Add(Sem.CrownCommonKeyEditor.AdgroupId, aNewGroupId);
        }
    }
}
