/*
 * Popup control for choosing how plan and idea matching work in a batch add, through two group
 * boxes of keyed options. GetValue reads the selected integer keys into a BatchAddMatchItem as
 * enum values, and SetValue does the reverse. ResultFilter returns GetValue's result. Hovering
 * either icon starts a 200 ms timer; when it ticks, the control checks what is under the pointer
 * and may open a modal tip window.
 */
using Prilarix.Baidu.Feed.Client.Controls;
using Prilarix.ExControl;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Prilarix.Baidu.Feed.Client.Controls.BatchAdd
{
	public partial class BatchAddMatch : UserControlPopup, IResultFilter<BatchAddMatchItem>
	{
		/// <summary>
		/// Delay timer for the plan icon's tip; timer2 does the same for the idea icon.
		/// </summary>
		System.Windows.Threading.DispatcherTimer timer;
		System.Windows.Threading.DispatcherTimer timer2;
		public BatchAddMatch()
		{
			InitializeComponent();
			this.MyJwImageIcon_Group.MouseEnter += MyJwImageIcon_Group_MouseEnter;
			this.MyJwImageIcon_Idea.MouseEnter += MyJwImageIcon_Idea_MouseEnter;
			this.timer = new System.Windows.Threading.DispatcherTimer();
			this.timer.Interval = new System.TimeSpan(0, 0, 0, 0, 200);
			this.timer.Tick += Timer_Tick;

			this.timer2 = new System.Windows.Threading.DispatcherTimer();
			this.timer2.Interval = new System.TimeSpan(0, 0, 0, 0, 200);
			this.timer2.Tick += Timer2_Tick;
		}

		void MyJwImageIcon_Idea_MouseEnter(object sender, MouseEventArgs e)
		{
			if (this.timer2.IsEnabled == true)
			{
				// Stopping then starting resets the 200 ms countdown, so only the latest entry
				// counts.
				this.timer2.Stop();
			}
			this.timer2.Start();
		}

		void MyJwImageIcon_Group_MouseEnter(object sender, MouseEventArgs e)
		{
			if (this.timer.IsEnabled == true)
			{
				this.timer.Stop();
			}
			this.timer.Start();
		}

		private void Timer2_Tick(object sender, EventArgs e)
		{
			this.timer2.Stop();
			// The pointer is checked again at tick time, so the tip opens only if it is still over
			// an icon whose Tag is "Idea_Group".
			Prilarix.Control.JwImageIcon icon = Prilarix.Control.VisualHelper.GetElementUnderMouse<Prilarix.Control.JwImageIcon>();
			if (icon == null)
			{
				return;
			}
			if (icon.Tag == null)
			{
				return;
			}
			if (icon.Tag.ToString() != "Idea_Group")
			{
				return;
			}

			MatchIdeaTip tip = new MatchIdeaTip();
			tip.Owner = Window.GetWindow(this);
			tip.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;
			// Modal: blocks until the tip closes. The timer is stopped on its tick, so it fires
			// once per hover.
			tip.ShowDialog();
		}

		void Timer_Tick(object sender, EventArgs e)
		{
			this.timer.Stop();
			Prilarix.Control.JwImageIcon icon = Prilarix.Control.VisualHelper.GetElementUnderMouse<Prilarix.Control.JwImageIcon>();
			if (icon == null)
			{
				return;
			}
			if (icon.Tag == null)
			{
				return;
			}
			if (icon.Tag.ToString() != "Plan_Group")
			{
				return;
			}

			MatchPlanTip tip = new MatchPlanTip();
			tip.Owner = Window.GetWindow(this);
			tip.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;
			tip.ShowDialog();
		}
		public Result<BatchAddMatchItem> Result { get; private set; } = new Result<BatchAddMatchItem>();
		public Result<BatchAddMatchItem> GetValue()
		{
			BatchAddMatchItem item = new BatchAddMatchItem();

			// Each group box key must parse as an int, which is then cast to the matching enum.
			item.PlanMatch = (EBachAddPlanMatch)this.JwGroupBox_PlanMatch.GetSelectedKey<int>();
			item.IdeaMatch = (EBachAddIdeaMatch)this.JwGroupBox_IdeaMatch.GetSelectedKey<int>();
			return this.Result.Success(item);
		}
		public void SetValue(BatchAddMatchItem aData)
		{
			// A null item leaves the current selections unchanged.
			if (aData == null)
			{
				return;
			}

			// Keys are stored as strings, so each enum is turned into its int value and then into
			// text to find the option.
			this.JwGroupBox_PlanMatch.SetSelectedByKey((int)aData.PlanMatch + "");
			this.JwGroupBox_IdeaMatch.SetSelectedByKey((int)aData.IdeaMatch + "");
		}

		public override IResult ResultFilter()
		{
			return GetValue();
		}

		public void Clear()
		{

		}
	}
}
