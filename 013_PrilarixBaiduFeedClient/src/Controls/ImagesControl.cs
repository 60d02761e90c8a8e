/*
 * Holds a record type for image details with a cached local images folder, and a WPF list control
 * for picking, filtering and uploading images. Picked files are copied into that folder under
 * their MD5 name and kept only if their pixel size is accepted. Each kept file gets one upload
 * task per selected tree item. A task skips files whose MD5 is already stored for that account,
 * and otherwise uploads in two steps and records the returned id. The list is rebuilt from the
 * selected accounts on construction, on load and after the upload group completes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Media.Imaging;
using System.Windows.Controls;
using Prilarix.Control;
using Prilarix.Common;
using QuaveNor.Ellanix;
using System.Windows.Forms;
using Prilarix.Baidu.Feed.Model;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Baidufeed;

namespace Prilarix.Baidu.Feed.Client.Controls
{
	public class BfImageInfo
	{
		/// <summary>
		/// The first call combines the application base directory with "images" and creates that
		/// directory if needed. Later calls return the cached path without checking that the
		/// directory still exists.
		/// </summary>
		public static string FolderPath()
		{
			if (!string.IsNullOrEmpty(s_folderPath))
			{
				return (s_folderPath);
			}
			s_folderPath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "images");
			DirectoryInfo dir = new DirectoryInfo(s_folderPath);
			if (!dir.Exists)
			{
				dir.Create();
			}
			return (s_folderPath);
		}
		/// <summary>
		/// The extension is appended directly after the MD5 with no separator, so any dot must
		/// already be part of ext.
		/// </summary>
		public static string FilePath(string md5, string ext)
		{
			return (System.IO.Path.Combine(FolderPath(), md5 + ext));
		}
		/// <summary>
		/// Shared by all instances and empty until FolderPath first runs.
		/// </summary>
		private static string s_folderPath;
		public long Id { get; set; }
		public string Md5 { get; set; }
		public string Extension { get; set; }
		public string Title { get; set; }
		public string Url { get; set; }
		public string BfUrl { get; set; }
		public string Path { get; set; }
		public int Width { get; set; }
		public int Height { get; set; }
	}

    /// <summary>
    /// ImagesControl.xaml 的交互逻辑
    /// </summary>
    public partial class ImagesControl : MainControlContent
    {
        /// <summary>
        /// Data is loaded once here and again when the Loaded event fires.
        /// </summary>
        public ImagesControl()
        {
            InitializeComponent();
			Loaded += OnLoad;
			Button_Create.Click += OnCreate_Click;
            Button_Delete.Click += Button_Delete_Click;
			this.RefreshData();
		}

        private void Button_Delete_Click(object sender, RoutedEventArgs e)
        {
           
        }

        /// <summary>
        /// Builds a "W x H" string and compares it with seven accepted sizes. For example, 750 and
        /// 420 give "750 x 420", which returns true, while 750 by 421 returns false.
        /// </summary>
        private bool CheckImageSize(int width, int height)
        {
            string size = width.ToString() + " x " + height.ToString();
            if (size == "1200 x 300")
            {
                return true;
            }
            else if (size == "750 x 340" || size == "750 x 420")
            {
                return true;
            }
            else if (size == "750 x 500" || size == "750 x 560")
            {
                return true;
            }
            else if (size == "500 x 400" || size == "800 x 400")
            {
                return true;
            }
            return false;
        }

        private void OnCreate_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog() { Multiselect = true};
            if (fileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
				List<IProgress> progresss = new List<IProgress>();
				foreach (string file in fileDialog.FileNames)
                {
                    // Files with identical content map to the same MD5 path, so the copy is made
                    // only once.
                    var fileInfo = QuaveNor.Ellanix.Cloud.GetFileInfo(file);
                    string path = BfImageInfo.FilePath(fileInfo.MD5, fileInfo.Extension);
                    if (!File.Exists(path))
                    {
                        File.Copy(fileInfo.FilePath, path);
                    }
                    // The image is read from the copy only to get its dimensions, then disposed to
                    // release the file. A copy with a rejected size stays in the folder.
                    System.Drawing.Image image = System.Drawing.Image.FromFile(path);
                    bool check = CheckImageSize(image.Width, image.Height);
                    image.Dispose();
                    if(!check)
                    {
                        continue;
                    }
                    // Tasks are created per file and per selected account, so 2 accepted files and
                    // 3 accounts give 6 tasks.
                    foreach (var item in this.SelectTreeItems)
                    {
                        Prilarix.Common.Progress progress = new Prilarix.Common.Progress("上传图片", (task, parent) =>
                        {
                            // The index is derived from the account id, so both the MD5 lookup and
                            // the insert use that account's table.
                            DBIndex dbIndex = DBKeyHelper.GetTableIndex(9, item.accId);

                            if ((System.Convert.ToInt32(BaiduFeed.ImagesMd5.SelectCount(BaiduFeed.ImagesMd5.MD5 == fileInfo.MD5).ExecuteScalar(dbIndex))) > 0)
                            {
                               return ProgressState.Complete;
                            }
                            var ret = Cloud.UploadImage(fileInfo);
                            task.SetText("上传至喜鹊");
                            // If either upload step fails, the task still reports Complete but
                            // inserts nothing, so a later attempt with the same file is not
                            // skipped.
                            if(ret.status == ResutStatus.success)
                            {
                                Cloud.ResultFileInfo result = ret.body;
                                var ret2 = QuaveNor.Baidu.Feed.Image.UploadImage(item.accId, result.FileUrl);
                                if (ret2.Status == QuaveNor.EStatus.Success)
                                {
                                    long id = ret2.Data.FolderId;
                                    // Stores the MD5 from the upload result, the id from the
                                    // second upload's response and the local extension.
                                    BaiduFeed.ImagesMd5.Insert(BaiduFeed.ImagesMd5.MD5 == result.FileMD5, BaiduFeed.ImagesMd5.ImageId == id, BaiduFeed.ImagesMd5.Extension == fileInfo.Extension).ExecuteNonQuery(dbIndex);
                                }
                            } 
                            return ProgressState.Complete;
                        });
                        progresss.Add(progress);
                        AppConfig.DownMaterialPool.Add(progress);
                    } 
                }
                // The group's completion callback refreshes the list.
                var progressGroup = new ProgressGroup("上传广告图片", progresss.ToArray());
				progressGroup.CompleteCallback += this.OnImageUploadCallback;
			}
        }

		private void OnImageUploadCallback(ProgressNotice obj)
        {
			this.RefreshData();
		}

		private void OnLoad(object sender, RoutedEventArgs e)
		{
			this.RefreshData();
		}

		/// <summary>
		/// The file name is resolved relative to the application's site of origin.
		/// </summary>
		BitmapImage SourceFromPath(string fileName)
		{
			return (new BitmapImage(new Uri("pack://siteoforigin:,,,/" + fileName)));
		}

		/// <summary>
		/// Collects the ids of the selected tree items and binds the images returned for them. With
		/// no selection, an empty id array is passed.
		/// </summary>
		public override void RefreshData()
		{
			List<long> ids = new List<long>();
			foreach (var item in this.SelectTreeItems)
			{
				ids.Add(item.accId);
			}
			var allImages = BaiduFeedClientData.BaiduFeedClientQueries.GetImageInfos(ids.ToArray());
			ListView_Images.ItemsSource = (allImages);

		}

	}
}
