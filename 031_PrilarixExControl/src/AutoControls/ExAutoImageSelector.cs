/*
 * Wraps a single-image picker that shows the chosen picture in Image1, with labels for its format,
 * dimensions and size limit. The user can open the picture, clear it, or replace it through a
 * modal ImageSelector dialog. The host supplies behaviour through public delegate fields and
 * setter methods, all of which are read only when the Replace button is clicked. The current URL
 * or path lives in Image1.Tag, and _mOldValue is the baseline that GetValue compares against to
 * report IsChanged. Deleting or picking an image pushes the result to ChangedAction under the
 * control's Name.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Prilarix.Common;
using Prilarix.ExControl.Controls.ExSelector;
using Prilarix.ExControl.Interface;
using Prilarix.ExControl.Models;
using Prilarix.ExControl.Tools;
using static QuaveNor.Ellanix.Account;
using QuaveNor.Ellanix;

namespace Prilarix.ExControl.AutoControls;

/// <summary>
/// 自动生成ImageSelector
/// </summary>
public partial class ExAutoImageSelector : UserControl, IJwCustomControl
{
	#region Property

	/// <summary>
	/// The change callback only rewrites the format label; nothing else in this class reads Format.
	/// </summary>
	public static readonly DependencyProperty FormatProperty = DependencyProperty.Register("Format", typeof(string), typeof(ExAutoImageSelector), new PropertyMetadata(defaultValue: "", FormatChanged));

	public string Format
	{
		get { return (string)GetValue(FormatProperty); }
		set { SetValue(FormatProperty, value); }
	}

	private static void FormatChanged(DependencyObject c, DependencyPropertyChangedEventArgs e)
	{
		try
		{
			var vControl = c as ExAutoImageSelector;
			if (vControl == null)
				return;

			vControl.JwLabel_Format.Content = "图片格式：" + vControl.Format;
		}
		catch (Exception ex)
		{
			Log4Maker.Error("[ExAutoImageSelector][FormatChanged]", ex);
		}
	}

	/// <summary>
	/// Width and Height share WHChanged, so changing either redraws the "W*H" label (Width 750 and
	/// Height 422 show as 750*422). Both values also go to GetSize when the dialog opens. These
	/// properties hide the inherited Width and Height, so code typed as this class reads these
	/// values.
	/// </summary>
	public static readonly DependencyProperty WidthProperty = DependencyProperty.Register("Width", typeof(double), typeof(ExAutoImageSelector), new PropertyMetadata(defaultValue: 0.0, WHChanged));

	/// <summary>
	/// 宽
	/// </summary>
	public double Width
	{
		get { return (double)GetValue(WidthProperty); }
		set { SetValue(WidthProperty, value); }
	}

	public static readonly DependencyProperty HeightProperty = DependencyProperty.Register("Height", typeof(double), typeof(ExAutoImageSelector), new PropertyMetadata(defaultValue: 0.0, WHChanged));

	/// <summary>
	/// 高
	/// </summary>
	public double Height
	{
		get { return (double)GetValue(HeightProperty); }
		set { SetValue(HeightProperty, value); }
	}

	private static void WHChanged(DependencyObject c, DependencyPropertyChangedEventArgs e)
	{
		try
		{
			var vControl = c as ExAutoImageSelector;
			if (vControl == null)
				return;

			vControl.JwLabel_WdithAndHeight.Content = string.Format("{0}*{1}", vControl.Width, vControl.Height);
		}
		catch (Exception ex)
		{
			Log4Maker.Error("[ExAutoImageSelector][WidthChanged]", ex);
		}
	}

	/// <summary>
	/// The value is only shown, in K, in the size label.
	/// </summary>
	public static readonly DependencyProperty ImageSizeProperty = DependencyProperty.Register("ImageSize", typeof(int), typeof(ExAutoImageSelector), new PropertyMetadata(defaultValue: 0, ImageSizeChanged));

	/// <summary>
	/// 图片大小
	/// </summary>
	public int ImageSize
	{
		get { return (int)GetValue(ImageSizeProperty); }
		set { SetValue(ImageSizeProperty, value); }
	}

	private static void ImageSizeChanged(DependencyObject c, DependencyPropertyChangedEventArgs e)
	{
		try
		{
			var vControl = c as ExAutoImageSelector;
			if (vControl == null)
				return;

			vControl.JwLabel_Size.Content = string.Format("图片大小：小于{0}K", vControl.ImageSize);
		}
		catch (Exception ex)
		{
			Log4Maker.Error("[ExAutoImageSelector][WidthChanged]", ex);
		}
	}

	/// <summary>
	/// The default is Multiple and is forwarded to the dialog, but only the first returned item is
	/// used.
	/// </summary>
	public static readonly DependencyProperty SeletionModeProperty = DependencyProperty.Register("SeletionMode", typeof(SelectionMode), typeof(ExAutoImageSelector), new PropertyMetadata(SelectionMode.Multiple));

	public SelectionMode SeletionMode
	{
		get { return (SelectionMode)(GetValue(SeletionModeProperty)); }
		set { SetValue(SeletionModeProperty, value); }
	}

	#endregion Property

	#region Constructor

	public ExAutoImageSelector()
	{
		InitializeComponent();

		// _bll is static, so the first instance stores its runtime type and every later instance
		// reuses it for SetProperty.
		if (_bll == null)
			_bll = GetType();

		RegisterEvent();
	}

	private void RegisterEvent()
	{
		try
		{
			JwButton_Replace.Click += JwButton_Replace_Click;
			Image_Type.MouseDown += Image_Type_MouseDown;
			Image_Delete.MouseDown += Image_Delete_MouseDown;
		}
		catch (Exception ex)
		{
			Log4Maker.Error("[ExAutoImageSelector][RegisterEvent]", ex);
		}
	}

	private void Image_Type_MouseDown(object sender, MouseButtonEventArgs e)
	{
		try
		{
			// Web addresses are passed on unchecked, while a local path must exist before it is
			// handed to Process.Start.
			if (!(sender is Image) || Image1.Tag == null)
				return;

			var vImgFile = Image1.Tag.ToString();
			if (!vImgFile.StartsWith("http://") && !vImgFile.StartsWith("https://") && !System.IO.File.Exists(vImgFile))
				return;

			System.Diagnostics.Process.Start(vImgFile);
		}
		catch (Exception ex)
		{
			Log4Maker.Error("[Image_TypeChanged_MouseDown]", ex);
		}
	}

	private void Image_Delete_MouseDown(object sender, MouseButtonEventArgs e)
	{
		// Clears the picture, then reports through GetValue, which also moves the baseline to the
		// cleared value.
		Image1.Source = null;
		Image1.Tag = "";
		ChangedAction?.Invoke(Name, GetValue());
	}

	private void JwButton_Replace_Click(object sender, RoutedEventArgs e)
	{
		try
		{
			var vShowOwner = GetOwner?.Invoke();
			// The platform is fetched once and cached. If GetPlatform is unset it stays null,
			// .Value throws, the catch below logs it and no dialog opens.
			if (_platform == null)
				_platform = GetPlatform?.Invoke();

			var vImageSelector = new ImageSelector(_platform.Value, GetAccs?.Invoke());
			//回调
			vImageSelector.FilterImagesByAccountAndSize = FilterImagesByAccountAndSize;
			vImageSelector.GetVideoConvers = GetVideoConvers;
			vImageSelector.GetMaterialNameByPlat = GetMaterialNameByPlat;
			vImageSelector.IsImageCanShow = IsImageCanShow;
			vImageSelector.SetSelectionMode(SeletionMode);
			vImageSelector.SetUploadSingle(_IsSingle);
			vImageSelector.SetBytes(_bytes);
			vImageSelector.SetHiddenTabItem(_hidden);
			vImageSelector.SetSelectedTabItem(_index);
			vImageSelector.SetAccounts(GetSelectedAccount?.Invoke(), GetSize?.Invoke(Width, Height));
			vImageSelector.SetCoverContent(GetSelectdVideaID?.Invoke());

			// The image is applied only if the dialog closes with true, the result state is
			// Success and at least one item comes back. The first item's Image becomes both the
			// Source and the Tag.
			if (ExShellWindow.PopupShowDialog("图片库", vImageSelector, vShowOwner))
			{
				if (vImageSelector.ExResult.State != ExResultState.Success)
					return;
				var vItems = vImageSelector.ExResult.Data;
				if (vItems == null)
					return;
				if (vItems.Count == 0)
					return;
				Image1.Source = ImageHelper.GetImageFromUrl(vItems[0].Image);
				Image1.Tag = vItems[0].Image;
				ChangedAction?.Invoke(Name, GetValue());
			}
		}
		catch (Exception ex)
		{
			Log4Maker.Error("[ExAutoImageSelector][JwButton_Replace_Click]", ex);
		}
	}

	private EPlatform? _platform;

	//回调
	public Action<string, JwReturnData> ChangedAction;

	public Func<EPlatform> GetPlatform;                                                                                  //登录平台
	public Func<List<AccItem>> GetAccs;                                                                                  //账号集合回调
	public Func<Window> GetOwner;                                                                                        //弹窗Owner回调
	public Func<List<long>, List<Size>, int, TaskQueueState, List<ExImageSelectorItem>> FilterImagesByAccountAndSize; //过滤图文回调
	public Func<List<long>, long, List<Size>, List<ExImageSelectorItem>> GetVideoConvers;                                //获取视频封面回调，即如果选中了视频，那么视频封面需要显示在图片库中(封面尺寸大小不一致能否显示，通过props传递过来)
	public Func<int, TaskQueueState, List<MaterialName>> GetMaterialNameByPlat;                                          //过滤文件夹
	public Func<ExImageSelectorItem, List<Size>, bool> IsImageCanShow;                                                   //尺寸过滤回调

	//配置
	private bool _IsSingle                          = false;                 //单个上传还是多个上传，默认多个上传 
	private int _bytes                             = 100;                   //图片大小，默认100
	private List<int> _hidden                      = new List<int>();       //要隐藏tabitem页面
	private int? _index                            = null;                  //第几个tabitem获取焦点
	public Func<List<long>> GetSelectedAccount;    //账号集合回调
	public Func<double, double, List<Size>> GetSize; //尺寸集合回调
	public Func<long> GetSelectdVideaID;           //选中的视频ID

	#region 参数传递

	/// <summary>
	/// 是否单选
	/// </summary>
	public void SetSingleUpload(bool IsSingle = false)
	{
		// This and the setters below only store values; they take effect on the next Replace
		// click.
		_IsSingle = IsSingle;
	}

	/// <summary>
	/// 单位 k
	/// </summary>
	/// <param name="aBytes"></param>
	public void SetBytes(int aBytes = 100)
	{
		_bytes = aBytes;
	}

	/// <summary>
	/// 隐藏标签
	/// </summary>
	/// <param name="list"></param>
	public void SetHiddenTabItem(List<int> list)
	{
		// The list is kept by reference, so later edits by the caller reach the next dialog.
		_hidden = list;
	}

	/// <summary>
	/// 第几个标签获取焦点
	/// </summary>
	/// <param name="index"></param>
	public void SetFirstSelectedTabItem(int index)
	{
		// Stored in _index and passed to the dialog's SetSelectedTabItem.
		_index = index;
	}
	#endregion

	#endregion Constructor
	public void SetProperty(Dictionary<string, string> aValue)
	{
		// A null or empty dictionary leaves the control untouched.
		if (aValue == null || aValue.Count == 0)
			return;

		FindChildHelper.SetMoreProperty(aValue, Image1, _BLL, this, _bll);
	}

	private string _mOldValue = "";

	/// <summary>
	/// Resets the picture and the baseline exactly as SetClear does.
	/// </summary>
	public void MuiltyValue()
	{
		try
		{
			Image1.Source = null;
			Image1.Tag    = "";
			_mOldValue    = "";
		}
		catch (Exception ex)
		{
			Log4Maker.Error("ExAutoImageSelector.MuiltyValue:", ex);
		}
	}

	public void SetTitle(string aTitle)
	{
		JwGroupBox_Title.TitleText = aTitle;
	}

	public void SetClear()
	{
		try
		{
			Image1.Source = null;
			Image1.Tag    = "";
			_mOldValue    = "";
		}
		catch (Exception ex)
		{
			Log4Maker.Error("ExAutoImageSelector.SetClear:", ex);
		}
	}
	public void SetValue(string aValue)
	{
		// Setting the baseline to the new value makes the next GetValue report IsChanged false
		// unless the user changes the picture; a null value is stored in the baseline as "".
		Image1.Source = ImageHelper.GetImageFromUrl(aValue);
		Image1.Tag    = aValue;
		_mOldValue    = aValue ?? "";
	}

	/// <summary>
	/// Reading the value consumes the change. With baseline "a.png" and Tag "b.png", the first call
	/// returns IsChanged true and moves the baseline to "b.png", so a second call returns false.
	/// </summary>
	public JwReturnData GetValue()
	{
		var x = new JwReturnData();
		x.Value = Image1.Tag?.ToString() ?? null;
		// A missing Tag compares as empty, so the baseline stays empty while no picture is set.
		x.IsChanged = !_mOldValue.Equals(x.Value ?? "");
		_mOldValue = x.Value ?? "";
		return x;
	}

	/// <summary>
	/// 显示删除
	/// </summary>
	public void SetShowDelete()
	{
		// Copies the control's own current Visibility onto the delete icon.
		Image_Delete.Visibility = Visibility;
	}

	//自定义
	private static Type _bll = null;
	/// <summary>
	/// Both fields are static and shared by all instances; they are handed to
	/// FindChildHelper.SetMoreProperty together with Image1 and this control.
	/// </summary>
	private static Type _BLL = null;
}
