/*
 * Lets the user pick image files, copies each one into a local folder under a name built from its
 * MD5, and, for each account selected in the tree, queues an upload task for every image whose
 * size is on a short accepted list. Each task checks the account's database for the MD5 and stops
 * if it is already there. Otherwise it uploads the bytes to cloud storage, registers the returned
 * URL as material for the account, and records each returned id against the MD5. A progress
 * group's completion callback reloads the list. RefreshData fills the list from MaterialService
 * for the selected accounts, and it also runs at construction and on every Loaded event.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using QuaveNor.Feed.Lanmenia.Model;
using QuaveNor.Ellanix;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Media.Imaging;
using UserControl = System.Windows.Controls.UserControl;

namespace Prilarix.HuiChuan.Client.Controls
{
    // 创意图片信息
    public class HcImageInfo
    {
        /// <summary>
        /// Cached folder path, filled on the first call to FolderPath and returned directly on
        /// later calls.
        /// </summary>
        static String _folderPath = null;
        public static String FolderPath()
        {
            if (!String.IsNullOrEmpty(_folderPath))
            {
                return _folderPath;
            }

            // Resolves to Tmp\Image under the application base directory, and the folder is
            // created if it is missing, so callers can copy files into it right away.
            _folderPath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"Tmp\Image");

            DirectoryInfo folder = new DirectoryInfo(_folderPath);
            if (!folder.Exists)
            {
                folder.Create();
            }
            return _folderPath;
        }

        /// <summary>
        /// The extension is appended exactly as given, so md5 "ab12" with ext ".png" gives ab12.png
        /// in the folder. The ext value must carry its own dot.
        /// </summary>
        public static String FilePath(String md5, String ext)
        {
            return System.IO.Path.Combine(FolderPath(), $"{md5}{ext}");
        }

        public Int64 Id { get; set; }
        public String Md5 { get; set; }
        public String Extension { get; set; }
        public String Title { get; set; }
        public String Url { get; set; }
        public String HcUrl { get; set; }
        public String Path { get; set; }
        public Int32 Width { get; set; }
        public Int32 Height { get; set; }
    }


    /// <summary>
    /// ImagesControl.xaml 的交互逻辑
    /// </summary>
    public partial class ImagesControl : MainControlContent
    {
        public ImagesControl()
        {
            InitializeComponent();

            Loaded += ImagesControl_Loaded;

            Button_Create.Click += Button_Create_Click;
            Button_Delete.Click += Button_Delete_Click;

            // The list is loaded here and again on Loaded, so the first display queries
            // MaterialService twice.
            RefreshData();
        }

        private void Button_Delete_Click(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Builds a key such as "960x640" and accepts only four exact sizes, so orientation
        /// matters: 640x960 is rejected.
        /// </summary>
        private Boolean IsSupportedSize(Int32 width, Int32 height)
        {
            switch (width + @"x" + height)
            {
                case @"640x640":
                    return true;
                case @"1080x1080":
                    return true;
                case @"960x640":
                    return true;
                case @"1920x1080":
                    return true;
            }

            return false;
        }

        private void Button_Create_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog()
            {
                Multiselect = true
            };
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                List<Prilarix.Common.IProgress> progress = new List<Prilarix.Common.IProgress>();
                foreach (String file in dialog.FileNames)
                {
                    var mFileInfo = Cloud.GetFileInfo(file);
                    String dbPath = HcImageInfo.FilePath(mFileInfo.MD5, mFileInfo.Extension);
                    // Files with identical content share one copy, and an existing copy is never
                    // overwritten.
                    if (!File.Exists(dbPath))
                    {
                        File.Copy(mFileInfo.FilePath, dbPath);
                    }
                    // Files of any other size are still copied into the folder but get no upload
                    // task.
                    System.Drawing.Image i = System.Drawing.Image.FromFile(dbPath);
                    if (IsSupportedSize(i.Width, i.Height))
                    {
                        // One task is created per accepted file per selected account, so 2 files
                        // and 3 accounts give 6 tasks.
                        foreach (var _item in SelectTreeItems)
                        {

                            Prilarix.Common.Progress pg = new Prilarix.Common.Progress("上传【素材库】图片", (task, parent) =>
                            {
                                // The database is chosen per account, and a stored MD5 turns a
                                // repeat upload into an immediate Complete.
                                Data.V3.DBIndex db = DBKeyHelper.GetDBIndex(_item.accId);
                                if (Convert.ToInt32(Prilarix.Data.V3.HuiChuan.ImagesMd5.SelectCount(Prilarix.Data.V3.HuiChuan.ImagesMd5.MD5 == mFileInfo.MD5).ExecuteScalar(db)) > 0) { return ProgressState.Complete; }
                                QuaveNor.Ellanix.Result<Cloud.ResultFileInfo> rUploadToHCYun = SDK.Ellanix.Cloud.UploadImage(mFileInfo);

                                task.SetText("上传二进制到服务器");
                                // Either upload can fail, and the task still returns Complete, so
                                // the group cannot tell a failed upload from a successful one.
                                if (rUploadToHCYun.status == ResutStatus.Success)
                                {
                                    Cloud.ResultFileInfo model = rUploadToHCYun.body;
                                    SDK.ReturnArray<UploadImage> rUploadImage = SDK.Feed.Lanmenia.Material.UploadImage(_item.accId, new String[] { model.FileUrl });

                                    if (rUploadImage.Status == SDK.EStatus.Success)
                                    {
                                        foreach (UploadImage _r in rUploadImage.Datas)
                                        {
                                            if (_r.Id.HasValue)
                                            { //根据文件MD5来保存
                                                // The MD5 stored here comes from the cloud result,
                                                // while the check above uses the locally computed
                                                // MD5.
                                                Prilarix.Data.V3.HuiChuan.ImagesMd5.Insert(
                                                   Prilarix.Data.V3.HuiChuan.ImagesMd5.MD5 == model.FileMD5,
                                                   Prilarix.Data.V3.HuiChuan.ImagesMd5.Id == _r.Id.Value,
                                                   Prilarix.Data.V3.HuiChuan.ImagesMd5.Extension == mFileInfo.Extension

                                                ).ExecuteNonQuery(db);
                                            }

                                        }
                                    }
                                }



                                return ProgressState.Complete;
                            });
                            progress.Add(pg);
                            // Each task goes into the local list for the group and also into the
                            // shared pool on AppConfig.
                            AppConfig.DownMaterialImagePool.Add(pg);

                        }

                    }



                }



                // The group is built even when no file passed the size check and the task list is
                // empty.
                new Prilarix.Common.ProgressGroup("批量上传图片到素材", progress.ToArray()).CompleteCallback += (a) =>
                {
                    this.RefreshData();
                };

            }
        }

        private void ImagesControl_Loaded(object sender, RoutedEventArgs e)
        {
            RefreshData();
        }

        BitmapImage Image_Load(String imagefile)
        {
            return new BitmapImage(new Uri(@"file:///" + imagefile));
        }

        public override void RefreshData()
        {
            // Account ids come from the current tree selection, so an empty selection passes an
            // empty array to MaterialService.
            List<Int64> accIds = new List<Int64>();
            foreach (var item in this.SelectTreeItems)
            {
                accIds.Add(item.accId);
            }

            var images = MaterialService.GetMdImages(accIds.ToArray());

            this.ListView_Images.ItemsSource = images;
        }
    }
}
