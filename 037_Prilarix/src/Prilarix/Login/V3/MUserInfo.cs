namespace Prilarix.Login.V3
{

    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;


    /// <summary>
    /// 用户基本信息Model类。
    /// </summary>
    [Serializable]
    public class MUserInfo
    {
        /// <summary>
        /// 集团ID
        /// </summary>
        public long GroupId { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// 账套ID
        /// </summary>
        public long UmainId { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// 用户ID
        /// </summary>
        public long UserId { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// 集团名称
        /// </summary>
        public string GroupName { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// 账名
        /// </summary>
        public string LoginName { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// 密码
        /// </summary>
        public string LoginPwd { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// 用户类型(0：注册用户, 1：手机微信用户, 2：企业微信用户, 3：Windows用户, 4：支付宝用户)
        /// </summary>
        public int UserType { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// 用户的微信认证ID
        /// </summary>
        public string UnionId { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// APP端登录保存本次登录的会话ID(本次登录的会话ID)
        /// </summary>
        public string SessionID { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// 用户的token
        /// </summary>
        public string Accesstoken { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// 用户的默认账套
        /// </summary>
        public long DefaultUid { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// 是否自动登录
        /// </summary>
        public bool IsAutoLogin { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// 是否记住密码
        /// </summary>
        public bool IsRemeberPwd { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// 登录时间
        /// </summary>
        public DateTime LoginDate { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// 标记是不是删除用户
        /// </summary>
        public bool IsUserDelete { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// 手机号
        /// </summary>
        public string Mobile { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// acc_user_umain 返回的用户所有登录角色 （默认的就是 UmainStatus备注可以看出谁在登录状态，全重写老登录状态）
        /// </summary>
        public List<MRoleItem> Users { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="MUserInfo"/> class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MUserInfo()
        {
        }
    }
}
