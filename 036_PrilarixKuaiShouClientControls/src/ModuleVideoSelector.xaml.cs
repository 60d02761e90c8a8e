/*
 * Lets the user pick Kuaishou videos from one of three tabs and hands the picks back as a result
 * list. Tab 0 lists videos fetched for each selected account. Tab 1 lists mp4 files in the user's
 * video library folder. Tab 2 takes new files through MySelectMaterial and copies them into that
 * folder. SetAccounts is the entry call: it records the orientation and size rules that CheckSize
 * applies, selects accounts in the account box, and starts the library scan; a selection change in
 * the account box starts the account load, and both loads run on pool threads that push items to
 * the UI through InvokeHelper.BeginInvoke. GetValue, reached through ResultFilter, gathers the
 * selection from the active tab into SelectVideos.
 */
using Prilarix.Common;
using Prilarix.Control;
using QuaveNor;
using QuaveNor.Feed.Kuaishou;
using QuaveNor.Feed.Kuaishou.Model;
using MediaInfoDotNet;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Forms;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using QuaveNor.Ellanix.V4;
using static QuaveNor.Ellanix.V4.Account;
// As the client's other material screens: the material folders' Config, the platform, the log holder, the Kuaishou video file.
using Config = QuaveNor.Config;
using EPlatform = Prilarix.Common.EPlatform;
using LogManager = Prilarix.KuaiShou.Client.LogHelper;
using VideoFileInfo = QuaveNor.Kuaishou.Model.VideoFileInfo;

namespace Prilarix.KuaiShou.Client.Controls
{
	///<summary>
	/// ModuleVideoSelector.xaml 的交互逻辑
	///</summary>
	public partial class ModuleVideoSelector : UserControlPopup, IResultFilter<List<VideoSelectorItem>>
	{
		/// <summary>
		/// Account ids passed to SetAccounts; they are only appended, so repeated calls accumulate.
		/// </summary>
		List<long> accsIds = new List<long>();

		/// <summary>
		/// Minimum width/height pairs from SetAccounts; when the list is empty CheckSize applies no
		/// size rule.
		/// </summary>
		List<System.Windows.Size> sizeLimits = new List<System.Windows.Size>();
		/// <summary>
		/// Last trimmed account-tab search text; LoadVideo reruns the search after a reload only
		/// when this is not empty.
		/// </summary>
		string searchKey = string.Empty;

		string searchKey_lib = string.Empty;

		/// <summary>
		/// Account-tab type filter key; 0 means no filter, otherwise it is compared with the item's
		/// Style cast to int.
		/// </summary>
		int materialStyle = 0;

		int materialStyle_lib = 0;

		/// <summary>
		/// Items gathered by GetValue and upload and returned as the result; this control appends
		/// to it and never clears it.
		/// </summary>
		List<VideoSelectorItem> SelectVideos { get; set; } = new List<VideoSelectorItem>();

		/// <summary>
		/// Full list for the account tab; searchVideos holds the filtered subset shown while a
		/// search text or type filter is active.
		/// </summary>
		ObservableCollection<VideoSelectorItem> videos = new ObservableCollection<VideoSelectorItem>();

		ObservableCollection<VideoSelectorItem> searchVideos = new ObservableCollection<VideoSelectorItem>();

		/// <summary>
		/// Library folder scanned by _LoadVideo, and the target of upload copies and generated
		/// thumbnails.
		/// </summary>
		string PHOTO_PATH = Config.GetUserMaterialPath(EPlatform.快手, EForderType.视频库);

		/// <summary>
		/// Full list for the library tab; localSearchVideos holds the subset shown while a library
		/// filter is active.
		/// </summary>
		ObservableCollection<VideoSelectorItem> localVideos = new ObservableCollection<VideoSelectorItem>();

		ObservableCollection<VideoSelectorItem> localSearchVideos = new ObservableCollection<VideoSelectorItem>();

		/// <summary>
		/// Orientation rule from SetAccounts: true means horizontal, false means vertical, and null
		/// accepts either.
		/// </summary>
		bool? isHorizontal = null;

		/// <summary>
		/// 选择视频控件构造
		/// </summary>
		public ModuleVideoSelector()
		{
			// InitializeComponent must run first, because InitCustomComponents uses the controls
			// named in the XAML.
			InitializeComponent();
			InitCustomComponents();
		}

		/// <summary>
		/// 初始化
		/// </summary>
		void InitCustomComponents()
		{
			try
			{
				// Each account becomes an entry keyed by its Aid text, which is the key
				// SetAccounts selects by and LoadVideo reads back as long.
				List<JwComboBoxItem> accItems = new List<JwComboBoxItem>();
				foreach (var a in AppConfig.AccountList)
				{
					JwComboBoxItem jci = new JwComboBoxItem
					{
						Key = a.Aid.ToString(),
						Value = a.AName + $"【{a.Aid}】",
						Tag = a
					};
					accItems.Add(jci);
				}

				JwComboBox_AccList.ItemsSource = accItems;

				JwTextBoxSearch_Acct.TextChanged += JwTextBoxSearch_Acct_TextChanged;
				JwTextBoxSearch_Lib.TextChanged += JwTextBoxSearch_Lib_TextChanged;
				ListView_VideoList.SelectionChanged += ListView_VideoList_SelectionChanged;
				ListView_LibVideoList.SelectionChanged += ListView_LibVideoList_SelectionChanged;
				JwComboBox_AccList.SelectionChanged += JwComboBox_AccList_SelectionChanged;
				JwComboBox_MaterialType_Acct.SelectionChanged += JwComboBox_MaterialType_Acct_SelectionChanged;
				JwComboBox_MaterialType_Lib.SelectionChanged += JwComboBox_MaterialType_Lib_SelectionChanged;

				MySelectMaterial.AddButtonText = "选择视频";
				MySelectMaterial.AddButtonToolTip = "选择视频可上传，可选多个视频同时上传，可选择不同视频格式（推荐MP4），选中可直接设置其视频素材。";
				MySelectMaterial.JwLabel_StyleType.Content = "当前窗口可选素材类型：";
				MySelectMaterial.JwLabel_StyleType.Visibility = Visibility.Visible;
				// MySelectMaterial calls these hooks: to filter files by extension and size, then
				// by pixel size, to make a thumbnail, and to open the file dialog.
				MySelectMaterial.CheckMaterialFile = checkMaterialEvent;
				MySelectMaterial.ReCheckMaterialFile = reCheckMaterialEvent;
				MySelectMaterial.GetImagePath = getImagePathEvent;
				MySelectMaterial.SelectMaterialFile = selectMaterialEvent;
			}
			catch (Exception ex)
			{
				LogManager.APP.Error("初始化", ex);
			}
		}

		/// <summary>
		/// 搜索视频
		/// </summary>
		void SearchVideo()
		{
			// The filtered list is rebuilt from scratch on each call.
			searchVideos.Clear();
			searchKey = JwTextBoxSearch_Acct.Text.Trim();

			materialStyle = JwComboBox_MaterialType_Acct.GetSelectedKey<int>();

			if (!string.IsNullOrEmpty(searchKey) || materialStyle != 0)
			{
				// Walking backwards and inserting at index 0 keeps the matches in the same order
				// as in videos.
				for (int i = videos.Count - 1; i >= 0; i--)
				{
					if (materialStyle == 0 || ((int)videos[i].Style == materialStyle))
					{
						// An empty key matches every item, so the type filter works on its own;
						// the text is matched against either the name or the PhotoId with
						// string.Contains, which is case-sensitive.
						if (string.IsNullOrEmpty(searchKey) || videos[i].VideoName.Contains(searchKey) || videos[i].PhotoId.Contains(searchKey))
						{
							searchVideos.Insert(0, videos[i]);
						}
					}
				}

				ListView_VideoList.ItemsSource = searchVideos;
			}
			else
			{
				ListView_VideoList.ItemsSource = videos;
			}

			Label_Count.Total = ListView_VideoList.Items.Count;
		}

		/// <summary>
		/// 设置账户
		/// 与sizes二选1，但都为null时就是自定义添加视频
		/// </summary>
		/// <param name="_accsIds"></param>
		/// <param name="_isHorizontal">传true为横屏，传false为竖屏，null为都支持</param>
		/// <param name="sizes">限制长宽</param>
		public void SetAccounts(List<long> _accsIds, bool? _isHorizontal, List<System.Windows.Size> sizes = null)
		{
			// Without size limits, both type boxes and the library search box are hidden.
			if (sizes == null)
			{
				JwComboBox_MaterialType_Acct.Visibility = Visibility.Collapsed;
				JwComboBox_MaterialType_Lib.Visibility = Visibility.Collapsed;
				JwTextBoxSearch_Lib.Visibility = Visibility.Hidden;
			}
			isHorizontal = _isHorizontal;
			if (_accsIds != null && _accsIds.Count > 0)
			{
				accsIds.AddRange(_accsIds);
				JwComboBox_AccList.SetSelectedByKey(accsIds.Select(c => c.ToString()).ToArray());
			}
			if (sizes != null)
			{
				sizeLimits.AddRange(sizes);
			}
			// Work starts the library scan only; the account tab loads through the account box's
			// selection handler.
			Work();
		}

		/// <summary>
		/// 加载视频
		/// </summary>
		void _StartLoadVideo()
		{
			ThreadPoolHelper.Work(LoadVideo, "加载视频");
		}

		/// <summary>
		/// 线程加载视频
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		void Work()
		{
			ThreadPoolHelper.Work(_LoadVideo, "");
		}

		/// <summary>
		/// 检查视频显示问题
		/// </summary>
		/// <param name="a"></param>
		/// <returns></returns>
		bool CheckSize(VideoSelectorItem a, bool IsLib = false)
		{
			// Orientation check. Example: with isHorizontal true, a 1920×1080 video passes and is
			// marked Horizontal, while a 1000×600 video passes only with IsLib true, which drops
			// the 1280×720 minimum and keeps only width > height. A square video never passes once
			// an orientation is set.
			bool accReturn = false;

			if (this.isHorizontal != null)
			{
				if ((bool)this.isHorizontal)
				{
					if (a.Width > a.Height && a.Width >= 1280 && a.Height >= 720 || (IsLib && a.Width > a.Height))
					{
						accReturn = true;
						a.Style = EIdeaMaterialType.Horizontal;
					}
				}
				else
				{
					if (a.Height > a.Width && a.Width >= 720 && a.Height >= 1280 || (IsLib && a.Height > a.Width))
					{
						accReturn = true;
						a.Style = EIdeaMaterialType.Vertical;
					}
				}
			}
			else
			{
				// With no orientation rule, every item passes this half and its Style is left as
				// it was.
				accReturn = true;
			}

			bool libReturn = false;
			if (sizeLimits != null && sizeLimits.Count > 0)
			{
				libReturn = false;
				// The first limit that is met wins: a limit width of exactly 720 marks Vertical,
				// and any other width marks Horizontal, overwriting the Style set above. Example:
				// with limits [720×1280, 1280×720], a 1920×1080 video fails the first limit (1080
				// < 1280), meets the second, and becomes Horizontal.
				foreach (var a1 in sizeLimits)
				{
					if (a.Width >= a1.Width && a.Height >= a1.Height)
					{
						if (a1.Width == 720)
						{
							a.Style = EIdeaMaterialType.Vertical;
						}
						else
						{
							a.Style = EIdeaMaterialType.Horizontal;
						}
						libReturn = true;
						break;
					}
				}
			}
			else
			{
				libReturn = true;
			}
			// Both the orientation half and the size half must hold.
			return accReturn & libReturn;
		}

		/// <summary>
		/// 选择本地视频库视频
		/// </summary>
		/// <returns></returns>
		List<string> selectMaterialEvent()
		{
			try
			{
				// The last opened folder is kept under slot 0; if that folder no longer exists,
				// the dialog opens on the Desktop.
				var openpath = Prilarix.Data.V3.Ellanix.DataManager.Methods.GetOpenPathEvent(0);

				var dialog = new OpenFileDialog
				{
					InitialDirectory = Directory.Exists(openpath) ? openpath : System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop),
					Multiselect = true,
					Filter = "视频文件(*.mp4)|*.mp4"
				};
				if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					if (dialog.FileNames.Length > 0)
					{
						// The folder of the first chosen file is stored for the next dialog.
						Prilarix.Data.V3.Ellanix.DataManager.Methods.SetOpenPathEvent(Path.GetDirectoryName(dialog.FileNames[0]), 0);
					}
					return dialog.FileNames.ToList();
				}
				// A null return means the dialog was cancelled or failed.
				return null;
			}
			catch (Exception ex)
			{
				LogManager.APP.Error("选择视频", ex);
				return null;
			}
		}

		/// <summary>
		/// 创建缩略图
		/// </summary>
		/// <param name="a"></param>
		/// <returns></returns>
		string getImagePathEvent(MFileInfo a)
		{
			Bitmap bitmap = MaterialHelper.GetThumbnail(a.FilePath);
			// The thumbnail is named after the file's MD5 and saved in the library folder. When
			// this MD5 matches the one upload uses, the jpg sits beside the copied video under the
			// same base name, which is where getImagePath looks for it.
			string text = Path.Combine(Config.GetUserMaterialPath(EPlatform.快手, EForderType.视频库), a.MD5 + ".jpg");
			MaterialHelper.SaveBitmap(bitmap, text, System.Drawing.Imaging.ImageFormat.Jpeg);
			return text;
		}

		/// <summary>
		/// 检查视频格式及大小
		/// </summary>
		/// <param name="a"></param>
		/// <returns></returns>
		bool checkMaterialEvent(MFileInfo a)
		{
			// The extension is lowercased before the comparison, so .MP4 is also accepted.
			if (!a.Extension.ToLower().Equals(".mp4"))
			{
				return false;
			}
			//素材上限 100MB
			if (a.Length >= (int)(104857600u))
			{
				JwMessageBox.Show("视频大小不能超过100MB");
				return false;
			}
			return true;
		}

		/// <summary>
		/// 检查视频宽高
		/// </summary>
		/// <param name="a"></param>
		/// <returns></returns>
		bool reCheckMaterialEvent(BitmapImage a)
		{
			// Rejects square frames, vertical frames smaller than 720×1280, and horizontal frames
			// smaller than 1280×720. Example: 1080×1920 passes, while 720×1000 fails because it is
			// vertical with a height under 1280.
			if (a.PixelHeight == a.PixelWidth || (a.PixelHeight > a.PixelWidth && (a.PixelWidth < 720 || a.PixelHeight < 1280)) || (a.PixelHeight < a.PixelWidth && (a.PixelWidth < 1280 || a.PixelHeight < 720)))
			{
				JwMessageBox.Show("视频尺寸不符合要求：竖版需不小于720×1280，横版需不小于1280×720");
				return false;
			}
			return true;
		}

		/// <summary>
		/// 上传
		/// </summary>
		/// <param name="a"></param>
		[HandleProcessCorruptedStateExceptions]
		void upload(List<MSelectMaterialItem> a)
		{
			List<MUploadMaterialToLibraryItem> source = new List<MUploadMaterialToLibraryItem>();
			foreach (MSelectMaterialItem item in a)
			{
				// The copy is named by MD5 plus extension, so the same content is copied only once
				// and an existing copy is left in place.
				string destFileName = Config.GetUserMaterialPath(EPlatform.快手, EForderType.视频库) + "\\" + item.MaterialMd5 + item.MaterialExtension;
				item.DestMaterialFile = destFileName;
				if (!File.Exists(destFileName))
				{
					File.Copy(item.MaterialFile, destFileName, overwrite: true);
				}
				source.Add(new MUploadMaterialToLibraryItem(item));
			}
			foreach (MUploadMaterialToLibraryItem item2 in source)
			{
				MediaFile mediaFile = null;
				try
				{
					// Dimensions come from the first video stream; a width smaller than the height
					// gives Vertical, otherwise Horizontal, so a square counts as Horizontal. A
					// file whose read throws is logged and left out of SelectVideos, but its copy
					// stays in the folder.
					mediaFile = new MediaFile(item2.MaterialItem.DestMaterialFile);
					SelectVideos.Add(new VideoSelectorItem
					{
						VideoFullFile = item2.MaterialItem.DestMaterialFile,
						VideoUri = item2.MaterialItem.DestMaterialFile,
						Md5 = item2.MaterialItem.MaterialMd5,
						Height = mediaFile.Video[0].Height,
						Width = mediaFile.Video[0].Width,
						Style = mediaFile.Video[0].Width < mediaFile.Video[0].Height ? EIdeaMaterialType.Vertical : EIdeaMaterialType.Horizontal,
						ThumbnailImagePath = item2.MaterialItem.ImagePath
					});
				}
				catch (Exception ex)
				{
					LogManager.APP.Error("upload", ex);
				}
				finally
				{
					// Disposing in finally releases the media file even when reading it throws.
					mediaFile?.Dispose();
				}
			}
		}

		/// <summary>
		/// 快手账户选择
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void JwComboBox_AccList_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
		{
			// Any change to the account selection reloads the account tab on a pool thread.
			_StartLoadVideo();
		}

		/// <summary>
		/// 本地库选择视频
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void ListView_LibVideoList_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
		{
			Label_LibCount.Number = ListView_LibVideoList.SelectedItems.Count;
		}

		/// <summary>
		/// 快手账户选择视频
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void ListView_VideoList_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
		{
			Label_Count.Number = ListView_VideoList.SelectedItems.Count;
		}

		/// <summary>
		/// 本地库搜索视频
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void JwTextBoxSearch_Lib_TextChanged(object sender, TextChangedEventArgs e)
		{
			// The text search is rebuilt from localVideos by name only and ignores the library
			// type filter; the type filter's handler likewise ignores the text.
			localSearchVideos.Clear();
			searchKey_lib = JwTextBoxSearch_Lib.Text.Trim();

			if (!string.IsNullOrEmpty(searchKey_lib))
			{
				// Walking backwards and using Add lists the matches in reverse order of
				// localVideos; items with a null name never match.
				for (int i = localVideos.Count - 1; i >= 0; i--)
				{
					if (localVideos[i].VideoName != null && localVideos[i].VideoName.Contains(searchKey_lib))
					{
						localSearchVideos.Add(localVideos[i]);
					}
				}

				ListView_LibVideoList.ItemsSource = localSearchVideos;
			}
			else
			{
				ListView_LibVideoList.ItemsSource = localVideos;
			}

			Label_LibCount.Total = ListView_LibVideoList.Items.Count;
		}

		/// <summary>
		/// 快手账户搜索视频
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void JwTextBoxSearch_Acct_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
		{
			SearchVideo();
		}

		/// <summary>
		/// 变更快手账户
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void JwComboBox_MaterialType_Acct_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
		{
			SearchVideo();
		}

		/// <summary>
		/// 变更库视频类型
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void JwComboBox_MaterialType_Lib_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
		{
			localSearchVideos.Clear();
			materialStyle_lib = JwComboBox_MaterialType_Lib.GetSelectedKey<int>();

			// Key 0 shows the full library list.
			if (materialStyle_lib != 0)
			{
				for (int i = localVideos.Count - 1; i >= 0; i--)
				{
					if ((int)localVideos[i].Style == materialStyle_lib)
					{
						localSearchVideos.Add(localVideos[i]);
					}
				}

				ListView_LibVideoList.ItemsSource = localSearchVideos;
			}
			else
			{
				ListView_LibVideoList.ItemsSource = localVideos;
			}

			Label_LibCount.Total = ListView_LibVideoList.Items.Count;
		}

		/// <summary>
		/// 获取路径
		/// </summary>
		/// <param name="path"></param>
		/// <returns></returns>
		string getImagePath(string path)
		{
			try
			{
				//不存在视频文件
				if (!File.Exists(path))
				{
					// Callers test the result with IsNullOrEmpty, so a null here (video missing)
					// and the empty string below (no thumbnail) both mean skip.
					return null;
				}

				// The thumbnail path is the video path with its extension swapped: ...\abc.mp4
				// becomes ...\abc.jpg.
				var info = new FileInfo(path).FullName;
				var dirpath = info.Substring(0, info.LastIndexOf("."));
				dirpath += ".jpg";

				//不存在缩略图
				if (!File.Exists(dirpath))
				{
					return string.Empty;
				}

				return dirpath;
			}
			catch (Exception ex)
			{
				LogManager.APP.Error("获取路径出错", ex);
				return null;
			}
		}

		#region OverideMethod

		/// <summary>
		/// GetValue and SetValue both call Success on this same instance.
		/// </summary>
		public Result<List<VideoSelectorItem>> Result { get; private set; } = new Result<List<VideoSelectorItem>>();

		/// <summary>
		/// 回传结果
		/// </summary>
		/// <returns></returns>
		public override IResult ResultFilter()
		{
			return GetValue();
		}

		/// <summary>
		/// 选择结果
		/// </summary>
		/// <returns></returns>
		public Result<List<VideoSelectorItem>> GetValue()
		{
			try
			{
				// The tab index picks the source: 0 is the account list, 1 the library, and 2 the
				// upload tab.
				if (JwTabControl_Video.SelectedIndex == 1)
				{
					var selectItems = ListView_LibVideoList.SelectedItems;
					if (selectItems == null || selectItems.Count == 0)
					{
						return this.Result.Fail("请选择视频");
					}
					foreach (var item in selectItems)
					{
						// Items are added with an as cast and are not checked for null.
						SelectVideos.Add(item as VideoSelectorItem);
					}
				}
				else if (JwTabControl_Video.SelectedIndex == 0)
				{
					var selectItems2 = ListView_VideoList.SelectedItems;
					if (selectItems2 == null || selectItems2.Count == 0)
					{
						return this.Result.Fail("请选择视频");
					}
					foreach (var item2 in selectItems2)
					{
						SelectVideos.Add(item2 as VideoSelectorItem);
					}
				}
				else if (JwTabControl_Video.SelectedIndex == 2)
				{
					List<MSelectMaterialItem> value = MySelectMaterial.GetValue();
					if (value == null || value.Count == 0)
					{
						return this.Result.Fail("请选择要上传的视频");
					}
					// upload adds its items to SelectVideos itself.
					upload(value);
				}

				// The count check is skipped for tab 2, so success is returned there even if no
				// uploaded file produced an item.
				if (JwTabControl_Video.SelectedIndex != 2 && SelectVideos.Count == 0)
				{
					return this.Result.Fail("请选择视频");
				}
				return this.Result.Success(SelectVideos);
			}
			catch (Exception ex)
			{
				LogManager.APP.Error("快手选择视频", ex);
				// Any exception is logged and turned into a failed result.
				return this.Result.Fail("选择视频失败");
			}
		}

		/// <summary>
		/// 设置结果
		/// </summary>
		/// <param name="data"></param>
		public void SetValue(List<VideoSelectorItem> data)
		{
			this.Result.Success(data);
		}

		#endregion OverideMethod

		/// <summary>
		/// 加载视频
		/// </summary>
		void LoadVideo()
		{
			// Runs on a pool thread: changes to the collection bound to the list are queued to the
			// list's thread, while the account requests run on the worker.
			InvokeHelper.BeginInvoke(ListView_VideoList, delegate
			{
				videos.Clear();
			}, "");
			foreach (long select_long in JwComboBox_AccList.GetSelectedKeys<long>())
			{
				// One request per selected account, made one after another; a failed status or
				// null data skips that account without a message.
				ReturnArray<VideoFileInfo> _returnArray = Video.VideoList(select_long, null);
				if (_returnArray.Status == EStatus.成功 && _returnArray.Datas != null)
				{
					foreach (VideoFileInfo video in _returnArray.Datas)
					{
						VideoSelectorItem videoSelector = new VideoSelectorItem
						{
							AccountId = select_long,
							PhotoId = video.Id,
							VideoUri = video.FullFile,
							ThumbnailImagePath = video.ThumbnailImagePath,
							Height = video.Height,
							Md5 = video.Md5,
							VideoName = video.Name,
							Width = video.Width
						};

						// Without IsLib, CheckSize applies the full 1280×720 or 720×1280 minimums
						// and may set Style.
						if (CheckSize(videoSelector))
						{
							InvokeHelper.BeginInvoke(ListView_VideoList, delegate
							{
								videos.Add(videoSelector);
							}, "");
						}
					}
				}
			}

			// Queued after every add, so ItemsSource, the empty-data panel and the total reflect
			// the whole load.
			InvokeHelper.BeginInvoke(ListView_VideoList, delegate
			{
				ListView_VideoList.ItemsSource = videos;
				if (videos.Count == 0)
				{
					StackPanel_DataEmpty.Visibility = Visibility.Visible;
				}
				else
				{
					StackPanel_DataEmpty.Visibility = Visibility.Collapsed;
				}
				Label_Count.Total = videos.Count;

				// Reapplies the account-tab filter after the reload, but only when search text is
				// present; a type filter without text is not reapplied here.
				if (!String.IsNullOrEmpty(searchKey))
				{
					JwTextBoxSearch_Acct_TextChanged(null, null);
				}
			}, "");
		}

		/// <summary>
		/// 加载本地素材库
		/// </summary>
		void _LoadVideo()
		{
			// With no library folder nothing is loaded and the lists stay as they are.
			if (!Directory.Exists(PHOTO_PATH))
			{
				return;
			}

			localVideos.Clear();

			InvokeHelper.BeginInvoke(ListView_LibVideoList, delegate
			{
				ListView_LibVideoList.ItemsSource = localVideos;
				// The library type box is hidden during the scan and shown again at the end; the
				// early return below for an empty folder leaves it hidden.
				JwComboBox_MaterialType_Lib.Visibility = Visibility.Hidden;
			}, "");

			var files = Directory.GetFiles(PHOTO_PATH, "*.mp4");
			if (files == null || files.Length == 0)
			{
				return;
			}

			foreach (var file in files)
			{
				MediaFile mediaFile = null;
				try
				{
					mediaFile = new MediaFile(file);
					// Files without both a video and an audio stream are skipped.
					if (mediaFile.Video == null || mediaFile.Video.Count == 0 || mediaFile.Audio == null || mediaFile.Audio.Count == 0)
					{
						continue;
					}

					// Files whose first video stream has a bit rate below 1000000 are skipped.
					if (mediaFile.Video[0].BitRate < 1000000)
					{
						continue;
					}

					// Files without a matching .jpg thumbnail beside them are skipped.
					var imagePath = getImagePath(file);
					if (string.IsNullOrEmpty(imagePath))
					{
						continue;
					}

					// Width and height go through MyConvert.ToInt with 0 as the fallback, and the
					// MD5 is computed by reading each file.
					VideoSelectorItem videoSelector = new VideoSelectorItem
					{
						VideoUri = file,
						ThumbnailImagePath = imagePath,
						Height = Prilarix.Common.MyConvert.ToInt(mediaFile.Video[0].Height.ToString("."), 0),
						Width = Prilarix.Common.MyConvert.ToInt(mediaFile.Video[0].Width.ToString("."), 0),
						Md5 = MyMD5.GetFileMD5(file)
					};

					// IsLib true relaxes the minimum sizes, keeping only the orientation and the
					// size limits.
					if (!CheckSize(videoSelector, true))
					{
						continue;
					}

					InvokeHelper.BeginInvoke(ListView_LibVideoList, delegate
					{
						localVideos.Add(videoSelector);
						// The total is updated with each added item, so the count grows while the
						// scan runs.
						Label_LibCount.Total = localVideos.Count;
					}, "");
				}
				catch (Exception ex)
				{
					LogManager.APP.Error("获取视频素材库中出错", ex);
				}
				finally
				{
					mediaFile?.Dispose();
				}
			}

			// Shows the library type box again once every file has been handled.
			InvokeHelper.BeginInvoke(JwComboBox_MaterialType_Lib, delegate
			{
				JwComboBox_MaterialType_Lib.Visibility = Visibility.Visible;
			}, "");
		}
	}
}
