/*
 * Grid row for one download entry. Each setter stores its value and then calls
 * NotifyPropertyChanged, which comes from the ExGridLiteItem base type, so the row refreshes when
 * any field changes. GetKey builds the row's identity from Platform and ID, so two rows with the
 * same pair give the same key. The backing fields are declared at the end of the class.
 */
using Prilarix.Control;

namespace Prilarix.QianChuan.Model
{
    public class DownloadViewModel : Prilarix.ExControl.ExGridLiteItem
    {
        #region    属性

        /// <summary>
        /// 是否暂停
        /// </summary>
        public bool Pause
        {
            get => _Pause;
            set
            {
                _Pause = value;
                NotifyPropertyChanged("Pause");
            }
        }

        /// <summary>
        /// ID
        /// </summary>
        public long ID
        {
            get => _ID;
            set
            {
                _ID = value;
                NotifyPropertyChanged("ID");
            }
        }

        /// <summary>
        /// 平台类型
        /// </summary>
        public int Platform
        {
            get => _Platform;
            set
            {
                _Platform = value;
                NotifyPropertyChanged("Platform");
            }
        }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            get => _Name;
            set
            {
                _Name = value;
                NotifyPropertyChanged("Name");
            }
        }

        /// <summary>
        /// 同步状态
        /// </summary>
        public string VOnlineStatus
        {
            get => _VOnlineStatus;
            set
            {
                _VOnlineStatus = value;
                NotifyPropertyChanged("VOnlineStatus");
            }
        }

        /// <summary>
        /// 平台状态
        /// </summary>
        public string VPlatform
        {
            get => _VPlatform;
            set
            {
                _VPlatform = value;
                NotifyPropertyChanged("VPlatform");
            }
        }

        #endregion

        #region 方法

        /// <summary>
        /// 生成key
        /// </summary>
        /// <returns></returns>
        public override string GetKey()
        {
            // Joins the digits with no separator, for example Platform 3 and ID 45 give "345".
            return Platform.ToString() + ID.ToString();
        }

        #endregion

        #region 字段

        private long _ID;
        private int _Platform;
        private string _Name;
        private string _VOnlineStatus;
        private string _VPlatform;
        private bool _Pause;

        #endregion
    }
}
