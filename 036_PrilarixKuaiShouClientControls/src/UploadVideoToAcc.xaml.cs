/*
 * Shows a popup where the user picks accounts and video files, then uploads every chosen file to
 * every chosen account as a Kuaishou video. UcInit fills the account combo from
 * AppConfig.AccountList and preselects any accounts in the main control's filters. It also gives
 * the material selector the file-picking, checking and thumbnail callbacks, and gives the upload
 * list ToUploadMaterial as its upload callback. On submit, Uc_ClickSubmitAsyn builds the
 * account-by-file list, swaps the select grid for the upload grid and hands the list to
 * MyUploadMaterial. The orientation flag written while a file's image is checked is shared state
 * that the upload step reads.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Media.Imaging;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3.Ellanix;
using Prilarix.KuaiShou.Client.Common;
using Prilarix.KuaiShou.Model;
using QuaveNor;
using QuaveNor.Feed.Kuaishou;
using static QuaveNor.Ellanix.V4.Account;
using log4net;
// DataManager, Config: the client data's (open paths) and the SDK's (material folders); EPlatform of Prilarix.Common.
using DataManager = Prilarix.Data.V3.Ellanix.DataManager;
using Config = QuaveNor.Config;
using EPlatform = Prilarix.Common.EPlatform;


namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// 上传视频到账户
    /// </summary>
    public partial class UploadVideoToAcc : UserControlPopup, IResultFilter<bool>
    {
        /// <summary>
        /// Written by ReCheckMaterialFile and read by ToUploadMaterial. Because it is one field,
        /// every item uploaded uses whatever value the most recent image check left, and it starts
        /// as vertical.
        /// </summary>
        private bool bVideoIsVertical = true;

        /// <summary>
        /// 至少有一个作品上传成功
        /// </summary>
        public bool HasSuccess { get; set; }

        /// <summary>
        /// The single result object that the submit handler, ResultFilter, GetValue and SetValue
        /// all return or update.
        /// </summary>
        public Result<bool> Result { get; private set; }


        public UploadVideoToAcc()
        {
            InitializeComponent();

            // Result must exist before UcInit wires handlers that return it.
            Result = new Result<bool>();

            UcInit();
        }
        
        private void UcInit()
        {
            try
            {
                this.SetButton(ButtonType.Submit, "开始上传");
                this.SetButton(ButtonType.Cancel, Visibility.Collapsed, ExecButton: null);

                this.ClickSubmitAsyn += Uc_ClickSubmitAsyn;

                // Each item is keyed by the account's Aid as a string so that preselection can
                // match by key. Tag holds the AccItem so the submit handler can cast it back.
                var infoList = new List<JwComboBoxItem>();
                foreach (var item in AppConfig.AccountList)
                {
                    var info = new JwComboBoxItem()
                    {
                        Key = item.Aid.ToString(),
                        Value = $"{item.AName} - 支付宝：{item.Aid}",
                        Tag = item
                    };
                    infoList.Add(info);
                }
                JwComboBox_AccList.ItemsSource = infoList;

                // Preselects only when the main control has a non-empty filter list.
                // accId.ToString() must produce the same text as the Aid keys built above.
                if (ControlManager.MainControl.SelectedAccFilters != null && ControlManager.MainControl.SelectedAccFilters.Count > 0)
                {
                    JwComboBox_AccList.SetSelectedByKey(ControlManager.MainControl.SelectedAccFilters.Select(c => c.accId.ToString()).ToArray());
                }
                MySelectMaterial.AddButtonText = "添加素材";
                MySelectMaterial.AddButtonToolTip = "你也可以复制本地文件之后在空白处粘贴哦！";
                MySelectMaterial.JwLabel_StyleType.Content = "样式类型：";
                MySelectMaterial.JwLabel_StyleType.Visibility = Visibility.Visible;

                MySelectMaterial.CheckMaterialFile = CheckMaterialFile;
                MySelectMaterial.ReCheckMaterialFile = ReCheckMaterialFile;
                MySelectMaterial.GetImagePath = GetImagePath;
                MySelectMaterial.SelectMaterialFile = SelectMaterialFile;

                // The whole-list button resends only the failed items (see Whole_Button_Click).
                MyUploadMaterial.Whole_Button.Click += new RoutedEventHandler(Whole_Button_Click);
                MyUploadMaterial.ToUploadMaterial = ToUploadMaterial;
            }
            catch (Exception ex)
            {
                LogManager.GetLogger("错误日志").Error("上传视频到账户异常！", ex);
            }
        }

        private void Whole_Button_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var infoList = MyUploadMaterial.ExGridMem_Material.ItemsSource;
                var errorInfoList = new List<MUploadMaterialToAccItem>();
                // Each row is cast to MUploadMaterialToAccItem, so a row of another type throws
                // and is logged. Only rows with Status 2 go to WholeUpdate, and rows with any
                // other status are left alone.
                foreach (MUploadMaterialToAccItem info in infoList)
                {
                    if (info.Status == 2)
                    {
                        errorInfoList.Add(info);
                    }
                }
                MyUploadMaterial.WholeUpdate(errorInfoList);
            }
            catch (Exception ex)
            {
                LogManager.GetLogger("错误日志").Error("一键...异常！", ex);
            }
        }

        /// <summary>
        /// 上传素材
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public Result<object> ToUploadMaterial(MUploadMaterialToAccItem item)
        {
            try
            {
                // Orientation comes from the shared flag, not from this item's own file.
                var type = bVideoIsVertical ? EUploadVideoType.Vertical : EUploadVideoType.Horizontal;
                Return<MFileInfo> Return = Video.UploadVideo(MyConvert.ToLong(item.AccItem.Aid), type, item.MaterialItem.MaterialFile, item.MaterialName);

                // A nonzero status counts as failure and passes the upload's message through.
                // HasSuccess is left unchanged in that case.
                if (Return.Status != 0)
                {
                    return new Result<object>().Fail(Return.Message);
                }
                else
                {
                    HasSuccess = true;
                    return new Result<object>().Success();
                }
            }
            catch (Exception ex)
            {
                LogManager.GetLogger("错误日志").Error("上传素材任务异常！", ex);
                return new Result<object>().Fail("异常");
            }
        }

        private IResult Uc_ClickSubmitAsyn(UserControlPopup.ButtonType Type, UserControlPopup Object)
        {
            try
            {
                var selectAccList = JwComboBox_AccList.GetSelectedItems();
                var selectMaList = MySelectMaterial.GetValue();

                var list = new List<MUploadMaterialToAccItem>();
                // Builds the cross product ordered by account, then file. For example, 2 accounts
                // and 3 files give 6 items: the three files for the first account, then the same
                // three for the second.
                foreach (var acc in selectAccList)
                {
                    foreach (var ma in selectMaList)
                    {
                        list.Add(new MUploadMaterialToAccItem((AccItem)acc.Tag, ma));
                    }
                }

                InvokeHelper.Invoke(this, () =>
                {
                    SetButton(ButtonType.Submit, Visibility.Visible, "上传中", IsEnabled: false);
                    Grid_Select.Visibility = Visibility.Collapsed;
                    Grid_Upload.Visibility = Visibility.Visible;
                });
                // Runs the upload between the two UI updates. The second block runs only after
                // ToUpload returns, or it is skipped if ToUpload throws.
                MyUploadMaterial.ToUpload(list);
                InvokeHelper.Invoke(this, () =>
                {
                    // Unsubscribing stops a later submit click from building and uploading the
                    // list again. The Submit button is then hidden and Extend1 becomes a close
                    // button.
                    ClickSubmitAsyn -= Uc_ClickSubmitAsyn;
                    SetButton(ButtonType.Submit, Visibility.Collapsed, ExecButton: null);
                    SetButton(ButtonType.Extend1, Visibility.Visible, "关闭");
                });

                return Result.Success(true);
            }
            catch (Exception ex)
            {
                LogManager.GetLogger("错误日志").Error("上传视频到账户异常！", ex);
                return Result.Fail("异常");
            }
        }

        /// <summary>
        /// 选择素材
        /// </summary>
        /// <returns></returns>
        private List<string> SelectMaterialFile()
        {
            try
            {
                // Slot 0 holds the last folder used. If that folder no longer exists, the dialog
                // opens on the desktop.
                var path = DataManager.Methods.GetOpenPathEvent(0);

                var dlg = new System.Windows.Forms.OpenFileDialog
                {
                    InitialDirectory = Directory.Exists(path) ? path : Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
                    Multiselect = true,
                    Filter = "视频|*.mp4"
                };

                if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Remembers the folder of the first selected file for the next dialog.
                    // Cancelling or an exception returns null instead of an empty list.
                    if (dlg.FileNames.Length > 0)
                        DataManager.Methods.SetOpenPathEvent(Path.GetDirectoryName(dlg.FileNames[0]), 0);
                    return dlg.FileNames.ToList();
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                LogManager.GetLogger("错误日志").Error("选择素材异常！", ex);
                return null;
            }
        }

        private string GetImagePath(MFileInfo fileInfo)
        {
            var image = MaterialHelper.GetThumbnail(fileInfo.FilePath);

            // The thumbnail is named after the file's MD5, so files with the same content write to
            // the same PNG path.
            var imgPath = Path.Combine(Config.GetUserMaterialPath(EPlatform.KuaiShou, EForderType.Video), fileInfo.MD5 + ".png");
            MaterialHelper.SaveBitmap(image, imgPath, System.Drawing.Imaging.ImageFormat.Png);

            return imgPath;
        }

        /// <summary>
        /// 检查素材文件
        /// </summary>
        /// <param name="fileInfo"></param>
        /// <returns></returns>
        private bool CheckMaterialFile(MFileInfo fileInfo)
        {
            // ToLower makes the check case-insensitive, so ".MP4" passes. A wrong extension is
            // rejected without a message, unlike an oversized file.
            if (!fileInfo.Extension.ToLower().Equals(".mp4"))
            {
                return false;
            }

            // 100 * 1024 * 1024 is 104,857,600 bytes, so a file of exactly that size is also
            // rejected.
            if (fileInfo.Length >= 100 * 1024 * 1024)
            {
                JwMessageBox.Show("单个视频文件建议小于 100M");
                return false;
            }

            return true;
        }

        /// <summary>
        /// 检查素材文件
        /// </summary>
        /// <param name="image"></param>
        /// <returns></returns>
        private bool ReCheckMaterialFile(BitmapImage image)
        {
            // For a square image neither branch runs, so the flag keeps its earlier value, but the
            // next condition rejects square images anyway.
            if (image.PixelHeight > image.PixelWidth)
            {
                bVideoIsVertical = true;
            }
            else if (image.PixelHeight < image.PixelWidth)
            {
                bVideoIsVertical = false;
            }

            // A vertical image needs at least 720 wide by 1280 tall, and a horizontal one at least
            // 1280 by 720. For example, 1080×1920 passes, while 720×1000 fails because it is under
            // 1280 tall.
            if (image.PixelHeight == image.PixelWidth
                || (bVideoIsVertical && (image.PixelWidth < 720 || image.PixelHeight < 1280) || !bVideoIsVertical && (image.PixelWidth < 1280 || image.PixelHeight < 720)))
            {
                JwMessageBox.Show("素材分辨率不能低于720P");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks accounts before materials and returns only the first failure found.
        /// </summary>
        public override IResult ResultFilter()
        {
            var selectAccList = JwComboBox_AccList.GetSelectedItems();
            if (selectAccList == null || selectAccList.Count == 0)
            {
                return Result.Fail("请选择账户");
            }

            var selectMaList = MySelectMaterial.GetValue();
            if (selectMaList == null || selectMaList.Count == 0)
            {
                return Result.Fail("请添加素材");
            }

            return Result.Success();
        }

        public Result<bool> GetValue()
        {
            // Always reports success with true, whatever SetValue last stored.
            return Result.Success(true);
        }

        public void SetValue(bool data)
        {
            Result.Success(data);
        }
    }
}
