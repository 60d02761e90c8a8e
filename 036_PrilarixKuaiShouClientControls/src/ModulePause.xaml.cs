/*
 * A popup control where the user picks a put status from a group box and gets it back through the
 * result-filter interface. SetShow writes the current count and type into the description and
 * preselects the pause option when asked.
 */
using System;
using Prilarix.Common;
using QuaveNor.Feed.Kuaishou;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// ModulePause.xaml 的交互逻辑
    /// </summary>
    public partial class ModulePause : UserControlPopup, IResultFilter<EPutStatus>
    {
        public bool IsHostingProject { get; set; }
        public ModulePause()
        {
            Result = new Result<EPutStatus>();
            this.InitializeComponent();
        }

        public Result<EPutStatus> Result { get; private set; }

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public Result<EPutStatus> GetValue()
        {
            try
            {
                // The selected item's key is read as an int and cast to EPutStatus. Any exception
                // from reading it is logged and returned as a failed Result rather than thrown.
                var pause = (EPutStatus)this.JwGroupBox_Pause.GetSelectedKey<int>();
                return Result.Success(pause);
            }
            catch (Exception e)
            {
                Logger.Error("暂停界面错误", e);
                return Result.Fail("界面错误");
            }
        }

        public void SetValue(EPutStatus data)
        {
        }

        public void SetShow(bool pause, int curNum, string type)
        {
            this.SetDesc("当前计划数:" + curNum.ToString() + "  投放类型:" + type);

            if (pause)
            {
                this.JwGroupBox_Pause.SetSelectedByKey(EPutStatus.EPause.ToIntString());
            }
            else
            {
                this.JwGroupBox_Pause.SetSelectedByKey("1");
            }
        }
    }
}
