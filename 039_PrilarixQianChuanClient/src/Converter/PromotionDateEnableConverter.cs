/*
 * Converts a promotion date-enable value to display text for WPF bindings. Text "0" shows as a
 * permanent label and several status codes map to Chinese labels. Null, empty or any other value
 * shows "-", and conversion back to the source is not supported.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Prilarix.QianChuan.Client.Converter
{
    /// <summary>
    /// 值转换器: 0 显示为永久, 其余按状态显示文本.
    /// </summary>
    class PromotionDateEnableConverter : IValueConverter
    {
        /// <summary>
        /// 将源值传递给用于视图的目标对象之前，修改或重新设置源值的格式。
        /// </summary>
        /// <param name="value">源值</param>
        /// <param name="targetType">意在作为返回的值的类型。</param>
        /// <param name="parameter">进行计算时使用的参数。</param>
        /// <param name="culture">条件值，该值表示进行计算所依据的区域性。</param>
        /// <returns>转换的值。 如果该方法返回 null，则使用有效的 null 值。</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null is tested before ToString is called, so unlike NumberLargeFomatConverter, a
            // missing value yields "-" rather than an exception.
            if (value == null || string.IsNullOrEmpty(value.ToString()))
            {
                return "-";
            }
            // Integer 0, double 0.0 and string "0" all produce "0" from ToString and match.
            // Decimal 0.00m gives "0.00" and falls through to "-".
            if (string.Compare(value.ToString(), "0") == 0)
            {
                return "永久";
            }
            // Each remaining code is compared whole and case-sensitively. Because all the listed
            // codes differ, their order does not change the result.
            if (string.Compare(value.ToString(), "CAMPAIGN_SITE_SEARCH") == 0)
            {
                return "审核中";
            }
            if (string.Compare(value.ToString(), "CAMPAIGN_STATUS_DELETE") == 0)
            {
                return "已删除";
            }
            if (string.Compare(value.ToString(), "CREATIVE_STATUS_DISABLE") == 0)
            {
                return "广告暂停（账户可用余额过低）";
            }
            if (string.Compare(value.ToString(), "CREATIVE_STATUS_LIVE_AD_VIDEO_REJECT") == 0)
            {
                return "审核不通过(直播原因)";
            }
            if (string.Compare(value.ToString(), "CREATIVE_STATUS_STOCK_NO_FUNDS") == 0)
            {
                return "直播素材待审核";
            }
            if (string.Compare(value.ToString(), "CAMPAIGN_STATUS_AUDIT_DENY") == 0)
            {
                return "审核未通过";
            }
            if (string.Compare(value.ToString(), "CREATIVE_STATUS_QUEUE_READY") == 0)
            {
                return "准备投放队列";
            }
            return "-";
        }

        /// <summary>
        /// 在目标值传递回源对象之前，修改或重新设置该值的格式。
        /// </summary>
        /// <param name="value">目标值</param>
        /// <param name="targetType">意在作为返回的值的类型。</param>
        /// <param name="parameter">进行计算时使用的参数。</param>
        /// <param name="culture">条件值，该值表示进行计算所依据的区域性。</param>
        /// <returns>转换的值。 如果该方法返回 null，则使用有效的 null 值。</returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Throws on any write-back, so use this converter only in one-way bindings.
            throw new NotImplementedException();
        }
    }
}
