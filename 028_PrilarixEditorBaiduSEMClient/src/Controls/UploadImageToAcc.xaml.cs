/*
 * Uploads local image files to one or more chosen ad accounts and keeps local copies of the
 * uploaded images. The constructor creates the shared Result and then Init fills the account list
 * and hands the selector and upload child controls their callbacks. ResultFilter checks that at
 * least one account and one image are chosen. OnSubmit pairs every chosen account with every
 * chosen image and passes the list to the upload control, which has toUploadMaterial as its
 * per-item callback. Each upload is sent with Image.Add, the new images are listed back by id, and
 * DownImage saves them under the user material folder. HasSuccess records whether any upload
 * succeeded.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media.Imaging;
using System.Windows.Threading;

using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3.Ellanix;
using Prilarix.Editor.BaiduSEM.Client.Common;
using static QuaveNor.Ellanix.V4.Account;
using QuaveNor;
using SEM = QuaveNor.SEM;
using EPlatform = QuaveNor.EPlatform;
using DataManager = Prilarix.Data.V3.Ellanix.DataManager;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
	/// <summary>
	/// 上传图片弹出
	/// </summary>
	public partial class UploadImageToAcc : UserControlPopup, IResultFilter<Boolean>
	{
		#region Fields

		/// <summary>
		/// 是否有成功数据，用于刷新左侧账户树
		/// </summary>
		public Boolean HasSuccess { get; set; } = false;

		#endregion

		#region 构造

		/// <summary>
		/// 构造
		/// </summary>
		public UploadImageToAcc()
		{
			// Result is created before the layout loads and Init runs, so ResultFilter, OnSubmit,
			// GetValue and SetValue always have an instance to fill.
			this.Result = new Result<Boolean>();
			InitializeComponent();
			this.Init();
		}

		/// <summary>
		/// 初始化数据
		/// </summary>
		private void Init()
		{
			// Any exception here is only logged, so a failure can leave the popup partly set up.
			try
			{
				SetButton(UserControlPopup.ButtonType.Submit, "上传");
				SetButton(UserControlPopup.ButtonType.Cancel, Visibility.Collapsed);
				// OnSubmit is attached here and detached again after the first upload run, so one
				// popup submits only once.
				this.ClickSubmitAsyn += this.OnSubmit;

				List<JwComboBoxItem> aItemSource = new List<JwComboBoxItem>();
                foreach (AccItem accItem in AppConfig.AccountList)
                {
					// Key holds the account id as text, which SetSelectedByKey below matches; an
					// account with Aid 123 and AName "A" is shown as "A（123）".
					JwComboBoxItem aItem = new JwComboBoxItem()
					{
						Key = accItem.Aid.ToString(),
                        Value = accItem.AName + "（" + accItem.Aid + "）",
						Tag = accItem,
                    };

					aItemSource.Add(aItem);
                }
				this.JwComboBox_AccList.ItemsSource = aItemSource;

				// Accounts already filtered in the main window's left tree start out selected.
				if (ControlManager.MainControl.LeftTreeFilters != null && ControlManager.MainControl.LeftTreeFilters.Count > 0)
				{
					this.JwComboBox_AccList.SetSelectedByKey(ControlManager.MainControl.LeftTreeFilters.Select(c => c.accId.ToString()).ToArray());
				}

				this.MySelectMaterial.AddButtonText = "图片管理";
				this.MySelectMaterial.AddButtonToolTip = "管理本地图片和清理图片";
				// checkMaterialFile accepts files by extension, reCheckMaterialFile accepts every
				// decoded bitmap, GetImagePath returns the stored path, and selectMaterialFile
				// opens the file dialog.
				this.MySelectMaterial.CheckMaterialFile = this.checkMaterialFile;
				this.MySelectMaterial.ReCheckMaterialFile = this.reCheckMaterialFile;
				this.MySelectMaterial.GetImagePath = this.GetImagePath;
				this.MySelectMaterial.SelectMaterialFile = this.selectMaterialFile;

				this.MyUploadMaterial.ToUploadMaterial = this.toUploadMaterial;
            }
			catch (Exception aEx)
			{
				SLog.Error("图片上传初始化异常。", aEx);
            }
        }

		/// <summary>
		/// 上传物料到账户中
		/// </summary>
		/// <param name="aItem"></param>
		/// <returns></returns>
		private Result<Object> toUploadMaterial(MUploadMaterialToAccItem aItem)
		{
			try
			{
				// The whole file is read into memory and Base64-encoded; a missing or unreadable
				// file throws, and the catch below reports it as a system error.
				String aFilePath = aItem.MaterialItem.ImagePath;
				String aMd5 = aItem.MaterialItem.MaterialMd5;
                String aMaterialName = aItem.MaterialItem.MaterialName;
                String aBase64 = Convert.ToBase64String(File.ReadAllBytes(aFilePath));
				ReturnArray<SEM.Baidu.ImageInfo> aRet = SEM.Baidu.Image.Add(MyConvert.ToLong(aItem.AccItem.Aid), aBase64, aMd5, aMaterialName);

				// Any status other than Fail, not just Success, leads to listing and downloading
				// the images the call returned.
				if (aRet.Status != EStatus.Fail)
				{
                    List<String> aImageId = new List<string>();
                    foreach (SEM.Baidu.ImageInfo imageInfo in aRet.Datas)
					{
						aImageId.Add(imageInfo.ImageId.ToString());
					}

                    // The ids just returned are queried again to get the image records (Url,
                    // Signature, Format) that DownImage needs.
                    ReturnArray<SEM.Baidu.ImageInfo> dd = SEM.Baidu.Image.List(MyConvert.ToLong(aItem.AccItem.Aid), 1, 40, new SEM.Baidu.FilterCondition[]
                    {
                        new SEM.Baidu.FilterCondition()
                        {
                            field = SEM.Baidu.Efield.imageId,
                            op = SEM.Baidu.EOperationType_Image.In,
                            values = aImageId.ToArray()
                        }
                    });

					DownImage(dd);
				}

				// Only Success counts as success: a status that is neither Fail nor Success still
				// downloads images but reports failure with the service message.
				if (aRet.Status != EStatus.Success)
				{
					return new Result<Object>().Fail(aRet.Message);
				}
				// HasSuccess is never reset, so one successful item among many keeps it true.
				this.HasSuccess = true;
                return new Result<Object>().Success();
			}
			catch (Exception aEx)
			{
				SLog.Error("上传图片异常。", aEx);
				return new Result<Object>().Fail(Data.V3.Xiaolu.Constraint.SysError);
			}
		}
		#endregion

		#region OnSubmit

		/// <summary>
		/// 点击上传时的事件
		/// </summary>
		/// <param name="aBtn"></param>
		/// <param name="aPopup"></param>
		/// <returns></returns>
		private IResult OnSubmit(ButtonType aBtn, UserControlPopup aPopup)
		{
			try
			{
				List<JwComboBoxItem> aAccItems = this.JwComboBox_AccList.GetSelectedItems();
				List<MSelectMaterialItem> aMaterialItems = this.MySelectMaterial.GetValue();

				List<MUploadMaterialToAccItem> aItems = new List<MUploadMaterialToAccItem>();
				// This builds the cross product, accounts first: 2 accounts and 3 images give 6
				// items in the order A1-I1, A1-I2, A1-I3, A2-I1, and so on.
				foreach (JwComboBoxItem aAccItem in aAccItems)
				{
					foreach (MSelectMaterialItem aMaterialItem in aMaterialItems)
					{
						aItems.Add(new MUploadMaterialToAccItem((AccItem)aAccItem.Tag, aMaterialItem));
					}
				}

				// The UI changes are passed to InvokeHelper with a DispatcherPriority. Submit is
				// disabled and the view switches from the selection grid to the upload grid.
				InvokeHelper.Invoke(new Action(() =>
				{
					this.SetButton(ButtonType.Submit, Visibility.Visible, "", IsEnabled: false);
					this.Grid_Select.Visibility = Visibility.Collapsed;
					this.Grid_Upload.Visibility = Visibility.Visible;
				}), this, true, DispatcherPriority.Normal);
				
				// The second UI block runs only after ToUpload returns.
				this.MyUploadMaterial.ToUpload(aItems);

                InvokeHelper.Invoke(new Action(() =>
                {
					// Submit is detached and hidden and the task-management button is shown in its
					// place, so the popup cannot start a second run.
					this.ClickSubmitAsyn -= this.OnSubmit;
					this.SetButton(ButtonType.Submit, Visibility.Collapsed, "");
					this.SetButton(ButtonType.Extend1, Visibility.Visible, "任务管理");
				}), this, true, DispatcherPriority.Normal);

                // The result is success whatever the single items' outcomes were; those come from
                // toUploadMaterial's own results.
                return this.Result.Success(true);
			}
			catch (Exception aEx)
			{
				SLog.Error("上传图片异常。", aEx);
				return this.Result.Fail(Data.V3.Xiaolu.Constraint.SysError);
			}
		}
		#endregion

		#region Filter

		/// <summary>文件过滤</summary>
		/// <returns></returns>
		private List<String> selectMaterialFile()
		{
			try
			{
				// Slot 0 of the remembered open path is used; if that folder no longer exists, the
				// dialog starts on the Desktop.
				String aPath = DataManager.Methods.GetOpenPathEvent(0);
				System.Windows.Forms.OpenFileDialog aDialog = new System.Windows.Forms.OpenFileDialog()
				{
					InitialDirectory = Directory.Exists(aPath) ? aPath : Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
					Multiselect = true,
					Filter = "图片 (*.jpg;*.jpeg;*.png;*.bmp)|*.jpg;*.jpeg;*.png;*.bmp|所有文件|*.*",
				};
				if (aDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					if (aDialog.FileNames.Length > 0)
					{
						// The folder of the first chosen file is saved as the next starting
						// folder.
						DataManager.Methods.SetOpenPathEvent(Path.GetDirectoryName(aDialog.FileNames[0]), 0);
					}
					return aDialog.FileNames.ToList();
				}
				// Cancel and errors both return null, not an empty list.
				return null;
			}
			catch (Exception aEx)
			{
				SLog.Error("", aEx);
				return null;
			}
		}
		/// <summary>
		/// 获取文件路径
		/// </summary>
		/// <param name="aFile"></param>
		/// <returns></returns>
		private String GetImagePath(MFileInfo aFile)
		{
			return aFile.FilePath;
		}
		/// <summary>过滤执行后，取出的数据</summary>
		/// <param name="aFile"></param>
		/// <returns></returns>
		private Boolean checkMaterialFile(MFileInfo aFile)
		{
			// The comparison ignores case, so ".JPG" passes while ".gif" fails; this also rejects
			// files picked through the dialog's "all files" filter.
			String aExtension = aFile.Extension.ToLower();
			if (!aExtension.Equals(".jpg")
				&& !aExtension.Equals(".jpeg")
				&& !aExtension.Equals(".bmp")
				&& !aExtension.Equals(".png"))
			{
				return false;
			}

			return true;
		}

		/// <summary>过滤执行后，取出的数据</summary>
		/// <param name="aImage"></param>
		/// <returns></returns>
		private Boolean reCheckMaterialFile(BitmapImage aImage)
		{
			return true;
		}

		#endregion

		#region IResultFilter<Boolean> Members

		/// <summary>实现的接口，用来判断是否合法</summary>
		public Result<Boolean> Result { get; private set; } = null;

		/// <summary>结果检查</summary>
		/// <returns></returns>
		public override IResult ResultFilter()
		{
			// Both lists are treated as missing when null or empty, and the account check comes
			// first, so with neither chosen only "请选择账户" is returned.
			List<JwComboBoxItem> aAccItems = this.JwComboBox_AccList.GetSelectedItems();
			if (aAccItems == null || aAccItems.Count == 0)
			{
				return this.Result.Fail("请选择账户");
			}

			List<MSelectMaterialItem> aMaterialItems = this.MySelectMaterial.GetValue();
			if (aMaterialItems == null || aMaterialItems.Count == 0)
			{
				return this.Result.Fail("请选择图片");
			}

			return this.Result.Success();
		}

		/// <summary>获取上传数据</summary>
		/// <returns></returns>
		public Result<Boolean> GetValue()
		{
			return this.Result.Success(true);
		}

		/// <summary>设置上传数据</summary>
		/// <param name="data"></param>
		public void SetValue(Boolean data) { this.Result.Success(data); }
		#endregion
		
		#region DownImage

		/// <summary>
		/// 下载图片
		/// </summary>
		/// <param name="ret"></param>
		public static void DownImage(ReturnArray<SEM.Baidu.ImageInfo> ret)
		{
			// Each image is stored as Signature.Format in the user material folder. It is first
			// downloaded under a new GUID name in a temporary folder and then copied.
			String materialPath = SDK.Config.GetUserMaterialPath(EPlatform.Baidu, EForderType.Image);
			String materialTmpPath = SDK.Config.GetDownMaterialFilePath("BaiduImage");

			Directory.CreateDirectory(materialPath);

			// At most 3 images download at the same time. A failure on any image sets ret.Status
			// to Fail while the other images go on.
			Parallel.ForEach(ret.Datas, new ParallelOptions { MaxDegreeOfParallelism = 3 }, image =>
			{
				try
				{
					// An image whose file already exists in the material folder is skipped and not
					// downloaded again.
					if (!File.Exists(Path.Combine(materialPath, image.Signature + "." + image.Format)))
					{
						Int32 cnt = 0;
						WebRequest aWebRequest = WebRequest.Create(image.Url);
						aWebRequest.Method = "GET";
						// The timeout is set only when the configured value is positive, and the
						// proxy is set only when the system proxy is not used.
						if (SDK.Config.TimeOut > 0)
						{
							aWebRequest.Timeout = SDK.Config.TimeOut;
						}
						if (!SDK.Config.IsSysProxy)
						{
							aWebRequest.Proxy = SDK.Config.Proxy;
						}
						// 从Internet服务器返回数据流
						using (WebResponse aResponse = aWebRequest.GetResponse())
						using (Stream aResStream = aResponse.GetResponseStream())
						{
							// 打开准备拷贝的图片文件
							String filePath = Path.Combine(materialTmpPath, MyGuid.NewGuid() + "." + image.Format);
							try
							{
								FileInfo fileInfo = new FileInfo(filePath);
								// The temporary folder is created on first use.
								if (!fileInfo.Exists && !Directory.Exists(fileInfo.DirectoryName)) Directory.CreateDirectory(fileInfo.DirectoryName);
								using (FileStream aLocalStream = new FileStream(filePath, FileMode.OpenOrCreate, FileAccess.Write))
								{
									// The response is copied in chunks of 102,400 bytes until Read
									// returns 0.
									byte[] aByte = new byte[1024 * 100];
									while (true)
									{
										Int32 aContentLength = aResStream.Read(aByte, 0, aByte.Length);
										if (aContentLength <= 0) break;
										cnt += aContentLength;
										aLocalStream.Write(aByte, 0, aContentLength);
									}
								}

								String filePath2 = Path.Combine(materialPath, image.Signature + "." + image.Format);
								// The check is repeated because a parallel iteration may have
								// written the same signature since the first check.
								if (!File.Exists(filePath2))
								{
									File.Copy(filePath, filePath2);
								}
							}
							finally
							{
								// The temporary file is queued for deletion whether the copy
								// succeeded or not.
								if (File.Exists(filePath)) SDK.FileManager.AsynDeleteFile(filePath);
							}
						}
					}
				}
				catch (Exception)
				{
					ret.Status = EStatus.Fail;
				}
			});
		}

		#endregion
	}

	/// <summary>
	/// 上传物料到账户中的页面上的信息
	/// </summary>
	public class MUploadMaterialToAccItem : Prilarix.ExControl.ExGridMemItem
	{
		#region Fields

		/// <summary>
		/// Each row gets a new GUID, which GetKey returns, so pairs of the same account and image
		/// still have distinct keys.
		/// </summary>
		private String _Guid = null;
		/// <summary>唯一码</summary>
		public String Guid
		{
			get { return this._Guid; }
			set { this._Guid = value; }
		}
		#endregion

		#region IDataGridItem Members
		/// <summary>获取Key</summary>
		/// <returns></returns>
		public override String GetKey()
		{
			return this.Guid;
		}

		/// <summary>根据列获取值</summary>
		/// <param name="aColumnName"></param>
		/// <returns></returns>
		public override object GetColumnValue(String aColumnName)
		{
			// Only these four column names map to values; any other name yields null.
			switch (aColumnName)
			{
				case nameof(this.MaterialName): return this.MaterialName;
				case nameof(this.AccName): return this.AccName;
				case nameof(this.Error): return this.Error;
				case nameof(this.Status): return this.Status;
				default: return null;
			}
		}
		#endregion

		#region 构造

		/// <summary>
		/// 构造
		/// </summary>
		public MUploadMaterialToAccItem(AccItem aAccItem, MSelectMaterialItem aMaterialItem)
		{
			this._Guid = MyGuid.NewGuid();
            this.MaterialItem = aMaterialItem;
            this.AccItem = aAccItem;

			this.MaterialName = aMaterialItem.MaterialName;
            this.AccName = aAccItem.AName + "（" + aAccItem.Aid + "）";

			// A new row starts with an empty error and Status 0.
			this.Error = String.Empty;
            this.Status = 0;
        }

		#endregion

		#region 
		/// <summary>
		/// 物料项
		/// </summary>
		public MSelectMaterialItem MaterialItem { get; set; } = null;

		/// <summary>账户</summary>
        public AccItem AccItem { get; set; } = null;

		/// <summary>物料名称</summary>
		private String _MaterialName = null;
		/// <summary>
		/// Each setter raises NotifyPropertyChanged, so bound views refresh when a row's values
		/// change during the upload.
		/// </summary>
		public String MaterialName
		{
			get { return this._MaterialName; }
			set
			{
				this._MaterialName = value;
				this.NotifyPropertyChanged(nameof(this.MaterialName));
			}
		}

		/// <summary>账户名称</summary>
		private String _AccName = null;
		public String AccName
		{
			get { return this._AccName; }
			set
			{
				this._AccName = value;
				this.NotifyPropertyChanged(nameof(this.AccName));
			}
		}
		/// <summary>错误信息</summary>
		private String _Error = null;
		public String Error
		{
			get { return this._Error; }
			set
			{
				this._Error = value;
				this.NotifyPropertyChanged(nameof(this.Error));
			}
		}

		/// <summary>状态</summary>
		private Int32 _Status = 0;
		public Int32 Status
		{
			get { return this._Status; }
			set
			{
				this._Status = value;
				this.NotifyPropertyChanged(nameof(this.Status));
			}
		}
		#endregion
	}
}
