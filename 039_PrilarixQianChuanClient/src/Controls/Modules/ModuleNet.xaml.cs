/*
 * Edits a network restriction in a popup. Key 0 means unrestricted, and any other key reveals a
 * group of network types to tick. GetValue turns the selection into a list of ENetType, which is
 * empty for unrestricted, and SetValue restores the controls from such a list.
 */
using Prilarix.Common;
using Prilarix.QianChuan.Client.Controls.Models;
using QuaveNor.Feed.Qianchuan;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Prilarix.QianChuan.Client.Controls.Interface;

namespace Prilarix.QianChuan.Client.Controls.Modules
{
	public partial class ModuleNet : UserControlPopup, IResultFilter<List<ENetType>>
	{
		public Result<List<ENetType>> Result { get; private set; }
		public ModuleNet()
		{
			Result = new Result<List<ENetType>>();

			this.InitializeComponent();

			Init();
		}
		private void Init()
		{
			this.JwGroupBox_NetType.Visibility = Visibility.Collapsed;
			// Keeps the type group visible only while a key other than 0 is selected.
			this.JwGroupBox_Net.SelectionChanged += (a, b) =>
			{
				if (JwGroupBox_Net.GetSelectedKey<int>() == 0)
				{
					this.JwGroupBox_NetType.Visibility = Visibility.Collapsed;
				}
				else
				{
					this.JwGroupBox_NetType.Visibility = Visibility.Visible;
				}
			};
		}

		public Result<List<ENetType>> GetValue()
		{
			//不限
			if (this.JwGroupBox_Net.GetSelectedKey<int>() == 0)
			{
				// An empty list encodes unrestricted, and SetValue maps null or empty back to key
				// "0".
				return Result.Success(new List<ENetType>());
			}


			List<ENetType> list = new List<ENetType>();
			foreach (var item in this.JwGroupBox_NetType.GetSelectedKeys<int>())
			{
				list.Add((ENetType)item.ToInt());
			}

			return Result.Success(list);
		}

		public override IResult ResultFilter()
		{
			return GetValue();
		}

		public void SetValue(List<ENetType> data)
		{
			if (data == null || data.Count == 0)
			{
				this.JwGroupBox_Net.SetSelectedByKey("0"); //不限
				return;
			}

			// A non-empty list selects option "-2" before ticking each type by its int value.
			this.JwGroupBox_Net.SetSelectedByKey("-2");

			this.JwGroupBox_NetType.SetSelectedByKey<int>(data.Select(c => c.ToInt()).ToArray());
		}

		// PlanControl's name for the count shown (ctrl.SetNetSelect).
		internal void SetNetSelect(int num) => SetDesc(num);

		internal void SetDesc(int num)
		{
			// For num 3 this passes "已选3个。".
			this.SetDesc("已选" + num.ToString() + "个。");
		}
	}
}
