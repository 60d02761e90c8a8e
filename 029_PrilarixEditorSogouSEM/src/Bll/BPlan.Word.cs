using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.Editor.SogouSEM.Valid;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using System.Collections.Generic;
using System.Linq;
using static Prilarix.Data.V3.Sem;

namespace Prilarix.Editor.SogouSEM.Bll
{
    /// <summary>
    /// The row helpers of BPlan's edits (BPlan.TableEdit SetValidSingle, SetValid), in the form of
    /// BGroup's row helpers (BGroup.WordEdit EditCommonRow, BGroup.NegativeWords IsUntagged).
    /// </summary>
    public partial class BPlan
    {
        /// <summary> A plan with no tag yet gets a new tag row; a tagged one has its row updated. </summary>
        private static bool NeedInsertTag(DBIndex aIndex, DataReaderItem item)
        {
            return (int)item[PlanEditor.Tag] == (int)ETagType.None;
        }

        /// <summary> The column's new value with the plan's tag (an untagged plan becomes Update), its local status and, when given, its status. </summary>
        private static Parameters GetValidParameters(Column aColumn, object aValue, int aTag, string aLocalStatus, int? aStatus)
        {
            var _Array = new List<Parameter>
            {
                aColumn == new Value(aValue),
                PlanEditor.Tag == (Value)(aTag == (int)ETagType.None ? (int)ETagType.Update : aTag),
                PlanEditor.LocalStatus == (Value)aLocalStatus,
            };
            if (aStatus != null) _Array.Add(PlanEditor.Status == (Value)aStatus.Value);
            return _Array.ToArray();
        }

        /// <summary>
        /// As BGroup.WordEdit EditCommonRow for the plan name: the name takes CommonString where the
        /// helper allows it (skipped when IsSkipNull and the name is empty), and the new name's
        /// check goes into the local status.
        /// </summary>
        private static bool IsChange(string localStatus, DataReaderItem item, WordCommonEditModel wordCommonEditModel, ref ParameterArray newParameters)
        {
            var localStatusModels = MyJson.Deserialize<List<LocalStatusModel>>(localStatus);
            var isChange = false;
            foreach (var c in wordCommonEditModel.Columns)
            {
                if (c.Name.ToLower() != "planname") continue;
                if (wordCommonEditModel.IsSkipNull && string.IsNullOrEmpty((string)item[PlanEditor.PlanName])) continue;
                if (!WordEditHelper.WordEditCommon((string)item[PlanEditor.PlanName], wordCommonEditModel.CommonString).Result) continue;
                newParameters.Add(PlanEditor.PlanName, wordCommonEditModel.CommonString);
                localStatusModels = ValidCommon.GetLocalStatusModel(PlanValid.ValidColumn(PlanEditor.PlanName, wordCommonEditModel.CommonString), localStatusModels, PlanEditor.PlanName.Name);
                isChange = true;
            }
            if (isChange)
                newParameters.Add(PlanEditor.LocalStatus, MyJson.SerializeObject(localStatusModels));
            return isChange;
        }

        /// <summary> The name the parameters give the plan; its name as it is when they leave it. </summary>
        private static string GetChangeName(string aName, ParameterArray aPars)
        {
            return GetParameterText(aPars, PlanEditor.PlanName) ?? aName;
        }

        /// <summary> The local status the parameters give the plan; its local status as it is when they leave it. </summary>
        private static string GetChangeLocalStatus(string aLocalStatus, ParameterArray aPars)
        {
            return GetParameterText(aPars, PlanEditor.LocalStatus) ?? aLocalStatus;
        }

        /// <summary> Keeps the changed plan in the backup instead of writing it (BBackup). </summary>
        private static void BackupPlan(DBIndex aIndex, ParameterArray aPars, long aPlanId, string aName, string aLocalStatus)
        {
            BBackup.Backup(aIndex, default, aName, aLocalStatus, aPlanId, EBackupType.ChangeWord, PlanEditor.PlanName.Name, aName);
        }

        /// <summary> The text a parameter sets on the column (its quoted SQL text unquoted), or null. </summary>
        private static string GetParameterText(ParameterArray aPars, Column aColumn)
        {
            var p = aPars.LastOrDefault(o => o.Name == aColumn.Name);
            var text = p?.Values?.Length > 0 ? p.Values[0].ToString() : null;
            if (text == null) return null;
            return text.Length >= 2 && text[0] == '\'' && text[text.Length - 1] == '\'' ? text.Substring(1, text.Length - 2).Replace("''", "'") : text;
        }
    }
}
