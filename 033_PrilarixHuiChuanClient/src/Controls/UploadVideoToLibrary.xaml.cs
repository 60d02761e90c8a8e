// UploadVideoToLibrary: the add-to-library popup VideoControl's upload menu opens, which no part of the HuiChuan
// client holds; written from its caller in the form of the other clients' (013, 036, 065): the picked video files
// are copied, named by their MD5, into the video folder where the Lanmenia Material.UploadVideo (009) keeps its copies.
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using QuaveNor;

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class UploadVideoToLibrary : UserControlPopup, IResultFilter<bool>
    {
        internal const string VideoFilter = "视频文件(*.mp4;*.mov)|*.mp4;*.mov";

        private readonly ObservableCollection<string> _files = new ObservableCollection<string>();

        public new Result<bool> Result { get; private set; } = new Result<bool>();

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
                var fileDialog = new System.Windows.Forms.OpenFileDialog
                {
                    Multiselect = true,
                    Filter = VideoFilter
                };
                if (fileDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;
                foreach (string file in fileDialog.FileNames.Where(f => !files.Contains(f)))
                {
                    files.Add(file);
                }
            }
            catch (Exception ex)
            {
                Log.Logger.Error("UploadVideo> PickFiles", ex);
            }
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public new Result<bool> GetValue()
        {
            if (_files.Count == 0)
            {
                return Result.Fail("请先添加素材");
            }
            try
            {
                var folder = Config.GetUserMaterialPath(EPlatform.TencentSpace, EForderType.video);
                foreach (string file in _files)
                {
                    var info = FileManager.GetFileInfo(file);
                    if (info == null) continue;
                    // A file already in the library (same MD5) is not copied again.
                    var destPath = Path.Combine(folder, info.MD5 + info.Extension);
                    if (!File.Exists(destPath))
                    {
                        File.Copy(file, destPath, true);
                    }
                }
                return Result.Success(true);
            }
            catch (Exception ex)
            {
                Log.Logger.Error("UploadVideoToLibrary", ex);
            }
            return Result.Fail("程序异常");
        }

        public void SetValue(bool data)
        {
            Result.Success(data);
        }
    }
}
