/*
 * Declares group operations that each take an Auth first, where add, edit and list return group
 * info.
 */
namespace QuaveNor.Contracts
{
using QuaveNor;
using QuaveNor.Model;

interface IGroupService
	{
		ReturnArray<GroupInfo> Add(Auth p0, GroupEdit[] p1);
		ReturnArray<GroupInfo> Edit(Auth p0, GroupEdit[] p1);
		ReturnArray<GroupInfo> List(Auth p0, GroupList p1);
		ReturnArray<DeleteReturnItem> Delete(Auth p0, GroupDelete p1);
	}
}
