/*
 * Shows one image bound to a creative as an editable tile. The DataContext must be an
 * ImageSelectorItem: its status sets the status label, and its ImageSource is bound into this
 * control's ImageSource dependency property, which loads Image1. The replace button opens a
 * ModuleImageSelector dialog limited to the item's account, feeds it the group's bound images
 * through GetSelectedImageList, and stores the first pick through BImage.ReplaceImage. Deletion
 * and replacement tell the host through DeleteEvent and RefreshGrid instead of changing any list
 * here. StringToImageReplaceText picks one of two button captions depending on whether there is an
 * image source.
 */
using System;
using static Prilarix.Data.V3.Sem;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Model;
using static QuaveNor.Ellanix.V4.Account;
using log4net;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Windows.Markup;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
	/// <summary>
	/// 选择图片封装控件
	/// </summary>
	public partial class ModuleIdeaImage : UserControl, IImageControl
	{
		/// <summary>
		/// 当前图片所在组Id
		/// </summary>
		private long groupId;

		/// <summary> 
		/// 账户Id
		/// </summary>
		private long accountId;

		/// <summary>
		/// 获取账户列表
		/// </summary>
		public static Func<List<AccItem>> GetAccs;

		/// <summary>
		/// 图片删除事件
		/// </summary>
		public event Action<IImageControl> DeleteEvent;

		/// <summary>
		/// 图片替换事件
		/// </summary>
		public event Action<int> ReplaceEvent;

		/// <summary>
		/// 图片组刷新
		/// </summary>
		public event Action RefreshGrid;

		/// <summary>
		/// 选择的图片
		/// </summary>
		public static readonly DependencyProperty ImageSourceProperty;

		/// <summary>
		/// 图片序号
		/// </summary>
		public static readonly DependencyProperty NoProperty;

		/// <summary>
		/// Bound from the item's ImageSource in Reset; an empty value clears Image1 through
		/// OnSourceChanged, otherwise the text is read as a relative or absolute URI.
		/// </summary>
		public string ImageSource
		{
			get
			{
				return (string)GetValue(ImageSourceProperty);
			}
			set
			{
				SetValue(ImageSourceProperty, value);
				// Runs only when code sets the property through this wrapper; a binding calls
				// SetValue directly, so for bound updates the caption comes from the converter
				// binding made in Reset.
				JwButton_Replace.Content = string.IsNullOrEmpty(value) ? "添加替换素材" : "替换素材";
			}
		}

		public int No
		{
			get
			{
				return (int)GetValue(NoProperty);
			}
			set
			{
				SetValue(NoProperty, value);
			}
		}

		public ImageSelectorItem ImageItem
		{
			get
			{
				return base.DataContext as ImageSelectorItem;
			}
		}

		private static void OnSourceChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
		{
			ModuleIdeaImage moduleIdeaImage = sender as ModuleIdeaImage;
			if (moduleIdeaImage == null)
			{
				return;
			}
			// An empty or null source clears the picture instead of building a URI, because new
			// Uri on an empty string throws.
			if (string.IsNullOrEmpty(moduleIdeaImage.ImageSource))
			{
				moduleIdeaImage.Image1.Source = null;
				return;
			}
			moduleIdeaImage.Image1.Source = new BitmapImage(new Uri(moduleIdeaImage.ImageSource, UriKind.RelativeOrAbsolute));
		}

		/// <summary>
		/// 构造函数
		/// </summary>
		public ModuleIdeaImage()
		{
			InitializeComponent();
			Init();
		}

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="accountId"></param>
		/// <param name="material"></param>
		public ModuleIdeaImage(long accountId, ImageSelectorItem material)
		{
			InitializeComponent();
			Init();
		}

		/// <summary>
		/// 初始化事件
		/// </summary>
		private void Init()
		{
			Image_Delete.MouseDown += Image_Delete_MouseDown;
			JwButton_Replace.Click += JwButton_Replace_Click;
			Image_Type.MouseDown += Image_Type_MouseDown;
			// Hooked so that each later DataContext change refreshes the status label and rebuilds
			// the bindings.
			base.DataContextChanged += ModuleIdeaImage_DataContextChanged;
		}

		/// <summary>
		/// 更改字体颜色
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ModuleIdeaImage_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
		{
			// AUDITED shows no label, SUBMITTED and REJECTED each get their own text, and any
			// other value, null included, shows 暂不可用.
			string status = (base.DataContext as ImageSelectorItem).Status;
			if (status == "AUDITED")
			{
				Label_Status.Content = "";
			}
			else if (status == "SUBMITTED")
			{
				Label_Status.Content = "[submitted status text]";
			}
			else if (status == "REJECTED")
			{
				Label_Status.Content = "未通过";
			}
			else
			{
				Label_Status.Content = "暂不可用";
			}
			// Reset gets the DataContext that is already set, so its assignment does not change
			// the value and does not raise this handler again.
			Reset(ImageItem);
		}

		/// <summary>
		/// 替换事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void JwButton_Replace_Click(object sender, RoutedEventArgs e)
		{
			ImageSelectorItem imageSelectorItem = base.DataContext as ImageSelectorItem;
			if (imageSelectorItem == null)
			{
				return;
			}
			ModuleImageSelector moduleImageSelector = new ModuleImageSelector();
			moduleImageSelector.GetImageList += GetSelectedImageList;
			// Limits the selector to this item's type and idea; GetSelectedImageList lets it load
			// the images already bound in the group.
			moduleImageSelector.setImageType(imageSelectorItem.Type.ToInt(0), new List<long>
			{
				imageSelectorItem.IdeaId
			});
			// Only SINGLE_PC_BIG shows JwLabel_Pc; every other type shows JwLabel_Mo.
			if (imageSelectorItem.Type == "SINGLE_PC_BIG")
			{
				moduleImageSelector.JwLabel_Pc.Visibility = Visibility.Visible;
				moduleImageSelector.JwLabel_Mo.Visibility = Visibility.Collapsed;
			}
			else
			{
				moduleImageSelector.JwLabel_Pc.Visibility = Visibility.Collapsed;
				moduleImageSelector.JwLabel_Mo.Visibility = Visibility.Visible;
			}
			// Single selection matches the write below, which uses only data[0].
			moduleImageSelector.ListView_ImageItems.SelectionMode = SelectionMode.Single;
			moduleImageSelector.SetAccounts(new List<long>
			{
				imageSelectorItem.AccountId
			}, null);
			// GetAccs is a static hook the host assigns; if it is unset, a null account list is
			// passed.
			moduleImageSelector.SetAccountItems(GetAccs?.Invoke(), 0L);
			// A cancelled dialog leaves the stored image as it is and skips the grid refresh.
			if (!ShellWindow.PopupShowDialog("选择图片", moduleImageSelector, Window.GetWindow(this)))
			{
				return;
			}
			List<ImageItem> data = moduleImageSelector.Result.Data;
			if (data != null && data.Count > 0)
			{
				// Replaces the image behind this item's BindID with the first picked image, then
				// asks the host to reload the grid so the tile shows the stored change.
				BImage.ReplaceImage(imageSelectorItem.AccountId, imageSelectorItem.BindID, data[0]);
				this.RefreshGrid?.Invoke();
			}
		}

		/// <summary>
		/// 获取当前图片组中的图片信息
		/// </summary>
		/// <returns></returns>
		private ObservableCollection<ImageSelectorItem> GetSelectedImageList()
		{
			// Reads the images bound to this item's idea under its account; ImageItem must be
			// non-null here.
			DataReader groupBindImage = BImage.GetGroupBindImage(ImageItem.AccountId, ImageItem.IdeaId);
			ImageSelectorItem item = new ImageSelectorItem();
			ObservableCollection<ImageSelectorItem> observableCollection = new ObservableCollection<ImageSelectorItem>();
			foreach (DataReaderItem item2 in groupBindImage.Read())
			{
				// Inserting at index 0 reverses the reader order, so rows A, B, C come out as C,
				// B, A. IdeaId is copied from this item, not read from the row.
				observableCollection.Insert(0, new ImageSelectorItem
				{
					ImageUrl = (string)item2[ImageSegmentEditor.Url],
					LocalPath = (string)item2[ImageSegmentEditor.ImageLocalpath],
					Desc = Str2Str((string)item2[ImageSegmentEditor.Desc]),
					Status = (string)item2[ImageSegmentEditor.AuditStatus],
					Id = (long)item2[ImageSegmentEditor.SegmentId],
					GroupId = (long)item2[ImageSegmentList.AdgroupId],
					AccountId = (long)item2[PlanList.AccountId],
					Type = (string)item2[ImageSegmentEditor.SegmentType],
					IdeaId = ImageItem.IdeaId,
					BindID = (long)item2[ImageSegmentList.BindId],
					Md5 = (string)item2[ImageSegmentEditor.SegmentSign]
				});
			}
			return observableCollection;
		}

		/// <summary>
		/// 单图片删除事件
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Image_Delete_MouseDown(object sender, MouseButtonEventArgs e)
		{
			// The host removes the tile on DeleteEvent before RefreshGrid asks it to redraw; this
			// control deletes nothing itself.
			this.DeleteEvent?.Invoke(this);
			this.RefreshGrid?.Invoke();
		}

		/// <summary>
		/// 图片预览
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Image_Type_MouseDown(object sender, MouseButtonEventArgs e)
		{
			try
			{
				// Image.Tag carries a local file path, and the file is opened only if it exists;
				// any exception is shown in an error dialog instead of escaping the handler.
				if (sender is Image image && image.Tag != null && File.Exists(image.Tag.ToString()))
				{
					Process.Start(image.Tag.ToString());
				}
			}
			catch (Exception ex)
			{
				DialogBox.Ioc.Error("图片添加预览异常：", ex);
			}
		}

		/// <summary>
		/// 创意描述
		/// </summary>
		/// <param name="description"></param>
		/// <returns></returns>
		private string Str2Str(string description)
		{
			string text = string.Empty;
			// Null, blank, "[]" and the literal text null all give 空.
			if (description == null || description.Trim().Equals("[]") || description.Trim().Equals("") || description.Equals("null"))
			{
				return "空";
			}
			// ["a","b"] splits into ["a" and "b"], which trim to a and b; the loop builds ",a,b"
			// and the final Trim leaves "a,b".
			string[] array = description.Split(',');
			foreach (string text2 in array)
			{
				string text3 = text2.Trim('[', ']', '"');
				text = text + "," + text3;
			}
			text = text.Trim(',');
			return text;
		}

		/// <summary>
		/// 重置按钮状态
		/// </summary>
		/// <param name="material"></param>
		public void Reset(ImageSelectorItem material)
		{
			base.DataContext = material;
			// Binds this control's ImageSource to the ImageSource path of the DataContext, so the
			// item drives the picture through OnSourceChanged.
			SetBinding(ImageSourceProperty, "ImageSource");
			// The caption follows Image1.Source: a null source gives 添加替换素材 and a loaded image
			// gives 替换素材.
			JwButton_Replace.SetBinding(ContentControl.ContentProperty, new Binding
			{
				ElementName = "Image1",
				Path = new PropertyPath("Source", Array.Empty<object>()),
				Converter = new StringToImageReplaceText("添加替换素材", "替换素材")
			});
		}

		static ModuleIdeaImage()
		{
			// ImageSource defaults to an empty string, so a new control shows no picture; No
			// defaults to 1.
			ImageSourceProperty = DependencyProperty.Register("ImageSource", typeof(string), typeof(ModuleIdeaImage), new PropertyMetadata(string.Empty, OnSourceChanged));
			NoProperty = DependencyProperty.Register("No", typeof(int), typeof(ModuleIdeaImage), new PropertyMetadata(1));
		}
	}

	/// <summary>
	/// Turns a null or empty value into the first caption and anything else into the second;
	/// ProvideValue returns the instance itself.
	/// </summary>
	public class StringToImageReplaceText : MarkupExtension, IValueConverter
	{
		private string emptyText;
		private string replaceText;

		public StringToImageReplaceText(string text1, string text2)
		{
			emptyText = text1;
			replaceText = text2;
		}

		public override object ProvideValue(IServiceProvider serviceProvider)
		{
			return this;
		}

		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (value == null || string.IsNullOrEmpty(value.ToString()))
			{
				return emptyText;
			}
			return replaceText;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// Applies the same mapping as Convert.
			return Convert(value, targetType, parameter, culture);
		}
	}
}
