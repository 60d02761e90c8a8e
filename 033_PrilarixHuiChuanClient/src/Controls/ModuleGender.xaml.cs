/*
 * Popup control that returns the selected gender option as an integer key. GetValue reads the
 * selector's key as an int; any exception is logged and turned into a generic failure. SetValue
 * selects an option by the integer's string form, and SetShow writes the numbered description.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.HuiChuan.Client;
using log4net;
using System;
using System.Windows;

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class ModuleGender : UserControlPopup, IResultFilter<int>
    {
        public ModuleGender()
        {
            InitializeComponent();
        }

        public Result<int> Result
        {
            get { return result; }
            set { result = value; }
        }
        Result<int> result = new Result<int>();

        public override IResult ResultFilter()
        {
            return GetValue();
        }
        public Result<int> GetValue()
        {
            try
            {
                // Any exception while reading or converting the selected key is caught below
                // rather than thrown to the caller.
                var g = JwGroupBox_Gender.GetSelectedKey<int>();

                return Result.Success(g);
            }
            catch (Exception exp)
            {
                log4net.ILog log = log4net.LogManager.GetLogger(log4net.LogManager.GetRepository().Name, typeof(Closeding));

                log.Error($"ModuleGender.GetValue():", exp);
                return Result.Fail("未知错误");
            }

        }

        public void SetValue(int data)
        {
            // The option keys must match the integer's text form, e.g. 2 selects key "2".
            JwGroupBox_Gender.SetSelectedByKey(data.ToString());
        }

        public void SetShow(int curNum)
        {
            SetDesc("【" + curNum.ToString() + "】如果性别职位不要求，选择不限。");
        }
    }
}
