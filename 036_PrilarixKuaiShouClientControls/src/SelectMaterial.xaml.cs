// The KuaiShou client's material picker, which no part holds: written from its callers (the image
// and video upload screens, ContentModule_ImageSelector, ModuleVideoSelector) in the form of the other
// clients' SelectMaterial (039, 013), with only the members they call. The upload rows and their status codes are here too.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media.Imaging;
using Prilarix.Control;
using Prilarix.ExControl;
using QuaveNor;
using AccItem = QuaveNor.Ellanix.V4.Account.AccItem;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// SelectMaterial.xaml 的交互逻辑
    /// </summary>
    public partial class SelectMaterial
    {
        /// <summary>
        /// MD5 of every added material, so that a file already listed is skipped.
        /// </summary>
        Dictionary<string, bool> AllItemMds = new Dictionary<string, bool>();

        ObservableCollection<MSelectMaterialItem> MyItems = new ObservableCollection<MSelectMaterialItem>();

        public SelectMaterial()
        {
            InitializeComponent();
            MyItemsControl.ItemsSource = MyItems;
            MyItemsControl.Drop += fileDrop;
        }

        public string AddButtonText
        {
            get => JwButton_Add.Content as string;
            set => JwButton_Add.Content = value;
        }

        public string AddButtonToolTip
        {
            get => JwButton_Add.ToolTip as string;
            set => JwButton_Add.ToolTip = value;
        }

        // 是否能添加素材
        public Func<MFileInfo, bool> CheckMaterialFile { get; set; }
        // 图片加载后是否能添加
        public Func<BitmapImage, bool> ReCheckMaterialFile { get; set; }
        // 获取要显示的图片
        public Func<MFileInfo, string> GetImagePath { get; set; }
        // 选择素材
        public Func<List<string>> SelectMaterialFile { get; set; }
        // 单素材: once one material is listed no other is added (the idea content screens).
        public bool IsSingle { get; set; }

        /// <summary>
        /// A missing file, a duplicate (by MD5) and one the callers' checks refuse are skipped.
        /// </summary>
        void _addMaterial(string aFileName)
        {
            try
            {
                var fi = FileManager.GetFileInfo(aFileName);
                if (fi == null || AllItemMds.ContainsKey(fi.MD5))
                {
                    return;
                }
                if (IsSingle && MyItems.Count > 0)
                {
                    JwMessageBox.Show("不可以再添加素材了", "提示");
                    return;
                }
                if (CheckMaterialFile != null && !CheckMaterialFile(fi))
                {
                    return;
                }
                var mi = new MSelectMaterialItem();
                mi.ImagePath = GetImagePath != null ? GetImagePath(fi) : fi.FilePath;
                var im = ImageHelper.LoadImageFile(mi.ImagePath);
                if (im != null && ReCheckMaterialFile != null && !ReCheckMaterialFile(im))
                {
                    return;
                }
                // Preview size follows the image, clamped to 600 on each side; 300 when it does not load.
                mi.ImageMaxWidth = im != null ? Math.Min(im.Width, 600) : 300;
                mi.ImageMaxHeight = im != null ? Math.Min(im.Height, 600) : 300;
                mi.MaterialExtension = fi.Extension;
                mi.MaterialMd5 = fi.MD5;
                mi.MaterialFile = fi.FilePath;
                mi.MaterialName = fi.FileName;
                AllItemMds[fi.MD5] = true;
                MyItems.Add(mi);
            }
            catch (Exception e)
            {
                LogHelper.Log.Error("素材库添加素材，素材文件：" + aFileName, e);
            }
        }

        void fileDrop(object aSender, DragEventArgs aE)
        {
            var f = aE.Data.GetData(DataFormats.FileDrop) as Array;
            if (f == null)
            {
                return;
            }
            foreach (var item in f)
            {
                _addMaterial(item.ToString());
            }
        }

        void from_click(object aSender, RoutedEventArgs aE)
        {
            // Without a SelectMaterialFile callback the add button does nothing.
            var ls = SelectMaterialFile?.Invoke();
            if (ls == null)
            {
                return;
            }
            foreach (string item in ls)
            {
                _addMaterial(item);
            }
        }

        void _Delete_Click(object aSender, RoutedEventArgs aE)
        {
            var mi = (aSender as FrameworkElement)?.Tag as MSelectMaterialItem;
            if (mi == null)
            {
                return;
            }
            AllItemMds.Remove(mi.MaterialMd5);
            MyItems.Remove(mi);
        }

        public List<MSelectMaterialItem> GetValue()
        {
            return new List<MSelectMaterialItem>(MyItems);
        }
    }

    /// <summary>
    /// One picked material file.
    /// </summary>
    public class MSelectMaterialItem : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        void NotifyPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public string MaterialMd5 { set; get; }
        public string MaterialExtension { set; get; }
        public string MaterialFile { set; get; }
        // The copy in the user's material folder that the selectors upload (036 ModuleVideoSelector, ModuleImageSelector).
        public string DestMaterialFile { get; set; }
        public string ImagePath { get; set; }
        public double ImageMaxWidth { get; set; }
        public double ImageMaxHeight { get; set; }

        private string _materialName;
        public string MaterialName
        {
            get => _materialName;
            set { _materialName = value; NotifyPropertyChanged("MaterialName"); }
        }

        /// <summary>
        /// The name without its extension.
        /// </summary>
        public string MaterialNameNoExtension => System.IO.Path.GetFileNameWithoutExtension(_materialName);
    }

    /// <summary>
    /// One picked material the selectors (036 ModuleVideoSelector, ModuleImageSelector) copy into the library.
    /// </summary>
    public class MUploadMaterialToLibraryItem
    {
        public MUploadMaterialToLibraryItem(MSelectMaterialItem aMaterialItem)
        {
            MaterialItem = aMaterialItem;
        }

        public MSelectMaterialItem MaterialItem { get; set; }
    }

    /// <summary>
    /// 上传结果状态 (the row's Status): 0未开始，1正在上传，2上传成功，3上传失败 (as the other clients' rows).
    /// </summary>
    public static class EUploadMaterialStatus
    {
        public const int NoStartUpload = 0;
        public const int Uploading = 1;
        public const int Success = 2;
        public const int Failure = 3;
    }

    /// <summary>
    /// 素材上传界面: one material to upload to one account.
    /// </summary>
    public class MUploadMaterialToAccItem : ExGridMemItem
    {
        public string Guid { get; set; }

        public MUploadMaterialToAccItem(AccItem aAccItem, MSelectMaterialItem aMaterialItem)
        {
            // A fresh id per row, so the same material for several accounts gives separate rows.
            Guid = System.Guid.NewGuid().ToString("N");
            MaterialItem = aMaterialItem;
            AccItem = aAccItem;
            MaterialName = aMaterialItem.MaterialName;
            // Account shown as "name(id)".
            AccName = string.Format("{0}({1})", aAccItem.AName, aAccItem.Aid);
            Error = string.Empty;
        }

        public override string GetKey() => Guid;

        public override object GetColumnValue(string aColumnName)
        {
            switch (aColumnName)
            {
                case "MaterialName": return MaterialName;
                case "AccName": return AccName;
                case "Error": return Error;
                case "Status": return Status;
            }
            return null;
        }

        public MSelectMaterialItem MaterialItem { get; set; }
        public AccItem AccItem { get; set; }

        private string _MaterialName;
        public string MaterialName { get => _MaterialName; set { _MaterialName = value; NotifyPropertyChanged("MaterialName"); } }

        private string _AccName;
        /// <summary>
        /// 账户
        /// </summary>
        public string AccName { get => _AccName; set { _AccName = value; NotifyPropertyChanged("AccName"); } }

        private string _Error;
        /// <summary>
        /// 解析反馈
        /// </summary>
        public string Error { get => _Error; set { _Error = value; NotifyPropertyChanged("Error"); } }

        private int _Status;
        /// <summary>
        /// 上传结果状态 (EUploadMaterialStatus)
        /// </summary>
        public int Status { get => _Status; set { _Status = value; NotifyPropertyChanged("Status"); } }
    }
}
