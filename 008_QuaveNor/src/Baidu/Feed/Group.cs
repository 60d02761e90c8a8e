/*
 * Manages Baidu feed ad groups: the static entry points forward to one shared instance, which
 * calls AdgroupFeedService through the inherited Results helper and converts each returned
 * AdgroupFeedType to a GroupBfInfo via AdapterGroup. Add, Edit and Delete go through
 * OperManager.BatchOper, tagged with the platform, the Group material type and the operation.
 * After the remote call succeeds, results are mirrored into the local store through DataManager.
 */
namespace QuaveNor.Baidu.Feed;


using System.Linq;
using Prilarix.Common;
using QuaveNor;
using QuaveNor.Baidu.Feed.Api;
using QuaveNor.Model;
using EPlatform = QuaveNor.EPlatform;

public partial class Group : BasicApiBaiduFeed
{
    /// <summary>
    /// The lambda hands DeleteGroups to BatchOper as the operation to run with an Auth and the ids.
    /// </summary>
    public static ReturnArray<DeleteReturnItem> Delete(long accountId, params long[] datas)
    {
        return OperManager.BatchOper<long, DeleteReturnItem>(EPlatform.BaiduFeed, accountId, datas, (a, b) => instance.DeleteGroups(a, b), EMaterialType.Group, EOperationType.Delete);
    }

    public static ReturnArray<GroupBfInfo> Add(long accountId, params GroupBfEdit[] datas)
    {
        return OperManager.BatchOper<GroupBfEdit, GroupBfInfo>(EPlatform.BaiduFeed, accountId, datas, (a, b) => instance.AddGroups(a, b), EMaterialType.Group, EOperationType.Add);
    }

    /// <summary>
    /// Unlike Add and Delete, this takes a plain array rather than params, so callers must build
    /// the array themselves.
    /// </summary>
    public static ReturnArray<GroupBfInfo> Edit(long accountId, GroupBfEdit[] datas)
    {
        return OperManager.BatchOper<GroupBfEdit, GroupBfInfo>(EPlatform.BaiduFeed, accountId, datas, (a, b) => instance.UpdateGroups(a, b), EMaterialType.Group, EOperationType.Update);
    }

    /// <summary>
    /// This skips BatchOper and sends every id in a single request. idType is passed to the
    /// platform as an int.
    /// </summary>
    public static ReturnArray<GroupBfInfo> List(long accountId, EIdType idType, params long[] datas)
    {
        Auth auth = Auth.GetAuth(EPlatform.BaiduFeed, accountId, 0);
        var temp = instance.ListGroups(auth, idType, datas);
        return temp;
    }

    /// <summary>
    /// The single instance behind all static methods, so they share one AdgroupFeedService.
    /// </summary>
    private static Group instance = new Group();

    private readonly AdgroupFeedService adgroupFeedService = new AdgroupFeedService();

    internal ReturnArray<GroupBfInfo> AddGroups(Auth a, GroupBfEdit[] b)
    {
        // Null items from the platform map to null models instead of throwing.
        ReturnArray<GroupBfInfo> datas = Results<AdgroupFeedService.AdgroupFeedType, GroupBfInfo>(a, (head) => adgroupFeedService.addAdgroupFeed(head, AdapterGroup.ToAdapter(b)), x => x != null ? new AdapterGroup(x).ToModel() : null);
        // The local store is only touched when at least one item came back, so a fully failed call
        // leaves it unchanged.
        if (datas.Datas != null && datas.Datas.Length > 0)
        {
            DataManager.Methods.GroupInfo_AddArray(a, datas.Datas);
        }
        return datas;
    }

    internal ReturnArray<GroupBfInfo> UpdateGroups(Auth a, GroupBfEdit[] b)
    {
        ReturnArray<GroupBfInfo> datas = Results<AdgroupFeedService.AdgroupFeedType, GroupBfInfo>(a, (head) => adgroupFeedService.updateAdgroupFeed(head, AdapterGroup.ToAdapter(b)), x => x != null ? new AdapterGroup(x).ToModel() : null);
        if (datas.Datas != null && datas.Datas.Length > 0)
        {
            DataManager.Methods.GroupInfo_UpdateArray(a, datas.Datas);
        }
        return datas;
    }

    internal ReturnArray<DeleteReturnItem> DeleteGroups(Auth a, params long[] datas)
    {
        // Each returned item is reduced to its id, which the partial-failure branch matches
        // against.
        ReturnArray<DeleteReturnItem> dataRet = Results<AdgroupFeedService.AdgroupFeedType, DeleteReturnItem>(a, (head) => adgroupFeedService.deleteAdgroupFeed(head, datas), v => new DeleteReturnItem() { id = v.adgroupFeedId.Value });
        // On partial failure only the ids the platform confirmed are removed locally.
        if (dataRet.Status == EStatus.Success)
        {
            DataManager.Methods.GroupInfo_Delete(a, new GroupDelete() { GroupIds = datas });
        }
        else if (dataRet.Status == EStatus.PartFail && dataRet.Datas != null)
        {
            // For example, if ids {1, 2, 3} are requested and items return for 1 and 3, then {1,
            // 3} are deleted locally and 2 stays.
            long[] confirmed = datas.Where(d => dataRet.Datas.Any(x => x != null && x.id == d)).ToArray();
            if (confirmed.Length > 0)
            {
                DataManager.Methods.GroupInfo_Delete(a, new GroupDelete() { GroupIds = confirmed });
            }
        }
        return dataRet;
    }
    
    /// <summary>
    /// This always looks up by group id and never writes to the local store.
    /// </summary>
    internal ReturnArray<GroupBfInfo> GetGroups(Auth a, params long[] datas)
    {
        var temp = Results<AdgroupFeedService.AdgroupFeedType, GroupBfInfo>(a, (head) => adgroupFeedService.getAdgroupFeed(head, (int)EIdType.GroupId, datas), x => x != null ? new AdapterGroup(x).ToModel() : null);
        return temp;
    }


    internal ReturnArray<GroupBfInfo> ListGroups(Auth a, EIdType idType, params long[] datas)
    {
        ReturnArray<GroupBfInfo> datas2 = Results<AdgroupFeedService.AdgroupFeedType, GroupBfInfo>(a, (head) => adgroupFeedService.getAdgroupFeed(head, (int)idType, datas), x => x != null ? new AdapterGroup(x).ToModel() : null);
        // Results are cached only when the Auth's DataType is not None.
        if (datas2.Datas != null && datas2.Datas.Length > 0 && a.DataType != EDataType.None)
        {
            DataManager.Methods.GroupInfo_AddArray(a, datas2.Datas);
        }
        return datas2;
    }
}
