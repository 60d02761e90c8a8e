/*
 * Builds a popup for choosing creator (达人) targeting, either no limit or specific settings handled
 * by the embedded ModuleAwemeFan. The group box selection shows or hides that embedded module.
 * GetValue turns the selected key into a result: key 0 gives a no-limit result, and any other key
 * passes on the embedded module's data. SetValue does the reverse. SetAccountId and the base
 * ResultFilter only forward to the embedded module and to GetValue.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using Prilarix.QianChuan.Client.Controls.Interface;
using Prilarix.QianChuan.Client.Controls.Models;
using Prilarix.QianChuan.Client.Controls.Target.Models.Data;
using Prilarix.Qianchuan.Client;
using QuaveNor.Feed.Qianchuan;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.QianChuan.Client.Controls.Modules
{
    // Inner using: the client's own Result<T> (ambiguous with Prilarix.ExControl's at file level).
    using Prilarix.QianChuan.Client.Controls.Models;
    using Prilarix.QianChuan.Client.Controls.Interface;
    /// <summary>
    /// ModuleAwemeFanSelect.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleAwemeFanSelect : UserControlPopup, IResultFilter<AwemeFanReturnData>
    {

        Result<AwemeFanReturnData> _Result = new Result<AwemeFanReturnData>();
        public Result<AwemeFanReturnData> Result
        {
            get { return _Result; }
            private set { _Result = value; }
        }

        public ModuleAwemeFanSelect()
        {
            InitializeComponent();
            Init();
        }
        private void Init()
        {
            // Only the key string "0" hides the detail module; every other key shows it, so the
            // visible state matches what GetValue will read.
            JwGroupBox_AwemeFanSelect.Selected += (a) => 
            { 
                if(a.Key == "0")//任何达人
                {
                    ModuleAwemeFan.Visibility = Visibility.Collapsed;
                }
                else
                {
                    ModuleAwemeFan.Visibility = Visibility.Visible;
                }
            };
        }


        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public Result<AwemeFanReturnData> GetValue()
        {
            try
            {
                AwemeFanReturnData data = new AwemeFanReturnData();

                // The key is read as an int here but compared as the string "0" in the Selected
                // handler, so both must refer to the same option.
                int main = JwGroupBox_AwemeFanSelect.GetSelectedKey<int>();

                if (main == 0)
                {
                    // With no limit, the embedded module is not read at all, and its earlier
                    // contents are ignored.
                    return new Result<AwemeFanReturnData>() { Data = new AwemeFanReturnData() { IsNoLimit = true } };
                }

                return Result.Success(ModuleAwemeFan.GetValue().Data);
            }
            catch (Exception ex)
            {
                UIInvoke.Main.Log.Error("ModuleAwemeFanSelect Error", ex);
                return Result.Fail("达人设置失败，请查看日志！");
            }
            
        }

        public void SetValue(AwemeFanReturnData data)
        {
            if (data.IsNoLimit)
            {
                // Data from the embedded module is not forwarded in the no-limit case, so it keeps
                // whatever it held before.
                JwGroupBox_AwemeFanSelect.SetSelectedByKey<int>(0);
            }
            else
            {
                JwGroupBox_AwemeFanSelect.SetSelectedByKey<int>(1);
                ModuleAwemeFan.SetValue(data);
            }
        }

        public void SetAccountId(long accountId)
        {
            ModuleAwemeFan.SetAccountId(accountId);
        }
    }
}
