/*
 * Maps a plan status code, taken from the bound value's string form, to a Chinese display label
 * for WPF data binding. Unknown, null or empty values all get the label "其他", and conversion runs
 * one way only.
 */
using System;
using System.Windows.Data;

namespace Prilarix.QianChuan.Client.Converter
{
    /// <summary>
    /// 计划状态值转换类
    /// </summary>
    public class UnitStatusValueConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A null value or one whose string form is empty gets the same fallback label as an
            // unrecognised code.
            if (value == null || String.IsNullOrEmpty(value.ToString()))
            {
                return "其他";
            }

            // The two-argument String.Compare is case-sensitive and returns 0 only on a match, so
            // codes must match exactly; the checks run in order and the first match wins.
            if (String.Compare(value.ToString(), "AD_SYS_STATUS_ALL") == 0) return "全部";
            if (String.Compare(value.ToString(), "AD_STATUS_DELIVERY_OK") == 0) return "投放中";
            if (String.Compare(value.ToString(), "AD_STATUS_AUDIT") == 0) return "审核中";
            if (String.Compare(value.ToString(), "AD_STATUS_ALL_DONE") == 0) return "投放结束";
            if (String.Compare(value.ToString(), "AD_STATUS_ALL_FROZEN") == 0) return "账户冻结";
            // Two differently spelled codes share one label here.
            if (String.Compare(value.ToString(), "AD_STUATS_AUDIT_DENY") == 0) return "审核拒绝";
            if (String.Compare(value.ToString(), "AD_STATUS_AUDIT_DENY") == 0) return "审核拒绝";
            if (String.Compare(value.ToString(), "AD_STATUS_NOT_START") == 0) return "未到达投放";
            if (String.Compare(value.ToString(), "AD_STATUS_REAUDIT") == 0) return "修改待重审";
            if (String.Compare(value.ToString(), "AD_STATUS_CAMPAIGN_REMOVED") == 0) return "广告计划被删除";
            if (String.Compare(value.ToString(), "AD_STATUS_CAMPAIGN_BUDGET_EXCEED") == 0) return "广告计划超预算";
            if (String.Compare(value.ToString(), "AD_STATUS_CAMPAIGN_TIME_DONE") == 0) return "广告计划投放时间结束";
            if (String.Compare(value.ToString(),"UNAUDITED")==0) return "未提审";
            return "其他";
        }
        public object ConvertBack(object value, Type targetType, object parameter,
            System.Globalization.CultureInfo culture)
        {
            // Any binding that writes a value back from the target fails, so these bindings must
            // be one-way.
            throw new NotSupportedException();
        }
    }
}
