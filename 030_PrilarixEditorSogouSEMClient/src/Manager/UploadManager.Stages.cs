using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Model;
using PlanInfo = QuaveNor.Model.PlanInfo;

namespace Prilarix.Editor.SogouSEM.Client.Manager
{
    /// <summary>
    /// The stages UploadContent chains and starts (A_LoadPlanValue, A_LoadGroupValue, RunProgress1-4) and
    /// the members the other pieces name for UploadContent's values; no part held them,
    /// written from UploadContent: the plan stage uploads the plans through UploadEntity, the group stage
    /// the groups through StepWork_Group, and RunProgressN starts the first stage UploadContent chained.
    /// </summary>
    public partial class UploadManager
    {
        /// <summary>UploadContent's materials (material → tag → local ids).</summary>
        private Dictionary<ELocalMateriayType, Dictionary<ETagType, List<long>>> _Value;
        private Progress _AccountProgress, _PlanProgress, _GroupProgress;

        // The names the group piece and the column sets (UploadManager.ColumnSets.cs) give UploadContent's values.
        private long accountId => _Key;
        private DBIndex db => DBIndex;
        private ProgressGroup progressSum => _Progress;
        private List<long> failPlanIds => Plan_Del_List ?? (Plan_Del_List = new List<long>());
        private List<long> failGroupIds => _failedGroupIds ?? (_failedGroupIds = new List<long>());
        // The same values under the names the keyword, idea and crown pieces (.KeywordIdeaTasks, .CrownLists, .CommonKeys) use:
        // the task's progress, account, database, and the plans and groups whose upload failed.
        private ProgressGroup _logProgress => _Progress;
        private long _authAccountId => _Key;
        private DBIndex _uploadDb => DBIndex;
        private List<long> _failedPlanIds { get => failPlanIds; set => Plan_Del_List = value; }
        private List<long> _failedGroupIds;
        private static SqlColumn[] _planEditColumns { get => PlanEditorColumns; set => PlanEditorColumns = value; }
        private static SqlColumn[] _groupEditColumns { get => EditorColumns2; set => EditorColumns2 = value; }
        private static SqlColumn[] fieldsForGroupEdits => EditorColumns2;
        private static SqlColumn[] _keywordEditColumns { get => EditorColumns3; set => EditorColumns3 = value; }
        private static SqlColumn[] _ideaEditColumns { get => EditorColumns4; set => EditorColumns4 = value; }
        private static SqlColumn[] _crownStyleEditColumns { get => EditorColumns5; set => EditorColumns5 = value; }
        private static SqlColumn[] _crownListEditColumns { get => EditorColumns6; set => EditorColumns6 = value; }
        private static SqlColumn[] _commonKeyEditColumns { get => EditorColumns7; set => EditorColumns7 = value; }

        /// <summary>The plan stage: UploadContent's plans through UploadEntity (deletes, adds, edits).</summary>
        private ProgressState A_LoadPlanValue(Progress self, IProgress value)
        {
            if (Plan_Del_List == null) Plan_Del_List = new List<long>();
            if (Plan_Res_List == null) Plan_Res_List = new List<long>();
            return UploadEntity(self, value, _Value != null && _Value.TryGetValue(ELocalMateriayType.计划, out var plans) ? plans : null);
        }

        /// <summary>The group stage: UploadContent's groups through StepWork_Group.</summary>
        private ProgressState A_LoadGroupValue(Progress self, IProgress value)
            => StepWork_Group(self, value, _Value != null && _Value.TryGetValue(ELocalMateriayType.组, out var groups) ? groups : null);

        // The first stage of the chain UploadContent built: account, plan, group, or the materials alone.
        private void RunProgress1(IProgress parent = null) => _AccountProgress?.Run(_Progress);
        private void RunProgress2(IProgress parent = null) => _PlanProgress?.Run(_Progress);
        private void RunProgress3(IProgress parent = null) => _GroupProgress?.Run(_Progress);
        private void RunProgress4(IProgress parent = null)
        {
            foreach (var child in _Progress.ToArray())
            {
                (child as Progress)?.Run(_Progress);
            }
        }

        private static bool _ToBool(int value) => value == 1;
        private static bool IntToBool(int value) => value == 1;
        private static bool ConvertToBoolean(int value) => value == 1;

        /// <summary>The ideas' edits as UploadManager.KeywordIdeaTasks's idea tasks ask for them (GetIdeas, moved from .CrownStyles).</summary>
        private QuaveNor.Model.IdeaEdit[] GenerateIdeaEdits(List<long> ids, List<QuaveNor.Model.IdeaEdit> fails) => GetIdeas(ids, fails);
    }

    /// <summary>
    /// The plans an edit returned, as UploadManager saves them: each stamped with the account it was
    /// uploaded for (the edit results carry the plan, not its account).
    /// </summary>
    internal static class PlanInfoHelper
    {
        internal static PlanInfo[] LoadPlanInfos(long accountId, PlanInfo[] plans)
        {
            foreach (var plan in plans)
            {
                if (plan != null && plan.AccountId == null) plan.AccountId = accountId;
            }
            return plans;
        }
    }
}
