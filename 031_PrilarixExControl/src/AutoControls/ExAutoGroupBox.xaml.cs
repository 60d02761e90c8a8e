/*
 * Presents a selectable group box whose chosen item key is the control's value, following the same
 * pattern as the other auto controls. SetValue selects an item by key and records the key in
 * PreValue. GetValue and GetValueNew read the selected key, flag whether it differs from PreValue,
 * and then overwrite PreValue. A Selected event forwards GetValueNew to ChangedAction with the
 * control's Name, so the event itself consumes the change.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using log4net;
using Prilarix.ExControl.Models;

namespace Prilarix.ExControl.AutoControls
{


	/// <summary>
	/// ExAutoGroupBox.xaml 的交互逻辑
	/// </summary>
	public partial class ExAutoGroupBox : UserControl
		, Prilarix.ExControl.Interface.IJwCustomControl
	{
		private static readonly ILog Log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// Static caches filled only by the first instance constructed and shared by every later
		/// one.
		/// </summary>
		private static System.Type InstancesCsExAutoGroupBoxType23x;
		private static System.Type currentCsExAutoGroupBoxType23x;
		/// <summary>
		/// 当前 实例化之前的值
		/// </summary>
		private string PreValue = null;
		/// <summary>
		/// 选中改变事件通知
		/// </summary>
		public Action<string, JwReturnData> ChangedAction;
		/// <summary>
		/// ExAutoGroupBox 构造
		/// </summary>
		public ExAutoGroupBox()
		{
			InitializeComponent();

			if (InstancesCsExAutoGroupBoxType23x == null)
			{
				InstancesCsExAutoGroupBoxType23x = this.JwGroupBox_Content.GetType();
			}
			if (currentCsExAutoGroupBoxType23x == null)
			{
				currentCsExAutoGroupBoxType23x = this.GetType();
			}

			JwGroupBox_Content.Selected += JwGroupBox_Content_Selected;
		}

		private void JwGroupBox_Content_Selected(Common.KeyValueItem obj)
		{
			try
			{
				// Exceptions from GetValueNew or from the handler are logged, not rethrown.
				ChangedAction?.Invoke(this.Name, GetValueNew());
			}
			catch (Exception ex)
			{
				Log.Error("选择 分组", ex);
			} 
		}

		/// <summary>
		/// 选中之后新的 获取
		/// </summary>
		/// <returns></returns>
		public JwReturnData GetValueNew()
		{
			JwReturnData r = new JwReturnData();
			r.Value = this.JwGroupBox_Content.GetSelectedKey<string>();
			r.IsChanged = r.Value != this.PreValue;
			this.PreValue = r.Value;
			return r;
		}
		 

		/// <summary>
		/// 没有值,控件上下文不统一
		/// </summary>
		public void MuiltyValue()
		{
			// PreValue goes back to null, the same as on a newly constructed control.
			this.JwGroupBox_Content.SelectedItem = null;
			this.PreValue = null;
		}

		/// <summary>
		/// 清空
		/// </summary>
		public void SetClear()
		{
			this.JwGroupBox_Content.SelectedItem = null;
			this.PreValue = null;
		}

		/// <summary>
		/// 设置属性
		/// </summary>
		/// <param name="aValue"></param>
		public void SetProperty(Dictionary<string, string> aValue)
		{
			if (aValue == null || aValue.Count == 0) return;
			Tools.FindChildHelper.SetMoreProperty(aValue, this.JwGroupBox_Content, InstancesCsExAutoGroupBoxType23x, this, currentCsExAutoGroupBoxType23x);
		}

		/// <summary>
		/// 设置分组title
		/// </summary>
		/// <param name="aTitle"></param>
		public void SetTitle(string aTitle)
		{
			// Here the title goes on the content group box itself rather than on a separate title
			// box.
			this.JwGroupBox_Content.TitleText = aTitle;

		}

		/// <summary>
		/// 设置值
		/// </summary>
		/// <param name="aValue"></param>
		public void SetValue(string aValue)
		{
			this.PreValue = aValue;
			this.JwGroupBox_Content.SetSelectedByKey(aValue);
		}

		/// <summary>
		/// 获取值
		/// </summary>
		/// <returns></returns>
		public JwReturnData GetValue()
		{
			JwReturnData r = new JwReturnData();
			r.Value = this.JwGroupBox_Content.GetSelectedKey<string>();
			// After SetValue("A"), a user selection of "B" fires Selected and GetValueNew reports
			// IsChanged true with PreValue now "B". A following GetValue then reports false.
			r.IsChanged = r.Value != this.PreValue;
			this.PreValue = r.Value;
			return r;
		}
	}
}
