/*
 * A popup whose group box holds the auto-expansion choice: SetValue selects a key, and GetValue,
 * which ResultFilter calls, reads the selected key back and returns it through the shared Result
 * as a success.
 */
using Prilarix.ExControl.Interface;
using System;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Control;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// ModuleAutoExpansionSet.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleAutoExpansionSet : UserControlPopup, IResultFilter<string>
    {
        /// <summary>
        /// Created once in the constructor and reused by every GetValue call.
        /// </summary>
        private readonly Result<string> _result;

        public ModuleAutoExpansionSet()
        {
            _result = new Result<string>();

            InitializeComponent();

        }
        public void SetShow(int curNum)
        {
            this.SetDesc("当前状态为：" + curNum.ToString() + "个人群定向");
        }
        public Result<string> Result => _result;
        public override IResult ResultFilter()
        {
            return GetValue();
        }
        public Result<string> GetValue()
        {
            string autoExpansion = this.JwGroupBox_AutoExpansion.GetSelectedKey<string>();
            return this.Result.Success(autoExpansion);
        }

        public void SetValue(string value)
        {
            // Only an exact match selects the off key; any other string selects the on key, and a
            // null value throws here.
            if (value.Equals("不开启"))
            {
                this.JwGroupBox_AutoExpansion.SetSelectedByKey("不开启");
            }
            else
            {
                this.JwGroupBox_AutoExpansion.SetSelectedByKey("开启");
            }
        }
    }
}
