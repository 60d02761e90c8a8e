/*
 * A popup user control where the user picks a group match mode and an idea match mode for batch
 * add, returned together as a BatchAddMatchItem. Pressing the left mouse button on either of two
 * icons starts a 200 ms timer. If the pointer is still over an icon with the expected Tag when the
 * timer fires, a modal tip window opens centred on the owning window. Releasing the button or
 * leaving the icon disables the timer, so a short click shows nothing. GetValue reads both
 * selections, sends tracking clicks and wraps the item in a successful result; SetValue applies an
 * item back to the two boxes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.HuiChuan.Common;

namespace Prilarix.HuiChuan.Client.Controls.BatchAdd
{
    /// <summary>
    /// BatchAddMatch.xaml 的交互逻辑
    /// </summary>
    public partial class BatchAddMatch : UserControlPopup, IResultFilter<BatchAddMatchItem>
    {


        #region 构造

        /// <summary>
        /// 批量添加匹配方式
        /// </summary>
        public BatchAddMatch()
        {
            // Result is assigned before anything else because GetValue builds its return value
            // through Result.Success, and the private setter keeps it the same instance.
            Result = new Result<BatchAddMatchItem>();
            InitializeComponent();
            MyJwImageIcon_Group.MouseEnter += MyJwImageIcon_Group_MouseEnter;
            MyJwImageIcon_Idea.MouseEnter += MyJwImageIcon_Idea_MouseEnter;
            MyJwImageIcon_Group.MouseLeftButtonDown += MyJwImageIcon_Group_MouseLeftButtonDown;
            MyJwImageIcon_Idea.MouseLeftButtonDown += MyJwImageIcon_Idea_MouseLeftButtonDown;
            MyJwImageIcon_Group.MouseLeave += MyJwImageIcon_Group_MouseLeave;
            MyJwImageIcon_Idea.MouseLeave += MyJwImageIcon_Idea_MouseLeave;
            // Releasing the button before 200 ms have passed disables the timer, so its Tick never
            // runs and a quick click opens no tip.
            MyJwImageIcon_Group.MouseLeftButtonUp += (s, e) => DispatcherTimer.IsEnabled = false;
            MyJwImageIcon_Idea.MouseLeftButtonUp += (s, e) => DispatcherTimerIdea.IsEnabled = false;

            // The timers are created after the mouse handlers are attached, which is fine because
            // those handlers only run on user input after construction has finished.
            DispatcherTimer = new System.Windows.Threading.DispatcherTimer();
            DispatcherTimer.Interval = new TimeSpan(0, 0, 0, 0, 200);
            DispatcherTimer.Tick += DispatcherTimer_Tick;

            DispatcherTimerIdea = new System.Windows.Threading.DispatcherTimer();
            DispatcherTimerIdea.Interval = new TimeSpan(0, 0, 0, 0, 200);
            DispatcherTimerIdea.Tick += DispatcherTimerIdea_Tick;

        }

        #endregion


        #region 事件处理



        private void MyJwImageIcon_Idea_MouseLeave(object sender, MouseEventArgs e)
        {
            DispatcherTimerIdea.IsEnabled = false;
        }

        private void MyJwImageIcon_Group_MouseLeave(object sender, MouseEventArgs e)
        {
            DispatcherTimer.IsEnabled = false;
        }


        private void MyJwImageIcon_Idea_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Stopping a running timer before Start makes the 200 ms count begin again from this
            // press.
            if (DispatcherTimerIdea.IsEnabled)
            {
                DispatcherTimerIdea.Stop();
            }
            DispatcherTimerIdea.Start();
        }

        private void MyJwImageIcon_Group_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (DispatcherTimer.IsEnabled)
            {
                DispatcherTimer.Stop();
            }
            DispatcherTimer.Start();
        }


        private void MyJwImageIcon_Idea_MouseEnter(object sender, MouseEventArgs e)
        {
            MyJwImageIcon_Idea.ToolTip = "鼠标长按可查看详细内容";
        }

        private void MyJwImageIcon_Group_MouseEnter(object sender, MouseEventArgs e)
        {
            MyJwImageIcon_Group.ToolTip = "鼠标长按可查看详细内容";
        }

        #endregion

        System.Windows.Threading.DispatcherTimer DispatcherTimer;

        System.Windows.Threading.DispatcherTimer DispatcherTimerIdea;

        private void DispatcherTimerIdea_Tick(object sender, EventArgs e)
        {
            // Stopping first makes each hold open at most one tip, even while ShowDialog below
            // keeps this handler blocked.
            DispatcherTimerIdea.Stop();
            // The element under the mouse is checked at firing time rather than the sender, so
            // nothing opens unless the pointer rests on an icon tagged "idea".
            var ji = VisualHelper.GetElementUnderMouse<JwImageIcon>();
            if (ji == null || ji.Tag == null)
            {
                return;
            }
            if (ji.Tag.ToString() != "idea")
            {
                return;
            }
            var win = new MatchIdeaTip();
            win.Owner = Window.GetWindow(this);
            win.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            // ShowDialog blocks until the tip is closed.
            win.ShowDialog();

        }

        /// <summary>
        /// WIDGT发布弹窗-弹窗匹配方式鼠标长按事件
        /// </summary>
        private void DispatcherTimer_Tick(object sender, EventArgs e)
        {
            // Same one-shot pattern as the idea timer, but it requires the Tag "group" and opens
            // the group tip.
            DispatcherTimer.Stop();
            var ji = VisualHelper.GetElementUnderMouse<JwImageIcon>();
            if (ji == null || ji.Tag == null)
            {
                return;
            }
            if (ji.Tag.ToString() != "group")
            {
                return;
            }
            var win = new MatchGroupTip();
            win.Owner = Window.GetWindow(this);
            win.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            win.ShowDialog();
        }

        /// <summary>
        /// 结果
        /// </summary>
        public Result<BatchAddMatchItem> Result
        {
            get;
            private set;
        }
        /// <summary>
        /// 获取内容
        /// </summary>
        public Result<BatchAddMatchItem> GetValue()
        {
            var data = new BatchAddMatchItem();

            // The selected key is read as an int and cast to the enum, so a key of 1 becomes the
            // member whose value is 1.
            data.GroupMatch = (EBachAddGroupMatch)JwGroupBox_GroupMatch.GetSelectedKey<int>();
            var JwGroupBox_GroupMatchIteam = JwGroupBox_GroupMatch.GetSelectedItem();

            data.IdeaMatch = (EBachAddIdeaMatch)JwGroupBox_IdeaMatch.GetSelectedKey<int>();
            var JwGroupBox_IdeaMatchItem = JwGroupBox_IdeaMatch.GetSelectedItem();

            // The two tracking calls share the same description text and differ only by numeric
            // code; ?.Value sends null if GetSelectedItem returned null.
            TrackingManager.ClickAsync(ETrackCode.WIDGET发布弹窗, 2019001, "弹窗匹配方式-创意分组匹配", JwGroupBox_GroupMatchIteam?.Value);
            TrackingManager.ClickAsync(ETrackCode.WIDGET发布弹窗, 2020001, "弹窗匹配方式-创意分组匹配", JwGroupBox_IdeaMatchItem?.Value);
            return Result.Success(data);
        }

        /// <summary>
        /// 设置内容
        /// </summary>
        /// <param name="aData"></param>
        public void SetValue(BatchAddMatchItem aData)
        {

            // A null item leaves both current selections unchanged.
            if (aData == null)
            {
                return;
            }

            int GroupMatch = (int)aData.GroupMatch;
            // The enum's integer value is turned into a string key to match how GetValue reads it,
            // so a value of 2 selects the item keyed "2".
            JwGroupBox_GroupMatch.SetSelectedByKey(GroupMatch.ToString());

            int IdeaMatch = (int)aData.IdeaMatch;
            JwGroupBox_IdeaMatch.SetSelectedByKey(IdeaMatch.ToString());

        }

        /// <summary>
        /// 结果返回
        /// </summary>
        public override IResult ResultFilter()
        {
            // Each call re-reads the selections and sends the tracking clicks again through
            // GetValue.
            return GetValue();
        }

        public void Clear()
        {

        }
    }
}
