/*
 * Switches a naming section between dynamic and custom editors and keeps the custom editor's count
 * tied to a numeric input.
 */
using Prilarix.Common;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.TouTiao.Client.Controls.SmartAdd.Modules.Policy
{
	public partial class PolicyCreateRule : UserControl
	{
		public PolicyCreateRule()
		{
			this.InitializeComponent();
			this.DoWork();
		}

		private void DoWork()
		{
			this.JwTextBox_AddNameNumber.ValueChanged += (o, e) =>
			{
				// The value is cast to int, so any fractional part is dropped before UpdateCount.
				this.AddName_Custom.UpdateCount((int)this.JwTextBox_AddNameNumber.Value);
			};
			this.JwGroupBox_AddNameType.Selected += (a) =>
			{
				// Key is compared as text: "1" shows the dynamic editor, and any other key shows
				// the custom one.
				if (string.Equals(a.Key.ToString(), "1"))
				{
					this.AddName_Dynamic.Visibility = Visibility.Visible;
					this.AddName_Custom.Visibility = Visibility.Collapsed;
				}
				else
				{
					this.AddName_Dynamic.Visibility = Visibility.Collapsed;
					this.AddName_Custom.Visibility = Visibility.Visible;
				}
			};
			this.AddName_Custom.InitControl(string.Empty, 1, "응꿎명췽");
		}
	}
}
