/*
 * Code-behind for a control with two buttons. After a static call and InitializeComponent, the
 * constructor wires each button's Click to a handler that passes a looked-up string to
 * Process.Start and reports any exception through Error instead of letting it escape.
 */
using System;
using onqGaH5fyXK3ED2GmH;
using PysCD2ned5p5o9KX8a;
using rbfIxrGmYStpA1KjPD;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
	/// <summary>
	/// ApplyMain.xaml 的交互逻辑
	/// </summary>
	public partial class ApplyMain
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ApplyMain()
		{
			j0rib1ksmPUI67k2kB.djfxaqNznNiRs();
			// This must run before the subscriptions below, because InitializeComponent assigns
			// the JwButton fields; subscribing earlier would dereference null.
			InitializeComponent();
			JwButton_Contact.Click += new RoutedEventHandler(JwButton_Contact_Click);
			JwButton_More.Click += new RoutedEventHandler(JwButton_More_Click);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void JwButton_More_Click(object sender, RoutedEventArgs e)
		{
			// A failed start is caught here, so the click handler never throws out to WPF.
			try
			{
				Process.Start(j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(49660));
			}
			catch (Exception value)
			{
				K51w97jcflVhllat8D.Ic16V1Bxx.Error(j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(49768), value);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void JwButton_Contact_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				Process.Start(j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(49784));
			}
			catch (Exception value)
			{
				K51w97jcflVhllat8D.Ic16V1Bxx.Error(j8ZEAYDqqcLikGC0w8.zdDjDlYZd2(49954), value);
			}
		}
	}
}
