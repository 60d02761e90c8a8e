/*
 * Chooses a single status in a popup: GetValue reads the selected key of the status group and
 * converts it to an int, and ResultFilter passes that result to the popup base.
 */
using Prilarix.Common;
using Prilarix.QianChuan.Client.Controls.Models;
using System.Windows;
using System.Windows.Controls;
using Prilarix.QianChuan.Client.Controls.Interface;

namespace Prilarix.QianChuan.Client.Controls.Modules
{
	public partial class ModulePause : UserControlPopup, IResultFilter<int>
	{
		
		public Result<int> Result { get; private set; }

		public ModulePause()  
		{
			Result = new Result<int>();

			this.InitializeComponent();


		}


		public override IResult ResultFilter()
		{
			return GetValue();
		}

		public Result<int> GetValue()
		{
			// Any exception from reading or converting the key is logged and returned as a failed
			// result instead of being thrown.
			try
			{
				var keyObj = this.JwGroupBox_Status.GetSelectedKey();

				int model = keyObj.ToInt(); 

				return Result.Success(model);
			}
			catch (System.Exception ex)
			{
				LogHelper.Log.Error("ModulePause-GetValue-异常", ex);
				return Result.Fail("获取操作失败");
			}
		}

		public void SetValue(int data)
		{
			this.JwGroupBox_Status.SetSelectedByKey<int>(data);
		}

		public void SetShow(int curNum)
		{
			this.SetDesc("已选" + curNum.ToString() + "个选项。");
		}
	}
}
