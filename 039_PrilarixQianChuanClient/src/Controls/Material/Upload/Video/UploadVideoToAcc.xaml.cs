/*
 * Popup control for uploading local video files to one or more selected accounts. Init fills the
 * account combo box from AppConfig.AccountList, preselects the accounts filtered in the main view,
 * and wires the material selector's file-picking, file-checking and thumbnail callbacks, plus
 * ToUploadMaterial as the upload callback. Submitting pairs every selected account with every
 * selected material, switches from the selection grid to the upload grid, hands the pairs to
 * MyUploadMaterial, then reports an overall status through ControlManager.SwitchUploadVideoStatus.
 * The Extend3 button handler and the host window's Closing handler read the same upload grid rows
 * to report status or to ask before closing mid-upload.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Drawing.Imaging;
using System.IO;
using System.Windows;
using System.Windows.Threading;
using Prilarix.Control;
using Prilarix.QianChuan.Client.Common;
using Prilarix.QianChuan.Client.Controls.Interface;
using Prilarix.QianChuan.Client.Controls.Models;
using Prilarix.QianChuan.Model;
using QuaveNor;
using static QuaveNor.Ellanix.V4.Account;
using MessageBox = System.Windows.Forms.MessageBox;
using OpenFileDialog = System.Windows.Forms.OpenFileDialog;
using Prilarix.Common;
using Prilarix.Data.V3.Ellanix;
using EPlatform = Prilarix.Common.EPlatform;
using DataManager = Prilarix.Data.V3.Ellanix.DataManager;

namespace Prilarix.QianChuan.Client.Controls.Material.Upload.Video
{
    /// <summary>
    /// UploadVideoToAcc.xaml 的交互逻辑
    /// </summary>
    public partial class UploadVideoToAcc : UserControlPopup, IResultFilter<Boolean>
    {
        /// <summary>
        /// A single shared instance: the submit handler, ResultFilter, SetValue and GetValue all
        /// call Success or Fail on this same object rather than creating new results.
        /// </summary>
        public Result<Boolean> Result { get; private set; }

        public UploadVideoToAcc()
        {
            Result = new Result<Boolean>();
            InitializeComponent();
            // Init runs after InitializeComponent because it reads and writes the named XAML
            // elements.
            Init();
        }

        private void Init()
        {
            try
            {
                this.SetButton(ButtonType.Submit, "上  传");
                this.SetButton(ButtonType.Cancel, Visibility.Collapsed);
                this.ClickSubmitAsyn += UploadVideoToAcc_ClickSubmitAsyn;

                #region 绑定账户

                var accList = new List<JwComboBoxItem>();
                foreach (var item in AppConfig.AccountList)
                {
                    // Accounts for which IsFilterAcc returns false are left out of the list, so
                    // they can never be selected or uploaded to.
                    if (!AppConfig.IsFilterAcc((Int32)item.Plat, item.Aid.ToLong()))
                        continue;

                    // Key is the Aid as a string, which is what the preselection below matches
                    // against the filtered accId values.
                    accList.Add(new JwComboBoxItem()
                    {
                        Key = item.Aid.ToString(),
                        Value = item.AName + $"(计划数{item.Aid})",
                        Tag = item
                    });
                }

                JwComboBox_AccList.ItemsSource = accList;

                //选中多个
                if (ControlManager.MainControl.LeftViewModelFilter != null
                    && ControlManager.MainControl.LeftViewModelFilter.Count > 0)
                {
                    JwComboBox_AccList.SetSelectedByKey(ControlManager.MainControl.LeftViewModelFilter
                        .Select(c => c.accId.ToString())
                        .ToArray());
                }

                #endregion

                MySelectMaterial.AddButtonText = "添加素材";
                MySelectMaterial.AddButtonToolTip = "点击后,屏幕会出现一个窗口，可以点击选择视频文件位置\n支持选择jpg、png、gif文件";
                // The selector calls back into this control to validate, thumbnail and pick files;
                // these must be set before the user can add material.
                MySelectMaterial.CheckMaterialFile = CheckMaterialFile;
                MySelectMaterial.GetImagePath = GetImagePath;
                MySelectMaterial.SelectMaterialFile = SelectMaterialFile;

                Loaded += UploadVideoToAcc_Loaded;
                MyUploadMaterial.ToUploadMaterial = ToUploadMaterial;
            }
            catch (Exception error)
            {
                Logger.Error(ECode.UploadVideoInitError, error);
            }
        }

        private void UploadVideoToAcc_Loaded(Object sender, RoutedEventArgs e)
        {
            // Hooked in Loaded rather than Init because Window.GetWindow only finds the host
            // window once the control is in the visual tree.
            Window.GetWindow(this).Closing += UploadVideoToAcc_Closing;
        }

        private void UploadVideoToAcc_Closing(Object sender, CancelEventArgs e)
        {
            // The close check applies only in the upload view, that is, after submit has hidden
            // Grid_Select and shown Grid_Upload.
            if (Grid_Upload.Visibility != Visibility.Visible)
                return;

            if (Grid_Select.Visibility != Visibility.Collapsed)
                return;

            //检查上传中的...
            // UploadMaterialToAcc keeps a row at 0 until its upload ends (1 success, 2 failure),
            // so a row at 0 is still uploading.
            var allNoStartUpload = !MyUploadMaterial.ExGridMem_Material.ItemsSource
                .Any(c => ((MUploadMaterialToAccItem)c).Status == EUploadMaterialStatus.NoStartUpload);

            if (!allNoStartUpload)
            {
                // OK reports status 0 with false and lets the window close; Cancel sets e.Cancel
                // so the window stays open.
                if (JwMessageBox.Show("还有视频在上传中,关闭窗口将停止上传,确定要关闭吗?", "提示", JwMessageBoxButton.OKCancel) == MessageBoxResult.OK)
                {
                    ControlManager.SwitchUploadVideoStatus(false, 0, Window.GetWindow(this));
                    return;
                }

                e.Cancel = true;
            }
        }

        private Result<Object> ToUploadMaterial(MUploadMaterialToAccItem item)
        {
            try
            {
                // Uploads one account/file pair; a non-success status returns its message as the
                // failure text for that row.
                var res = QuaveNor.Feed.Qianchuan.File.UploadVideo(item.AccItem.Aid.ToLong(), item.MaterialItem.MaterialFile,
                    item.MaterialName);

                if (res.Status != EStatus.Success)
                {
                    return new Result<Object>().Fail(res.Message);
                }

                // The video list is refreshed only after a successful upload, not after failures.
                InvokeHelper.Invoke(() => { ControlManager.VideoControl.RefreshData(); }, this, true, DispatcherPriority.Normal);

                return new Result<Object>().Success();
            }
            catch (Exception error)
            {
                Logger.Error(ECode.UploadVideoToAccError, error);
                return new Result<Object>().Fail("意想不到的错误");
            }
        }

        private IResult UploadVideoToAcc_ClickSubmitAsyn(ButtonType type, UserControlPopup parent)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.一键上传, 1015001, "一键上传", "添加素材");

                // Every selected account is paired with every selected material, so 2 accounts and
                // 3 files give 6 upload rows.
                var accs = JwComboBox_AccList.GetSelectedItems();
                var materials = MySelectMaterial.GetValue();

                var items = new List<MUploadMaterialToAccItem>();
                foreach (var acc in accs)
                {
                    foreach (var material in materials)
                    {
                        items.Add(new MUploadMaterialToAccItem((AccItem)acc.Tag, material));
                    }
                }

                // The Extend3 handler is attached only here, so that button acts only once the
                // upload view is shown.
                ClickExtend3 += UploadImageToAcc_ClickExtend3;

                InvokeHelper.Invoke(() =>
                {
                    SetButton(ButtonType.Submit, Visibility.Collapsed);
                    SetButton(ButtonType.Extend3, Visibility.Visible, "返回上一步");
                    Grid_Select.Visibility = Visibility.Collapsed;
                    Grid_Upload.Visibility = Visibility.Visible;
                }, this, true, DispatcherPriority.Normal);

                // The status summary below reads the upload rows after this call returns.
                MyUploadMaterial.ToUpload(items);

                InvokeHelper.Invoke(() =>
                {
                    // Unsubscribing stops submit from building and starting a second batch.
                    ClickSubmitAsyn -= UploadVideoToAcc_ClickSubmitAsyn;
                    SetButton(ButtonType.Submit, Visibility.Collapsed);
                    SetButton(ButtonType.Extend1, Visibility.Collapsed);
                    SetButton(ButtonType.Extend3, Visibility.Visible, "完  成");

                    var isShow = ControlManager.UploadVideoIsShow();
                    // i counts rows before the first Failure; with 3 rows where the second failed,
                    // the loop breaks at i = 1, status 3 is reported, and the check below is
                    // skipped.
                    var i = 0;
                    var list = MyUploadMaterial.ExGridMem_Material.ItemsSource;
                    foreach (MUploadMaterialToAccItem item in list)
                    {
                        if (item.Status == EUploadMaterialStatus.Failure)
                        {
                            ControlManager.SwitchUploadVideoStatus(isShow, 3, Window.GetWindow(this));
                            break;
                        }

                        i++;
                    }

                    // i reaches the row count only when no row failed, including an empty list (0
                    // == 0), giving status 2.
                    if (i == list.Count())
                    {
                        ControlManager.SwitchUploadVideoStatus(isShow, 2, Window.GetWindow(this));
                    }
                }, this, true, DispatcherPriority.Normal);

                return Result.Success(true);
            }
            catch (Exception error)
            {
                Logger.Error(ECode.UploadVideoToAccSubmitError, error);
                return Result.Fail("意想不到的错误");
            }
        }

        private IResult UploadImageToAcc_ClickExtend3(ButtonType type, UserControlPopup parent)
        {
            // The window is hidden first; Window.GetWindow(this) still finds it for the status
            // calls below.
            Window.GetWindow(this).Visibility = Visibility.Collapsed;

            var allSuccess = true;
            var number = 0;
            var list = MyUploadMaterial.ExGridMem_Material.ItemsSource;
            foreach (MUploadMaterialToAccItem item in list)
            {
                // Any row still at NoStartUpload ends the loop with allSuccess true; every other
                // row sets it false and counts successes.
                if (item.Status == EUploadMaterialStatus.NoStartUpload)
                {
                    allSuccess = true;
                    break;
                }

                allSuccess = false;

                if (item.Status == EUploadMaterialStatus.Success)
                    number++;
            }

            // Status 1 covers a row still at 0 and an empty list, where allSuccess keeps its
            // initial true. For [Success, Failure], number is 1 of 2, so status 3 is reported.
            if (allSuccess)
            {
                ControlManager.SwitchUploadVideoStatus(true, 1, Window.GetWindow(this));
            }
            else if (number == list.Count())
            {
                ControlManager.SwitchUploadVideoStatus(true, 2, Window.GetWindow(this)); //所有文件上传成功
            }
            else
            {
                ControlManager.SwitchUploadVideoStatus(true, 3, Window.GetWindow(this));
            }


            return Result.Success();
        }

        private List<String> SelectMaterialFile()
        {
            try
            {
                // Slot 0 is read here and written back after a selection, so the dialog reopens in
                // the folder of the last chosen video.
                var defaultPath = DataManager.Methods.GetOpenPathEvent(0);

                OpenFileDialog openFileDialog = new OpenFileDialog
                {
                    InitialDirectory = Directory.Exists(defaultPath)
                        ? defaultPath
                        : Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
                    Multiselect = true,
                    Filter = @"(*.mp4,*.rm,*.rmvb,*.wmv,*.avi,*.flv,*.mov,*.qt,*.ts,*.mpg,*.mpeg,*.flash,*.f4v)|" +
                             "*.mp4;*.rm;*.rmvb;*.wmv;*.avi;*.flv;*.mov;*.qt;*.ts;*.mpg;*.mpeg;*.flash;*.f4v",
                };

                // With Multiselect on, the directory of the first chosen file is the one
                // remembered.
                if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    if (openFileDialog.FileNames.Length > 0)
                    {
                        DataManager.Methods.SetOpenPathEvent(
                            Path.GetDirectoryName(openFileDialog.FileNames[0]), 0);
                    }

                    return openFileDialog.FileNames.ToList();
                }

                // A cancelled dialog and an exception both return null, not an empty list.
                return null;
            }
            catch (Exception error)
            {
                Logger.Error(ECode.UploadImageToAccSelectMaterialFileError, error);
                return null;
            }
        }

        private String GetImagePath(MFileInfo item)
        {
            var btp = MaterialHelper.GetThumbnail(item.FilePath);
            // The thumbnail is named by the file's MD5, so the same content always maps to the
            // same jpg and overwrites any earlier one.
            var thumbnailPath = Path.Combine(QuaveNor.Config.GetUserMaterialPath(EPlatform.Qianchuan, EForderType.QianchuanVideo),
                item.MD5 + ".jpg");
            //这里生成的路径要和上传时的路径一致
            MaterialHelper.SaveBitmap(btp, thumbnailPath, ImageFormat.Jpeg);
            return thumbnailPath;
        }

        private Boolean CheckMaterialFile(MFileInfo file)
        {
            // Only .mp4, .rm, .rmvb and .wmv pass, matched case-insensitively; other extensions
            // the dialog offers are rejected here.
            var extension = file.Extension.ToLower();
            return extension.Equals(".MP4".ToLower()) ||
                   extension.Equals(".RM".ToLower()) ||
                   extension.Equals(".RMVB".ToLower()) ||
                   extension.Equals(".WMV".ToLower());
        }

        public void SetValue(bool data)
        {
            Result.Success(data);
        }

        public Result<bool> GetValue()
        {
            // Always reports success with true, regardless of what SetValue stored.
            return Result.Success(true);
        }

        public override IResult ResultFilter()
        {
            // Checks run in order: an account, at least one material, then each material's size;
            // the first failure is returned.
            var accs = JwComboBox_AccList.GetSelectedItems();
            if (accs == null || accs.Count == 0)
            {
                return Result.Fail($"请选择账户下载媒体库视频");
            }

            var materials = MySelectMaterial.GetValue();
            if (materials == null || materials.Count == 0)
            {
                return Result.Fail($"请选择添加素材");
            }

            foreach (var material in materials)
            {
                var btp = MaterialHelper.GetThumbnail(material.MaterialFile);

                //横版16:9
                if (btp.Width > btp.Height)
                {
                    // Landscape requires width/16*9 to equal height and width of at least 1280;
                    // with integer sizes the division truncates, so 1920x1080 passes (120*9 =
                    // 1080) but 1366x768 fails (85*9 = 765).
                    if (btp.Width / 16 * 9 == btp.Height && btp.Width >= 1280)
                    {
                        continue;
                    }

                    return Result.Fail($"{material.MaterialNameNoExtension}" + "素材尺寸不匹配");
                }

                //竖版9:16
                if (btp.Height / 16 * 9 != btp.Width || btp.Width < 720 || btp.Height < 1280)
                {
                    // Portrait and square thumbnails need height/16*9 to equal width, width of at
                    // least 720 and height of at least 1280; 1080x1920 passes, while a 1000x1000
                    // square fails because 62*9 = 558.
                    return Result.Fail($"{material.MaterialNameNoExtension}" + "素材尺寸不匹配");
                }
            }

            return Result.Success();
        }
    }
}
