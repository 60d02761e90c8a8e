using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

using log4net;
using Prilarix.Common;
using Prilarix.ExControl.Models;

namespace Prilarix.ExControl.AutoControls
{
	/// <summary>
	/// ExAutoButton.xaml 的交互逻辑
	/// </summary>
	public partial class ExAutoButton : UserControl
		, Interface.IJwCustomControl
	{
		private static readonly ILog Log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
		private static System.Type InstancesCsExAutoButtonType23x;
		private static System.Type currentCsExAutoButtonType23x;


		private readonly string EmptyString;
		/// <summary>
		/// 上次的值
		/// </summary>
		private string PreValue;
		/// <summary>
		/// 按钮点击事件
		/// </summary>
		public Action<string> ClickEvent;

		private string Title_Show;
		/// <summary>
		/// ExAutoButton 构造
		/// </summary>
		public ExAutoButton()
		{
			EmptyString = "暂无数据";
			InitializeComponent();

			// These Type values are cached once per process and shared by all ExAutoButton
			// instances.
			if (InstancesCsExAutoButtonType23x == null)
			{
				InstancesCsExAutoButtonType23x = this.MyButton.GetType();
			}
			if (currentCsExAutoButtonType23x == null)
			{
				currentCsExAutoButtonType23x = this.GetType();
			}
			// This must run after InitializeComponent, which is what creates MyButton.
			InitEvent();
		}
		private void InitEvent()
		{
			MyButton.Click += MyButton_Click;
		}

		private void MyButton_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				// Subscribers receive this control's Name, not the button text.
				if (ClickEvent == null) return;
				ClickEvent?.Invoke(this.Name);
			}
			catch (Exception ex)
			{

				Log.Error("点击按钮", ex);
			}
		}
		/// <summary>
		/// 设置属性
		/// </summary>
		/// <param name="aValue"></param>
		public void SetProperty(Dictionary<string, string> aValue)
		{
			if (aValue == null || aValue.Count == 0) return;
			Tools.FindChildHelper.SetMoreProperty(aValue, this.MyButton, InstancesCsExAutoButtonType23x, this, currentCsExAutoButtonType23x);


		}

		/// <summary>
		/// 没有值,控件上下文不统一
		/// </summary>
		public void MuiltyValue()
		{

			// PreValue matches the EmptyString shown on the button. A following GetValue therefore
			// returns EmptyString as the value with IsChanged false.
			this.MyButton.Content = EmptyString;
			this.PreValue = EmptyString;

		}

		/// <summary>
		/// 设置分组title
		/// </summary>
		/// <param name="aTitle"></param>
		public void SetTitle(string aTitle)
		{
			this.JwGroupBox_Title.TitleText = aTitle;

			// aTitle must not be null. Only the last colon is dropped for Title_Show, e.g. "a:b:"
			// gives "a:b", and "Name" stays unchanged.
			int iIndex = aTitle.LastIndexOf(":");

			this.Title_Show = iIndex < 0 ? aTitle : aTitle.Remove(iIndex, 1);
		}

		/// <summary>
		/// 清空
		/// </summary>
		public void SetClear()
		{

			this.MyButton.Content = "";
			this.PreValue = "";
		}

		/// <summary>
		/// 设置 值
		/// </summary>
		/// <param name="aValue"></param>
		public void SetValue(string aValue)
		{

			this.MyButton.Content = aValue;
			// This sets the baseline that GetValue compares the button text against.
			this.PreValue = aValue;
		}

		/// <summary>
		/// 获取 值
		/// </summary>
		/// <returns></returns>
		public JwReturnData GetValue()
		{
			JwReturnData r = new JwReturnData();
			r.Value = MyConvert.ToString(this.MyButton.Content);
			// GetValue resets the baseline after comparing, so a repeated call reports no change.
			r.IsChanged = !r.Value.Equals(this.PreValue);
			this.PreValue = r.Value;
			return r;
		}
		
	}
}
