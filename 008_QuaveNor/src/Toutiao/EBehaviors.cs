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
         SHARED_USER = 3
     }
}
