/*
 * Defines HuiChuan download types. DownloadPara carries one account's download request, and
 * DownloadReportDetailItemModel is a plain report line with a text brush. DownloadViewModel is a
 * grid row built on ExGridLiteItem whose setters call the inherited NotifyPropertyChanged, and it
 * keys rows by platform and id.
 */
using System.Windows.Media;
using Prilarix.Common;

namespace Prilarix.HuiChuan.Model
{
    public class DownloadPara
    {
        /// <summary>
        /// Computed getter with no setter, so every instance reports HuiChuan and nothing can
        /// assign another platform.
        /// </summary>
        public EPlatform Platform { get { return EPlatform.HuiChuan; } }
        //账户id
        public long AccID { get; set; }

        //账户名称
        public string AccName { get; set; }
        
        //过滤字段
        public bool FilterPlan { get; set; }

        //下载的计划id数组
        public long[] ItemIds { get; set; }

        //仅下载当天时是否删除本地数据
        public bool DelLocalData { get; set; }

        //下载文件的分片方式
        public uint FileController { get; set; }
    }
    /// <summary>
    /// Plain auto-properties, none of which raises a change notification.
    /// </summary>
    public class DownloadReportDetailItemModel {
        public string Title { get; set; }

        public string Content { get; set; }

        public string Desc { get; set; }

        public SolidColorBrush TextColor { get; set; }
    }

    public class DownloadViewModel : Prilarix.ExControl.ExGridLiteItem
    {
        //暂停
        private bool pause;
        public bool Pause
        {
            get { return pause; }
            set
            {
                pause = value;
                NotifyPropertyChanged("Pause");
            }
        }

        private long id;
        public long ID
        {
            get { return id; }
            set
            {
                id = value;
                NotifyPropertyChanged("ID");
            }
        }

        private int platform;
        public int Platform
        {
            get { return platform; }
            set
            {
                platform = value;
                NotifyPropertyChanged("Platform");
            }
        }

        private string name;
        public string Name
        {
            get { return name; }
            set
            {
                name = value;
                NotifyPropertyChanged("Name");
            }
        }

        private string vOnlineStatus;
        public string VOnlineStatus
        {
            get { return vOnlineStatus; }
            set
            {
                vOnlineStatus = value;
                NotifyPropertyChanged("VOnlineStatus");
            }
        }

        private string vPlatform;
        public string VPlatform
        {
            get { return vPlatform; }
            set
            {
                vPlatform = value;
                NotifyPropertyChanged("VPlatform");
            }
        }
        private bool rowIsEnabled;
        /// <summary>
        /// Stored flag only; unlike the other properties here, setting it raises no notification.
        /// </summary>
        public bool RowIsEnabled{
            get{
                return rowIsEnabled;
            }set{
                rowIsEnabled = value;
            }
        }
        /// <summary>
        /// Copies ID, Name, VOnlineStatus, VPlatform and Pause. Platform and RowIsEnabled are left
        /// as they are, so the target's key keeps its own platform. A null source changes nothing.
        /// </summary>
        public void Copy(DownloadViewModel aSource)
        {
            if (aSource != null)
            {
                ID = aSource.ID;
                Name = aSource.Name;
                VOnlineStatus = aSource.VOnlineStatus;
                VPlatform = aSource.VPlatform;
                Pause = aSource.Pause;
            }
        }

        public override string GetKey()
        {
            // Concatenates the backing fields as decimal text with no separator, so Platform 1 and
            // ID 2001 give "12001".
            return this.platform.ToString() + this.id.ToString();
        }
    }
}
