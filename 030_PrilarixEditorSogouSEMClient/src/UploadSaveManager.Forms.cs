using System.Collections.Generic;
using Prilarix.Data.V3;
using PlanInfo = QuaveNor.Model.PlanInfo;
using GroupInfo = QuaveNor.Model.GroupInfo;
using KeywordInfo = QuaveNor.Model.KeywordInfo;
using IdeaInfo = QuaveNor.Model.IdeaInfo;
using QuaveNor.SEM.Model;

namespace Prilarix.Editor.SogouSEM.Client
{
    /// <summary>
    /// The forms 030's UploadManager pieces call, each handing on to the save step of the same job.
    /// </summary>
    public partial class UploadSaveManager
    {
        // Plans (UploadManager.cs): deleted, added (local id to platform id), edited.
        internal static int DelPlanValues(DBIndex aIndex, List<long> planIds) => DELETE_PLAN_BY_PLANID(aIndex, planIds);
        internal static int UpdateOldId(long oldPlanId, long newPlanId, int? status, List<Command> command) => UPDATE_PLANID(oldPlanId, newPlanId, status, command);
        internal static int UpdateArrayOldId(PlanInfo[] plans, List<Command> command) => INSERT_PLAN(plans, command);

        // Groups (UploadManager.StepWorkOper.v3.Group.cs): added (local id to platform id), edited, deleted.
        internal static int SaveGroup_1(long oldGroupId, long newGroupId, int? status, List<Command> command) => UPDATE_GROUPID(oldGroupId, newGroupId, status, command);
        internal static int SaveGroup_2(GroupInfo[] groups, List<Command> command) => INSERT_GROUP(groups, command);
        internal static int SaveGroup_3(DBIndex aIndex, List<long> groupIds) => DELETE_GROUP_BY_GROUPID(aIndex, groupIds);

        // Keywords and ideas (UploadManager.KeywordIdeaTasks.cs): added (local id to platform id), edited, deleted.
        internal static int UploadKeywordEditor(long oldId, long newId, KeywordInfo info, int? status, List<Command> command) => UPDATE_KEYWORDID(oldId, newId, info, status, command);
        internal static int Report_Sogou_KeywordEditor_Delete(DBIndex aIndex, List<long> ids) => DELETE_KEYWORDS(aIndex, ids);
        internal static int Report_Sogou_Idea_add(long oldId, long newId, IdeaInfo info, int? status, List<Command> command) => UPDATE_IDEAID(oldId, newId, info, status, command);
        internal static int Report_Sogou_Idea_Edit(IdeaInfo[] infos, List<Command> command, List<long> ids) => INSERT_IDEAS(infos, command, ids);
        internal static int Report_Sogou_Idea_Delete(DBIndex aIndex, List<long> ids) => DELETE_IDEAS(aIndex, ids);

        // Crown lists and crown common keys under the names UploadManager.CrownLists/.CommonKeys call: edited,
        // added (local id to platform id), deleted.
        internal static int ModifyUploadCrownList(CrownListType[] items, List<Command> command, List<long> ids) => INSERT_CROWN_LISTS(items, command, ids);
        internal static int AddUploadCrownList(long oldId, long newId, CrownListType item, int? status, List<Command> command) => UPDATE_CROWNLISTID(oldId, newId, item, status, command);
        internal static int DeleteUploadCrownList(DBIndex aIndex, List<long> ids) => DELETE_CROWN_LISTS(aIndex, ids);
        internal static int ModifyUploadCommonKey(CrownCommonKeyType[] items, List<Command> command, List<long> ids) => INSERT_CROWN_COMMONKEYS(items, command, ids);
        internal static int AddUploadCommonKey(long oldId, long newId, CrownCommonKeyType item, int? status, List<Command> command) => UPDATE_CROWNCOMMONKEYID(oldId, newId, item, status, command);
        internal static int DeleteUploadCommonKey(DBIndex aIndex, List<long> ids) => DELETE_CROWN_COMMONKEYS(aIndex, ids);

        // Crown styles (UploadManager.CrownStyles.cs): edited, added (local id to platform id), deleted.
        internal static int ModifyUploadCrown(CpcExtraIdeaType[] items, List<Command> command, List<long> ids) => INSERT_CROWN_STYLES(items, command, ids);
        internal static int AddUploadCrown(long oldId, long newId, CpcExtraIdeaType item, int? subChainStatus, int? picStatus, List<Command> command) => UPDATE_CROWNID(oldId, newId, item, subChainStatus, picStatus, command);
        internal static int DeleteUpload(DBIndex aIndex, List<long> ids) => DELETE_CROWN_STYLES(aIndex, ids);
    }
}
