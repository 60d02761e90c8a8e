using QuaveNor.Kuaishou.Model;

namespace QuaveNor.Kuaishou.Model
{
    /// <summary>
    /// 白名单
    /// </summary>
    public class WhiteListInfo
    {
        /// <summary>
        /// accountId
        /// </summary>
        public long AccountId { get; set; }

        /// <summary>
        ///  创意分类是否开启：0表示不开启，1表示开启
        /// </summary>
        public int CreativeCategorySwitch { get; set; }

        /// <summary>
        /// 是否联盟用户：0表示非联盟用户，1表示联盟用户  
        /// </summary>
        public int AllianceAccount { get; set; }

        /// <summary>
        /// 终版 actionbar click url 监控开启开关：0表示不开启，1表示开启
        /// </summary>
        public int ActionbarClickUrlSwitch { get; set; }

        /// <summary>
        /// 监测3s播放近似曝光时是否拼接&apm=1,0表示不拼接,1表示拼接，客户端根据该字段标识判断是否拼接
        /// </summary>
        public int AdPhotoPlayedT3sUrlSwitch { get; set; }
    }
}
