/*
 * Maps campaign type codes to Chinese display labels for WPF bindings. Each code is compared in
 * order against the value's ToString text, and null, empty or unlisted values all show "-".
 */
using System;
using System.Globalization;
using System.Text;
using System.Windows.Data;

namespace Prilarix.QianChuan.Client.Converter
{
    /// <summary>
    /// 值转换器 : 计划类型
    /// </summary>
    public class CampaignTypeValueConverter : IValueConverter
    {
        /// <summary>
        /// This is implemented explicitly, so Convert is reachable only through an IValueConverter
        /// reference, which is how WPF bindings call it.
        /// </summary>
        object IValueConverter.Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null || string.IsNullOrEmpty(value.ToString()))
            {
                return "-";
            }
            if (string.Compare(value.ToString(), "CAMPAIGN_SITE_SEARCH") == 0)
            {
                return "搜索广告";
            }
            if (string.Compare(value.ToString(), "CAMPAIGN_STATUS_DONE") == 0)
            {
                return "已删除的计划";
            }
            if (string.Compare(value.ToString(), "CAMPAIGN_STATUS_AUDIT_DENY") == 0)
            {
                return "自定义投放推广计划";
            }
            if (string.Compare(value.ToString(), "CAMPAIGN_STATUS_DISABLE") == 0)
            {
                return "场外广告";
            }
            if (string.Compare(value.ToString(), "CAMPAIGN_TYPE_SMART") == 0)
            {
                return "智能投放推广计划";
            }
            return "-";
        }

        /// <summary>
        /// Any write-back from the target throws NotImplementedException, so only one-way bindings
        /// can use this converter.
        /// </summary>
        object IValueConverter.ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
