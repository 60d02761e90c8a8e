/*
 * Popup control for editing an account's excluded IP list. On load it shows a spinner and fetches
 * the current account's list on a pool thread, then writes the list into the text box through the
 * UI dispatcher. The account comes from a callback set through GetIPAccount or SetAccountGetter.
 * If that callback is still null when the background fetch runs, no list is loaded and only the
 * spinner is hidden. Two buttons swap between the edit panel and the convert panel. ResultFilter
 * calls GetValue, which reads the chosen edit type and the non-empty lines, checks them against
 * the IP and range patterns for 增吊 and 增量, and returns a failed or successful Result.
 */
using System;
using PysCD2ned5p5o9KX8a;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Editor.BaiduSEM.Model;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// ModuleIPExclude.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleIPExclude : UserControlPopup, IResultFilter<IPExcludeEditModel>
    {
        /// <summary>
        /// Supplies the account whose list is fetched. It stays null until GetIPAccount or
        /// SetAccountGetter assigns it.
        /// </summary>
        private Func<AccountItem> _getCurAaccount;

        /// <summary>
        /// Patterns for a single IP and for an IP range. A line passes validation if either one
        /// matches.
        /// </summary>
        static readonly string IPReg = (Obfusheader.name);
        static readonly string IPRangerReg = (Obfusheader.namespc);

        /// <summary>
        /// 当前ip列表
        /// </summary>
        private List<string> Ips = new List<string>();

        public ModuleIPExclude()
        {
            InitializeComponent();
            this.Loaded += ModuleIPExclude_Loaded;
            this.Button_Convert.Click += Button_Convert_Click;
            // The back button lives inside the nested IPConvert control, and its click restores
            // the edit panel.
            this.IPConvert.Button_Back.Click += Button_Back_Click;
        }

        private void Button_Convert_Click(object a, RoutedEventArgs b)
        {
            try
            {
                this.IpEdit.Visibility = Visibility.Collapsed;
                this.IPConvert.Visibility = Visibility.Visible;
            }
            catch (Exception ex)
            {
                LogHelper.Error((Obfusheader.key), ex);
            }
        }

        private void Button_Back_Click(object a, RoutedEventArgs b)
        {
            try
            {
                this.IpEdit.Visibility = Visibility.Visible;
                this.IPConvert.Visibility = Visibility.Collapsed;
            }
            catch (Exception ex)
            {
                LogHelper.Error((Obfusheader.namec), ex);
            }
        }

        private void ModuleIPExclude_Loaded(object a, RoutedEventArgs b)
        {
            // The spinner is shown first. GetExceptIps hides it again when it finishes, whether or
            // not a list was found.
            GetImageVisible(true);
            ThreadPoolHelper.Work(GetExceptIps, "");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetShow(int curNum)
        {
            // Builds the description from two fixed text pieces with curNum between them.
            SetDesc((Obfusheader.namsp) + curNum.ToString() + (Obfusheader.namet));
        }

        private readonly Result<IPExcludeEditModel> _Result = new Result<IPExcludeEditModel>();

        public Result<IPExcludeEditModel> Result
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _Result; }

        }
        public override IResult ResultFilter()
        {
            return GetValue();
        }


        public Result<IPExcludeEditModel> GetValue()
        {
            IPExcludeEditModel re = new IPExcludeEditModel();

            // The group box key is cast straight to EEditType, so its keys must be the enum's
            // integer values.
            re.opertype = (EEditType)this.JwGroupBox_EditType.GetSelectedKey<int>();

            var types = this.RichTextBox_IpList.GetLinesText(true);
            // An empty box fails for every edit type except 增吊, which may be submitted with no
            // IPs.
            if (types == null || types.Count == 0)
            {
                if (re.opertype != EEditType.增吊)
                {
                    return this.Result.Fail((Obfusheader.namu));
                }
            }
            types.RemoveAll(string.IsNullOrEmpty);

            var tip = "";
            // Only 增吊 and 增量 are validated. 减量 and any other type pass the lines through
            // unchecked.
            switch (re.opertype)
            {
                case EEditType.增吊:
                case EEditType.增量:
                    tip = IsLegalIp(types);
                    break;
                case EEditType.减量:
                    break;
                default:
                    break;
            }
            if (!string.IsNullOrEmpty(tip))
            {
                return this.Result.Fail(tip);
            }

            re.ExIps = types;
            return this.Result.Success(re);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetValue(IPExcludeEditModel data)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string IsLegalIp(List<string> list)
        {
            try
            {
                // Both regexes are case-insensitive and are rebuilt on every call.
                Regex ipReg = new Regex(IPReg, RegexOptions.IgnoreCase);
                Regex rReg = new Regex(IPRangerReg, RegexOptions.IgnoreCase);
                if (list == null || list.Count == 0)
                {
                    return "";
                }

                for (int i = 0; i < list.Count; i++)
                {
                    // Match finds a hit anywhere in the line, so whether the whole line must be an
                    // address depends on how the patterns are anchored.
                    if (!ipReg.Match(list[i]).Success &&
                        !rReg.Match(list[i]).Success)
                    {
                        // Reports the first bad entry as a 1-based number, so index 2 becomes 3.
                        // Entries after it are not checked.
                        return string.Format((Obfusheader.namsm), (i + 1));
                    }
                }
                return "";
            }
            catch (Exception ex)
            {
                LogHelper.Error((Obfusheader.namgr), ex);
                // A regex error is logged and its message is returned, so GetValue treats it as a
                // validation failure.
                return ex.Message;
            }

        }

        /// <summary>
        /// 获取当前账户的IP列表
        /// </summary>
        private void GetExceptIps()
        {

            List<string> _Ips = null;
            // The callback is invoked on the pool thread, not the UI thread.
            var account = _getCurAaccount?.Invoke();
            if (account != null)
            {
                _Ips = QuaveNor.Baidu.v3.Sem3200_Api.GetExcludeList(account.accountid);
                // Ips is replaced only when an account exists.
                Ips = _Ips;
            }
            if (_Ips != null)
            {
                InvokeHelper.Invoke(() =>
                {
                    // Entries are joined with a separator and written on the UI thread. A null
                    // list leaves the box untouched.
                    this.RichTextBox_IpList.Text = string.Join((Obfusheader.namod), _Ips.ToArray());
                });
            }
            // Runs on every path, including when no account is set, so the spinner is always
            // cleared.
            GetImageVisible(false);
        }

        internal void GetIPAccount(Func<AccountItem> callback)
        {
            this._getCurAaccount = callback;
        }

        // AccountControl's pop.SetAccountGetter(GetSelectedAccount): the same as GetIPAccount.
        internal void SetAccountGetter(Func<AccountItem> callback) => GetIPAccount(callback);

        /// <summary>
        /// 获取加载框是否显示
        /// </summary>
        /// <param name="aValue"></param>
        private void GetImageVisible(bool aValue)
        {
            // Dispatches to the UI thread so this can be called both from Loaded and from the pool
            // thread.
            InvokeHelper.Invoke(() =>
            {
                this.Image_Loading.Visibility = aValue ? Visibility.Visible : Visibility.Collapsed;
            });
        }
    }

    /// <summary>
    /// 保存IP的弹窗对象
    /// </summary>
    public class IPExcludeEditModel
    {
        /// <summary>
        /// The chosen edit type. ExIps holds the non-empty lines, which are validated only for 增吊
        /// and 增量.
        /// </summary>
        public EEditType opertype { get; set; }
        public List<string> ExIps { get; set; }
    }
}
