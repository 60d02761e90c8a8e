using System;
using System.ComponentModel;
using System.Windows.Media;

namespace Prilarix.Editor.BaiduSEM.Model
{
    /// <summary>
    /// Only Status, LocalPath and Desc raise PropertyChanged; the other properties update bound
    /// views only when the item is rebound.
    /// </summary>
    public class ImageSelectorItem : INotifyPropertyChanged
    {
        /// <summary>
        /// 帐户ID
        /// </summary>
        public long AccountId { get; set; }

        /// <summary>
        /// 图片id
        /// </summary>
        public long Id { get; set; }

        private string _status;
        /// <summary>
        /// 上传成功|上传失败|已存在
        /// </summary>
        public string Status
        {
            get { return _status; }
            set { _status = value; NotifyPropertyChanged("Status"); }
        }

        /// <summary>
        /// 图片类型
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// 图片字节
        /// </summary>
        public long Kb { get; set; }

        /// <summary>
        /// 文件的MD5值
        /// </summary>
        public string Md5 { get; set; }

        /// <summary>
        /// 上传时间
        /// </summary>
        public string Time { get; set; }

        /// <summary>
        /// 图片分组id
        /// </summary>
        public long GroupId { get; set; }

        /// <summary>
        /// 图片宽度
        /// </summary>
        public int Width { get; set; }

        /// <summary>
        /// 图片高度
        /// </summary>
        public int Height { get; set; }

        /// <summary>
        /// 分辨率
        /// </summary>
        public string Resolution { get { return Width.ToString() + "*" + Height.ToString(); } }

        private string _localPath;
        /// <summary>
        /// 图片本地路径
        /// </summary>
        public string LocalPath
        {
            get { return _localPath; }
            set { _localPath = value; NotifyPropertyChanged("LocalPath"); }
        }

        /// <summary>
        /// 图片链接
        /// </summary>
        public string ImageUrl { get; set; }

        private string _desc;
        /// <summary>
        /// 图片描述
        /// </summary>
        public string Desc
        {
            get { return _desc; }
            set { _desc = value; NotifyPropertyChanged("Desc"); }
        }

        /// <summary>
        /// 绑定计划ID
        /// </summary>
        public long IdeaId { get; set; }

        /// <summary>
        /// 上传的物料ID
        /// </summary>
        public long BindID { get; set; }

        /// <summary>
        /// 消息颜色
        /// </summary>
        public SolidColorBrush brush { get; set; }

        private bool _isAdd;
        /// <summary>
        /// 是否添加新物料
        /// </summary>
        public bool IsAdd
        {
            get { return _isAdd; }
            set { _isAdd = value; }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Null-conditional invoke, so raising with no subscribers is a no-op; the name string must
        /// match the property exactly for bindings to refresh.
        /// </summary>
        public void NotifyPropertyChanged(string property)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(property));
        }
    }
}
