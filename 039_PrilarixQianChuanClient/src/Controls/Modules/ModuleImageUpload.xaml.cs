/*
 * Implements an image-upload popup: the user picks advertising accounts from a combo box and image
 * files through a file dialog, and each file is uploaded to each account. The constructor calls
 * InitData, which fills the combo, preselects an account and plugs file-check, file-picking and
 * upload callbacks into MySelectMaterial and MyUploadMaterial. Before a submit, ResultFilter
 * requires at least one account and one file. On submit, Material_ClickSubmitAsyn pairs every
 * account with every file, switches from the selection grid to the upload grid and hands the pairs
 * to MyUploadMaterial. It then unsubscribes itself and replaces Submit with a close button, so the
 * popup submits once.
 */
using Prilarix.Control;
using Prilarix.Data.V3.Ellanix;
using Prilarix.QianChuan.Client.Common;
using Prilarix.QianChuan.Client.Controls.Interface;
using Prilarix.QianChuan.Client.Controls.Models;
using log4net;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Markup;
using System.Windows.Shapes;
using Prilarix.Common;
using Prilarix.QianChuan.Client.Controls.Material.Upload;
using static QuaveNor.Ellanix.V4.Account;
using System.Windows.Media.Imaging;
using System.Collections.ObjectModel;
using System.Windows.Threading;
using QuaveNor.Feed.Qianchuan;
using QuaveNor;
using DataManager = Prilarix.Data.V3.Ellanix.DataManager;

namespace Prilarix.QianChuan.Client.Controls.Modules
{
    /// <summary>
    /// ModuleImageUpload.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleImageUpload : UserControlPopup, IResultFilter<bool>
    {
        #region 成功标记
        /// <summary>
        /// Set to true by MyUploadMaterial_ToUploadMaterial after any successful upload; nothing
        /// here resets it to false.
        /// </summary>
        public bool HasSuccess { get; set; }
        #endregion

        /// <summary>
        /// Keyed by each item's Md5; JwButtonImage_Click removes an entry here together with its
        /// item in _ImageItems.
        /// </summary>
        private Dictionary<string, string> _ImageItemDict = new Dictionary<string, string>();

        /// <summary>
        /// Items uploaded by ModuleImageUpload_ClickSubmitAsyn, whose Status is 1 while uploading,
        /// 2 on success and -1 on failure; changing the account sets it back to 0.
        /// </summary>
        private ObservableCollection<ImageUploadItem> _ImageItems = new ObservableCollection<ImageUploadItem>();

        #region 构造

        public ModuleImageUpload()
        {
            InitializeComponent();

            InitData();
        }

        void InitData()
        {
            MySelectMaterial.JwLabel1.Visibility = Visibility.Collapsed;
            MySelectMaterial.JwLabel2.Visibility = Visibility.Collapsed;

            SetButton(ButtonType.Submit, "提交");
            SetButton(ButtonType.Cancel, Visibility.Collapsed);

            this.ClickSubmitAsyn += Material_ClickSubmitAsyn;

            this.MyJwComboBox.SelectionChanged += MyJwComboBox_SelectionChanged;

            // Only accounts for which AppConfig.IsFilterAcc returns true are listed; each entry's
            // Key is the Aid as a string and its Tag is the account itself, which the submit
            // handlers read back.
            List<JwComboBoxItem> lst = new List<JwComboBoxItem>();
            foreach (var item in AppConfig.AccountList)
            {
                string k = item.Aid.ToString();
                if (!AppConfig.IsFilterAcc((int)item.Plat, item.Aid.ToLong()))
                {
                    continue;
                }

                JwComboBoxItem jw = new JwComboBoxItem() { Key = k, Value = item.AName, Tag = item };
                lst.Add(jw);
            }
            MyJwComboBox.ItemsSource = lst;

            // Preselects the main control's first current account by matching its accId string
            // against the Aid keys; if none matches, nothing is selected.
            if (ControlManager.MainControl.CurAccountList != null && ControlManager.MainControl.CurAccountList.Count > 0)
            {
                MyJwComboBox.SetSelectedByKey(ControlManager.MainControl.CurAccountList[0].accId.ToString());
            }

            MySelectMaterial.AddButtonText = "导入图片";
            MySelectMaterial.AddButtonToolTip = "支持格式：*.jpg;*.gif;*.png;*.jpg;";

            // These callbacks are the only link between the selection and upload controls and this
            // module's file rules and upload call.
            MySelectMaterial.CheckMaterialFile = MySelectMaterial_CheckMaterialFile;
            MySelectMaterial.ReCheckMaterialFile = MySelectMaterial_ReCheckMaterialFile;
            MySelectMaterial.GetImagePath = MySelectMaterial_GetImagePath;
            MySelectMaterial.SelectMaterialFile = MySelectMaterial_SelectMaterialFile;

            MyUploadMaterial.ToUploadMaterial = MyUploadMaterial_ToUploadMaterial;
        }

        /// <summary>
        /// The extension is lower-cased first, so ".PNG" and ".Jpg" pass; only .jpg, .jpeg, .png
        /// and .gif are accepted, so a .bmp chosen through the dialog filter returns false here.
        /// </summary>
        private bool MySelectMaterial_CheckMaterialFile(MFileInfo arg)
        {
            string r = arg.Extension.ToLower();
            if (!r.Equals(".jpg")
                && !r.Equals(".jpeg")
                && !r.Equals(".png")
                && !r.Equals(".gif"))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Accepts every decoded image; no size or dimension rule is applied.
        /// </summary>
        private bool MySelectMaterial_ReCheckMaterialFile(BitmapImage arg)
        {
            return true;
        }

        private string MySelectMaterial_GetImagePath(MFileInfo arg)
        {
            return arg.FilePath;
        }

        /// <summary>
        /// Returns null when the dialog is cancelled or throws. Otherwise it returns every chosen
        /// path and stores the first file's folder in slot 0, so the next dialog opens there.
        /// </summary>
        private List<string> MySelectMaterial_SelectMaterialFile()
        {
            try
            {
                string path = DataManager.Methods.GetOpenPathEvent(0);
                System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog()
                {
                    InitialDirectory = Directory.Exists(path) ? path : Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
                    Multiselect = true,
                    Filter = "图像文件(*.jpg)|*.jpg;*.jpeg;*.png;*.gif;*.bmp",
                };
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    if (dialog.FileNames.Length > 0)
                    {
                        DataManager.Methods.SetOpenPathEvent(System.IO.Path.GetDirectoryName(dialog.FileNames[0]), 0);
                    }
                    return dialog.FileNames.ToList();
                }
                return null;
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("选择素材失败！", ex);
                return null;
            }
        }

        /// <summary>
        /// Uploads one account/file pair under the given material name. A non-success status
        /// becomes a Fail carrying the service message, and an exception is logged and turned into
        /// a generic failure, so the caller always gets a Result.
        /// </summary>
        private Models.Result<object> MyUploadMaterial_ToUploadMaterial(MUploadMaterialToAccItem arg)
        {
            try
            {
                var result = QuaveNor.Feed.Qianchuan.File.UploadImage(arg.AccItem.Aid.ToLong(), arg.MaterialItem.MaterialFile, arg.MaterialName);
                if (result.Status != EStatus.Success)
                {
                    return new Result<object>().Fail(result.Message);
                }
                HasSuccess = true;
                return new Result<object>().Success();
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("上传素材失败！", ex);
                return new Result<object>().Fail("系统处理异常，请工具开发人员捕获此次异常日志");
            }
        }

        #endregion

        #region 拖拽
        /// <summary>
        /// Shows the link cursor only for file drops; any other dragged data gets None.
        /// </summary>
        private void Grid_DragEnter(object sender, DragEventArgs e)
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

        #endregion

        #region 事件

        /// <summary>
        /// Switching accounts resets every item's status to 0, so results for the previous account
        /// are not shown against the new one.
        /// </summary>
        private void MyJwComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this._ImageItems == null || this._ImageItems.Count == 0)
            {
                return;
            }
            foreach (var item in this._ImageItems)
            {
                item.Status = 0;
            }
        }

        /// <summary>
        /// Uploads the items one at a time, updating each item's status on the UI thread. The combo
        /// and select button stay disabled for the whole run.
        /// </summary>
        private IResult ModuleImageUpload_ClickSubmitAsyn(UserControlPopup.ButtonType optType, UserControlPopup control)
        {
            this.Dispatcher.Invoke(new Action(() =>
            {
                MyJwComboBox.IsEnabled = false;
                JwButton_Select1.IsEnabled = false;
            }), DispatcherPriority.Normal);

            try
            {
                AccItem _AccItem = null;
                List<JwComboBoxItem> JwComboBoxItems = null;
                // The selection is read on the UI thread. If nothing is selected, _AccItem stays
                // null, and the first upload call throws, which the catch below turns into the
                // generic failure.
                this.Dispatcher.Invoke(new Action(() =>
                {
                    JwComboBoxItems = MyJwComboBox.GetSelectedItems();
                    if (JwComboBoxItems == null || JwComboBoxItems.Count == 0)
                    {
                        return;
                    }
                    _AccItem = JwComboBoxItems[0].Tag as AccItem;
                }), DispatcherPriority.Normal);

                // This local, not the HasSuccess property, is what gets returned; it becomes true
                // once any item uploads.
                bool HasSuccess = false;

                foreach (var item in this._ImageItems)
                {
                    this.Dispatcher.Invoke(new Action(() =>
                    {
                        item.Status = 1;
                        item.Message = string.Empty;
                    }), null);
                    
                    // A failed item does not stop the loop: it is marked -1 with the service
                    // message and the next item is tried.
                    var result = QuaveNor.Feed.Qianchuan.File.UploadImage(_AccItem.Aid.ToLong(), item.Image);
                    if (result.Status != EStatus.Success)
                    {
                        this.Dispatcher.Invoke(new Action(() =>
                        {
                            item.Status = -1;
                            item.Message = result.Message;
                        }), null);
                        continue;
                    }
                    this.Dispatcher.Invoke(new Action(() =>
                    {
                        item.Status = 2;
                        item.Message = string.Empty;
                    }), null);
                    HasSuccess = true;
                }
                // The image list is refreshed only if at least one upload succeeded.
                if (HasSuccess)
                {
                    this.Dispatcher.Invoke(new Action(() =>
                    {
                        ControlManager.ImageControl.RefreshData();
                    }), DispatcherPriority.Normal);
                }

                return Result.Success(HasSuccess);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("提交处理素材失败！", ex);
                return Result.Fail("系统处理异常，请工具开发人员捕获此次异常日志");
            }
            finally
            {
                // Runs after success or exception: re-enables the controls, unsubscribes the
                // handler and swaps Submit for a "关闭" button.
                this.Dispatcher.Invoke(new Action(() =>
                {
                    MyJwComboBox.IsEnabled = true;
                    JwButton_Select1.IsEnabled = true;
                    ClickSubmitAsyn -= ModuleImageUpload_ClickSubmitAsyn;
                    this.SetButton(ButtonType.Submit, Visibility.Collapsed);
                    this.SetButton(ButtonType.Extend1, Visibility.Visible, "关闭");
                }), DispatcherPriority.Normal);
            }
        }

        private void JwButtonImage_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                JwButtonImage JwButtonImage1 = sender as JwButtonImage;
                if (JwButtonImage1 == null)
                {
                    return;
                }
                ImageUploadItem ImageUpload = JwButtonImage1.Tag as ImageUploadItem;
                if (ImageUpload == null)
                {
                    return;
                }
                // Dictionary.Remove and ObservableCollection.Remove return false for a missing key
                // or item instead of throwing, so a repeated click is harmless.
                this._ImageItemDict.Remove(ImageUpload.Md5);
                this._ImageItems.Remove(ImageUpload);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("删除素材失败！", ex);
            }
        }

        private IResult Material_ClickSubmitAsyn(UserControlPopup.ButtonType optType, UserControlPopup control)
        {
            try
            {
                var AccItemList = MyJwComboBox.GetSelectedItems();
                var MSelectMaterialItemList = MySelectMaterial.GetValue();
                // Builds the cross product in account-major order: for example, 2 accounts and 3
                // files give 6 pairs, namely A1F1, A1F2, A1F3, A2F1, A2F2, A2F3.
                List<MUploadMaterialToAccItem> MUploadMaterialToAccItemList = new List<MUploadMaterialToAccItem>();
                foreach (var item in AccItemList)
                {
                    foreach (var itemChild in MSelectMaterialItemList)
                    {
                        MUploadMaterialToAccItemList.Add(new MUploadMaterialToAccItem((QuaveNor.Ellanix.V4.Account.AccItem)item.Tag, itemChild));
                    }
                }

                this.Dispatcher.Invoke(new Action(() =>
                {
                    this.SetButton(ButtonType.Submit, Visibility.Visible, "提交");
                    this.Grid_Select.Visibility = Visibility.Collapsed;
                    this.Grid_Upload.Visibility = Visibility.Visible;
                }), DispatcherPriority.Normal);
                // Runs on the calling thread, while the button and grid changes above and below
                // are marshalled to the dispatcher.
                MyUploadMaterial.ToUpload(MUploadMaterialToAccItemList);
                this.Dispatcher.Invoke(new Action(() =>
                {
                    // Unsubscribing, hiding Submit and showing "关闭" keep a second click from
                    // resubmitting the same pairs.
                    ClickSubmitAsyn -= Material_ClickSubmitAsyn;
                    this.SetButton(ButtonType.Submit, Visibility.Collapsed);
                    this.SetButton(ButtonType.Extend1, Visibility.Visible, "关闭");
                }), DispatcherPriority.Normal);
                // Reports success whatever the per-pair outcomes were; individual failures come
                // back through the Result each pair gets from MyUploadMaterial_ToUploadMaterial.
                return Result.Success(true);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("提交处理素材失败！", ex);
                return Result.Fail("系统处理异常，请工具开发人员捕获此次异常日志");
            }
        }

        #endregion

        #region IResult 实现

        /// <summary>
        /// ResultFilter, GetValue and SetValue all call Success or Fail on this single instance.
        /// </summary>
        public Models.Result<bool> Result { get; private set; } = new Models.Result<bool>();

        /// <summary>
        /// Checks accounts first, then materials, and returns the first failing message, so with
        /// neither chosen the user sees only the account message.
        /// </summary>
        public override IResult ResultFilter()
        {
            var AccItemList = MyJwComboBox.GetSelectedItems();
            if (AccItemList == null || AccItemList.Count == 0)
            {
                return Result.Fail("至少选要上传素材的广告账户！");
            }
            var MSelectMaterialItemList = MySelectMaterial.GetValue();
            if (MSelectMaterialItemList == null || MSelectMaterialItemList.Count == 0)
            {
                return Result.Fail("至少选中一个素材！");
            }
            return Result.Success();
        }

        /// <summary>
        /// Always marks the shared Result as a success with true, whatever happened during upload.
        /// </summary>
        public Models.Result<bool> GetValue()
        {
            return Result.Success(true);
        }

        /// <summary>
        /// Marks the shared Result as a success carrying the given flag; it cannot record a
        /// failure.
        /// </summary>
        public void SetValue(bool data)
        {
            this.Result.Success(data);
        }
        #endregion
    }
}
