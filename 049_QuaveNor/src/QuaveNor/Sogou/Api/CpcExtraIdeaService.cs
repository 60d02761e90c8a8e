using System;
using System.Collections.Generic;
using HttpHelpers;

namespace QuaveNor.Sogou.Api
{
    /// <summary>
    /// cpc 创意附加样式接口
    /// </summary>
    public class CpcExtraIdeaService : serviceBaisc
    {
        #region snippet_CpcExtraIdeaService
        /// <summary>
        /// 创意附加样式类型
        /// </summary>
        [Serializable]
        public class cpcExtraIdeaType
        {
            /// <summary>
            /// 创意附加样式id。
            /// </summary>
            public long cpcExtraIdeaId { get; set; }
            /// <summary>
            /// 物料库子链审核状态。 
            /// </summary>
            public long subChainCheckStatus { get; set; }
            /// <summary>
            /// 图片审核状态（0未审核1.审核通过2.审核不通过)
            /// </summary>
            public long picModiCheckStatus { get; set; }
            /// <summary>
            /// 物料库子链修改审核状态。
            /// </summary>
            public long subChainModiCheckStatus { get; set; }
            /// <summary>
            /// 操作类型。 填写示例：OptType.ADD 
            /// <para>可选值OptType.ADD,OptType.UPDATE,OptType.DELETE</para>
            /// </summary>
            public OptType opt { get; set; }
            /// <summary>
            /// 物料库创意关联推广单元ID。
            /// </summary>
            public Nullable<long> cpcGrpId { get; set; }
            /// <summary>
            /// 物料库创意暂停推广。
            /// </summary>
            public Nullable<bool> pause { get; set; }
            /// <summary>
            /// 附加样式设备类型。0:关闭;1:PC和移动设备;2:只在PC设备开启;3:只在移动设备开启
            /// </summary>
            public int cpcExtraIdeaDeviceType { get; set; }
            /// <summary>
            /// 附加样式子链。
            /// </summary>
            public exIdeaSubChainsItem[] exIdeaSubChains { get; set; }
            /// <summary>
            /// 附加样式大图。
            /// </summary>
            public exIdeaPicItem exIdeaPic { get; set; }
            /// <summary>
            /// 图片审核状态
            /// </summary>
            public int picCheckStatus { get; set; }
        }


        /// <summary>
        /// 物料库子链。
        /// </summary>
        [Serializable]
        public class exIdeaSubChainsItem
        {
            /// <summary>
            /// 附加样式子链ID。
            /// </summary>
            public long exIdeaSubChainId { get; set; }
            /// <summary>
            /// 创意附加样式id。
            /// </summary>
            public long cpcExtraIdeaId { get; set; }
            /// <summary>
            /// 附加样式子链名称。
            /// </summary>
            public string name { get; set; }
            /// <summary>
            /// 附加样式子链点击溢出至url。
            /// </summary>
            public string url { get; set; }
            /// <summary>
            /// 附加样式子链rank
            /// </summary>
            public int rank { get; set; }
        }

        /// <summary>
        /// 物料库大图。
        /// </summary>
        [Serializable]
        public class exIdeaPicItem
        {
            /// <summary>
            /// 物料库大图id
            /// </summary>
            public Nullable<long> exIdeaPicId { get; set; }
            /// <summary>
            /// 物料库创意附加样式id
            /// </summary>
            public Nullable<long> cpcExtraIdeaId { get; set; }
            /// <summary>
            /// 物料库大图上传url
            /// </summary>
            public string picUploadUrl { get; set; }
            /// <summary>
            /// 物料库大图点击溢出至url
            /// </summary>
            public string picVisitUrl { get; set; }
            /// <summary>
            /// 物料库大图
            /// </summary>
            public byte[] picBytes { get; set; }
        }


        #region 修改物料库创意
        /// <summary>
        /// updateExtraIdeaRequest
        /// </summary>
        [Serializable]
        public class updateExtraIdeaRequest
        {
            /// <summary>
            /// 创意附加样式数组。最大长度为：30
            /// </summary>
            public cpcExtraIdeaType[] extraIdeas { get; set; }
        }

        /// <summary>
        /// updateExtraIdeaResponse
        /// </summary>
        [Serializable]
        public class updateExtraIdeaResponse
        {
            /// <summary>
            /// 创意附加样式数组。
            /// </summary>
            public cpcExtraIdeaType[] data { get; set; }
        }

        /// <summary>
        /// 修改物料库创意
        /// </summary>
        /// <param name="header"></param>
        /// <param name="dataReq"></param>
        /// <returns></returns>
        public Result<List<cpcExtraIdeaType>> updateExtraIdea(AuthHeader header, updateExtraIdeaRequest dataReq)
        {
            // The header is handed to PostData at construction, so every request built here
            // carries the caller's credentials. Nothing in this method checks them or the body
            // before sending.
            PostData<updateExtraIdeaRequest> pd = new PostData<updateExtraIdeaRequest>(header);
            // The body is set before pd.Data() is read below, so the payload is built with dataReq
            // in it. A null dataReq is passed through unchanged.
            pd.body = dataReq;
            // Nothing here checks the 30-item limit on extraIdeas, so a longer array goes to the
            // server as it is. The 3 is the retry argument given to PostWithRetry, and the same
            // value is used by every call in this class.
            return SogouRequestClient.PostWithRetry<List<cpcExtraIdeaType>>(BuildUrl("updateExtraIdea"), pd.Data(), 3);
        }
        #endregion

        #region 根据ID查询物料库创意
        /// <summary>
        /// queryByIdResponse
        /// </summary>
        [Serializable]
        public class queryByIdResponse
        {
            /// <summary>
            /// 物料库创意数组。
            /// </summary>
            public cpcExtraIdeaType[] cpcIdeaTypes { get; set; }
        }

        /// <summary>
        /// queryByIdRequest
        /// </summary>
        [Serializable]
        public class queryByIdRequest
        {
            /// <summary>
            /// 创意设备类型。创意类型样式支持PC验证值(需要验证值统一传2):2 手机百度站内验证值(需要验证值统一传3):3 
            /// </summary>
            public int temp { get; set; }
            /// <summary>
            /// 物料库创意id数组。最大长度为：50
            /// </summary>
            public long[] exIdeaIds { get; set; }
        }

        /// <summary>
        /// 根据ID查询物料库创意
        /// </summary>
        /// <param name="header"></param>
        /// <param name="dataReq"></param>
        /// <returns></returns> 
        public Result<List<cpcExtraIdeaType>> queryById(AuthHeader header, queryByIdRequest dataReq)
        {
            // The query methods follow the same pattern as the update: the header goes into
            // PostData, the body is set, and then the request is posted.
            PostData<queryByIdRequest> pd = new PostData<queryByIdRequest>(header);
            // temp picks the device check value: 2 for PC, 3 for mobile. Any other int is sent as
            // it is, because nothing here validates it.
            pd.body = dataReq;
            // exIdeaIds allows at most 50 IDs, and this method does not enforce that limit.
            // Results come back as a flat list of cpcExtraIdeaType, in the same shape as update
            // and add.
            return SogouRequestClient.PostWithRetry<List<cpcExtraIdeaType>>(BuildUrl("queryById"), pd.Data(), 3);
        }
        #endregion

        #region 根据推广单元ID查询物料库创意
        /// <summary>
        /// queryByGrpIdItem
        /// </summary>
        [Serializable]
        public class queryByGrpIdItem
        {
            /// <summary>
            /// 推广单元ID
            /// </summary>
            public long cpcGrpId { get; set; }
            /// <summary>
            /// 物料库创意数组。
            /// </summary>
            public cpcExtraIdeaType[] cpcExIdeaTypes { get; set; }
        }

        /// <summary>
        /// queryByGrpIdRequest
        /// </summary>
        [Serializable]
        public class queryByGrpIdRequest
        {
            /// <summary>
            /// 创意设备类型。创意类型样式支持PC验证值(需要验证值统一传2):2 手机百度站内验证值(需要验证值统一传3):3 
            /// </summary>
            public int temp { get; set; }
            /// <summary>
            /// 推广单元ID数组。最大长度为：50
            /// </summary>
            public long[] groupIds { get; set; }
        }

        /// <summary>
        /// 根据推广单元ID查询物料库创意
        /// </summary>
        /// <param name="header"></param>
        /// <param name="dataReq"></param>
        /// <returns></returns>
        public Result<List<queryByGrpIdItem>> queryByGrpId(AuthHeader header, queryByGrpIdRequest dataReq)
        {
            // This has the same temp rule as queryById: 2 for PC, 3 for mobile.
            PostData<queryByGrpIdRequest> pd = new PostData<queryByGrpIdRequest>(header);
            pd.body = dataReq;
            // Unlike queryById, this returns one queryByGrpIdItem per ad group, and each item
            // holds that group's styles in cpcExIdeaTypes. At most 50 groupIds are allowed per
            // call, and that limit is not checked here.
            return SogouRequestClient.PostWithRetry<List<queryByGrpIdItem>>(BuildUrl("queryByGrpId"), pd.Data(), 3);
        }
        #endregion

        #region 删除物料库创意
        /// <summary>
        /// deleteExtraIdeaRequest
        /// </summary>
        [Serializable]
        public class deleteExtraIdeaRequest
        {
            /// <summary>
            /// 物料库创意ID。最大长度为：50
            /// </summary>
            public long[] exIdeaIds { get; set; }
        }

        /// <summary>
        /// 批量删除物料库创意。
        /// </summary>
        /// <param name="header"></param>
        /// <param name="dataReq"></param>
        /// <returns></returns>
        public Result<object> deleteExtraIdea(AuthHeader header, deleteExtraIdeaRequest dataReq)
        {
            // Delete takes only IDs. No cpcExtraIdeaType or OptType is involved, even though the
            // type also carries OptType.DELETE.
            PostData<deleteExtraIdeaRequest> pd = new PostData<deleteExtraIdeaRequest>(header);
            pd.body = dataReq;
            // The response is typed as object, so callers get no per-item data back from a delete.
            // They can only inspect the Result itself. Up to 50 IDs are allowed per call, and the
            // same retry argument of 3 applies to this call.
            return SogouRequestClient.PostWithRetry<object>(BuildUrl("deleteExtraIdea"), pd.Data(), 3);
        }
        #endregion

        #region 增加物料库创意
        /// <summary>
        /// addExtraIdeaResponse
        /// </summary>
        [Serializable]
        public class addExtraIdeaResponse
        {
            /// <summary>
            /// 创意附加样式数组，其中内部item中的op属性无效。
            /// </summary>
            public cpcExtraIdeaType[] extraIdeas { get; set; }
        }

        /// <summary>
        /// addExtraIdeaRequest
        /// </summary>
        [Serializable]
        public class addExtraIdeaRequest
        {
            /// <summary>
            /// 创意附加样式数组，其中内部item中的op属性无效。最大长度为：30
            /// </summary>
            public cpcExtraIdeaType[] extraIdeas { get; set; }
        }

        /// <summary>
        /// 添加物料库创意
        /// </summary>
        /// <param name="header"></param>
        /// <param name="dataReq"></param> 
        /// <returns></returns>
        public Result<List<cpcExtraIdeaType>> addExtraIdea(AuthHeader header, addExtraIdeaRequest dataReq)
        {
            // The opt field on each item is ignored by the server for adds, so its value here does
            // not matter.
            PostData<addExtraIdeaRequest> pd = new PostData<addExtraIdeaRequest>(header);
            pd.body = dataReq;
            // At most 30 items are allowed per call, as with update, and this method does not
            // enforce the limit. The returned list carries the server's view of the new styles.
            // Read new IDs such as cpcExtraIdeaId from that list, not from the request objects.
            return SogouRequestClient.PostWithRetry<List<cpcExtraIdeaType>>(BuildUrl("addExtraIdea"), pd.Data(), 3);
        }
        #endregion
        #endregion
    }
}
