// The KuaiShou client's add-to-library popup, which no part holds: written from its caller
// (ImageControl shows it with ShellWindow.PopupShowDialog), in the form of the other clients'
// UploadImageToLibrary (013): the picked files are copied into the user's material folder, named by their MD5.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Prilarix.Common;
using QuaveNor;
using DataManager = Prilarix.Data.V3.Ellanix.DataManager;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.KuaiShou.Client.Controls
{
    public partial class UploadImageToLibrary : UserControlPopup, IResultFilter<bool>
    {
        private static readonly string[] Extensions = { ".png", ".jpg", ".jpeg" };

        public Result<bool> Result { get; private set; } = new Result<bool>();

        public UploadImageToLibrary()
        {
            InitializeComponent();
            SetButton(ButtonType.Submit, "添加到素材库");
            MySelectMaterial.AddButtonText = "添加";
            MySelectMaterial.AddButtonToolTip = "单击此处打开文件选择窗口";
            MySelectMaterial.CheckMaterialFile = a => Extensions.Contains(a.Extension.ToLower());
            MySelectMaterial.GetImagePath = a => a.FilePath;
            MySelectMaterial.SelectMaterialFile = SelectMaterialFile;
        }

        private List<string> SelectMaterialFile()
        {
            try
            {
                var dir = DataManager.Methods.GetOpenPathEvent(0);
                var fileDialog = new System.Windows.Forms.OpenFileDialog
                {
                    InitialDirectory = Directory.Exists(dir) ? dir : Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
                    Multiselect = true,
                    Filter = "图片文件(*.png;*.jpg;*.jpeg)|*.png;*.jpg;*.jpeg"
                };
                if (fileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    if (fileDialog.FileNames.Length > 0)
                    {
                        DataManager.Methods.SetOpenPathEvent(Path.GetDirectoryName(fileDialog.FileNames[0]), 0);
                    }
                    return fileDialog.FileNames.ToList();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("UploadImageToLibrary", ex);
            }
            return null;
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public Result<bool> GetValue()
        {
            var items = MySelectMaterial.GetValue();
            if (items == null || items.Count == 0)
            {
                return Result.Fail("请先添加素材");
            }
            try
            {
                var folder = QuaveNor.Config.GetUserMaterialPath(EPlatform.KuaiShou, EForderType.Image);
                foreach (var item in items)
                {
                    // A file already in the library (same MD5) is not copied again.
                    var destPath = Path.Combine(folder, item.MaterialMd5 + item.MaterialExtension);
                    if (!File.Exists(destPath))
                    {
                        File.Copy(item.MaterialFile, destPath, true);
                    }
                }
                return Result.Success(true);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("UploadImageToLibrary", ex);
            }
            return Result.Fail("程序异常");
        }

        public void SetValue(bool data)
        {
            Result.Success(data);
        }
    }
}
