namespace QuaveNor.Toutiao {
    /// <summary>
    /// 行为
    /// </summary>
    public enum EBehaviors {  
         /// <summary>
         /// 已关注用户
         /// </summary>
        [Prilarix.Common.AttachBinderData("已关注用户")]
         FOLLOWED_USER = 0,

         /// <summary>
         /// 视频互动-已评论用户
         /// </summary>
        [Prilarix.Common.AttachBinderData("视频互动-已评论用户")]
         COMMENTED_USER = 1,

         /// <summary>
         /// 视频互动-已点赞用户
         /// </summary>
        [Prilarix.Common.AttachBinderData("视频互动-已点赞用户")]
         LIKED_USER = 2,

         /// <summary>
         /// 视频互动-已分享用户
         /// </summary>
        [Prilarix.Common.AttachBinderData("视频互动-已分享用户")]
         SHARED_USER = 3,

         // 065 ModuleAwemeFan's behaviour codes (numbered after the largest: a choice).
         CP = 4,
         CQ = 5,
         R = 6,
         A = 7,
         B = 8,
         C = 9,
         D = 10,
         E = 11,
         F = 12,
         G = 13,
         H = 14,
         I = 15
     }

    /// <summary>
    /// The video time window of 065 ModuleAwemeFan's day picker (keys 0, 1, 2), which no file declares.
    /// </summary>
    public enum EVideoRange {
        [Prilarix.Common.AttachBinderData("3天内")]
        _3天内 = 0,
        [Prilarix.Common.AttachBinderData("1周内")]
        _1周内 = 1,
        [Prilarix.Common.AttachBinderData("1月内")]
        _1月内 = 2
    }
}
