/*
 * Declares an internal contract for adding, editing, listing and deleting groups; each call takes
 * an Auth first and returns a ReturnArray.
 */
namespace GroupManagement
{
    using QuaveNor;
    using QuaveNor.SEM;
    using QuaveNor.Model;
    internal interface IGroupService
    {
        ReturnArray<GroupInfo> Add(Auth auth, GroupEdit[] adGroups);
        ReturnArray<GroupInfo> Edit(Auth auth, GroupEdit[] adGroups);
        ReturnArray<GroupInfo> List(Auth auth, GroupList query);
        ReturnArray<DeleteReturnItem> Delete(Auth auth, GroupDelete query);
    }
}
