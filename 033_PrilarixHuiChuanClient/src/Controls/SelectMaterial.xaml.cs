/*
 * A WPF control that collects material files, either dropped onto it or returned by a
 * caller-supplied picker, and shows each one as an item with a bounded preview size. Every
 * candidate path passes through one gate: the file must exist, its MD5 must not already be listed,
 * and the optional CheckMaterialFile callback must accept it. A placeholder add-button item is
 * inserted on load, and a stack panel is shown only while the list holds exactly one item.
 * GetValue and GetValueToLibrary return the real items without the placeholder, and the latter
 * also sends each item's name to ListMaterial. MUploadMaterialToAccItem is a grid row that pairs
 * one selected material with one account and exposes its fields by column name.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using QuaveNor.Ellanix;
using static QuaveNor.Ellanix.Account;
using static QuaveNor.Ellanix.Cloud;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// SelectMaterial.xaml 的交互逻辑
    /// </summary>
    public partial class SelectMaterial
    {
        /// <summary>
        /// The value is copied into the placeholder item only once, in SelectMaterial_Loaded, so
        /// changing it after load does not update the button already shown.
        /// </summary>
        public static readonly DependencyProperty AddButtonTextProperty = DependencyProperty.Register
            ( "AddButtonText"
            , typeof( string )
            , typeof( SelectMaterial )
            , new PropertyMetadata( string.Empty ) );

        public string AddButtonText
        {
            get => ( string ) GetValue( AddButtonTextProperty );
            set => SetValue( AddButtonTextProperty, value );
        }

        public static readonly DependencyProperty AddButtonToolTipProperty = DependencyProperty.Register
            ( "AddButtonToolTip"
            , typeof( string )
            , typeof( SelectMaterial )
            , new PropertyMetadata( string.Empty ) );

        public string AddButtonToolTip
        {
            get => ( string ) GetValue( AddButtonToolTipProperty );
            set => SetValue( AddButtonToolTipProperty, value );
        }

        /// <summary>
        /// Used as a set of MD5 hashes for the listed materials, so the same file content cannot be
        /// added twice; the bool value is always true.
        /// </summary>
        Dictionary<string, bool> AllItemMds = new Dictionary<string, bool>();

        public SelectMaterial ()
        {
            InitializeComponent();
            InitAoBe();
        }

        /// <summary>
        /// Holds the placeholder add-button item alongside the real materials, which is why
        /// GetValue and GetValueToLibrary skip items with IsAddButton.
        /// </summary>
        ObservableCollection<MSelectMaterialItem> MyItems = new ObservableCollection<MSelectMaterialItem>();

        void InitAoBe ()
        {
            try
            {
                // Both the items list and the stack panel accept drops, so files can be dropped
                // whether or not any material is listed yet.
                MyItemsControl.Drop += fileDrop;
                MyItemsControl.DragEnter += _MyItemsControl_DragEnter;
                MyStackPanel.Drop += fileDrop;
                MyStackPanel.DragEnter += _MyItemsControl_DragEnter;
                MyItemsControl.ItemsSource = MyItems;
                MyItems.CollectionChanged += _MyItems_CollectionChanged;
                Loaded += SelectMaterial_Loaded;
            }
            catch (Exception e)
            {
                Log.Error( "异常错误", e );
            }
        }

        void addMaterial ( MFileInfo aFileInfo )
        {
            try
            {
                // The MD5 is registered before the item is built, and _Delete_Click removes it
                // again so the same file can be re-added.
                AllItemMds[aFileInfo.MD5] = true;
                var mi = new MSelectMaterialItem( this );
                // A caller can supply its own preview path for a file; otherwise the material file
                // itself is loaded as the preview image.
                if ( GetImagePath != null )
                {
                    mi.ImagePath = GetImagePath( aFileInfo );
                }
                else
                {
                    mi.ImagePath = aFileInfo.FilePath;
                }

                var im = ImageHelper.LoadImageFile( mi.ImagePath );
                if ( im != null )
                {
                    mi.ImageMaxWidth = im.Width;
                    // Width and height are clamped to 600 independently, so the aspect ratio is
                    // not kept: a 1920x1080 image gives 600x600, and a 400x800 image gives
                    // 400x600.
                    if ( mi.ImageMaxWidth > 600 )
                    {
                        mi.ImageMaxWidth = 600;
                    }

                    mi.ImageMaxHeight = im.Height;
                    if ( mi.ImageMaxHeight > 600 )
                    {
                        mi.ImageMaxHeight = 600;
                    }
                }
                else
                {
                    // When the preview cannot be loaded, a fixed 300x300 box is used instead.
                    mi.ImageMaxWidth = 300;
                    mi.ImageMaxHeight = 300;
                }

                mi.MaterialExtension = aFileInfo.Extension;
                mi.MaterialMd5 = aFileInfo.MD5;
                mi.MaterialFile = aFileInfo.FilePath;
                mi.MaterialName = aFileInfo.FileName;
                // The comparison is exact and case-sensitive, so only an extension equal to ".mp4"
                // marks the item as a video; the flag holds a Visibility name as a string.
                if ( mi.MaterialExtension == ".mp4" )
                {
                    mi.isVideo = "Visible";
                }
                else
                {
                    mi.isVideo = "Collapsed";
                }

                MyItems.Add( mi );
            }
            catch (Exception e)
            {
                Log.Error( "素材库传入素材文件报错，素材文件：", e );
            }
        }

        void _addMaterial ( string aFileName )
        {
            try
            {
                if ( !System.IO.File.Exists( aFileName ) )
                {
                    return;
                }

                var fi = MFileInfo.GetFileInfo( aFileName );
                // Duplicates are rejected before CheckMaterialFile is called, so the callback
                // never sees a file that is already listed.
                if ( AllItemMds.ContainsKey( fi.MD5 ) )
                {
                    return;
                }

                if ( CheckMaterialFile != null )
                {
                    if ( !CheckMaterialFile( fi ) )
                    {
                        return;
                    }
                }

                addMaterial( fi );
            }
            catch (Exception e)
            {
                Log.Error( "素材库添加素材，素材文件：", e );
            }
        }

        void SelectMaterial_Loaded ( object aSender, RoutedEventArgs aE )
        {
            if ( MyItems.Count == 0 )
            {
                // The placeholder is added only when the list is empty at load time; if the
                // control is loaded again while items remain, no second placeholder is added.
                MyItems.Add( new MSelectMaterialItem( this )
                {
                    IsAddButton = true,
                    AddButtonText = AddButtonText,
                    AddButtonToolTip = AddButtonToolTip
                 } );
            }
        }

        void _MyItems_CollectionChanged ( object aSender, System.Collections.Specialized.NotifyCollectionChangedEventArgs aE )
        {
            // Example: with only the placeholder listed the count is 1 and the panel shows; adding
            // one file makes it 2 and the panel collapses, and deleting that file shows it again.
            MyStackPanel.Visibility = MyItems.Count == 1 ? Visibility.Visible : Visibility.Collapsed;
        }

        void _MyItemsControl_DragEnter ( object aSender, DragEventArgs aE )
        {
            try
            {
                if ( aE.Data.GetDataPresent( DataFormats.FileDrop ) ) //文件拖放事件
                {
                    // Link is offered only for file-list data, and any other drag gets None, so
                    // non-file drops are refused at the cursor.
                    aE.Effects = DragDropEffects.Link;
                }
                else
                {
                    aE.Effects = DragDropEffects.None;
                }
            }
            catch (Exception e)
            {
                Log.Error( "拖入文件报错", e );
            }
        }

        void fileDrop ( object aSender, DragEventArgs aE )
        {
            try
            {
                // The FileDrop data holds the dropped paths; each entry is converted with ToString
                // and sent through the same gate as picker results.
                var f = (Array) aE.Data.GetData( DataFormats.FileDrop ); //得到文件列表
                if ( f == null || f.Length == 0 )
                {
                    return;
                }

                for ( int i = 0 ; i < f.Length ; i++ )
                {
                    var filename = f.GetValue( i ).ToString(); //得到文件名
                    _addMaterial( filename );
                }
            }
            catch (Exception e)
            {
                Log.Error( "拖放文件报错", e );
            }
        }

        void from_click ( object aSender, RoutedEventArgs aE )
        {
            try
            {
                // Without a SelectMaterialFile callback the add action does nothing.
                if ( SelectMaterialFile == null )
                {
                    return;
                }

                var ls = SelectMaterialFile();
                if ( ls == null || ls.Count == 0 )
                {
                    return;
                }

                foreach (string item in ls)
                {
                    _addMaterial( item );
                }
            }
            catch (Exception e)
            {
                Log.Error( "添加素材报错", e );
            }
        }

        void _Delete_Click ( object aSender, RoutedEventArgs aE )
        {
            try
            {
                // The delete button carries its item in Tag; a sender or tag of any other type is
                // ignored.
                var sc = aSender as JwButtonImage;
                if ( sc == null )
                {
                    return;
                }

                var mi = sc.Tag as MSelectMaterialItem;
                if ( mi == null )
                {
                    return;
                }

                AllItemMds.Remove( mi.MaterialMd5 );
                MyItems.Remove( mi );
            }
            catch (Exception e)
            {
                Log.Error( "", e );
            }
        }

        public List<MSelectMaterialItem> GetValue ()
        {
            var ls = new List<MSelectMaterialItem>();
            foreach (var item in MyItems)
            {
                if ( item.IsAddButton )
                {
                    continue;
                }

                ls.Add( item );
            }

            return ls;
        }

        /// <summary>
        /// 素材编辑完后保存进素材库
        /// </summary>
        /// <returns></returns>
        public List<MSelectMaterialItem> GetValueToLibrary ()
        {
            var ls = new List<MSelectMaterialItem>();
            // A single MaterialName instance is reused: its fields are overwritten on each pass
            // before it is sent as a one-element array.
            MaterialName mn = new MaterialName();
            foreach ( var item in MyItems )
            {
                if ( item.IsAddButton )
                {
                    continue;
                }

                ls.Add( item );
                mn.MD5 = item.MaterialMd5;
                mn.Plat = 8;
                mn.Material_Name = item.MaterialName;
                // Items without an MD5 are still returned but are not sent to the library.
                if (mn.MD5 != null)
                {
                    //拿到修改过的名字，保存到素材库
                    ListMaterial.List( new[] { mn } );
                }
            }

            return ls;
        }
        // 是否能添加素材
        public Func<MFileInfo, bool> CheckMaterialFile { get; set; }
        // 获取要显示的图片
        public Func<MFileInfo, string> GetImagePath { get; set; }
        // 选择素材
        public Func<List<string>> SelectMaterialFile { get; set; }



        /// <summary>
        /// 视频素材名称编辑
        /// </summary>
        private void SelectMaterial_ContentEdit ( object aSender, RoutedEventArgs aE )
        {
            try
            {
                // Like deletion, the edit button finds its item through Tag.
                var sc = aSender as JwButtonImage;
                if ( sc == null )
                {
                    return;
                }

                var mi = sc.Tag as MSelectMaterialItem;
                if ( mi == null )
                {
                    return;
                }

                ModuleName f = new ModuleName();
                f.JwCheckBox_AllSet.Visibility = Visibility.Hidden;
                f.SetTipName( "视频名称编辑：", 50, false, false );
                // The dialog is prefilled with the item's MateVideoName rather than its current
                // MaterialName.
                f.SetValue( mi.MateVideoName );
                if ( ShellWindow.PopupShowDialog( "二级步骤图", f, Window.GetWindow( this ) ) )
                {
                    // The name is changed only when the dialog is confirmed, and ".mp4" is
                    // appended to the entered text, so "clip" becomes "clip.mp4".
                    mi.MaterialName = f.GetValue().Data + ".mp4";
                }


            }
            catch (Exception e)
            {
                Log.Error( "", e );
            }
        }
    }

    /// <summary>
    /// 素材上传界面
    /// </summary>
    public class MUploadMaterialToAccItem : ExGridMemItem
    {
        public String Guid { get; set; }
        /// <summary>
        /// Each row gets a fresh Guid that GetKey returns, so one material paired with several
        /// accounts still yields distinct row keys.
        /// </summary>
        public MUploadMaterialToAccItem ( AccItem aAccItem, MSelectMaterialItem aMaterialItem )
        {
            Guid = MyGuid.NewGuid();
            MaterialItem = aMaterialItem;
            AccItem = aAccItem;
            MaterialName = aMaterialItem.MaterialName;
            // The account is shown as name followed by id in parentheses; for example, AName
            // "Shop" with Aid 12 gives "Shop(12)".
            AccName = string.Format( "{0}({1})", aAccItem.AName, aAccItem.Aid );
            Error = string.Empty;
            // Every row starts with status 0 and an empty error.
            Status = 0;
        }

        public override string GetKey () => Guid;

        /// <summary>
        /// Column lookup is by exact name, and any column not matched here yields null.
        /// </summary>
        public override object GetColumnValue ( string aColumnName )
        {
            if ( aColumnName == "MaterialName" )
            {
                return MaterialName;
            }
            else if ( aColumnName == "AccName" )
            {
                return AccName;
            }
            else if ( aColumnName == "Error" )
            {
                return Error;
            }
            else if ( aColumnName == "Status" )
            {
                return Status;
            }

            return null;
        }

        /// <summary>
        /// Holds the selected material and the target account, so the upload code can reach the
        /// full objects behind the displayed text.
        /// </summary>
        public MSelectMaterialItem MaterialItem { get; set; }
        public AccItem AccItem { get; set; }
        public string MaterialName
        {
            get => _MaterialName;
            set
            {
                // Each setter raises a change notification for its own property name, so a bound
                // grid refreshes that cell when the upload code updates the row.
                _MaterialName = value;
                NotifyPropertyChanged( "MaterialName" );
            }
        }
        private string _MaterialName;

        /// <summary>
        /// 账户
        /// </summary>
        public string AccName
        {
            get => _AccName;
            set
            {
                _AccName = value;
                NotifyPropertyChanged( "AccName" );
            }
        }
        private string _AccName;

        /// <summary>
        /// 解析反馈
        /// </summary>
        public string Error
        {
            get => _Error;
            set
            {
                _Error = value;
                NotifyPropertyChanged( "Error" );
            }
        }
        private string _Error;

        /// <summary>
        /// 上传结果状态，0未开始，1正在上传，不可开启回传数据，2上传成功，不可开启回传数据；3上传失败，可重新开启上传任务
        /// </summary>
        public int Status
        {
            get => _Status;
            set
            {
                _Status = value;
                NotifyPropertyChanged( "Status" );
            }
        }
        private int _Status;
    }
}
