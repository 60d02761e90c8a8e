/*
 * A WPF control that shows one video entry as two images and lets the user preview, replace or
 * delete it. Reset stores the account ids and the ImageItem, tags the first preview image with the
 * item's video address, makes the item the DataContext and binds No, both image sources and both
 * button captions. Clicking a preview opens a local file, or looks up the remote video under the
 * tagged account and opens its address. The replace buttons either hand the work to the host
 * through ReplaceEvent, or open a selector dialog and write the choice into the item. Delete
 * raises DeleteEvent with the control itself.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.QianChuan.Client.Controls.Models;
using Prilarix.QianChuan.Client.Controls.Modules;
using Prilarix.QianChuan.Client.Converter;
using QuaveNor;
using QuaveNor.Feed.Qianchuan;
using VideoFileInfo = QuaveNor.Toutiao.Model.VideoFileInfo;
using BrilaViaKeyType = QuaveNor.Toutiao.BrilaViaKeyType;
using VideoInfo = QuaveNor.Toutiao.Model.VideoInfo;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.QianChuan.Client.Controls
{
	public partial class ImageVideo : UserControl, IImageControl
	{
		/// <summary>
		/// Replaced as a whole by Reset; the empty list made in the constructors only stands in
		/// until then.
		/// </summary>
		private List<long> accountIdList;

		/// <summary>
		/// The item last given to Reset. Image_Look_MouseDown reads its VideoUri when the clicked
		/// tag carries no account id.
		/// </summary>
		private ImageItem currentItem;

		public static readonly DependencyProperty ImageSource1Property;

		public static readonly DependencyProperty ImageSource2Property;

		public static readonly DependencyProperty NoProperty;

		public static readonly DependencyProperty IsMultipleProperty;

		public event Action<IImageControl> DeleteEvent;

		public event Action<int> ReplaceEvent;

		public string ImageSource1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (string)GetValue(ImageSource1Property);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetValue(ImageSource1Property, value);
			}
		}

		public string ImageSource2
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (string)GetValue(ImageSource2Property);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetValue(ImageSource2Property, value);
			}
		}

		public int No
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (int)GetValue(NoProperty);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetValue(NoProperty, value);
			}
		}

		public bool IsMultiple
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (bool)GetValue(IsMultipleProperty);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetValue(IsMultipleProperty, value);
			}
		}

		/// <summary>
		/// Returns null when the DataContext is not an ImageItem, for example before Reset has run.
		/// </summary>
		public ImageItem ImageItem
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.DataContext as ImageItem;
			}
		}

		/// <summary>
		/// InitializeComponent must run first, because BindEvents and Reset reach named elements
		/// that exist only after it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ImageVideo(List<long> accountIds, ImageItem imageItem)
		{
			accountIdList = new List<long>();
			currentItem = new ImageItem();
			InitializeComponent();
			BindEvents();
			currentItem = imageItem;
			Reset(accountIds, imageItem);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ImageVideo()
		{
			accountIdList = new List<long>();
			currentItem = new ImageItem();
			InitializeComponent();
			BindEvents();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void BindEvents()
		{
			Image_Add.MouseDown += Image_Add_MouseDown;
			Image_Delete.MouseDown += Image_Delete_MouseDown;
			JwButton_Replace1.Click += JwButton_Replace1_Click;
			JwButton_Replace2.Click += JwButton_Replace2_Click;
			Image_Look1.MouseDown += Image_Look_MouseDown;
			Image_Look2.MouseDown += Image_Look_MouseDown;
		}

		/// <summary>
		/// Cases are tried in order. First, a tag naming an existing local file is opened through
		/// the shell. Next, a MyUriEx with no account id opens currentItem's video address.
		/// Otherwise the video is looked up by URL under that account's read auth.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Image_Look_MouseDown(object a, MouseButtonEventArgs b)
		{
			try
			{
				Image val = a as Image;
				if (val != null && val.Tag != null && System.IO.File.Exists(val.Tag.ToString()))
				{
					Process.Start(val.Tag.ToString());
					return;
				}
				Image val2 = a as Image;
				if (val2 == null)
				{
					return;
				}
				MyUriEx myUriEx = val2.Tag as MyUriEx;
				if (myUriEx != null && !myUriEx.AccountId.HasValue)
				{
					Process.Start(currentItem.VideoUri.Uri);
					return;
				}
				List<VideoFileInfo> videoMd5Detail = global::QuaveNor.Feed.Qianchuan.File.GetVideoMd5Detail(Auth.GetAuth(EPlatform.Qianchuan, myUriEx.AccountId.Value, DataOperation.Read, 0), BrilaViaKeyType.Url, new object[1] { myUriEx.Uri });
				// An empty or null MD5 lookup ends the click quietly, with nothing opened.
				if (videoMd5Detail == null || videoMd5Detail.Count <= 0)
				{
					return;
				}
				// The first MD5 match's Id filters ListVideo, so at most that one video is
				// fetched.
				long iD = myUriEx.AccountId.Value;
				ReturnArray<VideoInfo> obj = global::QuaveNor.Feed.Qianchuan.File.ListVideo(iD, new FileVideoGet
				{
					AccountId = myUriEx.AccountId.Value,
					Filtering = new FileVideoGetFilter
					{
						video_ids = new string[1] { videoMd5Detail[0].Id }
					}
				});
				// Status 0 counts as success. The fetched address is written back into the tag's
				// Uri before it is opened.
				if (obj != null && ((global::QuaveNor.Return)obj).Status == 0 && obj.Datas.Length > 0)
				{
					((MyUri)myUriEx).Uri = obj.Datas[0].VideoUrl;
					Process.Start(obj.Datas[0].VideoUrl);
				}
			}
			catch (Exception value)
			{
				// Any failure in lookup or launch is logged rather than thrown, so the click never
				// escapes to the UI.
				xlR08Ygu5juhRgswbK.PQRGpcD3fYsWgeWKfe.kOsoBiTul.Error(L19W7yWKaFCBLiGyqI.Alug1yBJKNGtKrmXmb.QGMVo7htPy(8616), value);
			}
		}

		/// <summary>
		/// Does nothing unless the button has a Tag. A subscribed ReplaceEvent takes over entirely
		/// with this control's No, and no dialog opens.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void JwButton_Replace1_Click(object a, RoutedEventArgs b)
		{
			JwButton val = a as JwButton;
			string text;
			if (val == null || val.Tag == null)
			{
				return;
			}
			text = val.Tag.ToString();
			if (text != null)
			{
				if (ReplaceEvent != null)
				{
					ReplaceEvent(No);
					return;
				}
				ImageItem item = base.DataContext as ImageItem;
				if (item == null)
				{
					return;
				}
				ModuleVideoSelector obj = new ModuleVideoSelector
				{
					Width = 600.0,
					Height = 500.0
				};
				// Several videos can be selected, but only the first entry of the result is read
				// below.
				obj.ListView_VideoList.SelectionMode = SelectionMode.Multiple;
				if (!ShellWindow.PopupShowDialog(L19W7yWKaFCBLiGyqI.Alug1yBJKNGtKrmXmb.QGMVo7htPy(8672), obj, Window.GetWindow(this)))
				{
					return;
				}
				List<VideoSelectorItem> data = obj.Result.Data;
				if (data == null || data.Count <= 0)
				{
					return;
				}
				// The selection is applied only when the tag text matches this fixed value. Any
				// other tag leaves the item unchanged.
				if (text == L19W7yWKaFCBLiGyqI.Alug1yBJKNGtKrmXmb.QGMVo7htPy(52))
				{
					item.Image1 = data[0].Image;
					item.image1Name = data[0].VideoName;
					item.VideoUri = (MyUriEx)data[0].VideoFullFile;
					// The video's thumbnail fills the second image only when that is empty, so a
					// second image chosen earlier survives a video replacement.
					if (string.IsNullOrEmpty(item.Image2))
					{
						item.Image2 = data[0].ThumbnailImagePath;
						item.image2Name = data[0].VideoName;
					}
				}
			}
		}

		/// <summary>
		/// Works like the first replace button: a host handler wins. Otherwise a single-select
		/// image dialog sets only the second image and its name.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void JwButton_Replace2_Click(object a, RoutedEventArgs b)
		{
			if (ReplaceEvent != null)
			{
				ReplaceEvent(No);
				return;
			}
			ImageItem item = base.DataContext as ImageItem;
			if (item == null)
			{
				return;
			}
			ModuleImageSelector obj = new ModuleImageSelector
			{
				Width = 600.0,
				Height = 500.0
			};
			obj.ListView_ImageList.SelectionMode = SelectionMode.Single;
			if (ShellWindow.PopupShowDialog(L19W7yWKaFCBLiGyqI.Alug1yBJKNGtKrmXmb.QGMVo7htPy(8684), obj, Window.GetWindow(this)))
			{
				List<ImageSelectorItem> list = obj.Result.Data;
				if (list != null && list.Count > 0)
				{
					item.Image2 = list[0].Image;
					item.image2Name = list[0].ImageName;
				}
			}
		}

		/// <summary>
		/// Passes the control itself so the host can find and remove it. Without a subscriber the
		/// click does nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Image_Delete_MouseDown(object a, MouseButtonEventArgs b)
		{
			if (DeleteEvent != null)
			{
				DeleteEvent(this);
			}
		}

		/// <summary>
		/// Adding follows the same path as replacing the second image.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Image_Add_MouseDown(object a, MouseButtonEventArgs b)
		{
			JwButton_Replace2_Click(a, b);
		}

		/// <summary>
		/// DataContext is set before the three string-path bindings, so they resolve against the
		/// new material. If material is null, the first access to its VideoUri throws before any
		/// state beyond the two fields changes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Reset(List<long> accountIds, ImageItem material)
		{
			accountIdList = accountIds;
			currentItem = material;
			Image_Look1.Tag = material.VideoUri;
			base.DataContext = material;
			SetBinding(NoProperty, L19W7yWKaFCBLiGyqI.Alug1yBJKNGtKrmXmb.QGMVo7htPy(8696));
			SetBinding(ImageSource1Property, L19W7yWKaFCBLiGyqI.Alug1yBJKNGtKrmXmb.QGMVo7htPy(9042));
			SetBinding(ImageSource2Property, L19W7yWKaFCBLiGyqI.Alug1yBJKNGtKrmXmb.QGMVo7htPy(8704));
			// The button caption follows ImageSource1 on the element named ImageVideo_Default.
			// StringToImageReplaceText gets the two caption strings to choose between.
			JwButton_Replace1.SetBinding(ContentControl.ContentProperty, new Binding
			{
				ElementName = "ImageVideo_Default",
				Path = new PropertyPath("ImageSource1", Array.Empty<object>()),
				Converter = new StringToImageReplaceText(L19W7yWKaFCBLiGyqI.Alug1yBJKNGtKrmXmb.QGMVo7htPy(8788), L19W7yWKaFCBLiGyqI.Alug1yBJKNGtKrmXmb.QGMVo7htPy(8800))
			});
			JwButton_Replace2.SetBinding(ContentControl.ContentProperty, new Binding
			{
				ElementName = "ImageVideo_Default",
				Path = new PropertyPath("ImageSource2", Array.Empty<object>()),
				Converter = new StringToImageReplaceText(L19W7yWKaFCBLiGyqI.Alug1yBJKNGtKrmXmb.QGMVo7htPy(8840), L19W7yWKaFCBLiGyqI.Alug1yBJKNGtKrmXmb.QGMVo7htPy(8852))
			});
		}

		/// <summary>
		/// Defaults: empty strings for both image sources, 1 for No and false for IsMultiple, which
		/// apply until Reset binds them.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static ImageVideo()
		{
			ImageSource1Property = DependencyProperty.Register("ImageSource1", typeof(string), typeof(ImageVideo), new PropertyMetadata(string.Empty));
			ImageSource2Property = DependencyProperty.Register("ImageSource2", typeof(string), typeof(ImageVideo), new PropertyMetadata(string.Empty));
			NoProperty = DependencyProperty.Register("No", typeof(int), typeof(ImageVideo), new PropertyMetadata(1));
			IsMultipleProperty = DependencyProperty.Register("IsMultiple", typeof(bool), typeof(ImageVideo), new PropertyMetadata(false));
		}
	}
}
