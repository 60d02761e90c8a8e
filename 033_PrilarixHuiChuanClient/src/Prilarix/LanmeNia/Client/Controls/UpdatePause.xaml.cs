/*
 * Popup that warns how many people are listening and lets the user choose pause (key "1") or not
 * (key "0"); SetShow fills it in, and GetValue reads the choice back as a bool.
 */
namespace Prilarix.LanmeNia.Client.Controls
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media.Animation;
    using UserControlPopup = Prilarix.HuiChuan.Client.Controls.UserControlPopup;

    public partial class UpdatePause : UserControlPopup
    {
        public UpdatePause()
        {
            InitializeComponent();
        }

        public override Result GetValue()
        {
            try
            {
                // Only key "1" gives true; if reading the key throws, the catch logs it and
                // returns a failure result.
                bool pause = JwGroupBox_Pause.GetSelectedKey().ToString() == "1";
                return ResultSuccess(pause);
            }
            catch (Exception exception)
            {
                ClientLogging.Log.Logger.Error("JwGroupBox_Trail", exception);
                return ResultFail("操作失败");
            }
        }

        public void SetShow(bool pause, int curNum)
        {
            this.SetDesc("当前试听人数" + curNum.ToString() + "人，该操作会导致所有坐席强制停止拨号");

            // Uses the same key mapping as GetValue.
            if (pause)
                JwGroupBox_Pause.SetSelectedByKey("1");
            else
                JwGroupBox_Pause.SetSelectedByKey("0");
        }
    }
}
