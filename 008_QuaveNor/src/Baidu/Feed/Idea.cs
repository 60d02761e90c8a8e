/*
 * Sends idea (creative feed) operations for the Baidu feed platform through the creative feed
 * service. The static Add, Edit and Delete methods give their batches to OperManager.BatchOper,
 * along with a lambda that calls the matching instance method on the shared singleton. List gets
 * an Auth itself and calls GetIdeas directly. Each instance method passes Results a call that
 * sends the request header to the service and a converter that maps each returned CreativeFeedType
 * to a model. Add, Update and Delete then copy the returned data into the local store through
 * DataManager.Methods, while GetIdeas writes nothing locally.
 */
namespace QuaveNor.Baidu.Feed
{
    using Prilarix.Common;
    using QuaveNor;
    using QuaveNor.Baidu.Feed;
    using QuaveNor.Baidu.Feed.Api;
    using QuaveNor.Model;
    using EPlatform = QuaveNor.EPlatform;
    using System;
    using System.Linq;
    using System.Runtime.CompilerServices;

    public partial class Idea : BasicApiBaiduFeed
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        static Idea()
        {
            // Every static entry point goes through this single instance, which is built once when
            // the type is first used.
            instance = new Idea();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Idea()
        {
            // Each instance keeps one service client and reuses it for every request it sends.
            creativeFeedService = new CreativeFeedService();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<DeleteReturnItem> Delete(long accountId, params long[] datas)
        {
            // The lambda receives the Auth and the batch of ids that BatchOper passes to it, and
            // the material and operation types describe the operation to BatchOper.
            return OperManager.BatchOper<long, DeleteReturnItem>(EPlatform.BaiduFeed, accountId, datas, (auth, edits) => instance.DeleteIdeas(auth, edits), EMaterialType.Idea, EOperationType.Delete, null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<IdeaBfInfo> Add(long accountId, params IdeaBfEdit[] datas) =>
            OperManager.BatchOper<IdeaBfEdit, IdeaBfInfo>(EPlatform.BaiduFeed, accountId, datas, (auth, edits) => instance.AddIdeas(auth, edits), EMaterialType.Idea, EOperationType.Add, null);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<IdeaBfInfo> Edit(long accountId, params IdeaBfEdit[] datas) =>
            OperManager.BatchOper<IdeaBfEdit, IdeaBfInfo>(EPlatform.BaiduFeed, accountId, datas, (auth, edits) => instance.UpdateIdeas(auth, edits), EMaterialType.Idea, EOperationType.Update, null);

        /// <summary>
        /// List bypasses BatchOper, gets the Auth with a final argument of 0, and puts idType into
        /// the request as its integer value next to the ids.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ReturnArray<IdeaBfInfo> List(long accountId, EIdType idType, params long[] datas) =>
            instance.GetIdeas(Auth.GetAuth(EPlatform.BaiduFeed, accountId, 0), idType, datas);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<IdeaBfInfo> AddIdeas(Auth a, IdeaBfEdit[] b)
        {
            IdeaBfEdit[] edata = b;
            ReturnArray<IdeaBfInfo> array = Results<CreativeFeedService.CreativeFeedType, IdeaBfInfo>(a, head =>
                this.creativeFeedService.addCreativeFeed(head, AdapterIdea.JwToBaidufeed_CreativeFeedTypes(edata)), data =>
                {
                    if (data == null)
                    {
                        return null;
                    }
                    // The returned data has no PlanId, so it is taken from the first submitted
                    // edit whose IdeaName and GroupId match the result's creativeFeedName and
                    // adgroupFeedId. For example, two edits both named A, in groups 5 and 6, are
                    // told apart by group id. A result that matches no edit is converted with no
                    // PlanId set.
                    foreach (IdeaBfEdit edit in edata)
                    {
                        if (edit.IdeaName.Equals(data.creativeFeedName) && edit.GroupId == data.adgroupFeedId)
                        {
                            return new AdapterIdea(data) { PlanId = edit.PlanId }.ToModel();
                        }
                    }
                    return new AdapterIdea(data).ToModel();
                });
            // A null or empty Datas array writes nothing to the local store.
            if ((array.Datas != null) && (array.Datas.Length != 0))
            {
                DataManager.Methods.IdeaInfo_AddArray(a, array.Datas);
            }
            return array;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<IdeaBfInfo> UpdateIdeas(Auth a, IdeaBfEdit[] b)
        {
            IdeaBfEdit[] edata = b;
            // Unlike AddIdeas, this converter does not copy PlanId back from the edits.
            ReturnArray<IdeaBfInfo> array = Results<CreativeFeedService.CreativeFeedType, IdeaBfInfo>(a, head =>
                this.creativeFeedService.updateCreativeFeed(head, AdapterIdea.JwToBaidufeed_CreativeFeedTypes(edata)), data => data != null ? new AdapterIdea(data).ToModel() : null);
            if ((array.Datas != null) && (array.Datas.Length != 0))
            {
                DataManager.Methods.IdeaInfo_UpdateArray(a, array.Datas);
            }
            return array;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<DeleteReturnItem> DeleteIdeas(Auth a, params long[] datas)
        {
            // Each deleted item is reported under the creativeFeedId that the service returns for
            // it.
            ReturnArray<DeleteReturnItem> array = Results<CreativeFeedService.CreativeFeedType, DeleteReturnItem>(a, head => this.creativeFeedService.deleteCreativeFeed(head, datas), data => new DeleteReturnItem { id = data.creativeFeedId.Value });
            // On partial failure only the ids the service confirmed are removed locally.
            if (array.Status == EStatus.Success)
            {
                // On full success every requested id is removed locally, not only the ones the
                // service returned.
                DataManager.Methods.IdeaInfo_Delete(a, new IdeaDelete { IdeaIds = datas });
            }
            else if ((array.Status == EStatus.PartFail) && (array.Datas != null))
            {
                // An id counts as confirmed when any non-null returned item carries it. For
                // example, a request for 1, 2 and 3 that gets items back for 1 and 3 deletes 1 and
                // 3 locally.
                long[] confirmed = datas.Where(d => array.Datas.Any(x => (x != null) && (x.id == d))).ToArray();
                if (confirmed.Length > 0)
                {
                    DataManager.Methods.IdeaInfo_Delete(a, new IdeaDelete { IdeaIds = confirmed });
                }
            }
            // Any other status leaves the local store unchanged.
            return array;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ReturnArray<IdeaBfInfo> GetIdeas(Auth a, EIdType idType, params long[] datas)
        {
            // Only these fourteen fields are requested, and the converted results are returned
            // without writing anything to the local store.
            return Results<CreativeFeedService.CreativeFeedType, IdeaBfInfo>(a, head => this.creativeFeedService.getCreativeFeed(head, new CreativeFeedService.getCreativeFeedRequest { idType = (int) idType, ids = datas, creativeFeedFields = new string[] { "creativeFeedId", "adgroupFeedId", "campaignFeedId", "creativeFeedName", "creativeFeedStat", "headline", "description", "outUrl", "click1Url", "click2Url", "imp1Url", "imp2Url", "hisClickUrl", "nid" } }), data => data != null ? new AdapterIdea(data).ToModel() : null);
        }

        private static Idea instance;
        private readonly CreativeFeedService creativeFeedService;
    }
}
