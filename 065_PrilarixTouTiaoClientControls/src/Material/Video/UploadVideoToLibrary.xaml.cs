// UploadVideoToLibrary: the add-to-library popup VideoControl's upload menu opens, which no part of the TouTiao
// client holds; written from its caller in the form of the other clients' (013, 036): the picked video files are
// copied into the user's Toutiao material folder, named by their MD5.
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using QuaveNor;
using DataManager = Prilarix.Data.V3.Ellanix.DataManager;

namespace Prilarix.TouTiao.Client.Controls.Material.Video
{
    public partial class UploadVideoToLibrary : UserControlPopup, IResultFilter<bool>
    {
        internal const string VideoFilter = "视频文件(*.mp4;*.mov;*.avi;*.flv;*.wmv)|*.mp4;*.mov;*.avi;*.flv;*.wmv";

        private readonly ObservableCollection<string> _files = new ObservableCollection<string>();

        public Result<bool> Result { get; private set; } = new Result<bool>();

        public UploadVideoToLibrary()
        {
            InitializeComponent();
            SetButton(ButtonType.Submit, "添加到素材库");
            ListBox_Files.ItemsSource = _files;
            Button_Add.Click += (s, e) => PickFiles(_files);
        }

        /// <summary>The file picker of both upload popups: the chosen files are added once each.</summary>
        internal static void PickFiles(ObservableCollection<string> files)
        {
            try
            {
                var dir = DataManager.Methods.GetOpenPathEvent(0);
                var fileDialog = new System.Windows.Forms.OpenFileDialog
                {
                    InitialDirectory = Directory.Exists(dir) ? dir : Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
                    Multiselect = true,
                    Filter = VideoFilter
                };
                if (fileDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK || fileDialog.FileNames.Length == 0) return;
                DataManager.Methods.SetOpenPathEvent(Path.GetDirectoryName(fileDialog.FileNames[0]), 0);
                foreach (string file in fileDialog.FileNames.Where(f => !files.Contains(f)))
                {
                    files.Add(file);
                }
            }
            catch (Exception ex)
            {
                Prilarix.TouTiao.Log.Error("UploadVideo> PickFiles", ex);
            }
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public Result<bool> GetValue()
        {
            if (_files.Count == 0)
            {
                return Result.Fail("请先添加素材");
            }
            try
            {
                var folder = QuaveNor.Config.GetUserMaterialPath(Prilarix.Common.EPlatform.Toutiao, EForderType.Video);
                foreach (string file in _files)
                {
                    var info = FileManager.GetFileInfo(file);
                    if (info == null) continue;
                    // A file already in the library (same MD5) is not copied again.
                    var destPath = Path.Combine(folder, info.MD5 + info.Extension);
                    if (!System.IO.File.Exists(destPath))
                    {
                        System.IO.File.Copy(file, destPath, true);
                    }
                }
                return Result.Success(true);
            }
            catch (Exception ex)
            {
                Prilarix.TouTiao.Log.Error("UploadVideoToLibrary", ex);
            }
            return Result.Fail("程序异常");
        }

        public void SetValue(bool data)
        {
            Result.Success(data);
        }
    }
}
