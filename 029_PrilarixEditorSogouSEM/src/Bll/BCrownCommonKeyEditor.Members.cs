// Members of BCrownCommonKeyEditor that BCrownCommonKey.cs calls and no built piece holds (BCrownCommonKeyEditor.cs
// stays out), written from that caller on the crown common-key editor table, as BCrownStyle.DeleteWork deletes.
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Model;
using System.Collections.Generic;
using System.Linq;
using static Prilarix.Data.V3.Sem;

namespace Prilarix.Editor.SogouSEM.Bll
{
    public partial class BCrownCommonKeyEditor
    {
        /// <summary>
        /// Deletes one batch of ids: straight out of the editor and the styles list (isBatch), else marked deleted
        /// locally (its tag set to deleted), for the upload to delete online.
        /// </summary>
        public static void Delete(DBIndex aIndex, List<long> aIds, List<SqlColumn> aColumns, Progress aProgress, bool isBatch)
        {
            if (aProgress != null && aProgress.IsCancel) return;
            var commands = new List<Command>();
            if (isBatch)
            {
                commands.Add(CrownCommonKeyEditor.Delete(CrownCommonKeyEditor.Id == aIds.ToArray()));
                commands.Add(BAdvancedStylesList.DeleteCommand(aIds));
            }
            else
            {
                var values = new ParameterArray();
                values.Add(CrownCommonKeyEditor.Tag, (int)ETagType.Delete);
                commands.Add(CrownCommonKeyEditor.Update(values.ToArray()).WhereBuilder(CrownCommonKeyEditor.Id == aIds.ToArray()));
            }
            BTag.ExequteCommand(commands, aIndex, 0);
        }

        /// <summary>
        /// Takes the row's history tag (its Tag-table row) away; hands back the tabs the row keeps and its local status.
        /// </summary>
        public static void DelHisTag(DBIndex aIndex, long aPlanId, long aId, TabEditModel aTab, string aLocalStatus, out List<int> oTabs, out string oLocalStatus)
        {
            BTag.ExequteCommand(new List<Command> { Sem.Tag.Delete(Sem.Tag.Id == aId) }, aIndex, 0);
            oTabs = aTab?.Tabs ?? new List<int>();
            oLocalStatus = aLocalStatus;
        }

        /// <summary> Whether a tab stands more than once in the list. </summary>
        public static bool IsRepetition(List<int> aTabs) => aTabs != null && aTabs.Count != aTabs.Distinct().Count();

        /// <summary> The repeat status of the group's rows, set again from their tabs. </summary>
        public static void UpdateTagRepeat(DBIndex aIndex, long aGroupId)
        {
            Command select = GetJoinSelectCommand(new List<SqlColumn> { CrownCommonKeyEditor.Id, CrownCommonKeyEditor.Tag });
            select.WhereBuilder = AdvancedStylesList.GroupId == aGroupId;
            var commands = new List<Command>();
            select.ExecuteDataReader(aIndex, item =>
            {
                var values = new ParameterArray();
                values.Add(CrownCommonKeyEditor.RepeatStatus, IsRepetition(MyJson.Deserialize<List<int>>((string)item[CrownCommonKeyEditor.Tag], new List<int>())) ? 1 : 0);
                commands.Add(CrownCommonKeyEditor.Update(values.ToArray()).WhereBuilder(CrownCommonKeyEditor.Id == (long)item[CrownCommonKeyEditor.Id]));
                return true;
            });
            BTag.ExequteCommand(commands, aIndex, 0);
        }
    }
}
