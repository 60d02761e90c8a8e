/*
 * Configures a popup that lets the user pick PNG or JPEG files and copy them into a local material
 * folder. Init plugs file filtering, a multi-select open dialog and a per-item copy delegate into
 * the MySelectMaterial and MyUploadMaterial child controls. ResultFilter rejects a submit with
 * nothing selected. OnClickSubmit wraps each selected item, swaps the select grid for the upload
 * grid, runs the upload and then replaces the submit button with a finish button.
 * MSelectMaterialItem is the bindable row model for selected files, and
 * SelectMaterialItemStyleSelector chooses each row's style from its owning control's resources.
 */
using Prilarix.Common;
using Prilarix.Data;
using Prilarix.Data.V3.Ellanix;
using QuaveNor;
using static QuaveNor.Ellanix.Cloud;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Shapes;
using System.Windows.Threading;
using DataManager = Prilarix.Data.V3.Ellanix.DataManager;
using EPlatform = QuaveNor.EPlatform;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    public partial class UploadImageToLibrary : UserControlPopup, IResultFilter<bool>
    {
        /// <summary>
        /// Shared result object: the submit, filter and value methods all report through this one
        /// instance instead of creating new results.
        /// </summary>
        public Result<bool> Result { get; private set; } = new Result<bool>();
        public UploadImageToLibrary()
        {
            InitializeComponent();
            Init();
        }
        /// <summary>
        /// Any exception thrown while wiring the child controls is logged and swallowed, so the
        /// popup still opens with whatever setup finished before the failure.
        /// </summary>
        private void Init()
        {
            try
            {
                SetButton(ButtonType.Submit, "添加到素材库");
                SetButton(ButtonType.Cancel, Visibility.Collapsed, "", null, null);
                // Submitting runs OnClickSubmit, which unsubscribes itself once the upload
                // finishes.
                ClickSubmitAsyn += OnClickSubmit;
                MySelectMaterial.AddButtonText = "添加";
                MySelectMaterial.AddButtonToolTip = "单击此处打开文件选择窗口";
                // The extension is lowercased before comparison, so "photo.JPG" is accepted and
                // "photo.gif" is rejected.
                MySelectMaterial.CheckMaterialFile = a =>
                {
                    var ext = a.Extension.ToLower();
                    if (ext.Equals(".png") || ext.Equals(".jpg") || ext.Equals(".jpeg"))
                    {
                        return true;
                    }

                    return false;
                };
                // The second check accepts every file, so only the extension test above filters
                // anything.
                MySelectMaterial.ReCheckMaterialFile = a =>
                {
                    return true;
                };
                // The preview image is the source file itself, read from its own path.
                MySelectMaterial.GetImagePath = a =>
                {
                    return a.FilePath;
                };
                MySelectMaterial.SelectMaterialFile = () =>
                {
                    try
                    {
                        // If the returned directory no longer exists, the dialog opens on the
                        // desktop instead.
                        var dir = DataManager.Methods.GetOpenPathEvent(0);
                        var fileDialog = new System.Windows.Forms.OpenFileDialog
                        {
                            InitialDirectory = System.IO.Directory.Exists(dir) ? dir : Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
                            Multiselect = true,
                            Filter = "图片文件(*.png;*.jpg;*.jpeg)|*.png;*.jpg;*.jpeg"
                        };
                        if (fileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            // The folder of the first chosen file is passed back with the same
                            // index 0 used to read the start directory.
                            if (fileDialog.FileNames.Length > 0)
                            {
                                DataManager.Methods.SetOpenPathEvent(System.IO.Path.GetDirectoryName(fileDialog.FileNames[0]), 0);
                            }
                            return fileDialog.FileNames.ToList();
                        }

                    }
                    catch (Exception ex)
                    {
                        log.Error("UploadImageToLibrary", ex);
                    }
                    // Returning null covers both a cancelled dialog and a logged exception, so
                    // callers cannot tell them apart.
                    return null;
                };
                MyUploadMaterial.ToUploadMaterial = a =>
                {
                    try
                    {
                        // The target name is the content hash plus the original extension, so hash
                        // "ab12" and ".png" become "<material folder>\ab12.png". Two identical
                        // files therefore map to the same target.
                        var destPath = SDK.Config.GetUserMaterialPath(EPlatform.竞价助手, SDK.EForderType.图片) + "\\" + a.MaterialItem.MaterialMd5 + a.MaterialItem.MaterialExtension;
                        // An existing target is left untouched and still reported as success, so
                        // the same content is copied only once.
                        if (!File.Exists(destPath))
                        {
                            File.Copy(a.MaterialItem.MaterialFile, destPath, true);
                        }
                        return new Result<object>().Success();
                    }
                    catch (Exception ex)
                    {
                        log.Error("UploadImageToLibrary", ex);
                    }
                    return new Result<object>().Fail("程序异常");

                };
            }
            catch (Exception ex)
            {
                log.Error("UploadImageToLibrary", ex);
            }
        }
        /// <summary>
        /// Runs the whole upload within one call: it wraps the selection, switches the view,
        /// uploads, then switches the buttons.
        /// </summary>
        private IResult OnClickSubmit(ButtonType a, UserControlPopup b)
        {
            try
            {
                // A null selection makes the loop throw. That is caught below, and the method
                // returns the failure result.
                var result = MySelectMaterial.GetValue();
                var resultUpload = new List<MUploadMaterialToLibraryItem>();
                foreach (var item in result)
                {
                    resultUpload.Add(new MUploadMaterialToLibraryItem(item));
                }
                InvokeHelper.Invoke(() =>
                {
                    // The submit button shows an in-progress label, passing false as its last
                    // argument, while the select grid is hidden and the upload grid shown.
                    SetButton(ButtonType.Submit, Visibility.Visible, "上传中", null, false);
                    Grid_Select.Visibility = Visibility.Collapsed;
                    Grid_Upload.Visibility = Visibility.Visible;
                }, this, true, DispatcherPriority.Normal);
                // Each item goes to the ToUploadMaterial delegate set in Init. Item failures come
                // back as Result objects rather than exceptions.
                MyUploadMaterial.ToUpload(resultUpload);
                InvokeHelper.Invoke(() =>
                {
                    // Detaching the handler and hiding submit stop a second upload from this
                    // popup. After this point only the Extend1 finish button is shown.
                    ClickSubmitAsyn -= OnClickSubmit;
                    SetButton(ButtonType.Submit, Visibility.Collapsed, "", null, null);
                    SetButton(ButtonType.Extend1, Visibility.Visible, "完成", null, null);

                }, this, true, DispatcherPriority.Normal);
                return Result.Success(true);
            }
            catch (Exception ex)
            {
                log.Error("UploadImageToLibrary", ex);
            }
            return Result.Fail("程序异常");
        }
        /// <summary>
        /// Blocks submission with a failure result when the selection is null or empty.
        /// </summary>
        public override IResult ResultFilter()
        {
            var result = MySelectMaterial.GetValue();
            if (result == null || result.Count == 0)
            {
                return Result.Fail("请先添加素材");
            }

            return Result.Success();
        }
        /// <summary>
        /// Always reports success with true, whatever the upload outcome was.
        /// </summary>
        public Result<bool> GetValue()
        {
            return Result.Success(true);
        }
        /// <summary>
        /// Writes the value into the shared Result and ignores the returned result.
        /// </summary>
        public void SetValue(bool data)
        {
            Result.Success(data);
        }
    }
    /// <summary>
    /// Row model for one entry in the material list: either a selected file or the special add
    /// button.
    /// </summary>
    public class MSelectMaterialItem : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// CallerMemberName fills in the calling property's name, so each setter below raises the
        /// change for itself without passing a string.
        /// </summary>
        protected void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = "")
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// 上级控件
        /// </summary>
        private readonly SelectMaterial control;
        /// <summary>
        /// 上级控件
        /// </summary>
        public SelectMaterial Control => control;
        /// <summary>
        /// 是否是添加按钮
        /// </summary>
        public bool IsAddButton { get; set; }
        /// <summary>
        /// 添加按钮文本
        /// </summary>
        public string AddButtonText { get; set; }
        /// <summary>
        /// 添加按钮tip
        /// </summary>
        public string AddButtonToolTip { get; set; }
        /// <summary>
        /// 素材md5值
        /// </summary>
        public string MaterialMd5 { get; set; }
        /// <summary>
        /// 素材扩展名
        /// </summary>
        public string MaterialExtension { get; set; }
        /// <summary>
        /// 素材文件
        /// </summary>
        public string MaterialFile { get; set; }
        /// <summary>
        /// 目标素材文件
        /// </summary>
        public string DestMaterialFile { get; set; }
        /// <summary>
        /// 构造函数
        /// </summary>
        public MSelectMaterialItem(SelectMaterial aControl)
        {
            // The owning control is fixed here. The style selector later reads its Resources, so
            // it must not be null for rows that get styled.
            control = aControl;
        }
        /// <summary>
        /// 图片路径
        /// </summary>
        public string ImagePath
        {
            get { return imagePath; }
            // Only the image path, size limits and name properties raise change notifications. The
            // auto-properties above do not update bound views when they change after binding.
            set
            {
                imagePath = value;
                NotifyPropertyChanged();
            }
        }
        private string imagePath;
        /// <summary>
        /// 图片大小
        /// </summary>
        public double ImageMaxWidth
        {
            get { return imageMaxWidth; }
            set
            {
                imageMaxWidth = value;
                NotifyPropertyChanged();
            }
        }
        private double imageMaxWidth;
        /// <summary>
        /// 图片大小
        /// </summary>
        public double ImageMaxHeight
        {
            get { return imageMaxHeight; }
            set
            {
                imageMaxHeight = value;
                NotifyPropertyChanged();
            }
        }
        private double imageMaxHeight;
        /// <summary>
        /// 素材名称
        /// </summary>
        public string MaterialName
        {
            get { return materialName; }
            set
            {
                materialName = value;
                NotifyPropertyChanged();
            }
        }
        private string materialName;
        /// <summary>
        /// 素材名称
        /// </summary>
        public string MaterialNameNoExtension
        {
            get { return materialNameNoExtension; }
            set
            {
                materialNameNoExtension = value;
                NotifyPropertyChanged();
            }
        }
        private string materialNameNoExtension;
    }
    /// <summary>
    /// Gives the add-button row and file rows different styles, both looked up by key in the row's
    /// own control.
    /// </summary>
    public class SelectMaterialItemStyleSelector : StyleSelector
    {
        public override Style SelectStyle(object aItem, DependencyObject aContainer)
        {
            // Objects that are not material rows get null, meaning this selector applies no style
            // to them.
            if (aItem is MSelectMaterialItem item)
            {
                if (item.IsAddButton)
                {
                    // The "as" cast gives null if the resource is missing or not a Style.
                    return item.Control.Resources["MStyle_AddButton"] as Style;
                }
                return item.Control.Resources["MStyle_MaterialFile"] as Style;
            }
            return null;
        }
    }
}
