/*
 * A popup that lets the user pick .mp4 files and copies them into the user's video material
 * folder. The constructor wires callbacks into two child controls. MySelectMaterial uses them to
 * open the file dialog, filter by extension and make thumbnails. MyUploadMaterial uses
 * ToUploadMaterial to store an item. On save, the selection is wrapped into upload items, the view
 * switches from the selection grid to the upload grid, the upload runs, and the popup then offers
 * a refresh button instead of save. The shared Result object carries the outcome of submit,
 * ResultFilter, GetValue and SetValue.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3.Baidufeed;
using QuaveNor;
using Config = QuaveNor.Config;
using EPlatform = QuaveNor.EPlatform;
using static QuaveNor.Ellanix.Cloud;
using MFileInfo = QuaveNor.Ellanix.Cloud.MFileInfo;
namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// 上传素材到素材库，公共，批量上传
    /// </summary>
    public partial class UploadVideoToLibrary : UserControlPopup, IResultFilter<bool>
    {
        /// <summary>
        /// 结果
        /// </summary>
        public Result<bool> Result { get; private set; }
        /// <summary>
        /// 构造函数
        /// </summary>
        public UploadVideoToLibrary()
        {
            // Result is created before the try block, so a failure in the wiring below is only
            // logged and the popup still has a result object.
            this.Result = new Result<bool>();
            this.InitializeComponent();
            try
            {
                this.SetButton(ButtonType.Submit, "保存");
                this.SetButton(ButtonType.Cancel, System.Windows.Visibility.Collapsed);
                this.ClickSubmitAsyn += OnClickSubmitAsyn;
                this.MySelectMaterial.AddButtonText = "浏览文件";
                this.MySelectMaterial.AddButtonToolTip = "仅支持视频";
                // These delegates are the only link between the child controls and this popup's
                // file rules; without them the controls have no way to pick, check or store files.
                this.MySelectMaterial.CheckMaterialFile = CheckMaterialFile;
                this.MySelectMaterial.ReCheckMaterialFile = ReCheckMaterialFile;
                this.MySelectMaterial.GetImagePath = GetImagePath;
                this.MySelectMaterial.SelectMaterialFile = SelectMaterialFile;
                this.MyUploadMaterial.ToUploadMaterial = ToUploadMaterial;
            }
            catch (Exception ex)
            {
                Log.Error($"添加素材文件错误", ex);
            }
        }
        /// <summary>
        /// 添加到素材中
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        Result<object> ToUploadMaterial(MUploadMaterialToLibraryItem item)
        {
            try
            {
                // The target name is the content MD5 plus the extension, e.g. hash "ab12" with
                // ".mp4" gives "ab12.mp4". Identical content therefore maps to one file, and an
                // existing file is treated as already stored, returning success without copying.
                var filePath = Config.GetUserMaterialPath(EPlatform.小鹿自动剪辑, EForderType.视频) + Path.DirectorySeparatorChar + item.MaterialItem.MaterialMd5 + item.MaterialItem.MaterialExtension;
                if (!File.Exists(filePath))
                {
                    // Overwrite is true, so a file that appears between the existence check and
                    // the copy is replaced rather than causing an error.
                    File.Copy(item.MaterialItem.MaterialFile, filePath, true);
                    try
                    {
                        // The cover image is removed only after a fresh copy. A failure here is
                        // logged and swallowed, so it does not fail the item.
                        if (File.Exists(item.MaterialItem.ImagePath))
                        {
                            File.Delete(item.MaterialItem.ImagePath);
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Error($"删除素材封面文件错误", ex);
                    }
                }
                return new Result<object>().Success();
            }
            catch (Exception ex)
            {
                Log.Error($"添加素材文件错误", ex);
                // Any other error, such as a failed copy, becomes a failed result with a generic
                // message instead of an exception reaching the upload control.
                return new Result<object>().Fail("系统错误");
            }
        }
        /// <summary>
        /// 点击确认
        /// </summary>
        /// <param name="buttonType"></param>
        /// <param name="popup"></param>
        /// <returns></returns>
        IResult OnClickSubmitAsyn(UserControlPopup.ButtonType buttonType, UserControlPopup popup)
        {
            try
            {
                // Each selected entry is wrapped as an upload item in selection order.
                var list = this.MySelectMaterial.GetValue();
                var source = new List<MUploadMaterialToLibraryItem>();
                foreach (var item in list)
                {
                    source.Add(new MUploadMaterialToLibraryItem(item));
                }
                // The grids are swapped before ToUpload runs, so its progress shows in the upload
                // view.
                InvokeHelper.Invoke(() =>
                {
                    this.SetButton(ButtonType.Submit, System.Windows.Visibility.Visible, "", null, false);
                    this.Grid_Select.Visibility = System.Windows.Visibility.Collapsed;
                    this.Grid_Upload.Visibility = System.Windows.Visibility.Visible;
                }, this, true, DispatcherPriority.Normal);
                // The completion block below runs only after ToUpload returns.
                this.MyUploadMaterial.ToUpload(source);
                
                //完成
                InvokeHelper.Invoke(() =>
                {
                    // Unhooking the handler keeps a second click from starting the upload again.
                    // Save is then hidden and Extend1 becomes the refresh button.
                    ClickSubmitAsyn -= OnClickSubmitAsyn;
                    this.SetButton(ButtonType.Submit, System.Windows.Visibility.Collapsed);
                    this.SetButton(ButtonType.Extend1, System.Windows.Visibility.Visible, "刷新素材库");
                }, this, true, DispatcherPriority.Normal);
                // Success(true) is returned without looking at per-item results, so individual
                // failures are not reflected here.
                return this.Result.Success(true);
            }
            catch (Exception ex)
            {
                Log.Error($"确认错误", ex);
                return this.Result.Fail("系统错误");
            }
        }
        /// <summary>
        /// 选择素材文件
        /// </summary>
        /// <returns></returns>
        List<string> SelectMaterialFile()
        {
            try
            {
                // The dialog starts in the last used folder if it still exists, otherwise on the
                // desktop.
                string openPath = Prilarix.Data.V3.Ellanix.DataManager.Methods.GetOpenPathEvent();
                var dialog = new System.Windows.Forms.OpenFileDialog
                {
                    InitialDirectory = Directory.Exists(openPath) ? openPath : Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
                    Multiselect = true,
                    Filter = "素材(*.mp4)|*.mp4",
                };
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    if (dialog.FileNames.Length > 0)
                    {
                        // The folder of the first picked file is remembered for the next dialog.
                        var directoryName = Path.GetDirectoryName(dialog.FileNames[0]);
                        Prilarix.Data.V3.Ellanix.DataManager.Methods.SetOpenPathEvent(directoryName);
                    }
                    return dialog.FileNames.ToList();
                }

                // Both cancel and an exception return null, not an empty list, so the caller must
                // handle null.
                return null;
            }
            catch (Exception ex)
            {
                Log.Error($"选择素材出错", ex);
                return null;
            }
        }
        /// <summary>
        /// 素材封面
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        string GetImagePath(MFileInfo file)
        {
            // The thumbnail is saved as MD5.jpg in the material folder and the bitmap is disposed
            // after saving. Errors here are not caught and reach the caller.
            using (var bitmap = MaterialHelper.GetThumbnail(file.FilePath))
            {
                var path = Path.Combine(Config.GetUserMaterialPath(EPlatform.小鹿自动剪辑, EForderType.视频), $"{file.MD5}.jpg");
                MaterialHelper.SaveBitmap(bitmap, path, System.Drawing.Imaging.ImageFormat.Jpeg);
                return path;
            }
        }
        /// <summary>
        /// 检查素材文件
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        bool CheckMaterialFile(MFileInfo file)
        {
            // The check ignores case: ".MP4" passes and ".mov" fails, which matches the dialog's
            // *.mp4 filter.
            if (file.Extension.ToLower().Equals(".mp4"))
                return true;
            return false;
        }
        /// <summary>
        /// 再次检查素材
        /// </summary>
        /// <param name="image"></param>
        /// <returns></returns>
        bool ReCheckMaterialFile(BitmapImage image)
        {
            // Every image is accepted, so no second check rejects anything.
            return true;
        }
        /// <summary>
        /// 结果过滤
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            // The same selection read as on submit; a null or empty list fails with a prompt to
            // add material.
            var list = this.MySelectMaterial.GetValue();
            if (list == null || list.Count == 0)
            {
                return this.Result.Fail($"请添加素材");
            }
            return this.Result.Success();
        }
        /// <summary>
        /// 获取素材
        /// </summary>
        /// <returns></returns>
        public Result<bool> GetValue()
        {
            // This marks Result as success with true, whatever value SetValue stored.
            return this.Result.Success(true);
        }
        /// <summary>
        /// 设置素材
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(bool data)
        {
            // The value is only recorded through Success on the shared Result.
            this.Result.Success(data);
        }
    }
}
