/*
 * Holds one selectable creative item for a bound list: a video (platform id, local path, URI, MD5)
 * and two images with names and a hash, plus a material style, tied to the
 * ModuleProgramIdeaContentNew control passed to its constructor. The constructor assigns a new
 * Guid and then stores the owning control before any property is set. Only the Id, Image1 and
 * Image2 setters raise PropertyChanged, so a bound view refreshes by itself for those three alone,
 * while the other properties change silently. IsNoCover is computed from the first image on each
 * read rather than stored.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using QuaveNor;
using QuaveNor.Feed.Kuaishou;
using CallerMemberNameAttribute = System.Runtime.CompilerServices.CallerMemberNameAttribute;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// Instances are plain data holders: nothing here validates values, so empty strings, nulls and
    /// zero ids stay exactly as set.
    /// </summary>
    public class MSelectImageItem : INotifyPropertyChanged
    {
        /// <summary>
        /// Raised only from NotifyPropertyChanged, which in this class is called only from the Id,
        /// Image1 and Image2 setters.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        { //propertyName参数可选。在调用该方法时不提供该参数，则会使用CallerMemberName特性自动获取调用这属性名  
            // Copying the delegate to a local first means a subscriber removed on another thread
            // between the null check and the call cannot make the invoke hit a null reference.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                // The sender is always this item, so one handler shared across many items can tell
                // which item changed.
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Readonly and assigned only in the constructor, so the item stays bound to one control
        /// for its whole life; a null passed in is kept as null and Control then returns null.
        /// </summary>
        private readonly ModuleProgramIdeaContentNew _control;

        public ModuleProgramIdeaContentNew Control
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _control; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MSelectImageItem(ModuleProgramIdeaContentNew aControl)
        {
            // MyGuid.NewGuid is the only source of the id here, but the public Guid setter can
            // still replace it later, and that replacement raises no notification.
            this._Guid = MyGuid.NewGuid();
            this._control = aControl;
        }

        #region Guid

        /// <summary>
        /// !!!!Guid，唯一ID
        /// </summary>
        private string _Guid;

        /// <summary>
        /// !!!!Guid，唯一ID
        /// </summary>
        public string Guid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _Guid; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _Guid = value; }
        }

        #endregion

        #region Id
        /// <summary>
        /// Id
        /// </summary>
        int _Id;
        /// <summary>
        /// Id
        /// </summary>
        public int Id
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _Id; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _Id = value;
                // The name is passed as a literal instead of relying on CallerMemberName, so
                // renaming the property also needs this string changed or bindings on it stop
                // updating.
                this.NotifyPropertyChanged("Id");
            }
        }
        #endregion

        #region VideoAccountId
        /// <summary>
        /// 视频素材在快手平台的id
        /// </summary>
        long _VideoAccountId;
        /// <summary>
        /// 视频素材在快手平台的id
        /// </summary>
        public long VideoAccountId
        {
            // Setting this raises no notification, so a view showing it only sees a new value when
            // it reads the property again.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _VideoAccountId; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _VideoAccountId = value; }
        }

        #endregion

        #region Image1
        /// <summary>
        /// 图片1
        /// </summary>
        string _Image1;
        /// <summary>
        /// 图片1
        /// </summary>
        public string Image1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _Image1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _Image1 = value;
                // Only the name Image1 is announced here; IsNoCover reads the same field, but no
                // notification names IsNoCover, so a binding on it sees the new value only when it
                // reads the property again.
                this.NotifyPropertyChanged("Image1");
            }
        }

        #endregion

        #region Image1Name
        /// <summary>
        /// 图片1的名字
        /// </summary>
        string _Image1Name;
        /// <summary>
        /// 图片1的名字
        /// </summary>
        public string Image1Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _Image1Name; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _Image1Name = value; }
        }

        #endregion

        #region VideoId
        /// <summary>
        /// 快手平台视频ID
        /// </summary>
        string _VideoId;
        /// <summary>
        /// 快手平台视频ID
        /// </summary>
        public string VideoId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _VideoId; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _VideoId = value; }
        }

        #endregion

        #region VideoUri
        /// <summary>
        /// 视频的uri地址
        /// </summary>
        MyUriEx _VideoUri;
        /// <summary>
        /// 视频的uri地址
        /// </summary>
        public MyUriEx VideoUri
        {
            // Stored as given: this class does not relate VideoUri to Videopath or VideoMD5, so
            // keeping the three consistent is up to the caller.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _VideoUri; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _VideoUri = value; }
        }

        #endregion

        #region Videopath
        /// <summary>
        /// 视频的本地地址
        /// </summary>
        string _Videopath;
        /// <summary>
        /// 视频的本地地址
        /// </summary>
        public string Videopath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _Videopath; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _Videopath = value; }
        }

        #endregion

        #region VideoMD5
        /// <summary>
        /// 视频的MD5
        /// </summary>
        string _VideoMD5;
        /// <summary>
        /// 视频的MD5
        /// </summary>
        public string VideoMD5
        {
            // The hash is stored as given and is not computed from Videopath here.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _VideoMD5; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _VideoMD5 = value; }
        }
        #endregion

        #region ImageAccountId
        /// <summary>
        /// 图片素材在快手平台的id
        /// </summary>
        long _ImageAccountId;
        /// <summary>
        /// 图片素材在快手平台的id
        /// </summary>
        public long ImageAccountId
        {
            // Like VideoAccountId, this stays at 0 until set and raises no notification when set.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _ImageAccountId; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _ImageAccountId = value; }
        }

        #endregion

        #region Image2
        /// <summary>
        /// 图片2
        /// </summary>
        string _Image2;
        /// <summary>
        /// 图片2
        /// </summary>
        public string Image2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _Image2; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _Image2 = value;
                // Same pattern as Image1: a literal name, and the sibling Image2Name and Image2MD5
                // setters do not notify when they change.
                this.NotifyPropertyChanged("Image2");
            }
        }

        #endregion

        #region Image2Name
        /// <summary>
        /// 图片2的名字
        /// </summary>
        string _Image2Name;
        /// <summary>
        /// 图片2的名字
        /// </summary>
        public string Image2Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _Image2Name; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _Image2Name = value; }
        }

        #endregion

        #region Image2MD5
        /// <summary>
        /// 图片2的MD5
        /// </summary>
        string _Image2MD5;
        /// <summary>
        /// 图片2的MD5
        /// </summary>
        public string Image2MD5
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _Image2MD5; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _Image2MD5 = value; }
        }
        #endregion

        #region Style
        /// <summary>
        /// 样式
        /// </summary>
        EIdeaMaterialType _Style;
        /// <summary>
        /// 样式
        /// </summary>
        public EIdeaMaterialType Style
        {
            // Holds the enum's zero value until assigned, and setting it raises no notification.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _Style; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _Style = value; }
        }

        #endregion

        #region IsNoCover
        /// <summary>
        /// 没有封面图片 (SelectImageItemStyleSelector picks the no-cover style then): no first image set.
        /// </summary>
        public bool IsNoCover
        {
            // Null and the empty string both count as no cover: Image1 = "" gives true, while
            // Image1 = " " gives false because whitespace is not treated as empty.
            get { return string.IsNullOrEmpty(_Image1); }
        }

        #endregion

    }
}
