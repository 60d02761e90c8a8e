/*
 * A popup that lets the user pick images from three tabs: images fetched for the accounts chosen
 * in the combo box, image files in the local material folder, and local files picked through the
 * upload control, which are copied into that folder. SetAccounts records account ids and optional
 * minimum sizes and starts the folder scan, and each change of the account combo starts an account
 * fetch. Both loads run on the thread pool and post their list changes to the UI thread through
 * InvokeHelper.BeginInvoke. The search boxes fill separate filtered collections. GetValue reads
 * the active tab and adds the chosen items to _imageSelectorlItems.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3.Ellanix;
using QuaveNor;
using Microsoft.Win32;
using MFileInfo = QuaveNor.MFileInfo;
// The client's logger (Log.Instance), the Ellanix data manager.
using Log = Prilarix.Control.Log.Log;
using DataManager = Prilarix.Data.V3.Ellanix.DataManager;

namespace Prilarix.KuaiShou.Client.Controls
{
	/// <summary>
	/// 选择图片
	/// </summary>
	public partial class ModuleImageSelector
		: UserControlPopup, IResultFilter<List<ImageSelectorItem>>
	{
		/// <summary>
		/// Account ids passed to SetAccounts. Each call appends to this list, and the whole list is
		/// used to preselect combo entries.
		/// </summary>
		private List<long> _accsIds = new List<long>();

		/// <summary>
		/// Reload counter. Each account reload increments it, and a queued add from an older reload
		/// is dropped once the counter has moved past that reload's number.
		/// </summary>
		private int _accountReloadVersion;

		/// <summary>
		/// 尺寸
		/// </summary>
		private List<System.Windows.Size> _sizes = new List<System.Windows.Size>();

		/// <summary>
		/// 搜索素材账户,
		/// </summary>
		private string videoSearchAccountName = string.Empty;

		/// <summary>
		/// 搜索素材库
		/// </summary>
		private string videoSearchLibName = string.Empty;

		/// <summary>
		/// ImageSelectorItem
		/// </summary>
		private List<ImageSelectorItem> _imageSelectorlItems
			= new List<ImageSelectorItem>();

		#region 已选择图片

		/// <summary>
		/// 账户图片
		/// </summary>
		private ObservableCollection<ImageSelectorItem> _accountFiles
			= new ObservableCollection<ImageSelectorItem>();

		/// <summary>
		/// 账户图片 搜索后的
		/// </summary>
		private ObservableCollection<ImageSelectorItem> _accountFilesFilter
			= new ObservableCollection<ImageSelectorItem>();

		#endregion

		#region 素材库

		/// <summary>
		/// 图片库文件夹
		/// </summary>
		private string _localImageFolder
			= QuaveNor.Config.GetUserMaterialPath(Prilarix.Common.EPlatform.快手, EForderType.图片);

		/// <summary>
		/// 图片库 图片集合
		/// </summary>
		private ObservableCollection<ImageSelectorItem> _libFiles
			= new ObservableCollection<ImageSelectorItem>();

		/// <summary>
		/// 图片库 搜索后的
		/// </summary>
		private ObservableCollection<ImageSelectorItem> _libFilesFilter
			= new ObservableCollection<ImageSelectorItem>();

		#endregion

		public Result<List<ImageSelectorItem>> Result { get; private set; }
			= new Result<List<ImageSelectorItem>>();

		public ModuleImageSelector()
		{
			// InitializeUI must follow InitializeComponent, because the named controls it wires up
			// only exist after the XAML is loaded.
			InitializeComponent();
			InitializeUI();
		}

		/// <summary>
		/// 初始化UI
		/// </summary>
		private void InitializeUI()
		{
			try
			{
				// Combo items are keyed by the account id as a string, which is the form
				// SetSelectedByKey is later given.
				var tspList = new List<JwComboBoxItem>();
				foreach (var item in AppConfig.AccountList)
				{
					var jwitem = new JwComboBoxItem()
					{
						Key = item.Aid.ToString(),
						Value = item.AName + "(" + item.Aid + ")",
						Tag = item
					};
					tspList.Add(jwitem);
				}
				JwComboBox_AccList.ItemsSource = tspList;
				JwTextBoxSearch_Acct.TextChanged += JwTextBoxSearch_Acct_TextChanged; ;
				JwTextBoxSearch_Lib.TextChanged += JwTextBoxSearch_Lib_TextChanged;
				ListView_ImageList.SelectionChanged += ListView_ImageList_SelectionChanged;
				ListView_LibImageList.SelectionChanged += ListView_LibImageList_SelectionChanged;
				JwComboBox_AccList.SelectionChanged += JwComboBox_AccList_SelectionChanged;
				MySelectMaterial.AddButtonText = "素材上传";
				MySelectMaterial.AddButtonToolTip = "从本地上传素材文件到平台";
				MySelectMaterial.JwLabel_StyleType.Visibility = System.Windows.Visibility.Visible;
				// The upload control gets four callbacks: the extension and file-size check, the
				// pixel-size check, the path lookup and the file dialog.
				MySelectMaterial.CheckMaterialFile = CheckMaterialFile;
				MySelectMaterial.ReCheckMaterialFile = ReCheckMaterialFile;
				MySelectMaterial.GetImagePath = GetImagePath;
				MySelectMaterial.SelectMaterialFile = SelectMaterialFile;
			}
			catch (Exception ex)
			{
				// Errors are logged and swallowed, so a failure partway leaves the handlers after
				// the failing step unwired.
				Log.Instance.Error("初始化界面错误", ex);
			}
		}

		/// <summary>
		/// 设置账户与尺寸
		/// </summary>
		/// <param name="_accsIds"></param>
		/// <param name="sizes"></param>
		public void SetAccounts(List<long> _accsIds, List<System.Windows.Size> sizes = null)
		{
			// A null or empty id list leaves the current combo selection alone.
			if (_accsIds != null && _accsIds.Count > 0)
			{
				this._accsIds.AddRange(_accsIds);
				JwComboBox_AccList.SetSelectedByKey(this._accsIds.Select(c => c.ToString()).ToArray());
			}
			if (sizes != null)
				_sizes.AddRange(sizes);
			// The folder scan runs on every call. With no sizes given, every readable image passes
			// the size filter.
			ReloadLibUI();
		}

		private void ReloadUI()
		{
			ThreadPoolHelper.Work(ReloadUIEvent, "刷新界面");
		}

		private void ReloadLibUI()
		{
			ThreadPoolHelper.Work(ReloadLibUIEvent, "");
		}

		private List<string> SelectMaterialFile()
		{
			try
			{
				// Opens in the folder last remembered for slot 0, or on the Desktop if that folder
				// no longer exists.
				string initialDirectory = DataManager.Methods.GetOpenPathEvent(0);
				var fileDialog = new System.Windows.Forms.OpenFileDialog
				{
					InitialDirectory = System.IO.Directory.Exists(initialDirectory) ? initialDirectory : Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
					Multiselect = true,
					Filter = "图片(*.jpg;*.png)|*.jpg;*.png",
				};
				// Cancelling the dialog returns null rather than an empty list.
				if (fileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					string[] fileNames = fileDialog.FileNames;
					if (fileNames.Length != 0)
					{
						// Remembers the folder of the first picked file for the next dialog.
						DataManager.Methods.SetOpenPathEvent(Path.GetDirectoryName(fileNames[0]), 0);
					}
					return fileNames.ToList();
				}
				return null;
			}
			catch (Exception ex)
			{
				Log.Instance.Error("选择素材视频文件 错误", ex);
				return null;
			}
		}

		private string GetImagePath(MFileInfo a)
		{
			return a.FilePath;
		}

		private bool CheckMaterialFile(QuaveNor.MFileInfo fileInfo)
		{
			// The extension is lowercased first, so ".JPG" passes. A wrong extension is rejected
			// without a message, but an oversized file shows one.
			var extension = fileInfo.Extension.ToLower();
			if (!extension.Equals(".jpg") && !extension.Equals(".png"))
			{
				return false;
			}
			// 2097152 is 2 × 1024 × 1024 bytes. A file of 2,097,152 bytes passes, and one of
			// 2,097,153 bytes is rejected.
			if (fileInfo.Length > 2097152L)
			{
				JwMessageBox.Show("文件不能超过2M");
				return false;
			}
			return true;
		}

		private bool ReCheckMaterialFile(System.Windows.Media.Imaging.BitmapImage a)
		{
			// Either side below 540 rejects the image: 540×1000 passes, while 539×2000 fails.
			if (a.PixelWidth < 540 || a.PixelHeight < 540)
			{
				JwMessageBox.Show(string.Format($"图片尺寸必须大于等于540*540"));
				return false;
			}

			return true;
		}

		private void JwComboBox_AccList_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
		{
			ReloadUI();
		}

		private void ListView_LibImageList_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
		{
			Label_LibCount.Number = ListView_LibImageList.SelectedItems.Count;
		}

		private void ListView_ImageList_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
		{
			Label_Count.Number = ListView_ImageList.SelectedItems.Count;
		}

		private void JwTextBoxSearch_Lib_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
		{
			// The filter is rebuilt from scratch on each keystroke. Because the loop walks
			// backwards, the filtered list shows matches in reverse order of _libFiles. Contains
			// is case-sensitive.
			_libFilesFilter.Clear();
			videoSearchLibName = JwTextBoxSearch_Lib.Text.Trim();
			if (!string.IsNullOrEmpty(videoSearchLibName))
			{
				for (var i = _libFiles.Count - 1; i >= 0; i--)
				{
					if (_libFiles[i].ImageName.Contains(videoSearchLibName))
					{
						_libFilesFilter.Add(_libFiles[i]);
					}
				}
				ListView_LibImageList.ItemsSource = _libFilesFilter;
			}
			else
			{
				ListView_LibImageList.ItemsSource = _libFiles;
			}
			// Total follows whatever the list currently shows, filtered or not.
			Label_LibCount.Total = ListView_LibImageList.Items.Count;
		}

		private void JwTextBoxSearch_Acct_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
		{
			// ReloadUIEvent also calls this handler with null arguments to reapply the search
			// after a reload. The handler never reads sender or e, so this is allowed.
			_accountFilesFilter.Clear();

			videoSearchAccountName = JwTextBoxSearch_Acct.Text.Trim();
			if (!string.IsNullOrEmpty(videoSearchAccountName))
			{
				for (var i = _accountFiles.Count - 1; i >= 0; i--)
				{
					if (_accountFiles[i].ImageName.Contains(videoSearchAccountName))
					{
						_accountFilesFilter.Add(_accountFiles[i]);
					}
				}
				ListView_ImageList.ItemsSource = _accountFilesFilter;
			}
			else
			{
				ListView_ImageList.ItemsSource = _accountFiles;
			}
			Label_Count.Total = ListView_ImageList.Items.Count;
		}

		/// <summary>
		/// 查询
		/// </summary>
		/// <returns></returns>
		public override IResult ResultFilter()
		{
			return GetValue();
		}

		/// <summary>
		/// 获取结果
		/// </summary>
		/// <returns></returns>
		public Result<List<ImageSelectorItem>> GetValue()
		{
			try
			{
				// Tab 0 is account images, tab 1 is the local library and tab 2 is the upload tab.
				if (JwTabControl_Image.SelectedIndex == 1)
				{
					var items2 = ListView_LibImageList.SelectedItems;
					if (items2 == null || items2.Count == 0)
					{
						return Result.Fail("请选择图片");
					}

					foreach (var item in items2)
					{
						(item as ImageSelectorItem).ImageName = CommonConst.OriginalMaterial;
						this._imageSelectorlItems.Add(item as ImageSelectorItem);
					}
				}
				else if (JwTabControl_Image.SelectedIndex == 0)
				{
					var items = ListView_ImageList.SelectedItems;
					if (items == null || items.Count == 0)
					{
						return Result.Fail("请选择图片");
					}

					foreach (var item in items)
					{
						this._imageSelectorlItems.Add(item as ImageSelectorItem);
					}
				}
				else if (JwTabControl_Image.SelectedIndex == 2)
				{
					var fileInfos = MySelectMaterial.GetValue();
					if (fileInfos == null || fileInfos.Count == 0)
					{
						return Result.Fail("请选择图片");
					}

					var uploadItems = new List<MUploadMaterialToLibraryItem>();
					foreach (var item in fileInfos)
					{
						string imageFolder = SDK.Config.GetUserMaterialPath(Prilarix.Common.EPlatform.快手, EForderType.图片);
						string ext = item.MaterialExtension;
						// Only the target name changes from .png to .jpg. File.Copy writes the
						// bytes unchanged.
						if (".png".Equals(ext))
						{
							ext = ".jpg";
						}

						// The target is named by the file's MD5, so identical content maps to one
						// file, and a file that already exists is not copied again.
						string destFileName = imageFolder + @"\" + item.MaterialMd5 + ext;
						item.DestMaterialFile = destFileName;
						if (!System.IO.File.Exists(destFileName))
						{
							System.IO.File.Copy(item.MaterialFile, destFileName, true);
						}

						uploadItems.Add(new MUploadMaterialToLibraryItem(item));
					}

					foreach (var item in uploadItems)
					{
						// An image that cannot be loaded is skipped without any message.
						var img = ImageHelper.GetBitmapImage(item.MaterialItem.DestMaterialFile);
						if (img == null)
						{
							continue;
						}

						// An image passes if it meets at least one size. With sizes 600×600 and
						// 1000×500, a 1200×550 image fails the first (550 < 600) but passes the
						// second.
						if (this._sizes != null && this._sizes.Count > 0)
						{
							bool ssc = false;
							foreach (var size2 in this._sizes)
							{
								if (img.PixelWidth >= size2.Width && img.PixelHeight >= size2.Height)
								{
									ssc = true;
									break;
								}

							}
							if (!ssc)
							{
								continue;
							}
						}
						this._imageSelectorlItems.Add(new ImageSelectorItem
						{
							Image = item.MaterialItem.DestMaterialFile,
							Height = MyConvert.ToInt(img.PixelHeight.ToString(), 0),
							Width = MyConvert.ToInt(img.PixelWidth.ToString(), 0),
							Md5 = MyMD5.GetFileMD5(item.MaterialItem.DestMaterialFile),
							ImageName = CommonConst.OriginalMaterial
						});
					}
				}

				// On the upload tab, an empty list after size filtering still returns success.
				if (JwTabControl_Image.SelectedIndex != 2 && this._imageSelectorlItems.Count == 0)
				{
					return Result.Fail("请选择图片");
				}

				// The result wraps the shared field list itself, and the list keeps any items
				// added by earlier calls.
				return Result.Success(this._imageSelectorlItems);
			}
			catch (Exception ex)
			{
				// Any exception, including a failed copy, is logged and reported as a failed
				// upload.
				Log.Instance.Error("上传素材错误", ex);
				return Result.Fail("选中文件上传失败");
			}
		}

		public void SetValue(List<ImageSelectorItem> data)
		{
		}

		/// <summary>
		/// 异步加载
		/// </summary>
		private void ReloadUIEvent()
		{
			// The version is taken before the clear is queued. Adds are checked against it on the
			// UI thread, so items from a superseded reload are not mixed in.
			int version = System.Threading.Interlocked.Increment(ref _accountReloadVersion);
			InvokeHelper.BeginInvoke(ListView_ImageList, () =>
			{
				_accountFiles.Clear();
			});

			// The selected keys are read from the pool thread. Each account is fetched in turn,
			// one at a time.
			foreach (long accsId in JwComboBox_AccList.GetSelectedKeys<long>())
			{
				var tsp = QuaveNor.Feed.Kuaishou.Image.ImageList(accsId);
				// A failed status or null data skips that account without any message.
				if (tsp.Status == EStatus.Success && tsp.Datas != null)
				{
					foreach (QuaveNor.Kuaishou.Model.ImageFileInfo item in tsp.Datas)
					{
						var imageSelector = new ImageSelectorItem
						{
							AccountId = accsId,
							Image = item.FullFile,
							Height = item.Height,
							Md5 = item.Md5,
							ImageName = item.ImageToken,
							Width = Convert.ToInt32(item.Width)
						};
						if (this._sizes != null && this._sizes.Count > 0)
						{
							bool ssc = false;
							foreach (var size2 in this._sizes)
							{
								// Width and height from the fetched data are compared directly
								// with each required size. An item passes if it meets any one of
								// them.
								if (item.Width >= size2.Width && item.Height >= size2.Height)
								{
									ssc = true;
									break;
								}
							}
							if (ssc)
							{
								InvokeHelper.BeginInvoke(ListView_ImageList, () =>
								{
									if (version == System.Threading.Volatile.Read(ref _accountReloadVersion))
										_accountFiles.Add(imageSelector);
								});
							}

						}
						else
						{
							InvokeHelper.BeginInvoke(ListView_ImageList, () =>
							{
								if (version == System.Threading.Volatile.Read(ref _accountReloadVersion))
									_accountFiles.Add(imageSelector);
							});
						}
					}
				}
			}

			// The final UI step binds the list, shows the empty panel when nothing was added, sets
			// the total and reapplies any active search text.
			InvokeHelper.BeginInvoke(ListView_ImageList, () =>
			{
				ListView_ImageList.ItemsSource = _accountFiles;
				if (_accountFiles.Count == 0)
				{
					StackPanel_DataEmpty.Visibility = System.Windows.Visibility.Visible;
				}
				else
				{
					StackPanel_DataEmpty.Visibility = System.Windows.Visibility.Hidden;
				}
				Label_Count.Total = _accountFiles.Count;
				if (!string.IsNullOrEmpty(videoSearchAccountName))
				{
					JwTextBoxSearch_Acct_TextChanged(null, null);
				}
			});
		}

		/// <summary>
		/// 异步加载图片库
		/// </summary>
		private void ReloadLibUIEvent()
		{
			// If the folder is missing, the method returns before the clear, so the earlier
			// library list stays on screen.
			if (!Directory.Exists(_localImageFolder))
			{
				return;
			}
			InvokeHelper.BeginInvoke(ListView_LibImageList, () =>
			{
				_libFiles.Clear();
				ListView_LibImageList.ItemsSource = _libFiles;
			});

			// Every file in the folder is read, whatever its extension. Files that are not images
			// drop out when loading returns null or throws.
			var tsp = Directory.GetFiles(_localImageFolder, "*.*");
			if (tsp == null || tsp.Length == 0)
			{
				return;
			}

			foreach (var item in tsp)
			{
				try
				{
					var ImageProperties = ImageHelper.GetBitmapImage(item);
					if (ImageProperties == null)
					{
						continue;
					}

					if (this._sizes != null && this._sizes.Count > 0)
					{
						bool ssc = false;
						foreach (var size2 in this._sizes)
						{
							if (ImageProperties.PixelWidth >= size2.Width && ImageProperties.PixelHeight >= size2.Height)
							{
								ssc = true;
								break;
							}
						}
						if (!ssc)
						{
							continue;
						}
					}

					var imageSelectorItem = new ImageSelectorItem
					{
						Image = item,
						Height = MyConvert.ToInt(ImageProperties.PixelHeight.ToString(), 0),
						Width = MyConvert.ToInt(ImageProperties.PixelWidth.ToString(), 0),
						Md5 = MyMD5.GetFileMD5(item)
					};
					// Each item is posted to the UI thread on its own, and the total is updated
					// after every add.
					InvokeHelper.BeginInvoke(ListView_LibImageList, () =>
					{
						_libFiles.Add(imageSelectorItem);
						Label_LibCount.Total = _libFiles.Count;
					});
				}
				catch (Exception ex)
				{
					// A failure on one file is logged and the scan moves on to the next file.
					Log.Instance.Error("读取视频库错误", ex);
				}
			}
		}
	}
}
