// Written from its callers (TargetCreateControl, ModuleHostingTarget: GetValue() -> Result<int>,
// SetValue(int)); the user-type choice (Target.UserType / AdDspTarget.UserType), in ModuleNetwork's form.
using Prilarix.Common;
using System;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// ModuleUserType.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleUserType : UserControlPopup, IResultFilter<int>
    {
        Result<int> result;

        public ModuleUserType()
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
                int userType = JwGroupBox_UserTypeItems.GetSelectedKey<int>();
                return this.Result.Success(userType);
            }
            catch (Exception ex)
            {
                MLogs.Log.Error("GetValue()失败", ex);
                return this.Result.Fail("出错了");
            }
        }

        public void SetValue(int data)
        {
            JwGroupBox_UserTypeItems.SetSelectedByKey(data.ToString());
        }
    }
}
