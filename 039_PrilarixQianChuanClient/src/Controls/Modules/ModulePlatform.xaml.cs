/*
 * Selects platforms in a popup: a type group chooses between unrestricted and a specific set, and
 * the platform group is shown or hidden as that choice changes. GetValue turns key 0 of the type
 * group into an empty list and otherwise casts each selected platform key to EPlatformType.
 * SetValue maps an empty or null list back to key 0, and ResultFilter forwards GetValue's result
 * to the popup base.
 */
using Prilarix.Common; 
using Prilarix.QianChuan.Client.Controls.Models;
using QuaveNor.Feed.Qianchuan;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Prilarix.QianChuan.Client.Controls.Interface;

namespace Prilarix.QianChuan.Client.Controls.Modules
{
    public partial class ModulePlatform : UserControlPopup, IResultFilter<List<EPlatformType>>
    {
		public Result<List<EPlatformType>> Result { get; private set; }
		public ModulePlatform()  
        {
		    
            Result = new Result<List<EPlatformType>>();
            
			this.InitializeComponent();

			this.Init();
		} 

		private void Init()
        {
			//页面值改变
			this.JwGroupBox_Platform.Visibility = Visibility.Collapsed;
			// An exception while toggling visibility is logged instead of propagated, so the group
			// keeps its previous visibility.
			this.JwGroupBox_PlatformType.Selected += (a) =>
			{
				try
				{
					if (a.EqualsKey("-1"))
					{
						this.JwGroupBox_Platform.Visibility = Visibility.Collapsed;
					}
					else
					{
						this.JwGroupBox_Platform.Visibility = Visibility.Visible;
					}
				}
				catch (Exception ex)
				{
					LogHelper.Log.Error("千川账户投放.所属平台planDaraValid异常", ex);
				}
			};
		}
		 
		public Result<List<EPlatformType>> GetValue()
		{
			List<EPlatformType> list = new List<EPlatformType>();
			if (JwGroupBox_PlatformType.GetSelectedKey<int>() == 0)
			{
				list = new List<EPlatformType>();
			}
			else
			{ 
				foreach (var item in this.JwGroupBox_Platform.GetSelectedKeys<int>())
				{
					// Each key is cast directly to EPlatformType, so the group's keys must equal
					// the enum values.
					list.Add((EPlatformType)item.ToInt());
				}
			}
			return Result.Success(list);
		}

		public override IResult ResultFilter()
		{
			return GetValue();
		}

		public void SetValue(List<EPlatformType> data)
		{
			if(data == null || data.Count == 0)
			{
				JwGroupBox_PlatformType.SetSelectedByKey<int>(new int[] { 0 });
			}
			else
			{
				this.JwGroupBox_PlatformType.SetSelectedByKey<int>(new int[] { 1 });

				// Shown directly here, alongside selecting key 1, before the platform keys are
				// applied.
				this.JwGroupBox_Platform.Visibility = Visibility.Visible;
				if (data != null && data.Count > 0)
				{
					this.JwGroupBox_Platform.SetSelectedByKey<int>(data.Select(c => c.ToInt()).ToArray());
				}

			}
		}
		 
		// PlanControl's name for the count shown (ctrl.SetShow).
		internal void SetShow(int num) => SetDesc(num);

		internal void SetDesc(int num)
		{
			// Writes the count into the popup's description, e.g. 3 gives "已选3个。".
			this.SetDesc("已选" + num.ToString() + "个。");
		}
    } 
}
