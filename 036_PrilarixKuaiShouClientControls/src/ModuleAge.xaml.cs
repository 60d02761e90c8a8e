/*
 * A popup control for picking an age setting: a type selector decides whether a group of age
 * ranges, a min/max number pair, or neither is shown. GetValue reads the controls into an MAge and
 * returns a failed Result with a message when the input breaks a rule; ResultFilter simply
 * delegates to it. SetValue loads an MAge back into the controls, filling the detail controls
 * first and then selecting the matching type key.
 */
using Prilarix.Common;
using QuaveNor.Feed.Kuaishou;
using QuaveNor.Feed.Kuaishou.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows;
using System.Windows.Controls;
namespace Prilarix.KuaiShou.Client.Controls
{
	/// <summary>
	/// ModuleAge.xaml 的交互逻辑
	/// </summary>
	public partial class ModuleAge : UserControlPopup, IResultFilter<MAge>
	{
		public Result<MAge> Result { get; private set; } = new Result<MAge>();

		public ModuleAge()
		{
			InitializeComponent();

			JwGroupBox_AgeRange.Visibility = Visibility.Collapsed;
			StackPanel_Age.Visibility = Visibility.Collapsed;


			// Key "999" hides both detail controls, key "2" shows only the range group, and any
			// other key shows only the min/max panel; GetValue branches on the same keys.
			JwGroupBox_AgeType.Selected += (a) =>
			{
				if (a.EqualsKey("999"))
				{
					JwGroupBox_AgeRange.Visibility = Visibility.Collapsed;
					StackPanel_Age.Visibility = Visibility.Collapsed;
				}
				else if (a.EqualsKey("2"))
				{
					JwGroupBox_AgeRange.Visibility = Visibility.Visible;
					StackPanel_Age.Visibility = Visibility.Collapsed;
				}
				else
				{
					JwGroupBox_AgeRange.Visibility = Visibility.Collapsed;
					StackPanel_Age.Visibility = Visibility.Visible;
				}
			};
		}

		public void SetShow(int curNum)
		{
			SetDesc($"已选<{curNum}/1个>");
		}

		public Result<MAge> GetValue()
		{
			MAge a = new MAge();
			// Both fields get empty defaults, so the unused one is never null in the result.
			a.AgeRange = new int[0];
			a.CustomizeAge = new SDK.Feed.Kuaishou.Model.Age();
			if ("999".Equals(JwGroupBox_AgeType.GetSelectedKey()))
			{
				a.AgeType = 0;
			}
			else if ("2".Equals(JwGroupBox_AgeType.GetSelectedKey()))
			{
				a.AgeType = 1;
				// An empty selection is detected by comparing the group's summary text with its
				// placeholder text.
				if (string.Compare(JwGroupBox_AgeRange.GetBinaryText(), "未选择") == 0)
				{
					return Result.Fail("请至少选择一个年龄段！");
				}
				a.AgeRange = JwGroupBox_AgeRange.GetSelectedKeys<int>().ToArray();
			}
			else
			{
				a.AgeType = 2;
				if (JwTextBoxNumberInteger_AgeMin.Value > JwTextBoxNumberInteger_AgeMax.Value)
				{
					return Result.Fail("最小年龄不能大于最大年龄！");
				}
				a.CustomizeAge.Min = MyConvert.ToInt(JwTextBoxNumberInteger_AgeMin.Value, 0);
				a.CustomizeAge.Max = MyConvert.ToInt(JwTextBoxNumberInteger_AgeMax.Value, 0);
				// For example, 18 to 22 gives 4 and fails; 18 to 23 passes.
				int? b = a.CustomizeAge.Max - a.CustomizeAge.Min;
				int c = 5;
				if (b.GetValueOrDefault() < c & b.HasValue)
				{
					return Result.Fail("年龄范围至少5岁！");
				}
			}
			return Result.Success(a);
		}

		public override IResult ResultFilter()
		{
			return GetValue();
		}

		public void SetValue(MAge data)
		{
			// Null data and AgeType 0 both select "999" and leave the detail controls unchanged.
			if (data == null || data.AgeType == 0)
			{
				JwGroupBox_AgeType.SetSelectedByKey(new string[] { "999" });
				return;
			}
			if (data.AgeType == 1)
			{
				JwGroupBox_AgeRange.SetSelectedByKey(data.AgeRange);
			}
			else
			{
				// For any AgeType other than 0 or 1, CustomizeAge and its Min and Max must be set,
				// because .Value is read directly.
				JwTextBoxNumberInteger_AgeMin.Value = data.CustomizeAge.Min.Value;
				JwTextBoxNumberInteger_AgeMax.Value = data.CustomizeAge.Max.Value;
			}
			// AgeType 1 maps back to key "2" and every other type to key "1".
			JwGroupBox_AgeType.SetSelectedByKey(new string[] { data.AgeType == 1 ? "2" : "1" });
		}

	}
}
