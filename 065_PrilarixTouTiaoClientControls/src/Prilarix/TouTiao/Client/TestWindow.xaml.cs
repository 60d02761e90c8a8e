/*
 * Provides a window whose button reads rt_1, finds each <a>...</a> element with a regular
 * expression and writes one rebuilt link line per match into rt_2.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Text.RegularExpressions;
using System.Text;

namespace Prilarix.TouTiao.Client {
	/// <summary>
	/// TestWindow.xaml 的交互逻辑
	/// </summary>
	public partial class TestWindow : Window {

		public TestWindow() {
			InitializeComponent();
			OpenDebug();
			Button_Test.Click += Button_Test_Click;
		}
		private bool OpenDebug() {
			try {
				var TempDirectory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TempDirectory");
				return true;
			}
			catch (Exception ex) {
				return false;
			}
		}
		private void Button_Test_Click(object sender, RoutedEventArgs e) {
			// The lazy [\s\S]*? spans line breaks and stops at the first closing </a>, so adjacent
			// elements give separate matches. Group 1 is the inner text.
			Regex regex = new Regex("<a>([\\s\\S]*?)</a>");
			MatchCollection matches = regex.Matches(rt_1.Text);
			StringBuilder stringBuilder = new StringBuilder();
			foreach (var item in matches) {
				Match match = item as Match;
				string aLink = match.Groups[1].Value.Trim();
				var name = match.Groups[2].Value.Trim();
				string aWord = match.Groups[3].Value.Trim();
				stringBuilder.Append($"<a href=\"{aLink}\" contentRole=\"\">{aWord.ToLower()}</a>{aWord}</a>\r\n");
			}
			// Each match adds one line ending in CRLF. With no matches, rt_2 is set to an empty
			// string.
			rt_2.Text = stringBuilder.ToString();
		}
	}
}
