/*
 * Holds the data for one entry of a material picker and chooses that entry's style. Each
 * MSelectMaterialItem keeps a reference to the SelectMaterial control that owns it. It also
 * carries either add-button text or material file details together with image display limits.
 * SelectMaterialItemStyleSelector uses IsAddButton to take one of two styles from that control's
 * resources.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// 为了实现传参方便，将素材库的选项都封装到一个实体类上
    /// </summary>
    public class MSelectMaterialItem : INotifyPropertyChanged
    {
        /// <summary>
        /// Read-only after construction; SelectMaterialItemStyleSelector uses it to reach the
        /// control's Resources.
        /// </summary>
        private readonly SelectMaterial mControl;

        public SelectMaterial Control
        {
            get { return mControl; }
        }

        private bool mIsAddButton;

        /// <summary>
        /// 是否是添加按钮
        /// </summary>
        public bool IsAddButton
        {
            // This and the file and text properties below set their fields without raising
            // PropertyChanged, so a bound view sees their values only when the binding first reads
            // them.
            get { return mIsAddButton; }
            set { mIsAddButton = value; }
        }

        private string mAddButtonText;

        /// <summary>
        /// 如果添加按钮，按钮的文本
        /// </summary>
        public string AddButtonText
        {
            get { return mAddButtonText; }
            set { mAddButtonText = value; }
        }

        private string mAddButtonToolTip;

        /// <summary>
        /// 添加按钮的帮助提示文本
        /// </summary>
        public string AddButtonToolTip
        {
            get { return mAddButtonToolTip; }
            set { mAddButtonToolTip = value; }
        }

        private string mMaterialMd5;

        /// <summary>
        /// 素材MD5
        /// </summary>
        public string MaterialMd5
        {
            get { return mMaterialMd5; }
            set { mMaterialMd5 = value; }
        }

        private string mMaterialExtension;

        public string MaterialExtension
        {
            get { return mMaterialExtension; }
            set { mMaterialExtension = value; }
        }

        private string mMaterialFile;

        /// <summary>
        /// 素材库，素材文件路径
        /// </summary>
        public string MaterialFile
        {
            get { return mMaterialFile; }
            set { mMaterialFile = value; }
        }

        /// <summary>
        /// 目标文件，修改后保存的文件路径
        /// </summary>
        public string DestMaterialFile
        {
            // The backing field mDestMaterialFile is declared further down, next to the
            // constructor.
            get { return mDestMaterialFile; }
            set { mDestMaterialFile = value; }
        }

        private string mImagePath;
        /// <summary>
        /// This property, the two image size limits and both name properties are the only members
        /// that raise PropertyChanged.
        /// </summary>
        public string ImagePath
        {
            get { return mImagePath; }
            set { mImagePath = value; NotifyPropertyChanged(); }
        }

        private double mImageMaxWidth;

        public double ImageMaxWidth
        {
            get { return mImageMaxWidth; }
            set { mImageMaxWidth = value; NotifyPropertyChanged(); }
        }

        private double mImageMaxHeight;

        public double ImageMaxHeight
        {
            get { return mImageMaxHeight; }
            set { mImageMaxHeight = value; NotifyPropertyChanged(); }
        }


        private string mMaterialName;

        /// <summary>
        /// 素材的名称，注意这个名称包含了扩展名的
        /// </summary>
        public string MaterialName
        {
            get { return mMaterialName; }
            set { mMaterialName = value; NotifyPropertyChanged(); }
        }
        private string mMaterialNameNoExtension;
        /// <summary>
        /// 素材的名称，这是剔除扩展名后的名称，主要是素材编号
        /// </summary>
        public string MaterialNameNoExtension
        {
            get { return mMaterialNameNoExtension; }
            set { mMaterialNameNoExtension = value; NotifyPropertyChanged(); }
        }



        public event PropertyChangedEventHandler PropertyChanged;


        /// <summary>
        /// CallerMemberName fills in the calling property's name. The handler is copied to a local
        /// first, so a handler removed between the null check and the call cannot cause a null
        /// invocation.
        /// </summary>
        protected void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            var eventHandler = this.PropertyChanged;
            if (eventHandler != null)
            {
                eventHandler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        private string mDestMaterialFile;

        public MSelectMaterialItem(SelectMaterial aControl)
        {
            mControl = aControl;
        }
    }


    /// <summary>
    /// 根据是否是添加按钮，为素材库的选项选择样式
    /// </summary>
    public class SelectMaterialItemStyleSelector : StyleSelector
    {
        /// <summary>
        /// Items that are not MSelectMaterialItem get null, which leaves the container with its
        /// default style. Both style keys are looked up only in the owning control's own Resources,
        /// and a value that is not a Style also gives null.
        /// </summary>
        public override Style SelectStyle(object aItem, DependencyObject aContainer)
        {
            var item = aItem as MSelectMaterialItem;
            if (item == null) return null;
            if (item.IsAddButton)
            {
                return item.Control.Resources["mStyleSelectAdd"] as Style;
            }
            else
            {
                return item.Control.Resources["mStyleSelectImage"] as Style;
            }
        }
    }
}
