// Written because the part lacks the image library screen that MainControl and ControlManager name:
// the plainest one its callers imply, listing the images of the selected accounts as the part's
// VideoControl lists their videos (one Material.ImageList call per account).
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using QuaveNor;
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Client.Common;
using Prilarix.TouTiao.Model;

namespace Prilarix.TouTiao.Client.Controls.Material.Image
{
    /// <summary>
    /// 图片库
    /// </summary>
    public partial class ImageControl : MainControlContent
    {
        /// <summary>
        /// One row of the grid.
        /// </summary>
        public class ImageRow
        {
            public long AccId { get; set; }
            public string AccName { get; set; }
            public string FileName { get; set; }
            public string FullFile { get; set; }
            public string WidthHeight { get; set; }
            public string Md5 { get; set; }
        }

        public ImageControl()
        {
            ControlManager.ImageControl = this;
            SelectTreeItems = new List<MLeftTreeFilter>();
            InitializeComponent();
        }

        public override void RefreshData()
        {
            var rows = new List<ImageRow>();
            foreach (var item in SelectTreeItems.ToList())
            {
                try
                {
                    var ret = QuaveNor.Toutiao.Material.ImageList(item.accId);
                    if (ret == null || ret.Status != EStatus.Success || ret.Datas == null)
                    {
                        continue;
                    }
                    string name = AppConfig.AccountList.Find(c => c.Aid == item.accId.ToString())?.AName;
                    rows.AddRange(ret.Datas.Select(info => new ImageRow
                    {
                        AccId = item.accId,
                        AccName = name,
                        FileName = info.FileName,
                        FullFile = info.FullFile,
                        WidthHeight = $"{info.Width}x{info.Height}",
                        Md5 = info.Md5,
                    }));
                }
                catch (Exception ex)
                {
                    Prilarix.TouTiao.Log.Error("ImageControl> RefreshData> Exception:", ex);
                }
            }
            Dispatcher.Invoke(new Action(() => DataGrid_Image.ItemsSource = rows));
        }
    }
}
