/*
 * A popup that submits a trial application and then shows the result panel. On load it shows
 * ApplyMain and wires the close and trial buttons. The trial click posts the request and sets up
 * ApplySuccess from the response. It then calls Switch, which hides the current panel and shows
 * ApplySuccess.
 */
using System.Windows;
using System.Windows.Controls;
using JwWindowBase = System.Windows.Window;
using QuaveNor.Ellanix.V4;
using System.Collections.Generic;

namespace Prilarix.TouTiao.Client.Controls
{
	/// <summary>
	/// ApplyForATrial.xaml 的交互逻辑
	/// </summary>
	public partial class ApplyForATrial : Prilarix.Control.JwWindowPopup
	{
		/// <summary>
		/// The panel now visible. It starts as ApplyMain, and Switch replaces it with each panel it
		/// shows.
		/// </summary>
		private UserControl mLastControl;

		/// <summary>
		/// Unless isLast is true, Switch pushes the panel it is leaving onto this stack.
		/// </summary>
		private Stack<System.Windows.Controls.UserControl> mStack = new Stack<UserControl>();

		public ApplyForATrial()
		{
			InitializeComponent();
			// InitEvents must run after InitializeComponent, because it reads the named XAML
			// children.
			InitEvents();
		}

		/// <summary>
		/// 初始化事件
		/// </summary>
		private void InitEvents()
		{
			this.mLastControl = this.ApplyMain;
			this.Button_Close.Click += this.Button_Close_Click;
			this.ApplyMain.JwButton_Trial.Click += this.JwButton_Trial_Click;
		}

		/// <summary>
		/// 关闭
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Button_Close_Click(object sender, RoutedEventArgs e)
		{
			JwWindowBase _window = JwWindowBase.GetWindow(this) as JwWindowBase;
			_window.Close();
		}

		/// <summary>
		/// 提交审核
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void JwButton_Trial_Click(object sender, RoutedEventArgs e)
		{ 
			// Post returns a Result rather than a task, so the click handler blocks until the
			// response arrives.
			Result m_Result = UserTrial.Post(new UserTrial.PostModel() {
				AppId = 303, 
				SourceAppId = 303, 
				Name= User.UName
			});
			if (m_Result.Status == ResutStatus.Success)
			{
				this.ApplySuccess.SetAuditting(false);
			}
			else
			{
				// Code 901004 is not treated as an error: ApplySuccess is set up with the auditing
				// flag true and still shown.
				if (m_Result.Header.Code == 901004)
				{
					this.ApplySuccess.SetAuditting(true);
				}
				else
				{
					// Any other failure logs the code and message, then returns before Switch, so
					// ApplyMain stays on screen.
					Feed.Logger.Error($"提交试用失败：{m_Result.Header.Code}-{m_Result.Header.Msg}");
					this.ApplyMain.Label_Error.Visibility = this.Visibility;
					return;
				}
			}

			this.Switch(this.ApplySuccess);
		}


		/// <summary>
		/// 切换页面
		/// </summary>
		/// <param name="control">需要显示的控件</param>
		/// <returns>无</returns>
		private void Switch(UserControl control, bool isLast = false)
		{
			if (!isLast)
			{
				// The push comes before the null check, so even a null target records the current
				// panel on the stack.
				this.mStack.Push(this.mLastControl);
			}
			if (control == null)
			{
				return;
			}
			// Example: when the current panel is ApplyMain and the target is ApplySuccess,
			// ApplyMain is hidden, ApplySuccess is shown and becomes mLastControl.
			this.mLastControl.Visibility = Visibility.Hidden;
			control.Visibility = Visibility.Visible;
			this.mLastControl = control;
		}
	}
}
