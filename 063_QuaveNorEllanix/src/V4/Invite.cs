using System;
using System.Collections.Generic;

namespace QuaveNor.Ellanix.V4
{
    /// <summary>
    /// 1. 生成下载链接
    /// GET /api/admin/invite
    /// 获取邀请链接
    /// </summary>
    public class Invite
    {
        /// <summary>
        /// Built once on first use of the type, like the organization URL.
        /// </summary>
        private static string baseUrl = XiaoluConfig.BaseUrl + Encryption.DecryptBase64("L2FwaWFkbWluL2ludml0ZS8=");
        /// <summary>
        /// 获取邀请链接
        /// </summary>
        /// <param name="inviteKey"></param>
        /// <returns></returns>
        public static Result<GetData> GetInvite(string inviteKey)
        {
            // Only forwards to Get; the key is appended to the path.
            return Get(inviteKey);
        }
        /// <summary>
        /// 生成邀请码
        /// </summary>
        /// <param name="depId"></param>
        /// <param name="audit"></param>
        /// <param name="expiresIn"></param>
        /// <returns></returns>
        public static Result<PostData> GenerateInviteKey(long depId, int audit, DateTime? expiresIn = null)
        {
            // A null expiresIn is forwarded as is; the model comment treats null as a key that
            // never expires.
            return Post(new PostModel() { DepId = depId, Audit = audit, ExpiresIn = expiresIn });
        }
        /// <summary>
        /// 重置验证码
        /// </summary>
        /// <param name="invitekey"></param>
        /// <returns></returns>
        public static Result ResetInviteKey(string invitekey)
        {
            // Only forwards to Patch; the key ends up in the URL path.
            return Patch(invitekey);
        }
        /// <summary>
        /// 点击链接加入企业
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="inviteKey"></param>
        /// <returns></returns>
        public static Result<InviteMember.PostData> JoinOrgByInviteCode(string userName, string inviteKey)
        {
            // Sends the user name and key to InviteMember; this class does not check the key
            // first.
            return InviteMember.Post(new InviteMember.PostModel() { UserName = userName, InviteKey = inviteKey });
        }
        /// <summary>
        /// 获取邀请用户列表
        /// </summary>
        /// <returns></returns>
        public static Result<ResultSearch<InviteMember.GetData>> GetInviteRecord()
        {
            // Sends a default search model, so paging and filtering take the model's defaults.
            return InviteMember.Get(new InviteMember.GetModel());
        }
        /// <summary>
        /// 通过申请
        /// </summary>
        /// <param name="recordId"></param>
        /// <returns></returns>
        public static Result PassAudit(params long[] recordId)
        {
            // Accepts any number of ids; calling with none sends an empty list, while passing a
            // null array makes the List constructor throw ArgumentNullException.
            return InviteMember.Patch(new InviteMember.PatchModel() { RecordIds = new List<long>(recordId) });
        }
        /// <summary>
        /// GET /api/admin/invite/KI6GCCL3/
        /// 
        /// 添加员工时获取邀请链接
        /// </summary>
        /// <param name="invitekey"></param>
        /// <returns></returns>
        public static Result<GetData> Get(string invitekey)
        {
            // The key is concatenated without URL escaping, so it must already be safe as a path
            // segment.
            return HttpOper.Get<GetData>(
                baseUrl + Encryption.DecryptBase64("GRtxItt2CLEO3/KVs54aTQ==") +
                invitekey);
        }
        /// <summary>
        /// POST /api/admin/invite/
        /// 
        /// 创建邀请key，并返回链接
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public static Result<PostData> Post(PostModel model)
        {
            return HttpOper.Post<PostData>(baseUrl, model);
        }
        /// <summary>
        /// PATCH /api/admin/invite/ABCDEFGH/
        /// 重置验证码
        /// </summary>
        /// <param name="invitekey"></param>
        /// <returns></returns>
        public static Result Patch(string invitekey)
        {
            // Builds the same path as Get, so the two must stay in step if the URL format changes.
            return HttpOper.Patch(baseUrl + Encryption.DecryptBase64("GRtxItt2CLEO3/KVs54aTQ==") + invitekey);
        }
        #region bean
        [Serializable]
        public class GetData
        {
            /// <summary>
            /// 用户id
            /// </summary>
            public long UserId { get; set; }
            /// <summary>
            /// 用户名
            /// </summary>
            public string UserName { get; set; }
            /// <summary>
            /// 状态
            /// 0： 待审核
            /// 1： 已通过
            /// 2： 拒绝
            /// 3： 已离职
            /// </summary>
            public int Audit { get; set; }
            /// <summary>
            /// 机构id
            /// </summary>
            public long OrgId { get; set; }
            /// <summary>
            /// 企业名称
            /// </summary>
            public string OrgName { get; set; }
        }
        [Serializable]
        public class PostModel
        {
            /// <summary>
            /// 授权结果1：通过、2：拒绝    
            /// </summary>
            public int Audit { get; set; }
            /// <summary>
            /// 部门ID
            /// </summary>
            public long DepId { get; set; }
            /// <summary>
            /// 可选，指定key过期时间。空或null为永久有效
            /// </summary>
            public DateTime? ExpiresIn { get; set; }
        }
        [Serializable]
        public class PostData
        {
            /// <summary>
            /// 邀请key
            /// </summary>
            public string InviteKey { get; set; }
            /// <summary>
            /// 分享链接
            /// </summary>
            public string InviteURL { get; set; }

        }

        #endregion

    }
}
