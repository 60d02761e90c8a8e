/*
 * Hosts a combo box inside a titled group box and uses its selected key as the control's value.
 * SetProperty can fill the item list from JSON before handing the remaining settings to the
 * reflection helper, and SetValue selects an item by key. GetValue and GetValueNew, which the
 * selection handler calls, both compare the selected key with PreValue and then overwrite it, so
 * whichever runs first consumes a change. After a Selected event has reported a new key, the next
 * GetValue reports IsChanged false unless the selection moves again.
 */
using System;
using System.Collections.Generic;

using System.Windows.Controls;
using log4net;
using Prilarix.Control;
using Prilarix.ExControl.Models;
using Prilarix.Common;

namespace Prilarix.ExControl.AutoControls
{
	/// <summary>
	/// ExAutoComboBox.xaml 的交互逻辑
	/// </summary>
	public partial class ExAutoComboBox : UserControl
		, Interface.IJwCustomControl
	{
		private static readonly ILog Log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
		private static System.Type InstancesCsExAutoComboBoxType23x;
		private static System.Type currentCsExAutoComboBoxType23x;
		/// <summary>
		/// 当前 实例化之前的值
		/// </summary>
		private string PreValue;
		/// <summary>
		/// 选中改变事件通知
		/// </summary>
		public Action<string, JwReturnData> ChangedAction;
		/// <summary>
		/// 获取下拉数据
		/// </summary>
		public Func<string, List<JwComboBoxItem>> GetSource;

		/// <summary>
		/// ExAutoComboBox 构造
		/// </summary>
		public ExAutoComboBox()
		{
			InitializeComponent();

			if (InstancesCsExAutoComboBoxType23x == null)
			{
				InstancesCsExAutoComboBoxType23x = this.JwComboBox.GetType();
			}
			if (currentCsExAutoComboBoxType23x == null)
			{
				currentCsExAutoComboBoxType23x = this.GetType();
			}

			// Each selection raises ChangedAction with the control's Name and a fresh result,
			// which also updates PreValue.
			JwComboBox.Selected += JwComboBox_Selected;
		}




		/// <summary>
		/// 选中之后新的 获取
		/// </summary>
		/// <returns></returns>
		public JwReturnData GetValueNew()
		{
			JwReturnData r = new JwReturnData();
			r.Value = this.JwComboBox.GetSelectedKey<string>();
			r.IsChanged = r.Value != this.PreValue;
			r.Tag = this.JwComboBox.GetSelectedValue();
			this.PreValue = r.Value;
			return r;
		}


		/// <summary>
		/// 没有值,控件上下文不统一
		/// </summary>
		public void MuiltyValue()
		{
			this.JwComboBox.SelectedItem = null;
			this.PreValue = null;
		}

		/// <summary>
		/// 清空
		/// </summary>
		public void SetClear()
		{
			this.JwComboBox.SelectedItem = null;
			this.PreValue = null;
		}

		/// <summary>
		/// 设置属性
		/// </summary>
		/// <param name="aValue"></param>
		public void SetProperty(Dictionary<string, string> aValue)
		{
			if (aValue == null || aValue.Count == 0) return;
			string SourceKeyValue;
			// The Content entry holds the item list as JSON. It becomes the data source and is
			// removed from the caller's own dictionary, so it is not passed on to the helper.
			if (aValue.TryGetValue(XmlKey.AutoComboBox.Content, out SourceKeyValue))
			{
				SetDataSource(MyJson.Deserialize(SourceKeyValue, new List<JwComboBoxItem>()));
				aValue.Remove(XmlKey.AutoComboBox.Content);
			}
			// Checked again because removing Content may leave the dictionary empty.
			if (aValue == null || aValue.Count == 0) return;
			Tools.FindChildHelper.SetMoreProperty(aValue, this.JwComboBox, InstancesCsExAutoComboBoxType23x, this, currentCsExAutoComboBoxType23x);
		}

		/// <summary>
		/// 设置分组title
		/// </summary>
		/// <param name="aTitle"></param>
		public void SetTitle(string aTitle)
		{
			this.JwGroupBox_Title.TitleText = aTitle;
		}

		/// <summary>
		/// 设置值
		/// </summary>
		/// <param name="aValue"></param>
		public void SetValue(string aValue)
		{
			// PreValue is set before selecting, so if selecting raises Selected, the handler's
			// result reports IsChanged false.
			this.PreValue = aValue;
			this.JwComboBox.SetSelectedByKey(aValue);
		}

		/// <summary>
		/// 获取值
		/// </summary>
		/// <returns></returns>
		public JwReturnData GetValue()
		{
			JwReturnData r = new JwReturnData();
			r.Value = this.JwComboBox.GetSelectedKey<string>();
			r.Tag = this.JwComboBox.GetSelectedValue();
			// String != is an ordinal comparison that also treats two nulls as equal.
			r.IsChanged = r.Value != this.PreValue;
			this.PreValue = r.Value;
			return r;
		}

		/// <summary>
		/// 设置数据源
		/// </summary>
		/// <param name="aSource"></param>
		public void SetDataSource(List<JwComboBoxItem> aSource)
		{
			JwComboBox.SetDataSource(aSource);
		}

		private void JwComboBox_Selected(JwComboBoxItem obj)
		{
			ChangedAction?.Invoke(this.Name, GetValueNew());
		}
	}
}
