/*
 * Provides list, add, edit and delete operations on the custom MP entries of a Baidu feed account.
 * Each static entry point looks up the account's Auth and forwards to one shared instance. The
 * instance's internal method calls CustomMPService through the inherited retry wrappers and
 * converts the response items. It then mirrors the converted entries into local data through the
 * matching Methods.CustomMPInfo_* call.
 */
using System.Linq;
using Prilarix.Common;
using QuaveNor.Baidu.Feed.Api;
using QuaveNor.Baidu.Feed.Model;
using static QuaveNor.DataManager;
using QuaveNor.Model;

namespace QuaveNor.Baidu.Feed
{
    public partial class CustomMP : BasicApiBaiduFeed
    {
        /// <summary>
        /// A single shared instance used by all static entry points, so they also share its one
        /// service object.
        /// </summary>
        private static CustomMP Init = new CustomMP();

        private CustomMPService service = new CustomMPService();

        public static QuaveNor.ReturnArray<CustomMPInfo> List(long accountId, params long[] datas)
        {
            return CustomMP.Init.List(Auth.GetAuth(EPlatform.百度信息流, accountId), datas);
        }

        public static QuaveNor.ReturnArray<CustomMPInfo> Add(long accountId, CustomMPEdit[] datas)
        {
            return Init.Add(Auth.GetAuth(EPlatform.百度信息流, accountId), datas);
        }

        public static QuaveNor.ReturnArray<CustomMPInfo> Edit(long accountId, CustomMPEdit[] datas)
        {
            return Init.Edit(Auth.GetAuth(EPlatform.百度信息流, accountId), datas);
        }

        public static QuaveNor.ReturnArray<DeleteReturnItem> Delete(long accountId, params long[] datas)
        {
            return Init.Delete(Auth.GetAuth(EPlatform.百度信息流, accountId), datas);
        }

        #region

        internal ReturnArray<CustomMPInfo> List(Auth a, params long[] datas)
        {
            // Converts each returned item independently; a null item stays null in Datas rather
            // than being dropped.
            var ret = Results(a, h => service.getCustomMP(h, datas), data => data == null ? null : AdapterMaterial.JwFromBf_CustomMPInfo(data));

            if (ret.Datas != null && ret.Datas.Length > 0)
                Methods.CustomMPInfo_AddArray(a, ret.Datas);

            return ret;
        }

        internal ReturnArray<CustomMPInfo> Add(Auth a, CustomMPEdit[] datas)
        {
            // Uses the position-aware Results overload, so index is the item's place in the
            // request and datas[index] is the entry that produced it; the model copies that
            // request entry and takes only mpid from the response.
            var ret = Results(a, h => service.addCustomMP(h, AdapterMaterial.JwToBf_CustomMPsType(datas)), (index, data) =>
            {
                // Guards against a position beyond the request array by returning null for that
                // slot.
                if (data == null || index >= datas.Length)
                    return null;
                var model = datas[index].ToInfo();
                model.MpId = data.mpid;
                return model;
            });

            if (ret.Datas != null && ret.Datas.Length > 0)
                Methods.CustomMPInfo_AddArray(a, ret.Datas);

            return ret;
        }

        internal ReturnArray<CustomMPInfo> Edit(Auth a, CustomMPEdit[] datas)
        {
            // Same position mapping as Add, but against the update call, and the local copies are
            // then updated rather than added.
            var ret = Results(a, h => service.updateCustomMP(h, AdapterMaterial.JwToBf_UpdateCustomMPsType(datas)), (index, data) =>
            {
                if (data == null || index >= datas.Length)
                    return null;
                var model = datas[index].ToInfo();
                model.MpId = data.mpid;
                return model;
            });

            if (ret.Datas != null && ret.Datas.Length > 0)
                Methods.CustomMPInfo_UpdateArray(a, ret.Datas);

            return ret;
        }

        internal ReturnArray<DeleteReturnItem> Delete(Auth a, params long[] datas)
        {
            // Keeps only the response's mpid for each deleted item; the index serves only to bound
            // the lookup.
            var ret = Results(a, h => service.deleteCustomMP(h, datas), (index, data) =>
            {
                if (data == null || index >= datas.Length)
                    return null;
                return new DeleteReturnItem { id = data.mpid };
            });

            // Local entries are removed only for ids the service reported as deleted.
            if (ret.Datas != null && ret.Datas.Length > 0)
            {
                // Nulls come from the converter's guards, so they are skipped before the ids are
                // collected.
                var ids = ret.Datas.Where(d => d != null).Select(d => d.id).ToArray();
                if (ids.Length > 0)
                    Methods.CustomMPInfo_DeleteArray(a, ids);
            }

            return ret;
        }
        #endregion
    }
}
