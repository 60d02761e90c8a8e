/*
 * Lets the user choose whether to pause plans, then hands that choice back as a Result<bool>.
 * SetShow shows how many plans will be updated and preselects the group box, using key "1" for
 * pause and "0" otherwise. GetValue reads the group box back, and only key "1" counts as true.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Control;
using Prilarix.HuiChuan.Model;
using log4net;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// modulePause.xaml 的交互逻辑
    /// </summary>
    public partial class ModulePause : UserControlPopup, IResultFilter<bool>
    {
        public ModulePause()
        {
            // Created before InitializeComponent, and the same instance is reused by every
            // GetValue call for both the success and the failure result.
            _Result = new Result<bool>();
            InitializeComponent();

        }

        static ILog log = LogManager.GetLogger(ConfigHelper.ProgramName);

        Result<bool> _Result;
        public Result<bool> Result
        {
            get { return _Result; }
            private set { _Result = value; }
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public Result<bool> GetValue()
        {
            try
            {
                // If GetSelectedKey() returns null, ToString() throws; the catch below turns that
                // into a Fail result instead of a crash.
                var isPause = string.Equals(JwGroupBox_Pause.GetSelectedKey().ToString(), "1");
                return this.Result.Success(isPause);
            }
            catch (Exception ex)
            {
                log.Error("获取计划状态信息出错", ex);
                return this.Result.Fail("获取计划状态信息出错");
            }
        }

        public void SetValue(bool data)
        {

        }

        public void SetShow(bool pause, int curNum)
        {
            SetDesc("将要更新 " + curNum + " 个计划");
            if (pause)
            {
                JwGroupBox_Pause.SetSelectedByKey("1");
            }
            else
            {
                JwGroupBox_Pause.SetSelectedByKey("0");
            }
        }
    }
}
