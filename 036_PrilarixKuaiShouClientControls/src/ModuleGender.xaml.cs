/*
 * Lets the user pick one gender option from a group box whose keys are integers. GetValue converts
 * the selected key to an int, while SetValue selects the option whose key is the integer's string
 * form. Any failure while reading the selection is logged and returned as a generic "出错了" failure.
 * ResultFilter just returns GetValue's result.
 */
using Prilarix.Common;
using Prilarix.Data.V3.Kuaishou;
using System;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// ModuleGender.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleGender : UserControlPopup, IResultFilter<int>
    {
        Result<int> result;

        public ModuleGender()
        {
            result = new Result<int>();
            this.InitializeComponent();
        }


        public Result<int> Result { get => result; set => result = value; }

        public override IResult ResultFilter()
        {
            return GetValue();
        }
        public Result<int> GetValue()
        {
            try
            {
                // A selected key that cannot be converted to int lands in the catch below instead
                // of propagating.
                int gender = JwGroupBox_Gender.GetSelectedKey<int>();
                return this.Result.Success(gender);
            }
            catch (Exception ex)
            {
                MLogs.Log.Error("GetValue()失败", ex);
                return this.Result.Fail("出错了");
            }
        }

        public void SetValue(int data)
        {
            JwGroupBox_Gender.SetSelectedByKey(data.ToString());
        }
        /// <summary>
        /// 设置当前展示的性别数量
        /// </summary>
        /// <param name="curNum"></param>
        public void SetShow(int curNum)
        {
            this.SetDesc($"已展示{curNum}个性别.");
        }
    }
}
