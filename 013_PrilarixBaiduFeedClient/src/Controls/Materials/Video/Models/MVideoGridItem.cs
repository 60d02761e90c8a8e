/*
 * Row models for a grid of videos: MVideoGridItem holds plain, unvalidated video and account
 * properties and exposes some of them to the grid by column name. GetKey uses the video Id as the
 * row's identity. GetColumnValue turns the stored format text into an EVideoFormat value, but
 * returns the other listed properties as they are. MTag describes one displayed tag and raises
 * change notifications when its colour or name is set, so bound views can update.
 */
namespace Prilarix.Baidu.Feed.Client.Controls.Materials.Video.Models
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Input;
    using Prilarix.ExControl;
    using QuaveNor;

    /// <summary>
    /// 展示Grid的数据
    /// </summary>
    public class MVideoGridItem : ExGridMemItem
    {
        /// <summary>
        /// 双击
        /// </summary>
        public ICommand MouseDoubleClickCommand { get; set; }

        /// <summary>
        /// 账户Id
        /// </summary>
        public long AccId
        {
            get;
            set;
        }

        /// <summary>
        /// 展示账户名称
        /// </summary>
        public string AccName
        {
            get;
            set;
        }

        /// <summary>
        /// 视频ID，物料库中该条视频的唯一标识
        /// </summary>
        public long Id
        {
            // Also serves as the row key through GetKey and as the "Id" column.
            get;
            set;
        }

        /// <summary>
        /// 标签列表
        /// </summary>
        public string Tags
        {
            get;
            set;
        }

        /// <summary>
        /// 标签列表(保存Id)
        /// </summary>
        public List<long> VTags
        {
            get;set;
        }

        /// <summary>
        /// 展示的标签Name
        /// </summary>
        public List<string> VTagName
        {
            get;
            set;
        }


        /// <summary>
        /// 视频名称,后缀必须为MP4,视频格式限制请咨询运营或参阅xxx
        /// </summary>
        public string Video
        {
            get;
            set;
        }

        /// <summary>
        /// 视频名称
        /// </summary>
        public string Name
        {
            get;
            set;
        }

        /// <summary>
        /// 视频的宽高
        /// </summary>
        public string WidthHeight
        {
            get;
            set;
        }

        /// <summary>
        /// 视频时长,单位 s
        /// </summary>
        public string Duration
        {
            get;
            set;
        }

        /// <summary>
        /// 视频格式
        /// </summary>
        public string Format
        {
            get;
            set;
        }


        /// <summary>
        /// 各个格式的Uri
        /// </summary>
        public MyUri Uri
        {
            get;
            set;
        }

        /// <summary>
        /// 展示的标签
        /// </summary>
        public List<MTag> MTags
        {
            get;
            set;
        }

        /// <inheritdoc/>
        public override object GetColumnValue(string aColumnName)
        {
            // A null, empty or whitespace name returns null, while a name that is not matched
            // below returns an empty string.
            if (string.IsNullOrWhiteSpace(aColumnName))
                return null;

            switch (aColumnName)
            {
                case "Id":
                    return this.Id;
                case "Video":
                    return this.Video;
                case "Name":
                    return this.Name;
                case "WidthHeight":
                    return this.WidthHeight;
                case "Duration":
                    return this.Duration;
                // The match is exact and case-sensitive: "mp4" gives Mp4 and "3gp" gives ThreeGp,
                // while "MP4", null or any other text gives Unknown.
                case "Format": return this.Format == "mp4" ? EVideoFormat.Mp4 : this.Format == "3gp" ? EVideoFormat.ThreeGp : EVideoFormat.Unknown;
                // The list is returned as is, not copied.
                case "MTags": return this.MTags;
                default:
                    break;
            }

            // AccId, AccName, Tags, VTags, VTagName and Uri have no case above, so asking for them
            // by column name also ends here.
            return string.Empty;
        }

        /// <inheritdoc/>
        public override string GetKey()
        {
            // For example, Id 1024 gives the key "1024"; two rows with the same Id get the same
            // key.
            return this.Id.ToString();
        }
    }

    /// <summary>
    /// 标签
    /// </summary>
    public class MTag : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Backing fields for TagColor, TagName and TagId.
        /// </summary>
        private string tc;
        private string tn;
        private long tId;

        /// <summary>
        /// 标签颜色
        /// </summary>
        public string TagColor
        {
            get { return tc; }

            set
            {
                tc = value;
                // Raised on every assignment, even when the value has not changed.
                this.NotifyPropertyChanged("TagColor");
            }
        }

        /// <summary>
        /// 标签名称
        /// </summary>
        public string TagName
        {
            get { return tn; }

            set
            {
                tn = value;
                this.NotifyPropertyChanged("TagName");
            }
        }

        /// <summary>
        /// Tag标识
        /// </summary>
        public long TagId
        {
            get { return tId; }

            // Unlike the other two properties, setting TagId raises no change notification.
            set { tId = value; }
        }

        /// <inheritdoc/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged = delegate { };

        /// <inheritdoc />
        public void NotifyPropertyChanged(string data)
        {
            // PropertyChanged starts with an empty delegate, so it can be invoked without a null
            // check even when nothing has subscribed.
            this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(data));
        }
    }
}
