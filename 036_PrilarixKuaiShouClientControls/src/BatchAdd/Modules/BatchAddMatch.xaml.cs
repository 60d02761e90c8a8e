/*
 * A popup control lets the user choose how already bound plans and ideas are matched in a batch
 * add, and opens help windows when the mouse rests on two icons. Hovering either icon restarts its
 * own 200 ms timer. When that timer ticks it stops, and it opens a modal tip only if the icon then
 * under the mouse has the matching Tag. GetValue turns the two group boxes' selected integer keys
 * into the match enums, and SetValue writes an item's enums back as keys.
 */
using Prilarix.Control;
using Prilarix.KuaiShou.Client.Controls.BatchAdd.Enums;
using Prilarix.KuaiShou.Client.Controls.BatchAdd.Models;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using MatchPlanTip = Prilarix.Baidu.Feed.Client.Controls.MatchPlanTip;

namespace Prilarix.KuaiShou.Client.Controls.BatchAdd.Modules
{
    /// <summary>
    /// BatchAddMatch.xaml 的交互逻辑
    /// </summary>
    public partial class BatchAddMatch : UserControlPopup, IResultFilter<BatchAddMatchItem>
    {
        #region ==================== 对话结果 ====================

        /// <summary>
        /// 用户选择的对话结果
        /// </summary>
        private readonly Result<BatchAddMatchItem> _Result;

        /// <summary>
        /// 用户选择的对话结果
        /// </summary>
        public Result<BatchAddMatchItem> Result => _Result;

        #endregion

        /// <summary>
        /// 构造方法
        /// </summary>
        public BatchAddMatch()
        {
            Development.Init();

            _Result = new Result<BatchAddMatchItem>();

            // InitEvent has to come after this call, because the icon fields it subscribes to are
            // only created here from the markup.
            InitializeComponent();

            InitEvent();
        }

        #region ==================== 初始化 ====================

        /// <summary>
        /// 初始化
        /// </summary>
        private void InitEvent()
        {
            //绑定鼠标悬停事件
            MyJwImageIcon_Group.MouseEnter += JwButton_MouseEnter;
            // The Group icon feeds MouseHoverTimer and the Group tip, while the Idea icon feeds
            // MouseHoverTimer2 and the Idea tip, so each icon has its own independent countdown.
            MyJwImageIcon_Idea.MouseEnter += JwImageIcon_MouseEnter;

            MouseHoverTimer = new DispatcherTimer();
            // With a 200 ms delay, sweeping quickly across an icon opens nothing, because the tick
            // re-checks what is under the mouse at that moment.
            MouseHoverTimer.Interval = TimeSpan.FromMilliseconds(200);
            MouseHoverTimer.Tick += MouseHover_Tick;

            MouseHoverTimer2 = new DispatcherTimer();
            MouseHoverTimer2.Interval = TimeSpan.FromMilliseconds(200);
            MouseHoverTimer2.Tick += MouseHover2_Tick;
        }

        #endregion

        #region ==================== 加载时 ====================

        /// <summary>
        /// 提示勾选框 鼠标悬停事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwImageIcon_MouseEnter(object sender, MouseEventArgs e)
        {
            // Stopping before starting resets the countdown, so re-entering the icon within 200 ms
            // pushes the tip back instead of letting the earlier countdown finish.
            if (MouseHoverTimer2.IsEnabled) MouseHoverTimer2.Stop();
            MouseHoverTimer2.Start();
        }

        /// <summary>
        /// 提示文案 鼠标悬停事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_MouseEnter(object sender, MouseEventArgs e)
        {
            if (MouseHoverTimer.IsEnabled) MouseHoverTimer.Stop();
            MouseHoverTimer.Start();
        }

        /// <summary>
        /// 推广计划 提示文案鼠标悬停
        /// </summary>
        private DispatcherTimer MouseHoverTimer { get; set; }

        /// <summary>
        /// 推广计划 提示文案鼠标悬停
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MouseHover_Tick(object sender, EventArgs e)
        {
            // The timer fires once per hover; this check ensures a window opens only while the
            // mouse is over the icon tagged "Group".
            MouseHoverTimer.Stop();
            // Hit testing happens at tick time rather than using the event sender, so a mouse that
            // has already left the icon yields null or another Tag and nothing opens.
            JwImageIcon child = VisualHelper.GetElementUnderMouse<JwImageIcon>();
            if (child == null || child.Tag == null) return;
            if (child.Tag.ToString() != "Group") return;

            MatchPlanTip window = new MatchPlanTip()
            {
                Owner = Window.GetWindow(this),
                WindowStartupLocation = WindowStartupLocation.CenterOwner,
            };
            // ShowDialog blocks until the tip closes, and the timer is already stopped, so it
            // cannot fire again while the tip is open.
            window.ShowDialog();
        }

        /// <summary>
        /// 提示文案鼠标悬停
        /// </summary>
        private DispatcherTimer MouseHoverTimer2 { get; set; }

        /// <summary>
        /// 提示文案 鼠标悬停
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MouseHover2_Tick(object sender, EventArgs e)
        {
            MouseHoverTimer2.Stop();
            JwImageIcon child = VisualHelper.GetElementUnderMouse<JwImageIcon>();
            if (child == null || child.Tag == null) return;
            // A missing Tag, or any Tag whose string form is not "Idea", returns quietly without
            // opening a window.
            if (child.Tag.ToString() != "Idea") return;

            MatchIdeaTip window = new MatchIdeaTip()
            {
                Owner = Window.GetWindow(this),
                WindowStartupLocation = WindowStartupLocation.CenterOwner,
            };
            window.ShowDialog();
        }

        #endregion

        #region ==================== 获取数据   GetValue ====================

        /// <summary>
        /// 获取数据
        /// </summary>
        /// <returns></returns>
        public Result<BatchAddMatchItem> GetValue()
        {
            // The selected int keys are cast straight to the enums, and a key the enum does not
            // define still casts without error.
            BatchAddMatchItem item = new BatchAddMatchItem();

            //已绑定计划 关键数据
            item.PlanMatch = (EBatchAddPlanMatch)JwGroupBox_PlanMatch.GetSelectedKey<int>();
            //已绑定创意 关键数据
            item.IdeaMatch = (EBatchAddIdeaMatch)JwGroupBox_IdeaMatch.GetSelectedKey<int>();

            // The item is always wrapped as a success, so this method has no failure path.
            return Result.Success(item);
        }

        /// <summary>
    	/// 获取数据
    	/// </summary>
        public override IResult ResultFilter()
        {
            // Delegating here makes ResultFilter and GetValue give the same result for the current
            // selections.
            return GetValue();
        }

        /// <summary>
        /// 设置数据
        /// </summary>
        /// <param name="aData"></param>
        public void SetValue(BatchAddMatchItem aData)
        {
            // A null item leaves both current selections unchanged.
            if (aData == null) return;

            #region ==================== 已绑定计划 根据 质量度 进行匹配 ====================

            int key1 = (int)aData.PlanMatch;
            // Casting the enum to its int key mirrors GetValue. For example, calling SetValue and
            // then GetValue returns the same PlanMatch, as long as the group box has that key.
            JwGroupBox_PlanMatch.SetSelectedByKey<int>(key1);

            #endregion

            #region ==================== 已绑定创意 ====================

            int key2 = (int)aData.IdeaMatch;
            JwGroupBox_IdeaMatch.SetSelectedByKey<int>(key2);

            #endregion
        }

        #endregion
    }
}
