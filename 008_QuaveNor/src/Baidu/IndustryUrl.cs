/*
 * Wraps the Baidu industry URL service for adding, editing, deleting and listing records. Each
 * method passes the base Results helper a delegate that sends one request with the AuthHeader it
 * receives, plus a converter that turns the service reply into model items. After the call, Add
 * and List insert returned items into the local store, Edit updates them, and Delete removes
 * entries only when the overall status is Success. The service client is made once in the
 * constructor and shared by all calls.
 */
using System;
using System.Linq;
using System.Collections.Generic;

namespace QuaveNor.Baidu
{
    using Api;
    using QuaveNor.Model;
    using QuaveNor.Baidu.Api;
    using Adapter;

    /// <summary>
    /// 工业网址（推广内容）
    /// </summary>
    public class IndustryUrl : BasicApiBaidu
    {
        /// <summary>
        /// One service client is built per IndustryUrl instance and reused by every request it
        /// sends.
        /// </summary>
        private readonly IndustryUrlService Service;

        #region 手动添加的代码

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public IndustryUrl() : base()
        {
            Service = new IndustryUrlService();
        }

        #endregion

        /// <summary>
        /// 批量新增工业网址
        /// </summary>
        /// <param name="auth">认证信息</param>
        /// <param name="datas">数据</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ReturnArray<IndustryUrlInfo> Add(Auth auth, IndustryUrlEdit[] datas)
        {
            // Edits are converted before the request is built; the add path uses ToIndustryUrlTypes while
            // Edit uses CopyToIndustryUrlTypes (the same mapping).
            var industryEdit = AdapterIndustryUrl.ToIndustryUrlTypes(datas);

            // Results supplies the AuthHeader to the delegate; each reply item is mapped through
            // AdapterIndustryUrl into an IndustryUrlInfo.
            var r = Results<IndustryUrlService.IndustryUrlResponse, IndustryUrlInfo>(auth,
                delegate (AuthHeader head) { return Service.addIndustryUrl(head, new IndustryUrlService.addIndustryUrlRequest() { industryUrlTypes = industryEdit }); },
                data => new AdapterIndustryUrl(data).ToModel()
            );

            // The store is written only when the call returned at least one item, so a null or
            // empty Datas leaves it untouched.
            if (r.Datas != null && r.Datas.Length > 0) DataManager.Methods.IndustryUrlInfo_AddArray(auth, r.Datas);

            return r;
        }

        /// <summary>
        /// 批量修改工业网址
        /// </summary>
        /// <param name="auth">认证信息</param>
        /// <param name="datas">数据</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ReturnArray<IndustryUrlInfo> Edit(Auth auth, IndustryUrlEdit[] datas)
        {
            var industryEdit = AdapterIndustryUrl.CopyToIndustryUrlTypes(datas);

            var r = Results<IndustryUrlService.IndustryUrlResponse, IndustryUrlInfo>(auth,
                delegate (AuthHeader head) { return Service.updateIndustryUrl(head, new IndustryUrlService.updateIndustryUrlRequest() { industryUrlTypes = industryEdit }); },
                data => new AdapterIndustryUrl(data).ToModel()
            );

            // Edit calls the update routine rather than the add routine, so it changes records
            // already stored.
            if (r.Datas != null && r.Datas.Length > 0) DataManager.Methods.IndustryUrlInfo_UpdateArray(auth, r.Datas);

            return r;
        }

        /// <summary>
        /// 批量删除工业网址
        /// </summary>
        /// <param name="auth">认证信息</param>
        /// <param name="ddata">数据</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ReturnArray<DeleteReturnItem> Delete(Auth auth, IndustryUrlDelete ddata)
        {
            // The second argument here receives the failure list rather than a reply item, and
            // builds the returned array from it.
            var r = Results<object, QuaveNor.Model.DeleteReturnItem>(auth,
                delegate (AuthHeader head)
                {
                    return Service.deleteIndustryUrl(head, ddata.UrlInfoIds);
                },
                fails =>
                {
                    var tfails = new System.Collections.Generic.List<Fail>(fails);
                    // Keeps each requested id that equals some failure's Code, in request order;
                    // for ids 5, 7, 9 and one failure with Code 7, the result is a single item
                    // with id 7.
                    return Array.FindAll(ddata.UrlInfoIds, _ => tfails.Exists(fail => _ == fail.Code)).Select(_ => new QuaveNor.Model.DeleteReturnItem() { id = _ }).ToArray();
                }
            );

            // The delete request object is passed whole to the store, but only after a fully
            // successful status, so a partial failure leaves stored rows as they were.
            if (r.Status == EStatus.Success)
            {
                DataManager.Methods.IndustryUrlInfo_Delete(auth, ddata);
            }

            return r;
        }

        /// <summary>
        /// 获取工业网址
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ReturnArray<IndustryUrlInfo> List(Auth auth, IndustryUrlList datas)
        {
            // An empty field array is sent with the ids and id type, and each reply item is mapped
            // by AdapterIndustryUrlList.
            var r = Results<IndustryUrlService.IndustryUrlTypeResponse, IndustryUrlInfo>(auth,
                delegate (AuthHeader head) { return Service.getIndustryUrl(head, datas.Ids, datas.IdType, new IndustryUrlTypeField[] { }); },
                data =>
                {
                    var adapter = new AdapterIndustryUrlList(data);

                    return adapter.ToModel();
                }
            );

            // Listed items go through the add routine of the store, the same one Add uses.
            if (r.Datas != null && r.Datas.Length > 0) DataManager.Methods.IndustryUrlInfo_AddArray(auth, r.Datas);

            return r;
        }
    }
}
