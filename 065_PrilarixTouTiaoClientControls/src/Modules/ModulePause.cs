using Prilarix.Common;
using System;

namespace Prilarix.TouTiao.Client.Controls.Modules
{
    /// <summary>
    /// The pause-state dialog that 065 GroupControl and KeywordControl open (no part holds it):
    /// written as ModuleKeywordMathType, its sibling; Result.Data is the chosen key (1 = pause).
    /// </summary>
    public partial class ModulePause : UserControlPopup
    ,Interface.IResultFilter<int>
    {
        public Models.Result<int> Result { get; private set; }

        public ModulePause()
        {
            Result = new Models.Result<int>();
            InitializeComponent();
        }

        public override Interface.IResult ResultFilter()
        {
            return GetValue();
        }

        public Models.Result<int> GetValue()
        {
            return Result.Success(MyConvert.ToInt(JwGroupBox_ModulePause.GetSelectedKey()));
        }

        public void SetValue(int data)
        {
            JwGroupBox_ModulePause.SetSelectedByKey(data);
        }

        public void SetShow(int curNum)
        {
            SetDesc("(已关联:" + curNum.ToString() + "个广告)");
        }
    }
}
