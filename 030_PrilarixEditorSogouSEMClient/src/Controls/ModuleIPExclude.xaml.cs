/*
 * A popup control for editing an IP exclusion list. GetValue reads the edit type from
 * JwGroupBox_EditType and the entries from RichTextBox_IpList, then requires at least one entry
 * unless the type is 覆盖. It drops empty entries and, for 添加 and 覆盖, checks each one with
 * ValidExIpV4 before wrapping the list in Result. SetValue writes a list back one entry per line,
 * and SetShow shows the selected count.
 */
using Prilarix.Control;
using Prilarix.Editor.SogouSEM.Model;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Data;
using System.Windows.Documents;
using System.ComponentModel;

namespace Prilarix.Editor.SogouSEM.Client.Controls
{
    /// <summary>
    /// The data carried by this popup: the chosen edit type and the list of IP addresses or ranges.
    /// </summary>
    public class IPExcludeEditModel
    {
        public EEditType opertype { get; set; }
        public List<string> ExIps { get; set; }
    }
    /// <summary>
    /// IP排除设置
    /// </summary>
    public partial class ModuleIPExclude : UserControlPopup, IResultFilter<IPExcludeEditModel>
    {
        /// <summary>
        /// Created once in the constructor and exposed through Result.
        /// </summary>
        private readonly Result<IPExcludeEditModel> result;

        //IP或IP段验证
        private static string ipRegex = @"((2(5[0-5]|[0-4][0-9])|[0-1]?[0-9]?[0-9])\.){3}((2(5[0-5]|[0-4][0-9])|[0-1]?[0-9]?[0-9])(((/[0-3]{1}[0-9]{1})|)|(-((2(5[0-5]|[0-4][0-9])|[0-1]?[0-9]?[0-9])\.){3}(2(5[0-5]|[0-4][0-9])|[0-1]?[0-9]?[0-9]))))";

        //非法字符验证
        private static string blackRegex = "[=a-zA-Z\u4E00-\u9FA5]";

        public void SetShow(int curNum)
        {
            SetDesc("已选[" + curNum.ToString() + "]条 ");
        }
        public ModuleIPExclude() 
        {
            this.result = new Result<IPExcludeEditModel>();
            InitializeComponent();
        }
        

        /// <summary>
        /// 结果函数
        /// </summary>
        /// <value>The result.</value>
        public Result<IPExcludeEditModel> Result => this.result;
        /// <summary>
        /// 结果过滤
        /// </summary>
        /// <returns>IResult.</returns>
        public override IResult ResultFilter()
        {
            return this.GetValue();
        }
        /// <summary>
        /// Gets the value.
        /// </summary>
        /// <returns>Result&lt;IPExcludeEditModel&gt;.</returns>
        public Result<IPExcludeEditModel> GetValue()
        {
            IPExcludeEditModel item = new IPExcludeEditModel();

            // The selected key's integer is cast straight to EEditType, so the group box keys must
            // match the enum values.
            item.opertype = (EEditType)this.JwGroupBox_EditType.GetSelectedKey<int>();

            var ips = this.RichTextBox_IpList.GetLinesText(true);

            // Only 覆盖 may go ahead with no entries, which yields an empty ExIps list.
            if (ips == null || ips.Count == 0)
            {
                if (item.opertype != EEditType.覆盖)
                    return this.Result.Fail("请输入至少一个ip或ip段");
            }

            // Empty entries are dropped before validation, so they never trigger a format error.
            ips.RemoveAll(i => string.IsNullOrEmpty(i));
            string m_error = "";
            // Edit types other than 添加 and 覆盖 skip the format check and accept the entries as
            // typed.
            switch (item.opertype)
            {
                 case EEditType.添加:
                    case EEditType.覆盖:
                    m_error = ValidExIpV4(ips);
                    break;
            }
            if (!string.IsNullOrEmpty(m_error))
            {
                return this.Result.Fail(m_error);
            }
            item.ExIps = ips;

            return this.Result.Success(item);
        }
        /// <summary>
        /// Sets the value.
        /// </summary>
        /// <param name="data">The data.</param>
        public void SetValue(IPExcludeEditModel data)
        {
            // Null data or a null list leaves the text box unchanged.
            if (data == null || data.ExIps == null)
                return;
            // Entries are shown one per line.
            this.RichTextBox_IpList.Text = string.Join(Environment.NewLine, data.ExIps.ToArray());
        }
        private string ValidExIpV4(List<string> ips)
        {
            try
            {
                Regex validipv4 = new Regex("^(?:" + ipRegex + ")$", RegexOptions.IgnoreCase);
                // Unanchored, so an '=', a Latin letter or a CJK ideograph anywhere in the entry
                // rejects it.
                Regex blackv4 = new Regex(blackRegex, RegexOptions.IgnoreCase);
                if (ips == null || ips.Count == 0) return "";
                for (int i = 0; i < ips.Count; i++)
                {
                    if (blackv4.Match(ips[i]).Success)
                    {
                        // The reported line is i + 1, a 1-based index into the list after empty
                        // entries were removed.
                        return string.Format("第{0}行IP地址或IP段不符合格式要求!", i + 1);
                    }
                    else if (!validipv4.Match(ips[i]).Success) return string.Format("第{0}行IP地址或IP段不符合格式要求!", i + 1);
                }
                return "";
            }
            catch (Exception ex)
            {
                "IPV4排序".LogError(ex);
                // Any exception's message is returned as the error text, so GetValue reports a
                // failure instead of throwing.
                return ex.Message;
            }
        }
    }
}
