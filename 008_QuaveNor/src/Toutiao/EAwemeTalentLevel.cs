namespace QuaveNor.Toutiao {
    /// <summary>
    /// 达人等级
    /// </summary>
    public enum EAwemeTalentLevel {  
         /// <summary>
         /// 一级达人分类
         /// </summary>
        [Prilarix.Common.AttachBinderData("一级达人分类")]
         FIRST_LEVEL = 0,

         /// <summary>
         /// 二级达人分类
         /// </summary>
        [Prilarix.Common.AttachBinderData("二级达人分类")]
         SECOND_LEVEL = 1,

         /// <summary>
         /// 三级达人分类
         /// </summary>
        [Prilarix.Common.AttachBinderData("三级达人分类")]
         THIRD_LEVEL = 2,

         /// <summary>
         /// 抖音达人
         /// </summary>
        [Prilarix.Common.AttachBinderData("抖音达人")]
         KEYWORD_AWEME = 3
     }
}
