/*
 * Popup control that returns the selected channels as the channel group box's binary text.
 * GetValue refuses an empty selection and reports any exception as a logged generic failure.
 * SetValue loads a string back into the box, and SetShow only sets the numbered description.
 * ResultFilter lets the popup framework collect the same result as GetValue.
 */
using Prilarix.Control;
using Prilarix.HuiChuan.Client;
using log4net;
using System;
using System.Windows.Controls;

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class ModuleNetwork : UserControlPopup, IResultFilter<string>
    {
        public ModuleNetwork()
        {
            InitializeComponent();
        }

        public void SetShow(Prilarix.Data.V3.SearchKey singlekey, int curNum)
        {
            SetDesc("【" + curNum.ToString() + "】精准填写，确保职位在农棚科技可浏览！");
        }

        public Result<string> Result
        {
            get { return result; }
            private set { result = value; }
        }

        Result<string> result = new Result<string>();

        public override IResult ResultFilter()
        {
            return GetValue();
        }
        public Result<string> GetValue()
        {
            try
            {
                var v = JwGroupBox_Network.GetBinaryText();
                // A null or empty selection is refused, so a successful result always carries at
                // least one character.
                if (String.IsNullOrEmpty(v) || string.Compare("", v) == 0)
                {
                    return Result.Fail("渠道不能为空");
                }
                // The success result reads the text from the box again rather than reusing v.
                return Result.Success(JwGroupBox_Network.GetBinaryText());
            }
            catch (Exception exp)
            {
                log4net.ILog log = log4net.LogManager.GetLogger(log4net.LogManager.GetRepository().Name, typeof(Closeding));

                log.Error($"ModuleNetwork.GetValue():", exp);
                return Result.Fail("未知错误");
            }

        }

        public void SetValue(string data)
        {
            // The string is passed to the group box as it is, with no empty or null check here.
            JwGroupBox_Network.SetBinaryText(data);
        }

    }
}
