/*
 * A popup that chooses a gender key from a group box. SetShow numbers the description, and
 * SetValue selects the key that matches the data's text. GetValue returns the selected key, or
 * logs any exception and returns a failure.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Result = Prilarix.LanmeNia.Client.Controls.Result;

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class UpdateGender : UserControlPopup, IUserControlDataFilter
    {
        public UpdateGender()
        {
            InitializeComponent();
        }


        public override Result GetValue()
        {
            try
            {
                object sex = this.JwGroupBox_Gender.GetSelectedKey();
                return ResultSuccess(sex);
            }
            catch (Exception err)
            {
                Log.Error("error", err);
                return this.ResultFail("网络类型选择失败");
            }

        }

        public void SetValue(object data)
        {
            // The data's text becomes a one-key selection array. Null data throws here.
            this.JwGroupBox_Gender.SetSelectedByKey(new string[] { data.ToString() });
        }

        public void SetShow(int curNum)
        {
            this.SetDesc("第" + curNum.ToString() + "条搜索条件。");
        }
    }
}
