using QuaveNor.Feed.Baidu.Model;
using QuaveNor.Baidu.Feed.Model;
using System.Windows;

namespace Prilarix.Baidu.Feed.Client.Controls.Target.Models
{
    /// <summary>
    /// Carries one audience between the targeting panel and its caller. AudienceId &lt;= 0 means a
    /// new audience; a positive ID is an existing package, and that ID picks which tab
    /// TargetControl opens.
    /// </summary>
    public class AudienceContent
    {
        /// <summary>
        /// 返回的受重属性(需要的字段在外面自行挑选)
        /// </summary>
        public AudienceType Audience { get; set; }
        /// <summary>
        /// 人群包Id(代表新增还是编辑)
        /// </summary>
        public long AudienceId { get; set; }
        /// <summary>
        /// 人群包名称
        /// </summary>
        public string AudienceName { get; set; }
        /// <summary>
        /// 账户ID
        /// </summary>
        public long aAccid { get; set; }
        /// <summary>
        /// 分派时间
        /// </summary>
        public string DtaeTime { get; set; }

        /// <summary>
        ///  推广平台,1-圈子,2-全站
        /// </summary>
        public int[] Ftypes { get; set; }

        /// <summary>
        /// 推广目的id
        /// </summary>
        public int Subject { get; set; }

        /// <summary>
        /// 1-应用推广
        /// 2-网站推广
        /// 3-落地页推广
        /// 4-小程序推广
        /// </summary>
        public int[] deliveryType { get; set; }
        


        /// <summary>
        /// 是否是临时包
        /// </summary>
        public bool IsTemp { get; set; }

        /// <summary>
        /// 深拷贝
        /// </summary>
        /// <returns></returns>
        public AudienceContent Copy()
        {
            if (this == null)
            {
                return null;
            }
            // Only AudienceId and a copy of Audience are carried over. Name, account, time,
            // Ftypes, Subject, deliveryType and IsTemp are left at their defaults (null, 0 or
            // false).
            return new AudienceContent()
            {
                AudienceId = this.AudienceId,
                Audience = this.Audience.Copy()
            };
        }
    }
}
