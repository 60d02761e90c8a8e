namespace QuaveNor.Feed.Lanmenia.Model
{
    /// <summary>
    /// 电话信息
    /// </summary>
    public class TelPhoneInfo
    {
        /// <summary>
        /// 手机号码id
        /// </summary>
        public long PhoneId { get; set; }
        /// <summary>
        /// 手机号码
        /// </summary>
        public string Phone { get; set; }
    }
}
