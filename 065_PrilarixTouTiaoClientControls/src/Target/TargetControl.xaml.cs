/*
 * Hosts two targeting views in tabs, a common one and a targeting-package one, and reports the
 * result of whichever view is active. The CurrentMode string follows the selected tab's header
 * text. GetValue asks the matching child control for its result and stores it in Result. SetValue
 * goes the other way: it picks the tab from the item's package id and hands the item to the
 * matching child.
 */
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using log4net;
using System;
using System.Windows;
using System.Windows.Controls;
using QuaveNor.Toutiao;
using AudienceItem = global::QuaveNor.Model.AudienceItem;

namespace Prilarix.TouTiao.Client.Controls.Target
{
	/// <summary>
	/// TargetControl.xaml 的交互逻辑
	/// </summary>
	public partial class TargetControl : UserControlPopup, IResultFilter<AudienceItem>
	{
		public TargetControl()
		{
			InitializeComponent();

			// Starts in common mode, so GetValue reads Control_TargetCommon until a tab change
			// sets another mode.
			CurrentMode = "通用";

			MyJwTabControl.SelectionChanged += MyJwTabControl_SelectionChanged;
		}

		private void MyJwTabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			try
			{
				if (e.AddedItems.Count > 0)
				{
					var curItme = e.AddedItems[0] as TabItem;
					if (curItme != null)
					{
						// Mode is keyed by the header text. A header matching neither case leaves
						// CurrentMode as it was.
						string itemName = curItme.Header.ToString();

						switch (itemName)
						{
							case "通用":
								CurrentMode = "通用";
								break;
							case "定向包":
								CurrentMode = "定向包";
								break;
						}
					}
				}
			}
			catch (Exception ex)
			{
				ILog log = LogManager.GetLogger("");
				log.Error("切换前端控件视图异常", ex);
			}
		}

		private string CurrentMode = string.Empty;

		public Result<AudienceItem> Result { get; private set; } = new Result<AudienceItem>();

		public Result<AudienceItem> GetValue()
		{
			// If CurrentMode matches neither case, the Result from the previous call is returned
			// unchanged.
			switch (CurrentMode)
			{
				case "通用":
					Result = Control_TargetCommon.GetValue();
					break;
				case "定向包":
					Result = Control_TargetPackage.GetValue();
					break;
			}

			return Result;
		}

		/// <summary>
		/// 设置TargetControl显示的定向数据
		/// </summary>
		/// <param name="data"></param>
		public void SetValue(AudienceItem data)
		{
			//data 为空
			if (data == null)
				return;

			// A null or non-positive package id means no package, so tab 0 and the common control
			// are used. For example, an id of 5 selects tab 1 and the package control.
			if (data.AudiencePackageId == null || data.AudiencePackageId <= 0)
			{
				MyJwTabControl.SelectedIndex = 0;
				Control_TargetCommon.SetValue(data);
			}
			else
			{
				MyJwTabControl.SelectedIndex = 1;

				Control_TargetPackage.SetValue(data);
			}
		}

		public override Interface.IResult ResultFilter()
		{
			return GetValue();
		}

	}
}
