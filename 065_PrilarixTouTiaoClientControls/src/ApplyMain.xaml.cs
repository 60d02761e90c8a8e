/*
 * A panel whose two buttons open fixed web pages through Process.Start. Any exception thrown while
 * launching is logged under the button's label and not rethrown, so a failed launch never escapes
 * the click handler.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.TouTiao.Client.Controls
{
	/// <summary>
	/// ApplyMain.xaml 的交互逻辑
	/// </summary>
	public partial class ApplyMain : UserControl
	{
		public ApplyMain()
		{
			InitializeComponent();
			this.JwButton_Contact.Click += this.JwButton_Contact_Click;
			this.JwButton_More.Click += this.JwButton_More_Click;
		}

		/// <summary>
		/// 功能介绍
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void JwButton_More_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				// The exception is caught below, so a machine that cannot open the page just logs
				// the failure.
				System.Diagnostics.Process.Start("https://baizhan.baidu.com/qa?id=20779");
			}
			catch (Exception ex)
			{
				Feed.Logger.Error("功能介绍按钮", ex);
			}
		}

		/// <summary>
		/// 在线咨询
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void JwButton_Contact_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				System.Diagnostics.Process.Start("https://baizhan.baidu.com/nparticlehomepage?kouliangsource_tag=43297");
			}
			catch (Exception ex)
			{
				Feed.Logger.Error("在线咨询按钮", ex);
			}
		}
	}
}
