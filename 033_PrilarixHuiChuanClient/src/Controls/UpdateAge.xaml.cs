// Stands in for the age editor that TargetAge holds as MyControl (its GetValue/SetValue hand on to it) and
// that no file holds: written in the form of its sibling UpdateGender (TargetGender's MyControl).
using System;
using Result = Prilarix.LanmeNia.Client.Controls.Result;

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class UpdateAge : UserControlPopup, IUserControlDataFilter
    {
        public UpdateAge()
        {
            InitializeComponent();
        }

        public override Result GetValue()
        {
            try
            {
                return ResultSuccess(this.JwGroupBox_Age.GetSelectedKey());
            }
            catch (Exception err)
            {
                Log.Error("error", err);
                return this.ResultFail("error");
            }
        }

        public void SetValue(object data)
        {
            this.JwGroupBox_Age.SetSelectedByKey(new string[] { data.ToString() });
        }
    }
}
