/*
 * Maps campaign status codes to Chinese display text for WPF bindings. It tests the value's
 * ToString text against six fixed codes in turn and returns "-" for anything unmatched.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Prilarix.QianChuan.Client.Converter
{
    /// <summary>
    /// 值转换器 : 计划状态
    /// </summary>
    public class CampaignStatusValueConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null and empty text both show "-", so missing data looks the same as an unknown
            // code.
            if (value == null || string.IsNullOrEmpty(value.ToString()))
            {
                return "-";
            }
            // The two-argument string.Compare is case-sensitive and culture-based, so
            // "campaign_status_audit" does not match and falls through to "-".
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
            if (string.Compare(value.ToString(), "CAMPAIGN_STATUS_AUDIT_DENY") == 0)
            {
                return "审核未通过";
            }
            if (string.Compare(value.ToString(), "CAMPAIGN_STATUS_DISABLE") == 0)
            {
                return "计划暂停";
            }
            if (string.Compare(value.ToString(), "CAMPAIGN_STATUS_ENABLE") == 0)
            {
                return "开启";
            }
            return "-";
        }

        /// <summary>
        /// Any write-back throws, so bindings using this converter must stay one-way.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
