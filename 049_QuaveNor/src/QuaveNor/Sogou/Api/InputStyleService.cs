using System.Collections.Generic;

namespace QuaveNor.Sogou.Api
{
    /// <summary>
    /// 创意类型管理
    /// </summary>
    public class InputStyleService : serviceBaisc
    {
        /// <summary>
        /// This response type is shared by all list-returning calls in this class, so adding or
        /// renaming a property affects every one of them.
        /// </summary>
        [System.Serializable]
        public class inputStyleRspType
        {
            /// <summary>
            /// 创意类型 Id
            /// </summary>
            public long styleId { get; set; }
            /// <summary>
            /// 创意类型 (1:标助,2:位置功能,3:语义,4:标语,5:特殊符号,6:图文,7:通用)
            /// </summary>
            public int styleType { get; set; }
            /// <summary>
            /// 创意类型审核不通过时，返回理由 (status为 REFUSE,可能存在; 其他状态则为空)
            /// </summary>
            public string refuseReason { get; set; }
            /// <summary>
            /// 账户Id
            /// </summary>
            public long accountId { get; set; }
            /// <summary>
            /// 主标题
            /// </summary>
            public string mainTitle { get; set; }
            /// <summary>
            /// 副标题
            /// </summary>
            public string subtitle { get; set; }
            /// <summary>
            /// 商品推广落地页
            /// </summary>
            public string mobileVisitUrl { get; set; }
            /// <summary>
            /// app推广唤醒链接
            /// </summary>
            public string appInvokeUrl { get; set; }
            /// <summary>
            /// app推广包名
            /// </summary>
            public string appPackageName { get; set; }
            /// <summary>
            /// 图片url
            /// </summary>
            public string picUrl { get; set; }
            /// <summary>
            /// 状态 (REVIEW:可投放,DETELE:不可投放 ,REFUSE:审核不通过,WAIT_REVIEW:审核中)
            /// </summary>
            public string checkStatus { get; set; }
        }
        /// <summary>
        /// The two level ids differ in type: cpcPlanId is a string while cpcGrpId is a long, and
        /// accountId is an int though the response's accountId is a long. Keep these as they are,
        /// since they set the shape of the serialized body.
        /// </summary>
        [System.Serializable]
        public class InputGroupForm
        {
            /// <summary>
            ///推广组Id
            /// </summary>
            public long id { get; set; }
            /// <summary>
            /// 当前账户登录用户的Id
            /// </summary>
            public int accountId { get; set; }
            /// <summary>
            /// 关联上级Id
            /// </summary>
            public string cpcPlanId { get; set; }
            /// <summary>
            /// 关联上级Id
            /// </summary>
            public long cpcGrpId { get; set; }
            /// <summary>
            /// 创意Id
            /// </summary>
            public string styleId { get; set; }
            /// <summary>
            /// 内容副标题,非图片样式时为必填
            /// </summary>
            public string subtitle { get; set; }
            /// <summary>
            /// 0或空：添加为启用，1: 该推广创意暂停
            /// </summary>
            public string isPause { get; set; }
            /// <summary>
            /// 创意类型( 0:标题样式,1:图片样式): 如果不填写字段或者填写其他不符合规则的值，创意类型默认是标题样式
            /// </summary>
            public string styleType { get; set; }
        }
        /// <summary>
        /// The group links sent under one styleId all attach to that single style, so links for
        /// different styles need separate requests.
        /// </summary>
        [System.Serializable]//创建推广组与创意类型关联的请求
        public class createInputStyleGroupRequest
        {
            /// <summary>
            ///创意类型Id
            /// </summary>
            public long styleId { get; set; }
            /// <summary>
            /// 推广创意(推广组与创意类型关联的创意信息)
            /// </summary>
            public InputGroupForm[] inputGrps { get; set; }
        }
        [System.Serializable]
        //批量修改推广组与创意类型关联物料的暂停状态请求
        public class updatePauseForInputGroupRequest
        {
            /// <summary>
            /// 修改关联物料的暂停状态： 0或为空:不暂停,1:该推广创意暂停
            /// </summary>
            public int isPause { get; set; }
            /// <summary>
            /// 推广创意(包括的其他字段，会被更新的字段：id,isPause)
            /// </summary>
            public InputGroupForm[] inputGrps { get; set; }
        }
        [System.Serializable]
        //批量删除推广创意请求
        public class deleteInputGroupsRequest
        {
            /// <summary>
            /// 推广创意
            /// </summary>
            public InputGroupForm[] inputGrps { get; set; }
        }
        [System.Serializable]
        public class inputStyleReqType
        {
            /// <summary>
            /// 创意类型 Id
            /// </summary>
            public long styleId { get; set; }
            /// <summary>
            /// 主标题
            /// </summary>
            public string mainTitle { get; set; }
            /// <summary>
            /// 副标题
            /// </summary>
            public string subtitle { get; set; }
            /// <summary>
            /// 商品推广落地页
            /// </summary>
            public string mobileVisitUrl { get; set; }
            /// <summary>
            /// app推广唤醒链接
            /// </summary>
            public string appInvokeUrl { get; set; }
            /// <summary>
            /// app推广包名
            /// </summary>
            public string appPackageName { get; set; }
            /// <summary>
            /// 图片url
            /// </summary>
            public string picUrl { get; set; }
            /// <summary>
            /// 创意类型 (1:纯文字,2:图片) 默认纯文字 添加或者修改文字转换为图片时，需要上传图片字段
            /// </summary>
            public int styleType { get; set; }
            /// <summary>
            /// 图片流字段
            /// </summary>
            public byte[] picBytes { get; set; }
        }
        /// <summary>
        /// ifModi is an int, so leaving it unset sends 0 rather than omitting the field.
        /// </summary>
        [System.Serializable]
        //物料创意(删除物料创意)请求实体 https://www.sogou.com/wiki/index.php?title=Rmp_APIv2
        public class deleteInputStyleRequest
        {
            /// <summary>
            /// 物料创意Id列表
            /// </summary>
            public long[] inputStyleIds { get; set; }
            /// <summary>
            /// 是否校验待修改项(更新物料时的物料创意待修改项)
            /// </summary>
            public int ifModi { get; set; }
        }
        /// <summary>
        /// 获取创意类型列表
        /// </summary>
        /// <param name="header"></param>
        /// <returns></returns>
        public Result<List<inputStyleRspType>> getModis(AuthHeader header)
        {
            // The body here is a PostData<object> carrying only the header, since listing styles
            // needs no request fields. The final argument 3 is the attempt limit shared by every
            // call in this class; keep them in step if the retry policy changes.
            return HttpHelpers.SogouRequestClient.PostWithRetry<List<inputStyleRspType>>(BuildUrl("getModis"), new PostData<object>(header).Data(), 3);
        }
        /// <summary>
        /// 创建推广组与创意类型关联
        /// </summary>
        /// <param name="header"></param>
        /// <param name="dataReq"></param>
        /// <returns></returns>
        public Result<List<inputStyleRspType>> createInputStyleGroup(AuthHeader header, createInputStyleGroupRequest dataReq)
        {
            PostData<createInputStyleGroupRequest> post = new PostData<createInputStyleGroupRequest>(header);
            // The request object is attached by reference, not copied, so changes made to dataReq
            // before Data() is called still reach the posted body.
            post.body = dataReq;
            // Each call reuses the same endpoint name for both BuildUrl and the method name;
            // renaming a method must not change the string, because the string selects the remote
            // operation.
            return HttpHelpers.SogouRequestClient.PostWithRetry<List<inputStyleRspType>>(BuildUrl("createInputStyleGroup"), post.Data(), 3);
        }
        /// <summary>
        /// 批量修改推广组与创意类型关联物料的暂停状态
        /// </summary>
        /// <param name="header"></param>
        /// <param name="dataReq"></param>
        /// <returns></returns>
        public Result<List<inputStyleRspType>> updatePauseForInputGroup(AuthHeader header, updatePauseForInputGroupRequest dataReq)
        {
            PostData<updatePauseForInputGroupRequest> post = new PostData<updatePauseForInputGroupRequest>(header);
            post.body = dataReq;
            // Every element of inputGrps is sent as a full InputGroupForm, but per the field
            // comment only id and isPause are applied, so the other fields may be left at their
            // defaults.
            return HttpHelpers.SogouRequestClient.PostWithRetry<List<inputStyleRspType>>(BuildUrl("updatePauseForInputGroup"), post.Data(), 3);
        }
        /// <summary>
        /// 批量删除推广创意
        /// </summary>
        /// <param name="header"></param>
        /// <param name="dataReq"></param>
        /// <returns></returns>
        public Result<List<inputStyleRspType>> deleteInputGroups(AuthHeader header, deleteInputGroupsRequest dataReq)
        {
            PostData<deleteInputGroupsRequest> post = new PostData<deleteInputGroupsRequest>(header);
            post.body = dataReq;
            // With an empty inputGrps array the request is still posted with up to three attempts;
            // nothing here checks the array's length before sending.
            return HttpHelpers.SogouRequestClient.PostWithRetry<List<inputStyleRspType>>(BuildUrl("deleteInputGroups"), post.Data(), 3);
        }
        /// <summary>
        /// 添加物料创意相关
        /// </summary>
        /// <param name="header"></param>
        /// <param name="dataReq"></param>
        /// <returns></returns>
        public Result<List<inputStyleRspType>> addInputStyle(AuthHeader header, List<inputStyleReqType> dataReq)
        {
            PostData<List<inputStyleReqType>> post = new PostData<List<inputStyleReqType>>(header);
            post.body = dataReq;
            // addInputStyle and updateInputStyle post the same list type, so a list built for one
            // can be passed to the other; only the endpoint name tells the platform which to do.
            return HttpHelpers.SogouRequestClient.PostWithRetry<List<inputStyleRspType>>(BuildUrl("addInputStyle"), post.Data(), 3);
        }
        /// <summary>
        /// 更新物料创意相关
        /// </summary>
        /// <param name="header"></param>
        /// <param name="dataReq"></param>
        /// <returns></returns>
        public Result<List<inputStyleRspType>> updateInputStyle(AuthHeader header,List<inputStyleReqType> dataReq)
        {
            PostData<List<inputStyleReqType>> post = new PostData<List<inputStyleReqType>>(header);
            post.body = dataReq;
            // An update that turns a text style into a picture style needs the picture fields
            // filled, per the styleType comment on inputStyleReqType; nothing here enforces that
            // before posting.
            return HttpHelpers.SogouRequestClient.PostWithRetry<List<inputStyleRspType>>(BuildUrl("updateInputStyle"), post.Data(), 3);
        }
        /// <summary>
        /// 删除物料创意
        /// </summary>
        /// <param name="header"></param>
        /// <param name="dataReq"></param>
        /// <returns></returns>
        public Result<List<long>> deleteInputStyle(AuthHeader header, deleteInputStyleRequest dataReq)
        {
            PostData<deleteInputStyleRequest> post = new PostData<deleteInputStyleRequest>(header);
            post.body = dataReq;
            // This is the only call whose result is typed as a list of long rather than style
            // records, so the response is read as bare ids; changing the type argument here
            // changes how the reply is deserialized.
            return HttpHelpers.SogouRequestClient.PostWithRetry<List<long>>(BuildUrl("deleteInputStyle"), post.Data(), 3);
        }
    }
}
