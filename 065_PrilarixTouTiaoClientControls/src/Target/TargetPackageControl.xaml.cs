/*
 * Reads and writes a single targeting-package id through the TargetPackage child control. GetValue
 * wraps a successful id in a fresh AudienceItem and passes the child's failures through otherwise.
 * Any exception is logged and becomes a failure carrying the exception message. SetValue turns a
 * missing or non-positive id into 0 before handing it to the child.
 */
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using Prilarix.TouTiao.Client.Controls.Modules;
using log4net;
using System;
using System.Windows;
using System.Windows.Controls;
using AudienceItem = global::QuaveNor.Model.AudienceItem;
using EResultState = Prilarix.TouTiao.Client.Controls.Models.ResultState;

namespace Prilarix.TouTiao.Client.Controls.Target
{
	/// <summary>
	/// TargetPackageControl.xaml 的交互逻辑
	/// </summary>
	public partial class TargetPackageControl : UserControlPopup, IResultFilter<AudienceItem>
	{
		public TargetPackageControl()
		{
			InitializeComponent();
		}

		public override Interface.IResult ResultFilter()
		{
			return GetValue();
		}

		public Result<AudienceItem> Result { get; private set; } = new Result<AudienceItem>();

		public Result<AudienceItem> GetValue()
		{
			try
			{
				var audience = new AudienceItem();

				// The returned item carries only AudiencePackageId. Every other field keeps its
				// default.
				var target = TargetPackage.GetValue();

				if (target.State == EResultState.Success)
				{
					audience.AudiencePackageId = target.Data;
				}
				else
				{
					// The child's failure list is copied into this control's Result and no item is
					// built.
					return Result.Fail(target.Fails);
				}

				return Result.Success(audience);
			}
			catch (Exception ex)
			{
				ILog log = LogManager.GetLogger("");
				log.Error("获取定向包的数据信息出现异常", ex);
				return Result.Fail(ex.Message);
			}
		}

		public void SetShow(int curNum)
		{
			// Only changes the description text. For example, curNum 3 produces "自选定向最多携带3个".
			SetDesc("自选定向最多携带" + curNum.ToString() + "个");

		}

		/// <summary>
		/// 设置TargetPackageControl显示的定向包
		/// </summary>
		/// <param name="data"></param>
		public void SetValue(AudienceItem data)
		{
			// Both null and values such as -3 reach the child as 0.
			if (data.AudiencePackageId == null || data.AudiencePackageId <= 0)
			{
				TargetPackage.SetValue(0);

				return;
			}

			// The cast is safe here because the check above has ruled out null.
			TargetPackage.SetValue((long)data.AudiencePackageId);
		}
	}
}
