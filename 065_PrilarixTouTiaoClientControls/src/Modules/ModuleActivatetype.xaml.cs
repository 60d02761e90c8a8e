/*
 * Edits a list of EFirstActive values in a popup. A gate group with keys 0 and 1 decides whether a
 * multi-select type group is shown and read. GetValue turns the checked type keys into the list,
 * SetValue restores both groups from a list, and SetShow writes a selected-count description.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Common;
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;

namespace Prilarix.TouTiao.Client.Controls.Modules
{
	/// <summary>
	/// ModuleActivatetype.xaml 的交互逻辑
	/// </summary>
	public partial class ModuleActivatetype : UserControlPopup, IResultFilter<List<EFirstActive>>
    {
		private Result<List<EFirstActive>> _Result { set; get; }
		public ModuleActivatetype()
		{
			_Result = new Result<List<EFirstActive>>();
			InitializeComponent();
			// The type group starts hidden and appears once the gate key turns nonzero or SetValue
			// gets a non-empty list.
			this.JwGroupBox_ActivateType.Visibility = Visibility.Collapsed;
			this.JwGroupBox_Activate.SelectionChanged += JwGroupBox_Activate_SelectionChanged;
		}

		private void JwGroupBox_Activate_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (this.JwGroupBox_Activate.GetSelectedKey<int>() == 0)
			{
				this.JwGroupBox_ActivateType.Visibility = Visibility.Collapsed;
			}
			else
			{
				this.JwGroupBox_ActivateType.Visibility = Visibility.Visible;
			}
		}
		/// <summary>
		/// 获取结果集
		/// </summary>
		public Result<List<EFirstActive>> Result { get { return _Result; } private set { _Result = value; } }
		/// <summary>
		/// The popup base reads the result through ResultFilter, so it gets the same list as
		/// GetValue.
		/// </summary>
		public override IResult ResultFilter()
		{
			return GetValue();
		}
		/// <summary>
		/// 获取结果集
		/// </summary>
		/// <returns></returns>
		public Result<List<EFirstActive>> GetValue()
		{
			var data = new List<EFirstActive>();
			// Gate key 0 yields an empty list; any other key returns the checked types, even if
			// none are checked.
			if (this.JwGroupBox_Activate.GetSelectedKey<int>() == 0)
			{
				data = new List<EFirstActive>();
			}
			else
			{
				foreach (var v in JwGroupBox_ActivateType.GetSelectedKeys<int>())
				{
					data.Add((EFirstActive)MyConvert.ToInt(v,0));
				}
			}
			return Result.Success(data);
		}
		public void SetValue(List<EFirstActive> data)
		{
			if (data == null || data.Count == 0)
			{
				// Null and empty both select key 0, so an empty list survives a SetValue/GetValue
				// round trip.
				this.JwGroupBox_Activate.SetSelectedByKey<int>(new int[] { 0 });
			}
			else
			{
				this.JwGroupBox_Activate.SetSelectedByKey<int>(new int[] { 1 });
				this.JwGroupBox_ActivateType.Visibility = Visibility.Visible;
				this.JwGroupBox_ActivateType.SetSelectedByKey<int>(data.Select(a => MyConvert.ToInt(a, 0)).ToArray());
			}
		}
		/// <summary>
		/// 设置描述信息
		/// </summary>
		/// <param name="num"></param>
		internal void SetSelectedsTotal(int num)
		{
			// For num 3 the description reads "已选择：3 个".
			this.SetDesc("已选择：" + num.ToString() + " 个");
		}

		// The form 065 PlanControl calls with the selected plan count: hands on to SetSelectedsTotal.
		public void SetShow(int num) => SetSelectedsTotal(num);
    }
}
