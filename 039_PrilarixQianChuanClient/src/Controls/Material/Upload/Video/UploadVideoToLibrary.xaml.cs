/*
 * A popup that lets the user pick local files, checks each one by extension and copies it into the
 * user's material folder, then shows upload progress in place of the picker. The constructor
 * builds the XAML, and Init plugs callbacks into two child controls: MySelectMaterial for picking,
 * checking and making thumbnails, and MyUploadMaterial for copying each item. On submit, the
 * handler turns the selected entries into upload items, swaps the picker grid for the upload grid,
 * and runs the upload. It then unhooks itself and replaces the submit button with a close button.
 * ResultFilter refuses to submit when nothing is selected.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Shapes;
using Prilarix.Common;
using Prilarix.Control;
using static Prilarix.Data.V3.Config;
using Prilarix.Data.V3.Qianchuan;
using Prilarix.Data.V3.Ellanix;
using Prilarix.QianChuan.Client.Controls.Interface;
using Prilarix.QianChuan.Client.Controls.Models;
using QuaveNor;
using Prilarix.SDKV3;
using EPlatform = Prilarix.Common.EPlatform;
using DataManager = Prilarix.Data.V3.Ellanix.DataManager;

namespace Prilarix.QianChuan.Client.Controls.Material.Upload.Video
{
    /// <summary>
    /// UploadVideoToLibrary.xaml 的交互逻辑
    /// </summary>
    public partial class UploadVideoToLibrary : UserControlPopup, IResultFilter<bool>
    {
        public UploadVideoToLibrary()
        {
            Result = new Result<bool>();

            this.InitializeComponent();

            // Init runs after InitializeComponent because it sets named XAML children such as
            // MySelectMaterial and MyUploadMaterial.
            this.Init();
        }

        private void Init()
        {
            try
            {
                this.SetButton(ButtonType.Submit, "开始上传");

                // The cancel button is hidden, so starting the upload is the only button action
                // left before submitting.
                this.SetButton(ButtonType.Cancel, Visibility.Collapsed, "");

                this.ClickSubmitAsyn += UploadVideoToLibrary_ClickSubmitAsyn;

                this.MySelectMaterial.AddButtonText = "本地上传";

                this.MySelectMaterial.AddButtonToolTip = "上传的素材视为个人素材，存储地址：users\\uer_id\\material";

                this.MySelectMaterial.CheckMaterialFile = CheckMaterialFile;

                // The thumbnail is saved as a PNG named after the item's MD5, so files with
                // identical content map to the same thumbnail path.
                this.MySelectMaterial.GetImagePath = av =>
                {
                    var smallImage = MaterialHelper.GetThumbnail(av.FilePath);
                    var smallImagePath = System.IO.Path.Combine(QuaveNor.Config.GetUserMaterialPath(EPlatform.XiaoLu, EForderType.Nornal), av.MD5 + ".png");
                    MaterialHelper.SaveBitmap(smallImage, smallImagePath, System.Drawing.Imaging.ImageFormat.Png);
                    return smallImagePath;
                };

                // Returns every chosen path, or null when the dialog is not confirmed or throws.
                // The start folder is the remembered path for key 0 if that folder still exists,
                // and the Desktop otherwise.
                this.MySelectMaterial.SelectMaterialFile = () =>
                {
                    try
                    {
                        var lastPath = DataManager.Methods.GetOpenPathEvent(0);
                        System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog()
                        {
                            InitialDirectory = Directory.Exists(lastPath) ? lastPath : Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
                            Multiselect = true,
                            Filter = "视频|*.mp4;*.m4v;*.mov;*.mts;*.ts;*.avi;*.asf;*.wmv;*.flv;*.f4v;*.mkv;*.rm;*.rmvb;*.webm;*.3gpp2;*.3gp;*.3g2;*.3gpp;*.m2ts;*.swf;*.mpeg"
                        };

                        //打开对话框  
                        var result = dialog.ShowDialog();
                        //获取并显示文件路径  
                        return result == System.Windows.Forms.DialogResult.OK ? dialog.FileNames.ToList() : null;
                    }
                    catch (Exception ex)
                    {
                        LogHelper.Log.Error("选择文件失败", ex);
                        return null;
                    }
                };

                // Copies each item into the user material folder under its MD5 plus extension, and
                // only when that file is missing, so identical content is stored once. Errors are
                // logged and returned as a failed Result instead of being thrown.
                this.MyUploadMaterial.ToUploadMaterial = ap =>
                {
                    try
                    {
                        string userPath = QuaveNor.Config.GetUserMaterialPath(EPlatform.XiaoLu, EForderType.Nornal) + "//" + ap.MaterialItem.MaterialMd5 + ap.MaterialItem.MaterialExtension;

                        if (!File.Exists(userPath))
                        {
                            File.Copy(ap.MaterialItem.MaterialFile, userPath, true);
                        }

                        return new Result<object>().Success();
                    }
                    catch (Exception ex)
                    {
                        LogHelper.Log.Error("未知错误", ex);
                        return new Result<object>().Fail("未知错误");
                    }
                };


                this.MySelectMaterial.JwLabel1.Visibility = Visibility.Collapsed;

                this.MySelectMaterial.JwLabel2.Visibility = Visibility.Collapsed;

            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("未知错误", ex);
            }
        }

        Result<Boolean> _Result;

        /// <summary>
        /// Set only in the constructor, to a fresh Result&lt;bool&gt;, and never changed by the
        /// shown code.
        /// </summary>
        public Result<Boolean> Result
        {
            get
            {
                return _Result;
            }
            private set
            {
                _Result = value;
            }
        }

        /// <summary>
        /// Fails with "暂无素材" when the picker returns null or an empty list, and succeeds for one or
        /// more selected entries.
        /// </summary>
        public override Prilarix.QianChuan.Client.Controls.Interface.IResult ResultFilter()
        {
            var values = this.MySelectMaterial.GetValue();
            if (values == null || values.Count == 0)
            {
                return Prilarix.QianChuan.Client.Controls.Models.Result.Fail("暂无素材");
            }

            return Prilarix.QianChuan.Client.Controls.Models.Result.Success();
        }

        /// <summary>
        /// Reports success with true whatever the control's state is.
        /// </summary>
        public Prilarix.QianChuan.Client.Controls.Models.Result<bool> GetValue()
        {
            return Prilarix.QianChuan.Client.Controls.Models.Result.Success(true);
        }

        public void SetValue(bool data)
        {
            Prilarix.QianChuan.Client.Controls.Models.Result.Success(data);
        }

        /// <summary>
        /// The submit flow runs in this order: build the upload items, switch to the upload view,
        /// upload, then finish the buttons. Errors in any step are logged and turned into a failed
        /// result.
        /// </summary>
        private Prilarix.QianChuan.Client.Controls.Interface.IResult UploadVideoToLibrary_ClickSubmitAsyn(UserControlPopup.ButtonType buttonType, UserControlPopup userControl)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.MaterialProduct, 1015001, "本地上传素材-提交上传", "");
                var dates = this.MySelectMaterial.GetValue();

                var addDates = new List<MUploadMaterialToLibraryItem>();

                foreach (var d in dates)
                {
                    addDates.Add(new MUploadMaterialToLibraryItem(d));
                }

                // While the upload runs, the submit button stays visible but disabled with the
                // text "上传中".
                InvokeHelper.Invoke(() =>
                {
                    this.Grid_Select.Visibility = Visibility.Collapsed;
                    this.Grid_Upload.Visibility = Visibility.Visible;
                    this.SetButton(UserControlPopup.ButtonType.Submit, Visibility.Visible, "上传中", enabled: false);
                }, this, true, System.Windows.Threading.DispatcherPriority.Normal);

                // The finishing block below starts only after ToUpload returns.
                this.MyUploadMaterial.ToUpload(addDates);

                InvokeHelper.Invoke(() =>
                {
                    // Removing this handler and collapsing the submit button means a later submit
                    // cannot start a second upload from the same popup, and Extend1 becomes the
                    // only way to close it.
                    this.ClickSubmitAsyn -= UploadVideoToLibrary_ClickSubmitAsyn;
                    this.SetButton(UserControlPopup.ButtonType.Submit, Visibility.Collapsed, "");
                    this.SetButton(UserControlPopup.ButtonType.Extend1, Visibility.Visible, "关闭");
                }, this, true, System.Windows.Threading.DispatcherPriority.Normal);

                return Prilarix.QianChuan.Client.Controls.Models.Result.Success(true);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("创建上传视频任务失败", ex);
                return Prilarix.QianChuan.Client.Controls.Models.Result.Fail("未知错误");
            }
        }

        /// <summary>
        /// The extension is compared in lower case, so "CLIP.MP4" gives ".mp4" and passes, while
        /// ".mov" returns false.
        /// </summary>
        private bool CheckMaterialFile(MFileInfo a)
        {
            var info = (a.Extension).ToLower();

            if (info.Equals(".mp4") || info.Equals(".jpg") || info.Equals(".jpeg") || info.Equals(".png"))
            {
                return true;
            }
            return false;
        }
    }
}
