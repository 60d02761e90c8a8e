// The HuiChuan client's add-to-library popup, which no part holds: written from its caller (ImageControl shows it
// with ShellWindow.PopupShowDialog), in the form of the other clients' UploadImageToLibrary (013, 036): the picked
// files are named into the material library (SelectMaterial.GetValueToLibrary) and copied, by their MD5, into the
// HuiChuan material folder that the Lanmenia Material calls file them in (UploadImage, UploadLogo).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Prilarix.Control;
using QuaveNor;
using EPlatform = QuaveNor.EPlatform;

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class UploadImageToLibrary : UserControlPopup, IResultFilter<bool>
    {
        private static readonly string[] Extensions = { ".png", ".jpg", ".jpeg" };

        private readonly EForderType folderType;

        public Result<bool> Result { get; private set; } = new Result<bool>();

        public UploadImageToLibrary() : this(EForderType.Image, "添加图片", "单击此处打开文件选择窗口")
        {
        }

        // UploadLogoToLibrary: the same popup for the logo folder.
        protected UploadImageToLibrary(EForderType aFolderType, string aAddText, string aAddToolTip)
        {
            folderType = aFolderType;
            InitializeComponent();
            SetButton(ButtonType.Submit, "添加到素材库");
            MySelectMaterial.AddButtonText = aAddText;
            MySelectMaterial.AddButtonToolTip = aAddToolTip;
            MySelectMaterial.CheckMaterialFile = a => Extensions.Contains(a.Extension.ToLower());
            MySelectMaterial.GetImagePath = a => a.FilePath;
            MySelectMaterial.SelectMaterialFile = SelectMaterialFile;
        }

        private List<string> SelectMaterialFile()
        {
            try
            {
                System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog()
                {
                    InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
                    Multiselect = true,
                    Filter = "图片文件(*.png;*.jpg;*.jpeg)|*.png;*.jpg;*.jpeg"
                };
                if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    return openFileDialog.FileNames.ToList();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("UploadImageToLibrary", ex);
            }
            return null;
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public Result<bool> GetValue()
        {
            if (MySelectMaterial.GetValue().Count == 0)
            {
                return Result.Fail("请先添加素材");
            }
            try
            {
                string folder = QuaveNor.Config.GetUserMaterialPath(EPlatform.HuiChuan, folderType);
                foreach (MSelectMaterialItem item in MySelectMaterial.GetValueToLibrary())
                {
                    // A file already in the library (same MD5) is not copied again.
                    string destPath = Path.Combine(folder, item.MaterialMd5 + item.MaterialExtension);
                    if (!File.Exists(destPath))
                    {
                        File.Copy(item.MaterialFile, destPath, true);
                    }
                }
                return Result.Success(true);
            }
            catch (Exception ex)
            {
                LogHelper.Error("UploadImageToLibrary", ex);
            }
            return Result.Fail("程序异常");
        }

        public void SetValue(bool data)
        {
            Result.Success(data);
        }
    }
}
