/*
 * Presents a popup for picking images from five tabs: per-account images from a database, image
 * files in the local material folder, files dropped or chosen for upload, a recent-use list kept
 * in a text file, and covers fetched for a video. Three last-in-first-out task queues do the
 * loading for the account, local and recent tabs off the UI thread, and push results back through
 * invoke helpers. ResetTask restarts a load, and all queues are cleared when the host window
 * closes. Callers set the video id, the accounts with allowed sizes, and the multiple-of-three
 * rule, then GetValue gathers and checks the current tab's selection, records it as recent and
 * returns a Result.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Helper;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using QuaveNor.Thumbnail;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using MyLIFOTaskQueue = Prilarix.ExControl.Models.ExLIFOTaskQueue;
using ThreadPoolHelper = Prilarix.LanmeNia.ThreadPoolHelper;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.HuiChuan.Client.Controls
{
	public partial class ModuleImageSelector : UserControlPopup, IResultFilter<List<ImageSelectorItem>>
	{
		/// <summary>
		/// Rebuilt as a new list on every local-queue run, then bound to ListView_ImageItems.
		/// </summary>
		private List<ImageSelectorItem> _localItems;

		/// <summary>
		/// Text file with one image path per line, read by the recent queue.
		/// </summary>
		private string _recentRecordPath;

		/// <summary>
		/// MD5 keys of files already in the upload list, with the MD5 also stored as the value,
		/// used to skip duplicates when adding; the remove handler deletes a key so that file can
		/// be added again.
		/// </summary>
		private Dictionary<string, string> _addedMd5s;

		/// <summary>
		/// Set by SetAccounts. Used to preselect accounts in the combo box and to request covers
		/// for each account.
		/// </summary>
		private List<long> _accountIds;

		/// <summary>
		/// Width and height pairs an image must match exactly; null or empty turns the size filter
		/// off in the account, local and recent loaders.
		/// </summary>
		private List<QuaveNor.Thumbnail.Size> _allowedSizes;

		/// <summary>
		/// Cover size filter and style label source; while empty, every cover passes and
		/// SetStyleType returns early.
		/// </summary>
		private List<System.Windows.Size> _coverSizes;

		/// <summary>
		/// Each queue wraps one loader delegate; loops inside it poll TaskCancel so that a
		/// restarted or cleared run stops early.
		/// </summary>
		private MyLIFOTaskQueue _accountImageQueue;

		private MyLIFOTaskQueue _localImageQueue;

		private MyLIFOTaskQueue _recentImageQueue;

		/// <summary>
		/// When true, GetValue rejects a selection whose count is not a multiple of three, e.g. 4
		/// fails and 6 passes.
		/// </summary>
		private bool _requireMultipleOfThree;

		/// <summary>
		/// Zero means no video is set, so LoadVideoCovers fetches nothing.
		/// </summary>
		private long _videoId;

		/// <summary>
		/// When non-empty after covers load, the account search handler is run again.
		/// </summary>
		private string _coverSearchText;

		/// <summary>
		/// One Result instance reused by GetValue and SetValue through its Fail and Success calls.
		/// </summary>
		private Result<List<ImageSelectorItem>> _result;

		/// <summary>
		/// Once it holds a real image, index 0 is an IsAdd placeholder. A list holding only that
		/// placeholder is cleared by UpdateUploadPanel.
		/// </summary>
		private ObservableCollection<ImageSelectorItem> _uploadItems;

		public Result<List<ImageSelectorItem>> Result
		{
			get
			{
			   return _result;
			}
			private set
			{
				_result = value;
			}
		}

		/// <summary>
		/// Fields are set before InitializeComponent, and queues are built after it, because
		/// InitializeQueues wires handlers to named elements that InitializeComponent creates.
		/// </summary>
		public ModuleImageSelector()
		{
			_coverSizes = new List<System.Windows.Size>();
			_coverSearchText = string.Empty;
			_recentRecordPath = AppConfig.GetRecentRecordPath(EForderType.Material);
			_addedMd5s = new Dictionary<string, string>();
			_uploadItems = new ObservableCollection<ImageSelectorItem>();
			_localItems = new List<ImageSelectorItem>();
			_result = new Result<List<ImageSelectorItem>>();
			InitializeComponent();
			InitializeQueues();
		}

		/// <summary>
		/// Builds the three loaders and subscribes the control's event handlers; only the queues
		/// start work, when ResetTask is called on them.
		/// </summary>
		private void InitializeQueues()
		{
			_accountImageQueue = new MyLIFOTaskQueue((TaskQueueState task_queue_state) =>
			{
				try
				{
					// Filled inside the invoke delegate because the text box belongs to the UI
					// thread; the query below reads it after Invoke returns.
					string _SearchImageTitle4 = null;
					QuaveNor.Helpers.InvokeHelper.Invoke(delegate
					{
						ListView_ImageList.ItemsSource = null;
						_SearchImageTitle4 = searchImageSource.Text.Trim();
						StackPanel_SyncRecommendedGenerating.Visibility = Visibility.Visible;
						StackPanel_Empty.Visibility = Visibility.Collapsed;
					}, null, true, DispatcherPriority.Normal);
					GC.Collect();
					List<long> selectedKeys = selectAccount.GetSelectedKeys<long>();
					string userMaterialPathEvent = Prilarix.Data.V3.Huichuan.DataManager.Methods.GetUserMaterialPathEvent(EPlatform.Custom, EForderType.Material);
					List<ImageSelectorItem> list = new List<ImageSelectorItem>();
					// Runs one query per selected account, each against the database index that
					// DBKeyHelper.GetDBIndex gives for that account.
					foreach (long item in selectedKeys)
					{
						if (task_queue_state.TaskCancel)
						{
							return;
						}
						Command command = Prilarix.Data.V3.HuiChuan.MaterialUploadImage.Select(Prilarix.Data.V3.HuiChuan.ImagesMd5.MD5, Prilarix.Data.V3.HuiChuan.ImagesMd5.Extension, Prilarix.Data.V3.HuiChuan.MaterialUploadImage.Id, Prilarix.Data.V3.HuiChuan.MaterialUploadImage.Name, Prilarix.Data.V3.HuiChuan.MaterialUploadImage.Width, Prilarix.Data.V3.HuiChuan.MaterialUploadImage.Height, Prilarix.Data.V3.HuiChuan.MaterialUploadImage.Size, Prilarix.Data.V3.HuiChuan.MaterialUploadImage.HcImageUrl);
						// The search text is wrapped in % on both sides, e.g. "cat" becomes
						// "%cat%"; an empty search starts from an empty WhereBuilder.
						command.WhereBuilder = ((!string.IsNullOrEmpty(_SearchImageTitle4)) ? (Prilarix.Data.V3.HuiChuan.MaterialUploadImage.Name * ("%" + _SearchImageTitle4 + "%")) : new WhereBuilder());
						// Each allowed width and height pair is ORed into a size clause, one
						// pair at a time, and that clause is ANDed onto the where clause.
						WhereBuilder sizeWhere = null;
						// E.g. sizes 640x360 and 720x1280 give (Width=640 AND Height=360) OR
						// (Width=720 AND Height=1280); with no sizes, sizeWhere stays null and no
						// size condition is added.
						foreach (QuaveNor.Thumbnail.Size size2 in _allowedSizes ?? new List<QuaveNor.Thumbnail.Size>())
						{
							WhereBuilder whereBuilder = Prilarix.Data.V3.HuiChuan.MaterialUploadImage.Width == size2.Width;
							whereBuilder.And(Prilarix.Data.V3.HuiChuan.MaterialUploadImage.Height == size2.Height);
							if (sizeWhere == null)
							{
								sizeWhere = whereBuilder;
							}
							else
							{
								sizeWhere.Or(whereBuilder);
							}
						}
						if (sizeWhere != null)
						{
							command.WhereBuilder.And(sizeWhere);
						}
						var dataReader = command.ExecuteDataReader(DBKeyHelper.GetDBIndex(item));
						foreach (DataReaderItem item2 in dataReader.Read())
						{
							if (task_queue_state.TaskCancel)
							{
								return;
							}
							// The local path is the material folder plus MD5 and extension, so an
							// image is found by its hash, matching how AddImageFile names its
							// copies.
							string text = (string)item2[Prilarix.Data.V3.HuiChuan.ImagesMd5.MD5];
							string str = (string)item2[Prilarix.Data.V3.HuiChuan.ImagesMd5.Extension];
							ImageSelectorItem item1 = new ImageSelectorItem
							{
								Plat = EPlatform.Custom,
								AccountId = item,
								ImageId = (string)item2[Prilarix.Data.V3.HuiChuan.MaterialUploadImage.Id],
								Md5 = text,
								Height = MyConvert.ToInt((string)item2[Prilarix.Data.V3.HuiChuan.MaterialUploadImage.Height]),
								Width = MyConvert.ToInt((string)item2[Prilarix.Data.V3.HuiChuan.MaterialUploadImage.Width]),
								Image = Path.Combine(userMaterialPathEvent, text + "." + str),
								ImageUrl = item2[Prilarix.Data.V3.HuiChuan.MaterialUploadImage.HcImageUrl].ToString(),
								ImageName = (string)item2[Prilarix.Data.V3.HuiChuan.MaterialUploadImage.Name]
							};
							list.Add(item1);
						}
					}
					// The results are bound on the UI thread, and the empty panel shows only when
					// no account returned a row.
					QuaveNor.Helpers.InvokeHelper.Invoke(delegate
					{
						ListView_ImageList.ItemsSource = list;
						StackPanel_SyncRecommendedGenerating.Visibility = Visibility.Collapsed;
						StackPanel_Empty.Visibility = ((list.Count == 0) ? Visibility.Visible : Visibility.Collapsed);
					}, null, true, DispatcherPriority.Normal);
				}
				catch (Exception ex)
				{
					XiaoluClientClass.Private.WriteLog.Error(Languages.Get("Module.ImageSelector.Start.Log.1225"), ex);
				}
			});
			_localImageQueue = new MyLIFOTaskQueue(delegate(TaskQueueState task_queue_state)
			{
				try
				{
					string _SearchImageTitle = null;
					QuaveNor.Helpers.InvokeHelper.Invoke(delegate
					{
						_SearchImageTitle = searchImageLoad.Text.Trim();
						StackPanel_Generating.Visibility = Visibility.Visible;
						ListView_ImageItems.ItemsSource = null;
					}, null, true, DispatcherPriority.Normal);
					// True when there is no search text, so every file passes the name check.
					bool flag = string.IsNullOrEmpty(_SearchImageTitle);
					bool hasSizeVerify = _allowedSizes != null && _allowedSizes.Count > 0;
					_localItems = new List<ImageSelectorItem>();
					GC.Collect();
					string userMaterialPath = QuaveNor.Config.GetUserMaterialPath(EPlatform.Custom, EForderType.Material);
					if (Directory.Exists(userMaterialPath))
					{
						DirectoryInfo directoryInfo = new DirectoryInfo(userMaterialPath);
						foreach (FileInfo item in directoryInfo.EnumerateFiles())
						{
							if (task_queue_state.TaskCancel)
							{
								return;
							}
							// Files whose extension contains ".png" or ".PNG" are left out. All
							// others are measured with GetImageSize, whatever their type.
							if (!item.Extension.Contains(".png") && !item.Extension.Contains(".PNG"))
							{
								QuaveNor.Thumbnail.Size x = MaterialHelper.GetImageSize(item.FullName);
								// The name up to the first dot, e.g. "abc" for "abc.def.jpg",
								// serves as both Md5 and ImageName; the search match is a
								// case-sensitive Contains on it.
								string text = item.Name.Split('.')[0];
								if (!flag && !text.Contains(_SearchImageTitle))
								{
									continue;
								}
								if (hasSizeVerify && !_allowedSizes.Exist((QuaveNor.Thumbnail.Size v) => x.Width == v.Width && x.Height == v.Height))
								{
									continue;
								}
								ImageSelectorItem item2 = new ImageSelectorItem
								{
									Image = item.FullName,
									Height = x.Height,
									Width = x.Width,
									Md5 = text,
									ImageName = text
								};
								_localItems.Add(item2);
							}
						}
						// The list is bound only when the material folder exists.
						Prilarix.Control.InvokeHelper.Invoke(ListView_ImageItems, delegate
						{
							ListView_ImageItems.ItemsSource = _localItems;
							if (_localItems.Count > 0)
							{
								StackPanel_DatasEmpty.Visibility = Visibility.Collapsed;
							}
							else
							{
								StackPanel_DatasEmpty.Visibility = Visibility.Visible;
							}
							StackPanel_Generating.Visibility = Visibility.Collapsed;
						});
					}
				}
				catch (Exception ex)
				{
					XiaoluClientClass.Private.WriteLog.Error(Languages.Get("Module.ImageSelector.Start.Log.1225"), ex);
				}
			});
			_recentImageQueue = new MyLIFOTaskQueue(delegate(TaskQueueState task_queue_state)
			{
				try
				{
					// Without a recent file this run does nothing.
					if (File.Exists(_recentRecordPath))
					{
						QuaveNor.Helpers.InvokeHelper.Invoke(delegate
						{
							ListView_RecentImageList.ItemsSource = null;
						}, null, true, DispatcherPriority.Normal);
						GC.Collect();
						List<ImageSelectorItem> itemsSource = new List<ImageSelectorItem>();
						// The recent file holds one image path per line, appended by GetValue.
						// Lines are read newest first.
						foreach (string item in File.ReadLines(_recentRecordPath).Reverse())
						{
							if (task_queue_state.TaskCancel)
							{
								return;
							}
							QuaveNor.Thumbnail.Size image = MaterialHelper.GetImageSize(item);
							// A null or empty size list accepts every recorded image.
							if (_allowedSizes == null || _allowedSizes.Count <= 0 || _allowedSizes.Exist((QuaveNor.Thumbnail.Size v) => v.Width == image.Width && v.Height == image.Height))
							{
								string imageName = Path.GetFileNameWithoutExtension(item);
								ImageSelectorItem item2 = new ImageSelectorItem
								{
									Image = item,
									Height = MyConvert.ToInt(image.Height.ToString()),
									Width = MyConvert.ToInt(image.Width.ToString()),
									Md5 = MyMD5.GetFileMD5(item),
									ImageName = imageName
								};
								itemsSource.Add(item2);
								// Stops after 50 accepted entries. Entries rejected by size do not
								// count toward the limit.
								if (itemsSource.Count >= 50)
								{
									break;
								}
							}
						}
						GC.Collect();
						QuaveNor.Helpers.InvokeHelper.Invoke(delegate
						{
							ListView_RecentImageList.ItemsSource = itemsSource;
						}, ListView_RecentImageList, true, DispatcherPriority.Normal);
					}
				}
				catch (Exception ex)
				{
					XiaoluClientClass.Private.WriteLog.Error(Languages.Get("Module.ImageSelector.Start.Log.1225"), ex);
				}
			});
			((ButtonBase)JwButton_Select2).Click += OnSelectFilesClick;
			MyItemsControl.Drop += OnDrop;
			MyItemsControl.DragEnter += OnDragEnter;
			MyStackPanel.Drop += OnDrop;
			MyStackPanel.DragEnter += OnDragEnter;
			((TextBoxBase)searchImageSource).TextChanged += new TextChangedEventHandler(OnAccountSearchTextChanged);
			((TextBoxBase)searchImageLoad).TextChanged += OnLocalSearchTextChanged;
			((Selector)selectAccount).SelectionChanged += OnAccountSelectionChanged;
			((Selector)JwTabControl_Image).SelectionChanged += OnTabSelectionChanged;
			// The window is looked up on Loaded because Window.GetWindow returns null before the
			// control is placed in a window.
			Loaded += OnLoaded;
		}

		private void OnLoaded(object sender, RoutedEventArgs e)
		{
			Window window = Window.GetWindow(this);
			if (window != null)
			{
				window.Closed += OnWindowClosed;
			}
		}

		/// <summary>
		/// Clearing the queues when the host window closes ends pending loads, so they stop
		/// touching the control's lists afterward.
		/// </summary>
		private void OnWindowClosed(object sender, EventArgs e)
		{
			_accountImageQueue.ClearTask();
			_localImageQueue.ClearTask();
			_recentImageQueue.ClearTask();
			GC.Collect();
		}

		/// <summary>
		/// SelectionChanged is a routed event, so selection changes in inner list views and the
		/// combo box bubble here too. The OriginalSource check keeps only the tab control's own
		/// changes.
		/// </summary>
		private void OnTabSelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			try
			{
				if (e == null || e.OriginalSource == null || !(e.OriginalSource is Prilarix.Control.JwTabControl))
				{
					return;
				}
				int selectedIndex = JwTabControl_Image.SelectedIndex;
				ListView_ImageList.ItemsSource = null;
				ListView_ImageItems.ItemsSource = null;
				ListView_RecentImageList.ItemsSource = null;
				ListView_CoverList.ItemsSource = null;
				GC.Collect();
				// Tab indexes map as 0 account images, 1 local folder, 3 recent, 4 video covers;
				// tab 2 is the upload list, which keeps its items and starts no load.
				switch (selectedIndex)
				{
				case 0:
					_accountImageQueue.ResetTask();
					break;
				case 1:
					_localImageQueue.ResetTask();
					break;
				case 3:
					_recentImageQueue.ResetTask();
					break;
				case 4:
					LoadVideoCovers();
					break;
				}
			}
			catch (Exception ex)
			{
				XiaoluClientClass.Private.WriteLog.Error(Languages.Get("Module.ImageSelector.Generate.Log.1655"), ex);
			}
		}

		internal void SetRequireMultipleOfThree(bool a)
		{
			_requireMultipleOfThree = a;
		}

		private void OnAccountSelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			_accountImageQueue?.ResetTask();
		}

		private void OnLocalSearchTextChanged(object sender, TextChangedEventArgs e)
		{
		}

		/// <summary>
		/// Restarts the account load so that the query uses the new search text.
		/// </summary>
		private void OnAccountSearchTextChanged(object sender, TextChangedEventArgs e)
		{
			_accountImageQueue?.ResetTask();
		}

		/// <summary>
		/// A null accountIds or sizes keeps the previous value. The stored account ids are used
		/// below to select the accounts in the combo box.
		/// </summary>
		public void SetAccounts(List<long> accountIds, List<QuaveNor.Thumbnail.Size> sizes = null)
		{
			// Fills the account combo box, reselects the stored ids, loads covers, then restarts
			// all three loaders so they use the new accounts and sizes.
			try
			{
				if (accountIds != null)
				{
					_accountIds = accountIds;
				}
				if (sizes != null)
				{
					_allowedSizes = sizes;
				}
				selectAccount.SetDataSource(from v in AccountUtil.GetAccountIdAndName()
				                            select new JwComboBoxItem(v));
				// Keys are matched as strings, e.g. account 42 selects key "42".
				selectAccount.SetSelectedByKey((_accountIds ?? new List<long>()).Select((long v) => v.ToString()).ToArray());
				LoadVideoCovers();
				_accountImageQueue?.ResetTask();
				_localImageQueue?.ResetTask();
				_recentImageQueue?.ResetTask();
			}
			catch (Exception ex)
			{
				XiaoluClientClass.Private.WriteLog.Error(Languages.Get("Module.ImageSelector.Start.Log.1225"), ex);
			}
		}

		/// <summary>
		/// Runs on ThreadPoolHelper.Work and fetches covers for _videoId from every stored account,
		/// caching each image file on disk. It binds the covers that pass the _coverSizes filter.
		/// </summary>
		private void LoadVideoCovers()
		{
			try
			{
				ThreadPoolHelper.Work(delegate
				{
					try
					{
						QuaveNor.Helpers.InvokeHelper.Invoke(delegate
						{
							StackPanel_CoverGenerating.Visibility = Visibility.Visible;
							ListView_CoverList.ItemsSource = null;
						}, null, true, DispatcherPriority.Normal);
						GC.Collect();
						if (_videoId != 0L)
						{
							// Covers are cached in a video_covers subfolder named by fingerprint
							// and extension. A file is downloaded only when it is absent, so later
							// loads reuse it.
							string sourceDirName = Path.Combine(QuaveNor.Config.GetUserMaterialPath(EPlatform.Custom, EForderType.Material), "video_covers");
							if (!string.IsNullOrEmpty(sourceDirName) && !Directory.Exists(sourceDirName))
							{
								Directory.CreateDirectory(sourceDirName);
							}
							List<ImageSelectorItem> _Source = new List<ImageSelectorItem>();
							foreach (long accountId in _accountIds)
							{
								// One request per account, each asking for the single current
								// video id.
								ReturnArray<McVideoCover> videoCovers = Material.GetVideoCovers(accountId, new long[] { _videoId });
								if (videoCovers.Status == EStatus.Success && videoCovers.Datas != null)
								{
									McVideoCover[] datas = videoCovers.Datas;
									foreach (McVideoCover itemImage in datas)
									{
										string text = Path.Combine(sourceDirName, itemImage.Fingerprint + "." + itemImage.Extension);
										if (!File.Exists(text))
										{
											MyRequest.GetDown(new Prilarix.Common.Progress(""), itemImage.InnerUrl, Encoding.UTF8, text, null);
										}
										if (_coverSizes == null || _coverSizes.Count <= 0 || _coverSizes.Exist((System.Windows.Size v) => v.Width == itemImage.Width && v.Height == itemImage.Height))
										{
											ImageSelectorItem item = new ImageSelectorItem
											{
												Image = text,
												Height = itemImage.Height,
												Md5 = itemImage.Fingerprint,
												ImageName = itemImage.Name,
												SimpleImageName = ((itemImage.Name.Length > 12) ? (itemImage.Name.Substring(0, 12) + "...") : itemImage.Name),
												Width = itemImage.Width
											};
											_Source.Add(item);
										}
									}
								}
							}
							GC.Collect();
							// BeginInvoke queues the UI update without waiting for it, so the
							// worker finishes right after posting.
							QuaveNor.Helpers.InvokeHelper.BeginInvoke(delegate
							{
								ListView_CoverList.ItemsSource = _Source;
								StackPanel_CoverGenerating.Visibility = Visibility.Collapsed;
								StackPanel_DataEmpty.Visibility = ((_Source.Count == 0) ? Visibility.Visible : Visibility.Collapsed);
								if (!string.IsNullOrEmpty(_coverSearchText))
								{
									OnAccountSearchTextChanged(null, null);
								}
							}, ListView_CoverList, true, DispatcherPriority.Normal);
						}
					}
					catch (Exception ex)
					{
						XiaoluClientClass.Private.WriteLog.Error(Languages.Get("Module.ImageSelector.Start.Log.1683"), ex);
					}
				}, "SetContent");
			}
			catch (Exception ex)
			{
				XiaoluClientClass.Private.WriteLog.Error(Languages.Get("Module.ImageSelector.Start.Log.1683"), ex);
			}
		}

		/// <summary>
		/// Only stores the id and returns it. Covers load on the next SetAccounts call or when tab
		/// 4 is selected, so call this first.
		/// </summary>
		public long SetCoverContent(long videoId)
		{
			return _videoId = videoId;
		}

		/// <summary>
		/// File drags show the Link effect. Any other data is refused.
		/// </summary>
		private void OnDragEnter(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				e.Effects = DragDropEffects.Link;
			}
			else
			{
				e.Effects = DragDropEffects.None;
			}
		}

		private void OnDrop(object sender, DragEventArgs e)
		{
			Array array = (Array)e.Data.GetData(DataFormats.FileDrop);
			if (array != null && array.Length != 0)
			{
				for (int i = 0; i < array.Length; i++)
				{
					string text = array.GetValue(i).ToString();
					if (!File.Exists(text))
					{
						return;
					}
					QuaveNor.Ellanix.Cloud.MFileInfo fileInfo = QuaveNor.Ellanix.Cloud.GetFileInfo(text);
					if (_addedMd5s.ContainsKey(fileInfo.MD5))
					{
						return;
					}
					// Lower-casing lets ".JPG" pass. ".jpeg" matches none of the three accepted
					// extensions.
					string value = fileInfo.Extension.ToLower();
					if (value.Equals(".png") || value.Equals(".gif") || value.Equals(".jpg"))
					{
						AddImageFile(text);
					}
				}
			}
		}

		private void OnSelectFilesClick(object sender, RoutedEventArgs e)
		{
			Prilarix.Data.V3.Ellanix.DataMethods huiChuanDataMethods = new Prilarix.Data.V3.Ellanix.DataMethods();
			try
			{
				// Opens at the desktop unless a folder saved by an earlier selection is available.
				System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog
				{
					InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
					Multiselect = true,
					Filter = "Image(*.png,*.gif,*.jpg)|*.png;*.gif;*.jpg;"
				};
				string openPathEvent = huiChuanDataMethods.GetOpenPathEvent();
				if (!string.IsNullOrEmpty(openPathEvent))
				{
					openFileDialog.InitialDirectory = openPathEvent;
				}
				if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					// The folder is cut at the last backslash of the first file, e.g.
					// C:\pics\a.png gives C:\pics, and is saved as the next starting folder.
					string directoryPath = openFileDialog.FileName.Substring(0, openFileDialog.FileName.LastIndexOf("\\"));
					if (!string.IsNullOrEmpty(directoryPath))
					{
						huiChuanDataMethods.SetOpenPathEvent(directoryPath);
					}
					_addedMd5s.Clear();
					string[] fileNames = openFileDialog.FileNames;
					foreach (string text in fileNames)
					{
						AddImageFile(text);
					}
				}
			}
			catch (Exception ex)
			{
				XiaoluClientClass.Private.WriteLog.Error(Languages.Get("Control.Choice_Image.Btn_Select.Click.Log.834"), ex);
			}
		}

		/// <summary>
		/// The clicked button's Tag carries the item. Removing its MD5 lets the same file be added
		/// again later.
		/// </summary>
		private void OnRemoveImageClick(object sender, RoutedEventArgs e)
		{
			try
			{
				JwButtonImage jwButtonImage = sender as JwButtonImage;
				if (jwButtonImage == null)
				{
					return;
				}
				ImageSelectorItem imageSelectorItem = jwButtonImage.Tag as ImageSelectorItem;
				if (imageSelectorItem == null)
				{
					return;
				}
				_addedMd5s.Remove(imageSelectorItem.Md5);
				_uploadItems.Remove(imageSelectorItem);
				UpdateUploadPanel();
			}
			catch (Exception ex)
			{
				XiaoluClientClass.Private.WriteLog.Error(Languages.Get("Module.ImageSelector.Remove.Log.844"), ex);
			}
		}

		/// <summary>
		/// Copies the file into the material folder as MD5 plus extension, so identical content is
		/// stored once. It then adds it to the upload list only if the copy's size matches an
		/// allowed size.
		/// </summary>
		private void AddImageFile(string filePath)
		{
			QuaveNor.Ellanix.Cloud.MFileInfo fileInfo = QuaveNor.Ellanix.Cloud.GetFileInfo(filePath);
			if (fileInfo != null && !_addedMd5s.ContainsKey(fileInfo.MD5))
			{
				string text = Path.Combine(QuaveNor.Config.GetUserMaterialPath(EPlatform.Custom, EForderType.Material), fileInfo.MD5 + fileInfo.Extension);
				if (!File.Exists(text))
				{
					File.Copy(fileInfo.FilePath, text);
				}
				// Measured on the copy. A file that fails the size check stays in the material
				// folder, where the local loader will later list it.
				QuaveNor.Thumbnail.Size _ImageSize = MaterialHelper.GetImageSize(text);
				if (_allowedSizes.Exist((QuaveNor.Thumbnail.Size v) => v.Width == _ImageSize.Width && v.Height == _ImageSize.Height))
				{
					_addedMd5s[fileInfo.MD5] = fileInfo.MD5;
					ImageSelectorItem item = new ImageSelectorItem
					{
						Image = text,
						Height = _ImageSize.Height,
						Width = _ImageSize.Width,
						Md5 = fileInfo.MD5,
						ImageName = fileInfo.FileName
					};
					_uploadItems.Add(item);
					// The first real image also inserts the IsAdd placeholder at index 0, giving
					// [add, img1]; GetValue skips that first element.
					if (_uploadItems.Count == 1)
					{
						_uploadItems.Insert(0, new ImageSelectorItem
						{
							IsAdd = true
						});
					}
					MyItemsControl.ItemsSource = _uploadItems;
					UpdateUploadPanel();
				}
			}
		}

		/// <summary>
		/// A count of 1 can only be the lone placeholder after the last real image was removed, so
		/// it is cleared. An empty list shows the MyStackPanel drop area.
		/// </summary>
		private void UpdateUploadPanel()
		{
			if (_uploadItems.Count == 1)
			{
				_uploadItems.Clear();
			}
			if (_uploadItems.Count == 0)
			{
				MyStackPanel.Visibility = Visibility.Visible;
			}
			else
			{
				MyStackPanel.Visibility = Visibility.Collapsed;
			}
		}

		/// <summary>
		/// Compares BitmapImage Width and Height, which WPF reports in device-independent units,
		/// with six fixed pairs. A null image returns false.
		/// </summary>
		public bool CheckImage(BitmapImage aImage)
		{
			if (aImage == null)
			{
				return false;
			}
			if (aImage.Width == 640.0 && aImage.Height == 300.0)
			{
				return true;
			}
			if (aImage.Width == 640.0 && aImage.Height == 360.0)
			{
				return true;
			}
			if (aImage.Width == 720.0 && aImage.Height == 1280.0)
			{
				return true;
			}
			if (aImage.Width == 290.0 && aImage.Height == 145.0)
			{
				return true;
			}
			if (aImage.Width == 150.0 && aImage.Height == 100.0)
			{
				return true;
			}
			if (aImage.Width == 1080.0 && aImage.Height == 1920.0)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// The label comes from the first cover size: 290x145 gets a fixed text, and any other size
		/// is formatted into a template with its width and height.
		/// </summary>
		public void SetStyleType()
		{
			if (_coverSizes.Count == 0 || _coverSizes == null)
			{
				return;
			}
			if (_coverSizes[0].Width == 290.0 && _coverSizes[0].Height == 145.0)
			{
				JwLabel_StyleType.Content = Languages.Get("Module.ImageSelector.Property4.1176");
			}
			else
			{
				JwLabel_StyleType.Content = string.Format(Languages.Get("Module.ImageSelector.Property4.1192"), _coverSizes[0].Width, _coverSizes[0].Height);
			}
		}

		public override IResult ResultFilter()
		{
			return GetValue();
		}

		/// <summary>
		/// Collects the selection from the tab now shown and checks it. It then appends the chosen
		/// paths to the recent file and marks Result as success; any failure returns a Fail result
		/// with a localized message.
		/// </summary>
		public Result<List<ImageSelectorItem>> GetValue()
		{
			try
			{
				List<ImageSelectorItem> list = new List<ImageSelectorItem>();
				if (JwTabControl_Image.SelectedIndex == 3)
				{
					System.Collections.IList selectedItems = ListView_RecentImageList.SelectedItems;
					if (selectedItems == null || selectedItems.Count == 0)
					{
						return this.Result.Fail(Languages.Get("Module.ImageSelector.AttributeGet.1260"));
					}
					foreach (object item in selectedItems)
					{
						list.Add(item as ImageSelectorItem);
					}
				}
				else if (JwTabControl_Image.SelectedIndex == 0)
				{
					System.Collections.IList selectedItems2 = ListView_ImageList.SelectedItems;
					if (selectedItems2 == null || selectedItems2.Count == 0)
					{
						return this.Result.Fail(Languages.Get("Module.ImageSelector.AttributeGet.1260"));
					}
					foreach (object item2 in selectedItems2)
					{
						list.Add(item2 as ImageSelectorItem);
					}
				}
				else if (JwTabControl_Image.SelectedIndex == 1)
				{
					System.Collections.IList selectedItems3 = ListView_ImageItems.SelectedItems;
					if (selectedItems3 == null || selectedItems3.Count == 0)
					{
						return this.Result.Fail(Languages.Get("Module.ImageSelector.AttributeGet.1260"));
					}
					foreach (object item3 in selectedItems3)
					{
						list.Add(item3 as ImageSelectorItem);
					}
				}
				else if (JwTabControl_Image.SelectedIndex == 2 && MyItemsControl.Items.Count > 0)
				{
					bool flag = true;
					// The first item is the IsAdd placeholder, so the flag skips it before sizes
					// are checked.
					foreach (ImageSelectorItem item4 in MyItemsControl.Items)
					{
						if (flag)
						{
							flag = false;
						}
						else if (_allowedSizes != null && _allowedSizes.Count > 0)
						{
							bool flag2 = false;
							foreach (QuaveNor.Thumbnail.Size item5 in _allowedSizes)
							{
								if (item4.Width == item5.Width && item4.Height == item5.Height)
								{
									flag2 = true;
									break;
								}
							}
							if (!flag2)
							{
								// The message lists the allowed sizes as width*height, e.g.
								// "640*360", for one or two allowed sizes.
								if (_allowedSizes.Count == 2)
								{
									return this.Result.Fail(Languages.Get("Module.ImageSelector.AttributeGet.1360") + _allowedSizes[0].Width.ToString() + "*" + _allowedSizes[0].Height.ToString() + Languages.Get("Module.ImageSelector.AttributeGet.1367") + _allowedSizes[1].Width.ToString() + "*" + _allowedSizes[1].Height.ToString() + Languages.Get("Module.ImageSelector.AttributeGet.1302"));
								}
								if (_allowedSizes.Count == 1)
								{
									return this.Result.Fail(Languages.Get("Module.ImageSelector.AttributeGet.1360") + _allowedSizes[0].Width.ToString() + "*" + _allowedSizes[0].Height.ToString() + Languages.Get("Module.ImageSelector.AttributeGet.1302"));
								}
							}
							list.Add(item4);
						}
					}
				}
				else if (JwTabControl_Image.SelectedIndex == 4)
				{
					System.Collections.IList selectedItems4 = ListView_CoverList.SelectedItems;
					if (selectedItems4 == null || selectedItems4.Count == 0)
					{
						return this.Result.Fail(Languages.Get("Module.ImageSelector.AttributeGet.1260"));
					}
					foreach (object item6 in selectedItems4)
					{
						list.Add(item6 as ImageSelectorItem);
					}
				}
				GC.Collect();
				if (list.Count == 0)
				{
					return this.Result.Fail(Languages.Get("Module.ImageSelector.AttributeGet.1260"));
				}
				// Checked only after an empty selection has been rejected. A count of zero would
				// otherwise pass the modulo test.
				if (_requireMultipleOfThree && list.Count % 3 != 0)
				{
					return this.Result.Fail(Languages.Get("Module.ImageSelector.AttributeGet.1463"));
				}
				// Selected paths are appended at the end of the file, which is why the recent
				// loader reads the lines in reverse to get newest first.
				string recentRecordPath = AppConfig.GetRecentRecordPath(EForderType.Material);
				List<string> list2 = new List<string>(File.ReadAllLines(recentRecordPath));
				foreach (ImageSelectorItem item7 in list)
				{
					if (item7 != null && item7.Image != null)
					{
						list2.Add(item7.Image);
					}
				}
				File.WriteAllLines(recentRecordPath, list2);
				return this.Result.Success(list);
			}
			catch (Exception ex)
			{
				XiaoluClientClass.Private.WriteLog.Error(Languages.Get("Module.ImageSelector.AttributeGet.1505"), ex);
				return this.Result.Fail(Languages.Get("Module.ImageSelector.AttributeGet.1545"));
			}
		}

		/// <summary>
		/// Marks Result as success with the given data. Neither the UI nor the recent file is
		/// touched.
		/// </summary>
		public void SetValue(List<ImageSelectorItem> data)
		{
			this.Result.Success(data);
		}
	}
}
