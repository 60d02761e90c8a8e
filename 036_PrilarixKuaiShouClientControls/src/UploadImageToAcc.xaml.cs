/*
 * Shows a popup where the user picks one or more accounts and local JPG or PNG images, then
 * uploads every chosen image to every chosen account as a profile image through Image.UploadImage.
 * The constructor creates the shared Result and then calls Life, which fills the account list and
 * hooks the picker and uploader callbacks. ResultFilter checks that both selections are non-empty.
 * On submit, the handler builds the account-by-image pairs, switches from the selection grid to
 * the upload grid, and passes the pairs to MyUploadMaterial, whose upload callback is
 * ToUploadMaterial.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3.Ellanix;
using Prilarix.KuaiShou.Client.Common;
using QuaveNor;
using QuaveNor.Feed.Kuaishou;
using static QuaveNor.Ellanix.V4.Account;
// DataManager: the client data's (open paths); LogManager: the client's LogHelper (Error(message, ex)).
using DataManager = Prilarix.Data.V3.Ellanix.DataManager;
using LogManager = Prilarix.KuaiShou.Client.LogHelper;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// UploadImageToAcc.xaml 的交互逻辑
    /// </summary>
    public partial class UploadImageToAcc : UserControlPopup, IResultFilter<bool>
    {
        /// <summary>
        /// Set to true by the first successful upload and never reset here, so it means at least
        /// one image reached some account.
        /// </summary>
        public bool HasSuccess { get; set; } = false;
        public UploadImageToAcc()
        {
            // Created before anything else so that ResultFilter, GetValue, SetValue and the submit
            // handler all share this one instance.
            this.Result = new Result<bool>();
            InitializeComponent();
            // Must run after InitializeComponent, because it uses the named controls.
            Life();
        }

        #region Life

        /// <summary>
        /// Any exception is logged and swallowed, so the popup can still open with only part of its
        /// setup done.
        /// </summary>
        private void Life()
        {
            try
            {
                this.SetButton(ButtonType.Submit, "上传到账户");
                this.SetButton(ButtonType.Cancel, System.Windows.Visibility.Collapsed);
                ClickSubmitAsyn += UploadImageToAccUC_ClickSubmitAsyn;
                List<JwComboBoxItem> jwComboBoxItems = new List<JwComboBoxItem>();
                // Each item's key is the Aid string so that SetSelectedByKey can match it, and the
                // Tag holds the AccItem that the submit handler casts back; for example, account
                // "Shop" with Aid 123 shows as "Shop\t\t\tAid:123" with key "123".
                foreach (var item in AppConfig.AccountList)
                {
                    JwComboBoxItem jwComboBoxItem = new JwComboBoxItem();
                    jwComboBoxItem.Key = item.Aid.ToString();
                    jwComboBoxItem.Value = item.AName + "\t\t\tAid:" + item.Aid;
                    jwComboBoxItem.Tag = item;
                    jwComboBoxItems.Add(jwComboBoxItem);
                }
                JwComboBox_AccList.ItemsSource = jwComboBoxItems;
                // Accounts already selected in the main control are preselected; this is skipped
                // when that list is null or empty.
                if (ControlManager.MainControl.SelectAccIds != null && ControlManager.MainControl.SelectAccIds.Count > 0)
                {
                    JwComboBox_AccList.SetSelectedByKey(ControlManager.MainControl.SelectAccIds.Select(c => c.accId.ToString()).ToArray());
                }
                MySelectMaterial.AddButtonText = "选择图片";
                MySelectMaterial.AddButtonToolTip = "选择一张jPG或PNG图片 , \n请使用小于2MB的图片, 且宽高比应大于1,\n比如16:9等";
                MySelectMaterial.JwLabel_StyleType.Visibility = System.Windows.Visibility.Visible;
                // The picker validates files through these callbacks: first the extension and
                // size, then the decoded bitmap dimensions.
                MySelectMaterial.CheckMaterialFile = CheckMaterialFile;
                MySelectMaterial.ReCheckMaterialFile = ReCheckMaterialFile;
                MySelectMaterial.GetImagePath = GetImagePath;
                MySelectMaterial.SelectMaterialFile = MySelectMaterialFile;
                MyUploadMaterial.ToUploadMaterial = ToUploadMaterial;
            }
            catch (Exception ex)
            {
                LogManager.Error("SelectMaterialToAcc Life", ex);
            }
        }
        /// <summary>
        /// Uploads one pair's file to its account; a failed status returns the service's message,
        /// and an exception is logged and turned into a generic failure.
        /// </summary>
        private Result<object> ToUploadMaterial(MUploadMaterialToAccItem mUploadMaterialToAccItem)
        {
            try
            {
                Return<MFileInfo> uploadResult = Image.UploadImage(mUploadMaterialToAccItem.AccItem.Aid.ToLong(), EUploadImageType.Profile, mUploadMaterialToAccItem.MaterialItem.MaterialFile);
                if (uploadResult.Status != EStatus.Success)
                {
                    return new Result<object>().Fail(uploadResult.Message);
                }
                HasSuccess = true;
                return new Result<object>().Success();
            }
            catch (Exception ex)
            {
                LogManager.Error("SelectMaterialToAcc ToUploadMaterial", ex);
                return new Result<object>().Fail("未知错误");
            }
        }
        /// <summary>
        /// Runs off the UI thread, which is why the UI changes go through Invoke.
        /// </summary>
        private IResult UploadImageToAccUC_ClickSubmitAsyn(ButtonType ButtonType, UserControlPopup UserControlPopup)
        {
            try
            {
                var accItems = this.JwComboBox_AccList.GetSelectedItems();
                var materialItems = this.MySelectMaterial.GetValue();
                List<MUploadMaterialToAccItem> mUploadMaterialToAccItems = new List<MUploadMaterialToAccItem>();
                // Builds the cross product in account-major order, so 2 accounts and 3 images give
                // 6 items.
                foreach (var acc in accItems)
                {
                    foreach (var material in materialItems)
                    {
                        mUploadMaterialToAccItems.Add(new MUploadMaterialToAccItem((AccItem)acc.Tag, material));
                    }
                }

                this.Invoke(() =>
                {
                    this.SetButton(ButtonType.Submit, System.Windows.Visibility.Visible, "", null, false);
                    Grid_Select.Visibility = System.Windows.Visibility.Collapsed;
                    Grid_Upload.Visibility = System.Windows.Visibility.Visible;

                });
                // Runs between the two Invoke blocks, so the buttons only change after ToUpload
                // returns.
                MyUploadMaterial.ToUpload(mUploadMaterialToAccItems);
                this.Invoke(() =>
                {
                    // Unsubscribing stops a second submit from starting another upload; the
                    // Extend1 button is then shown with a close label.
                    ClickSubmitAsyn -= UploadImageToAccUC_ClickSubmitAsyn;
                    this.SetButton(ButtonType.Submit, System.Windows.Visibility.Collapsed);
                    this.SetButton(ButtonType.Extend1, System.Windows.Visibility.Visible, "关闭");
                });
                // Returns success whatever the individual uploads did; per-item outcomes show only
                // through ToUploadMaterial's results and HasSuccess.
                return this.Result.Success(true);
            }
            catch (Exception ex)
            {
                LogManager.Error("SelectMaterialToAcc UploadImageToAccUC_ClickSubmitAsyn", ex);
                return this.Result.Fail("未知错误");
            }
        }
        private List<string> MySelectMaterialFile()
        {
            try
            {
                // The last folder is stored under slot 0; if it no longer exists, the dialog opens
                // on the desktop.
                string openPathEvent = DataManager.Methods.GetOpenPathEvent(0);
                System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog()
                {
                    InitialDirectory = Directory.Exists(openPathEvent) ? openPathEvent : Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
                    Multiselect = true,
                    Filter = "Image|*.jpg;*.png"
                };
                if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Remembers the folder of the first chosen file for the next time the dialog
                    // opens.
                    if (openFileDialog.FileNames.Length > 0)
                    {
                        DataManager.Methods.SetOpenPathEvent(System.IO.Path.GetDirectoryName(openFileDialog.FileNames[0]), 0);
                    }
                    return openFileDialog.FileNames.ToList();
                }
                // Returns null on cancel or on an exception, so the caller must handle null.
                return null;
            }
            catch (Exception ex)
            {
                LogManager.Error("SelectMaterialToAcc MySelectMaterialFile", ex);
                return null;
            }

        }

        private string GetImagePath(MFileInfo mFileInfo)
        {
            return mFileInfo.FilePath;
        }

        private bool CheckMaterialFile(MFileInfo mFileInfo)
        {
            // The extension is lower-cased first, so ".PNG" passes; other types are rejected
            // without any message, unlike oversize files.
            var extension = mFileInfo.Extension.ToLower();
            if (!extension.Equals(".jpg") && !extension.Equals(".png"))
            {
                return false;
            }
            // 2097152 is 2×1024×1024 bytes, so a file of exactly that size passes and one byte
            // more is rejected with a message.
            if (mFileInfo.Length > 2097152)
            {
                JwMessageBox.Show("图片大小大于2MB");
                return false;
            }
            return true;
        }
        private bool ReCheckMaterialFile(System.Windows.Media.Imaging.BitmapImage bitmapImage)
        {
            // Checked on the decoded bitmap, and both sides must be at least 540 px: 960×540
            // passes, 960×539 fails.
            if (bitmapImage.PixelWidth < 540 || bitmapImage.PixelHeight < 540)
            {
                JwMessageBox.Show("请本地上传图片文件(JPG、PNG格式，≥32px*32px，幅(高)比: 16:9、4:3、3:4、9:16比例) 后于添加工具处编辑与设置封面.");
                return false;
            }
            return true;
        }
        #endregion

        public Result<bool> Result { get; private set; }
        /// <summary>
        /// Checks accounts before materials, so when neither is chosen only the account message
        /// appears.
        /// </summary>
        public override IResult ResultFilter()
        {
            var accItems = this.JwComboBox_AccList.GetSelectedItems();
            if (accItems == null || accItems.Count == 0)
            {
                return this.Result.Fail("请选择账户");
            }
            var materialItems = this.MySelectMaterial.GetValue();
            if (materialItems == null || materialItems.Count == 0)
            {
                return this.Result.Fail("请选择素材！");
            }
            return this.Result.Success();
        }
        /// <summary>
        /// Always reports success with true, whatever the current selection.
        /// </summary>
        public Result<bool> GetValue()
        {
            return this.Result.Success(true);
        }

        /// <summary>
        /// Stores the given flag as the success value of the shared Result.
        /// </summary>
        public void SetValue(bool data)
        {
            this.Result.Success(data);
        }
    }
}
