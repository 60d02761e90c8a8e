/*
 * Turns creative status codes into Chinese display text for WPF bindings. Convert tests the
 * value's ToString text against a fixed list of codes, and the first match wins. Null, empty or
 * unlisted input returns "-". ConvertBack is not supported.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Prilarix.QianChuan.Client.Converter
{
    /// <summary>
    /// 值转换器 : 创意状态
    /// </summary>
    public class CreativeStatusValueConverter : IValueConverter
    {
        /// <summary>
        /// Each comparison calls value.ToString() again, so a non-string source such as an enum is
        /// matched by the name its ToString produces.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Empty and missing values share the "-" placeholder used for unknown codes.
            if (value == null || string.IsNullOrEmpty(value.ToString()))
            {
                return "-";
            }
            // The first four checks use campaign-status codes and return the same labels as
            // CampaignStatusValueConverter does for those codes.
            if (string.Compare(value.ToString(), "CAMPAIGN_STATUS_AUDIT") == 0)
            {
                return "审核中";
            }
            if (string.Compare(value.ToString(), "CAMPAIGN_STATUS_DELETE") == 0)
            {
                return "已删除";
            }
            if (string.Compare(value.ToString(), "CAMPAIGN_STATUS_DONE") == 0)
            {
                return "已达预算";
            }
            if (string.Compare(value.ToString(), "CAMPAIGN_STATUS_ENABLE") == 0)
            {
                return "开启";
            }
            if (string.Compare(value.ToString(), "CREATIVE_STATUS_DISABLE") == 0)
            {
                // The label text, including its numeric prefix, is shown verbatim.
                return "1.4.3.广告暂停（账户可用余额过低）";
            }
            if (string.Compare(value.ToString(), "CREATIVE_STATUS_LIVE_AD_VIDEO_REJECT") == 0)
            {
                return "审核不通过(直播原因)";
            }
            if (string.Compare(value.ToString(), "CREATIVE_STATUS_LIVE_AD_VIDEO_WAIT_AUDIT") == 0)
            {
                return "直播素材待审核";
            }
            if (string.Compare(value.ToString(), "CREATIVE_STATUS_QUEUE_READY") == 0)
            {
                return "准备投放队列";
            }
            if (string.Compare(value.ToString(), "CREATIVE_STATUS_DISABLE_DELETED_AD_GROUP") == 0)
            {
                return "广告计划被删除";
            }
            if (string.Compare(value.ToString(), "CREATIVE_STATUS_NONE") == 0)
            {
                return "数据异常";
            }
            if (string.Compare(value.ToString(), "CREATIVE_STATUS_DISABLE_DELETED_AD") == 0)
            {
                return "计划暂停";
            }
            if (string.Compare(value.ToString(), "CREATIVE_STATUS_READY") == 0)
            {
                return "准备投放";
            }
            if (string.Compare(value.ToString(), "CREATIVE_STATUS_AUDIT_FIRST") == 0)
            {
                return "放提交账户审核";
            }
            if (string.Compare(value.ToString(), "CREATIVE_STATUS_QUEUE_SUCCESS") == 0)
            {
                return "已删除";
            }
            if (string.Compare(value.ToString(), "CAMPAIGN_SATUS_ENABLE") == 0)
            {
                return "广告暂停（账户欠费）";
            }
            if (string.Compare(value.ToString(), "CREATIVE_STATUS_STOCK_NO_FUNDS") == 0)
            {
                return "1.4.2.余额耗尽暂停";
            }
            if (string.Compare(value.ToString(), "CREATIVE_EARLY_STOP") == 0)
            {
                // Codes are matched whole and case-sensitively. A longer code that only begins
                // with a listed one still needs its own branch, as
                // CREATIVE_STATUS_DISABLE_DELETED_AD has beside CREATIVE_STATUS_DISABLE.
                return "0预算广告-提前计划结束暂停";
            }
            return "-";
        }

        /// <summary>
        /// ConvertBack throws, so the binding must stay one-way.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
