using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Prilarix.Common;
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;

namespace Prilarix.TouTiao.Client.Controls.Modules
{
	/// <summary>
	/// ModuleAge.xaml 的交互逻辑
	/// </summary>
	public partial class ModuleAge : UserControlPopup, IResultFilter<List<EAge>>
    {
		private Result<List<EAge>> _Result { set; get; }
		/// <summary>
		/// The age list starts hidden and is only shown when the type item with key "-1" is picked.
		/// </summary>
		public ModuleAge()
		{
			_Result = new Result<List<EAge>>();
			this.InitializeComponent();
			this.JwGroupBox_Age.Visibility = Visibility.Collapsed;
			this.JwGroupBox_AgeType.Selected += JwGroupBox_AgeType_Selected;
		}
		private void JwGroupBox_AgeType_Selected(KeyValueItem a)
		{
			if (a.EqualsKey("-1"))
			{
				this.JwGroupBox_Age.Visibility = Visibility.Visible;
			}
			else
			{
				this.JwGroupBox_Age.Visibility = Visibility.Collapsed;
			}
		}
		public void SetShow(int curNum)
		{
			this.SetDesc("已选择：" + curNum.ToString() + " 个");
		}
		/// <summary>
		/// 获取结果集
		/// </summary>
		public Result<List<EAge>> Result { get { return _Result; } private set { _Result = value; } }
		/// <summary>
		/// 获取结果集
		/// </summary>
		/// <returns></returns>
		public Result<List<EAge>> GetValue()
		{
			// Any type key other than -1 returns an empty list, meaning no age targeting. Key -1 returns
			// the checked ages, even if none are checked.
			if (this.JwGroupBox_AgeType.GetSelectedKey<int>() != -1)
			{
				return Result.Success(new List<EAge>());
			}
			else
			{
				var ages = new List<EAge>();
				foreach (var v in this.JwGroupBox_Age.GetSelectedKeys<int>())
				{
					// Keys are cast straight to EAge, and a key that fails to convert becomes 0.
					ages.Add((EAge)MyConvert.ToInt(v,0));
				}
				return Result.Success(ages);
			}
		}
		public void SetValue(List<EAge> data)
		{
			if (data == null || data.Count == 0)
			{
				// Empty or null data selects key "-2", so GetValue returns no age targeting.
				this.JwGroupBox_AgeType.SetSelectedByKey(new string[] { "-2" });
			}
			else
			{
				this.JwGroupBox_AgeType.SetSelectedByKey(new string[] { "-1" });
				this.JwGroupBox_Age.SetSelectedByKey<int>(data.Select(a => MyConvert.ToInt(a, 0)).ToArray());
			}
		}
		public override IResult ResultFilter()
		{
			return GetValue();
		}
	}
}
