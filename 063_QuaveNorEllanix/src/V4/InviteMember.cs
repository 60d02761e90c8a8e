/*
 * Wraps three calls on one invite-member URL, handing each request model to XiaoluPost, XiaoluGet
 * or XiaoluPatch and returning the Result as is; the nested classes are the request and response
 * shapes for those calls.
 */
using Prilarix.Common;
using QuaveNor.v3;
using System;
using System.Collections.Generic;

namespace QuaveNor.Ellanix.V4
{
    public class InviteMember
    {
        /// <summary>
        /// Built once from EllanixConfig.BaseUrl when the class is first used, so all three methods
        /// share ".../sdk/v4/invite-member" with no id segment.
        /// </summary>
        private static string Uri = EllanixConfig.BaseUrl + $"/sdk/v4/invite-member";

        /// <summary>
        /// 添加邀请
        /// </summary>
        public static Result<PostData> Post(PostModel model)
        {
            return Uri.XiaoluPost<PostData>(model);
        }
        /// <summary>
        /// 获取邀请记录
        /// </summary>
        public static Result<ResultSearch<GetData>> Get(GetModel model)
        {
            return Uri.XiaoluGet<ResultSearch<GetData>>(model);
        }
        /// <summary>
        /// 同意邀请 
        /// </summary>
        public static Result Patch(PatchModel model)
        {
            // Records are named only through model.RecordIds, so one call can cover several
            // records.
            return Uri.XiaoluPatch(model);
        }

        #region Models

        #region Post

        /// <summary>
        /// Carries two fields, InviteKey and UserName, as separate ways to invite; the shown code
        /// sets no rule about which must be filled.
        /// </summary>
        [Serializable]
        public class PostModel
        {

            /// <summary>
            /// 邀请码邀请
            /// </summary>
            public string InviteKey { get; set; }
            /// <summary>
            /// 人员名称邀请
            /// </summary>
            public string UserName { get; set; }
        }


        [Serializable]
        public class PostData
        {
            /// <summary>
            /// 被邀请人
            /// </summary>
            public long UserId { get; set; }
            /// <summary>
            /// 被邀请人的组织Id
            /// </summary>
            public long OrgId { get; set; }
            /// <summary>
            /// 邀请状态
            /// </summary>
            public int Status { get; set; }
        }


        #endregion

        #region Get


        /// <summary>
        /// Adds Status to the inherited GetSearch fields; as a non-nullable int it is 0 when the
        /// caller does not set it.
        /// </summary>
        [Serializable]
        public class GetModel : GetSearch
        {
            /// <summary>
            /// 邀请状态
            /// </summary>
            public int Status { get; set; }
        }


        /// <summary>
        /// One row of the ResultSearch page returned by Get; its RecordId is a long, the same
        /// element type that PatchModel.RecordIds holds.
        /// </summary>
        [Serializable]
        public class GetData
        {
            /// <summary>
            /// 邀请记录Id
            /// </summary>
            public long RecordId { get; set; }
            /// <summary>
            /// 邀请人
            /// </summary>
            public string InviteUserName { get; set; }
            /// <summary>
            /// 邀请状态
            /// </summary>
            public int Status { get; set; }
            /// <summary>
            /// 邀请人姓名
            /// </summary>
            public string Name { get; set; }
            /// <summary>
            /// 时间
            /// </summary>
            public DateTime CTime { get; set; }
        }


        #endregion

        #region Patch


        /// <summary>
        /// RecordIds is null until the caller assigns a list.
        /// </summary>
        [Serializable]
        public class PatchModel
        {
            /// <summary>
            /// 邀请记录Id
            /// </summary>
            public List<long> RecordIds { get; set; }
        }


        #endregion

        #endregion
    }
}
