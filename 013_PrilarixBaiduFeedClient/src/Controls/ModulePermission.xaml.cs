/*
 * A popup user control whose contact button opens a web page, preferring a link from application
 * configuration over a fixed default, and which exposes a string result through the popup's result
 * filter. SetValue passes data to Success on the shared Result, while GetValue and ResultFilter
 * return whatever a parameterless Success call gives back.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.ExControl;
using System.Windows.Threading;
using System.Diagnostics;
using log4net;
using QuaveNor.v3;
using QuaveNor.Ellanix;
using Prilarix.SDKV3.Ellanix;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// ModulePermission.xaml 的交互逻辑
    /// </summary>
    public partial class ModulePermission : UserControlPopup, IResultFilter<string>
    {
        public ModulePermission()
        {
            InitializeComponent();
            // Wired after InitializeComponent, because Button_Contact exists only once the XAML
            // has loaded.
            this.Button_Contact.Click += Button_Contact_Click;
        }

        private void Button_Contact_Click(object sender, RoutedEventArgs e)
        {
            // Any failure, including a null or unusable configured link, is logged instead of
            // reaching the UI.
            try
            {
                var url = "http://about.example/zd/aboutus.html";
                if (AppConfig.SoftAboutUs is not null)
                {
                    // The group name is compared lowercased. Only the first matching group and the
                    // first link in its list are used.
                    var data = AppConfig.SoftAboutUs.Find(c => c.gname.ToLower() == "aboutus2");
                    if (data is not null && data.list != null && data.list.Count > 0)
                    {
                        url = data.list[0].link;
                    }
                }
                Process.Start(url);
            }
            catch (Exception ex)
            {
                LogHelper.Error("未能打开关于我们页面", ex);
            }
        }

        /// <summary>
        /// The private setter keeps one Result instance for the control's lifetime, shared by
        /// SetValue and GetValue.
        /// </summary>
        public Result<string> Result { get; private set; } = new Result<string>();

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public Result<string> GetValue()
        {
            return this.Result.Success();
        }

        public void SetValue(string data)
        {
            this.Result.Success(data);
        }
    }
}
