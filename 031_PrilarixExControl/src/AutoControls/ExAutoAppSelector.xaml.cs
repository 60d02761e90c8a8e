/*
 * Shows an image picked by a path string in a user control, with three text labels driven by
 * dependency properties and a group title. SetValue loads the image, keeps the raw string in the
 * image Tag and records it as PreValue. GetValue reads the Tag back, sets IsChanged by comparing
 * it with PreValue, and then updates PreValue, so each change is reported once. SetProperty passes
 * a name/value dictionary to a helper, together with the image and the cached types.
 */
using System.Windows;
using System.Windows.Controls;
using log4net;
using System.Collections.Generic;

using System;
using Prilarix.ExControl.Models;

namespace Prilarix.ExControl.AutoControls
{
	/// <summary>
	/// ExAutoAppSelector.xaml 的交互逻辑
	/// </summary>
	public partial class ExAutoAppSelector : UserControl
		, Prilarix.ExControl.Interface.IJwCustomControl
	{
		/// <summary>
		/// Static so that the static property-changed callbacks below can log too.
		/// </summary>
		private static readonly ILog Log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// 自动控件AppName
		/// </summary>
		public string AppName { get { return (string)GetValue(AppNameProperty); } set { SetValue(AppNameProperty, value); } }
		/// <summary>
		/// The callback runs only when the value actually changes. With an empty-string default,
		/// the label keeps its XAML content until AppName is first set to a non-empty value.
		/// </summary>
		public static readonly DependencyProperty AppNameProperty
			= DependencyProperty.Register("AppName", typeof(string), typeof(ExAutoAppSelector), new PropertyMetadata("", (c, e) =>
			{
				try
				{
					var r = c as ExAutoAppSelector;
					if (r == null) return;
					r.JwLabel_AppName.Content = "程序图标:" + r.AppName;
				}
				catch (Exception ex)
				{
					Log.Error("属性改变事件", ex);
				}
			}));
		/// <summary>
		/// 自动控件Version
		/// </summary>
		public string Version { get { return (string)GetValue(VersionProperty); } set { SetValue(VersionProperty, value); } }
		public static readonly DependencyProperty VersionProperty
			= DependencyProperty.Register("Version", typeof(string), typeof(ExAutoAppSelector), new PropertyMetadata("", (c, e) =>
			{
				try
				{
					var r = c as ExAutoAppSelector;
					if (r == null) return;
					r.JwLabel_Version.Content = "版本设置:" + r.Version;
				}
				catch (Exception ex)
				{
					Log.Error("属性改变事件", ex);
				}
			}));
		/// <summary>
		/// 自动控件Developer
		/// </summary>
		public string Developer { get { return (string)GetValue(DeveloperProperty); } set { SetValue(DeveloperProperty, value); } }
		public static readonly DependencyProperty DeveloperProperty
			= DependencyProperty.Register("Developer", typeof(string), typeof(ExAutoAppSelector), new PropertyMetadata("", (c, e) =>
			{
				try
				{
					var r = c as ExAutoAppSelector;
					if (r == null) return;
					r.JwLabel_Delevepro.Content = "开发人员:" + r.Developer;
				}
				catch (Exception ex)
				{
					Log.Error("属性改变事件", ex);
				}
			}));

		
		private static System.Type InstancesCsExAutoImageType23x;
		private static System.Type currentCsExAutoImageType23x;
		/// <summary>
		/// 当前 实例化之前的值
		/// </summary>
		private string PreValue = "";
		/// <summary>
		/// 选中改变事件通知
		/// </summary>
		public Action<string, JwReturnData> ChangedAction;
		/// <summary>
		/// 获取所属窗口
		/// </summary>
		public Func<Window> GetOwner;
		/// <summary>
		/// ExAutoAppSelector 构造
		/// </summary>
		public ExAutoAppSelector()
		{
			InitializeComponent();

			if (currentCsExAutoImageType23x == null)
			{
				// Cached once for the whole process from the first instance's runtime type, and
				// shared by every later instance.
				currentCsExAutoImageType23x = this.GetType();
			}
		}
		/// <summary>
		/// 设置属性
		/// </summary>
		/// <param name="aValue"></param>
		public void SetProperty(Dictionary<string, string> aValue)
		{
			// A null or empty dictionary leaves the control untouched.
			if (aValue == null || aValue.Count == 0) return;
			Tools.FindChildHelper.SetMoreProperty(aValue, this.Image1, InstancesCsExAutoImageType23x, this, currentCsExAutoImageType23x);


		}

		/// <summary>
		/// 没有值,控件上下文不统一
		/// </summary>
		public void MuiltyValue()
		{
			try
			{
				//清空
				this.Image1.Source = null;



			}
			catch (Exception ex)
			{
				Log.Error("ExAutoGroupBox  MuiltyValue EX：", ex);
			}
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
		/// 清空
		/// </summary>
		public void SetClear()
		{
			try
			{
				//清空
				this.Image1.Source = null;
			}
			catch (Exception ex)
			{
				Log.Error("SetClear EX：", ex);
			}
		}

		public void SetValue(string aValue)
		{
			this.Image1.Source = ExControl.Controls.ExSelector.ImageHelper.LoadImage(aValue);
			// The Tag holds the raw string, so GetValue returns it even when LoadImage yields no
			// image.
			this.Image1.Tag = aValue;
			// Null is stored as "" so that the Equals call in GetValue never runs on null.
			this.PreValue = aValue == null ? "" : aValue;

		}

		public JwReturnData GetValue()
		{
			JwReturnData r = new JwReturnData();
			r.Value = this.Image1.Tag?.ToString();
			// Null is compared as "". For example, after SetValue(null), PreValue is "" and the
			// Tag is null, so Value is null and IsChanged is false.
			r.IsChanged = !this.PreValue.Equals(r.Value ?? "");
			// Without this reset, every later GetValue would report the same change again.
			this.PreValue = r.Value ?? "";
			return r;
		}
	}
}
