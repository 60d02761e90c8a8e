/*
 * Lets the user pick local image files, copies each into an MD5-named cache folder, and for every
 * image whose size passes FilterSize queues one upload task per account selected in the tree. Each
 * task looks up the MD5 in that account's database and uploads only when no row exists, then
 * records the MD5, returned id and extension. The tasks are collected into a progress group whose
 * completion reloads the list. TtImageInfo supplies the cache paths and the item shape bound to
 * the list view.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.QianChuan.Helper;
using Prilarix.QianChuan.Model;
using QuaveNor;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows;
using System.Windows.Shapes;
using System.IO;
using System.Windows.Forms;

namespace Prilarix.QianChuan.Client.Controls.Material
{
    public partial class ImagesControl : MainControlContent
    {
        public ImagesControl()
        {
            InitializeComponent();

            this.Loaded += ImagesControl_Loaded;

            this.Button_Create.Click += Button_Create_Click;  // 本地添加图片按钮
            this.Button_Delete.Click += Button_Delete_Click;  // 本地删除图片按钮

            // Fills the list at construction; the Loaded handler runs the same query again once
            // the control is loaded.
            this.RefreshData();
        }

		private void Button_Delete_Click(object sender, RoutedEventArgs e)
		{
		}

		private void Button_Create_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Multiselect = true;

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                List<IProgress> progressList = new List<IProgress>();

                foreach (var fileName in ofd.FileNames)
                {

                    // Local copy of the path, captured by the upload closure below.
                    var file = fileName;

                    var fileInfo = FileManager.GetFileInfo(file);
                    // Cache name is MD5 plus extension, so identical content picked twice maps to
                    // one file, and an existing copy is left as is.
                    var fileNewPath = TtImageInfo.FilePath(fileInfo.MD5, fileInfo.Extension);

                    if (!File.Exists(fileNewPath))
                    {
                        File.Copy(fileInfo.FilePath, fileNewPath);
                    }

                    // Dimensions are read from the cached copy, not the picked file.
                    System.Drawing.Image img = System.Drawing.Image.FromFile(fileNewPath);

                    if (FilterSize(img.Width, img.Height))
                    {

                        // One task per selected account, so two accepted files with three accounts
                        // selected give six tasks.
                        foreach (var a in this.SelectTreeItems)
                        {

                            // Values are copied into locals so each closure keeps its own account,
                            // MD5 and extension.
                            var accId = a.accId;
                            var md5 = fileInfo.MD5;
                            var ext = fileInfo.Extension;

                            Prilarix.Common.Progress progress = new Prilarix.Common.Progress("图片上传", (task, p) =>
                             {
                                 // The database to query and write is chosen from the account id.
                                 var index = DBKeyHelper.GetDBIndex(accId);
                                 var command = Prilarix.Data.V3.QianChuan.ImagesMd5.SelectCount();
                                 command.WhereBuilder = Prilarix.Data.V3.QianChuan.ImagesMd5.MD5 == md5;
                                 var count = command.ExecuteScalar(index);
                                 // A count of zero means this MD5 is not yet recorded for the
                                 // account; otherwise the task skips the upload.
                                 if (System.Convert.ToInt32(count) <= 0)
                                 {
                                     task.SetText("开始上传");
                                     // Uploads from the originally picked path, not the cached
                                     // copy.
                                     var ret = QuaveNor.Feed.Qianchuan.File.UploadImage(accId, file, "");
                                     if (ret.Status == EStatus.Success)
                                     {
                                         // Stays empty when the response carries no id, so the
                                         // inserted row gets an empty id.
                                         var newId = "";
                                         if (ret.Data.Id != null)
                                         {
                                             newId = ret.Data.Id;
                                         }
                                         Prilarix.Data.V3.QianChuan.ImagesMd5.Insert(
                                             Prilarix.Data.V3.QianChuan.ImagesMd5.MD5 == ret.Data?.Md5,
                                             Prilarix.Data.V3.QianChuan.ImagesMd5.Id == newId,
                                             Prilarix.Data.V3.QianChuan.ImagesMd5.Extension == ext
                                         ).ExecuteNonQuery(index);
                                     }
                                 }

                                 // Success is returned whether the upload ran, was skipped or did
                                 // not succeed.
                                 return ProgressState.Success;
                             });
                            progressList.Add(progress);
                            // Each task also goes into the shared image pool in AppConfig.
                            AppConfig.DownMaterialImagePool.Add(progress);
                        }
                    }
                }

                // The group is built even when no file passed the size filter and the task list is
                // empty.
                var group = new ProgressGroup("多个图片上传", progressList.ToArray());
                group.CompleteCallback += new ProgressNoticeEventHandler((ProgressNotice info) =>
                {

                    // Reloads the list once every task in the group has finished.
                    this.RefreshData();

                });
            }
        }

        /// <summary>
        /// Accepts when any range matches: 1000x2000 fails the first two ranges but fits 720–1440
        /// by 1280–2560; 690x388 passes only as an exact match; 400x300 fails since no range allows
        /// a width below 456.
        /// </summary>
        private bool FilterSize(int width, int height)
        {
            if (width >= 460 && height >= 300 && width <= 1368 && height <= 900) { return true; }///pc720*540  1280*960
            if (width >= 1280 && height >= 720 && width <= 2560 && height <= 1440) { return true; }/// pc1280*720
            if (width >= 456 && height >= 300 && width <= 1368 && height <= 900) { return true; } ///pc 720*540  1280*960

            if (width == 690 && height == 388) { return true; } /// mobile 690*388
            if (width >= 720 && height >= 1280 && width <= 1440 && height <= 2560) { return true; } ///mobile 1280*720
            return false;
        }

        private void ImagesControl_Loaded(object sender, RoutedEventArgs e)
        {
            this.RefreshData();
        }


        /// <summary>
        /// Gathers the account ids of the selected tree items and binds the locally stored images
        /// for those accounts.
        /// </summary>
        public override void RefreshData()
        {
            List<long> accountsId = new List<long>();
            foreach (var a in this.SelectTreeItems)
            {
                accountsId.Add(a.accId);
            }
            List<TtImageInfo> list = Prilarix.QianChuan.Client.Helpers.LocalDataQuery.GetImages(accountsId.ToArray());
            this.ListView_Images.ItemsSource = list;
        }
    }

    public partial class TtImageInfo
    {
        private static string folderPath;
        /// <summary>
        /// Computed on first call and kept in the static field; the Cache_Image folder under the
        /// app's base directory is created if missing.
        /// </summary>
        public static string FolderPath()
        {
            if (!string.IsNullOrEmpty(folderPath))
            {
                return folderPath;
            }
            folderPath = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Cache_Image");

            DirectoryInfo d = new DirectoryInfo(folderPath);
            if (d.Exists == false)
            {
                d.Create();
            }

            return folderPath;
        }

        /// <summary>
        /// Going through FolderPath ensures the cache folder exists before a copy is written there.
        /// </summary>
        public static string FilePath(string md5, string ext)
        {
            return System.IO.Path.Combine(FolderPath(), md5 + ext);
        }

        public string Id { get; set; }

        public string Md5 { get; set; } = null;

        public string Extension { get; set; } = null;

        public string Title { get; set; } = null;

        public string TtUrl { get; set; } = null;

        public string Path { get; set; } = null;

        public int Width { get; set; }

        public int Height { get; set; }
    }
}
