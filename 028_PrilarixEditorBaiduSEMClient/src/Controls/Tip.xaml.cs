/*
 * Code-behind for a message popup: the string constructor shows the text in Lable_Tip and makes
 * Button_Ok close the host window, while the parameterless constructor wires no handler at all.
 */
using System.Runtime.CompilerServices;
using onqGaH5fyXK3ED2GmH;
using System.Windows;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
	/// <summary>
	/// Tip.xaml 的交互逻辑
	/// </summary>
	public partial class Tip
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Tip()
		{
			j0rib1ksmPUI67k2kB.djfxaqNznNiRs();
			InitializeComponent();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Tip(string tip)
		{
			j0rib1ksmPUI67k2kB.djfxaqNznNiRs();
			InitializeComponent();
			Lable_Tip.Content = tip;
			Button_Ok.Click += new RoutedEventHandler(Button_Ok_Click);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Button_Ok_Click(object sender, RoutedEventArgs e)
		{
			Window.GetWindow(this).Close();
		}
	}
}
