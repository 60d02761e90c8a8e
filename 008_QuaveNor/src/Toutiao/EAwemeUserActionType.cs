namespace QuaveNor.Toutiao {
    /// <summary>
    /// 抖音用户行为类型
    /// </summary>
    public enum EAwemeUserActionType {  
         /// <summary>
         /// 已关注用户
         /// </summary>
        [Prilarix.Common.AttachBinderData("已关注用户")]
         FOLLOWED_USER = 0,

         /// <summary>
         /// 15天内已评论用户
         /// </summary>
        [Prilarix.Common.AttachBinderData("15天内已评论用户")]
         COMMENTED_USER = 1,

         /// <summary>
         /// 15天内已点赞用户
         /// </summary>
        [Prilarix.Common.AttachBinderData("15天内已点赞用户")]
         LIKED_USER = 2,

         /// <summary>
         /// 15天内已分享用户
         /// </summary>
        [Prilarix.Common.AttachBinderData("15天内已分享用户")]
         SHARED_USER = 3
     }
}
