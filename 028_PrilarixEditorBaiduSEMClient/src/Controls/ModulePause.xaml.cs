/*
 * A popup that asks whether to pause and shows how many accounts are affected. SetShow preselects
 * the choice, and GetValue turns the selected key into a bool for ResultFilter.
 */
namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    using System;
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// ModulePause.xaml 的交互逻辑
    /// </summary>
    public partial class ModulePause : UserControlPopup, IResultFilter<bool>
    {
        public ModulePause()
        {
            InitializeComponent();
        }

        #region IResultFilter<bool>

        private Result<bool> _result = new Result<bool>();
        public Result<bool> Result
        {
            get { return this._result; }
            private set { this._result = value; }
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public Result<bool> GetValue()
        {
            try
            {
                // Only key "1" gives true and any other key gives false. An exception while
                // reading the selection is logged and returned as a failed result.
                var r = object.Equals(JwGroupBox_Pause.GetSelectedKey().ToString(), "1") ? true : false;
                return this.Result.Success(r);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("轻暂停返回值出错", ex);
                return this.Result.Fail("轻暂停返回值出错");
            }
        }

        public void SetValue(bool data)
        {


        }

        public void SetShow(bool pause, int curNum)
        {
            this.SetDesc("\"本次操作涉及 " + curNum + " 个账户\"");
            // Key "1" means pause and "0" means not, matching GetValue.
            if (pause)
                this.JwGroupBox_Pause.SetSelectedByKey("1");
            else
                this.JwGroupBox_Pause.SetSelectedByKey("0");
        }
        #endregion
    }
}
