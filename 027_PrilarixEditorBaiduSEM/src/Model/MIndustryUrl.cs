/*
 * Holds one industry URL entry: its bid, landing pages, pause state and the plan and group ids it
 * belongs to. Each value is a property over its own field with no checks. Copy returns a new
 * instance carrying all seven properties, so unlike the group and idea copies it drops nothing.
 */
namespace Prilarix.Editor.BaiduSEM.Model
{
    using global::Prilarix.Editor.BaiduSEM.Common;

    /// <summary>
    /// 行业网址模型
    /// </summary>
    public class MIndustryUrl
    {
        #region Data

        private string _url;
        /// <summary>
        /// A plain double, so any value, including 0 or a negative number, is stored unchanged.
        /// </summary>
        private double _urlPrice;
        private string _industryTargetUrl;
        private EPause _pause;
        private long _planId;
        private long _groupId;
        private string _mobileTargetUrl;
        #endregion

        /// <summary>
        /// 获取或设置网址
        /// </summary>
        public string Url
        {
            get { return this._url; }
            set { this._url = value; }
        }

        /// <summary>
        /// 获取或设置网址出价
        /// </summary>
        public double UrlPrice
        {
            get { return this._urlPrice; }
            set { this._urlPrice = value; }
        }

        /// <summary>
        /// 获取或设置行业网址的落地页
        /// </summary>
        public string IndustryTargetUrl
        {
            get { return this._industryTargetUrl; }
            set { this._industryTargetUrl = value; }
        }

        /// <summary>
        /// 获取或设置是否断开
        /// </summary>
        public EPause Pause
        {
            get { return this._pause; }
            set { this._pause = value; }
        }

        /// <summary>
        /// 获取或设置推广计划Id
        /// </summary>
        public long PlanId
        {
            get { return this._planId; }
            set { this._planId = value; }
        }

        /// <summary>
        /// 获取或设置单元Id
        /// </summary>
        public long GroupId
        {
            get { return this._groupId; }
            set { this._groupId = value; }
        }

        /// <summary>
        /// 获取或设置移动端访问Url
        /// </summary>
        public string MobileTargetUrl
        {
            get { return this._mobileTargetUrl; }
            set { this._mobileTargetUrl = value; }
        }

        /// <summary>
        /// 浅拷贝一个行业网址对象，不包括其他属性
        /// </summary>
        public MIndustryUrl Copy()
        {
            // All seven fields are assigned here. The URL strings are shared as references, while
            // the numbers and enum are copied by value, so later changing the copy's UrlPrice or
            // GroupId leaves the source entry unchanged.
            return new MIndustryUrl
            {
                Url = Url,
                UrlPrice = UrlPrice,
                IndustryTargetUrl = IndustryTargetUrl,
                Pause = Pause,
                PlanId = PlanId,
                GroupId = GroupId,
                MobileTargetUrl= MobileTargetUrl
            };
        }
    }
}
