/*
 * A WPF user control that gathers image materials from drag-and-drop or from a caller-supplied
 * picker and shows them in an items control. Every candidate path goes through AddMaterialFile,
 * which checks that the file exists, skips MD5 duplicates held in dictMaterialCache and applies
 * the optional CheckMaterialFile callback. AddMaterial then loads the bitmap, applies
 * ReCheckMaterialFile, sizes the preview and appends an item to materialDataList. On load, an
 * add-button placeholder item is inserted into the same list, and GetValue filters it out.
 * Callbacks should be assigned before files arrive, since each is read at the moment a file is
 * processed.
 */
namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
   using System;
   using System.Collections.Generic;
   using System.Collections.ObjectModel;
   using System.Collections.Specialized;
   using System.IO;
   using System.Windows;
   using System.Windows.Controls;
   using System.Windows.Media.Imaging;
   using Prilarix.Control;
   using Prilarix.Data.V3.Ellanix;
   using QuaveNor;

   /// <summary>
   /// 选图控件
   /// </summary>
   public partial class SelectMaterial : UserControl
   {
      /// <summary>
      /// Keys are the MD5 values of files passed to AddMaterial, used by AddMaterialFile to reject
      /// duplicates; DeleteButton_Click removes a key so that file can be added again.
      /// </summary>
      Dictionary<string, bool> dictMaterialCache;

      /// <summary>
      /// Copied into the placeholder item only when OnLoaded creates it, so later changes do not
      /// reach an existing placeholder.
      /// </summary>
      public static readonly DependencyProperty AddButtonTextProperty = DependencyProperty.Register("AddButtonText", typeof(string), typeof(SelectMaterial), new PropertyMetadata(string.Empty));

      public string AddButtonText
      {
         get => (string)GetValue(AddButtonTextProperty);
         set => SetValue(AddButtonTextProperty, value);
      }

      public static readonly DependencyProperty AddButtonToolTipProperty = DependencyProperty.Register("AddButtonToolTip", typeof(string), typeof(SelectMaterial), new PropertyMetadata(string.Empty));

      public string AddButtonToolTip
      {
         get => (string)GetValue(AddButtonToolTipProperty);
         set => SetValue(AddButtonToolTipProperty, value);
      }

      /// <summary>
      /// Bound as ItemsSource and holds both real materials and the add-button placeholder, so its
      /// Count includes the placeholder once loaded.
      /// </summary>
      ObservableCollection<MSelectMaterialItem> materialDataList;

      /// <summary>
      /// 是否在选单个
      /// </summary>
      public bool IsSingle { get; set; }

      public SelectMaterial()
      {
         dictMaterialCache = new Dictionary<string, bool>();

         materialDataList = new ObservableCollection<MSelectMaterialItem>();

         // Must run before InitEvents, which reads MyItemsControl and MyStackPanel created by the
         // XAML.
         InitializeComponent();

         InitEvents();
      }

      void InitEvents()
      {
         try
         {
            // Drop handlers go on both the items control and the stack panel so files can be
            // dropped whichever of them is showing.
            this.MyItemsControl.Drop += new DragEventHandler(this.OnDrop);
            this.MyItemsControl.DragEnter += new DragEventHandler(this.OnDragEnter);
            this.MyStackPanel.Drop += new DragEventHandler(this.OnDrop);
            this.MyStackPanel.DragEnter += new DragEventHandler(this.OnDragEnter);


            this.MyItemsControl.ItemsSource = this.materialDataList;

            this.materialDataList.CollectionChanged += new NotifyCollectionChangedEventHandler(this.OnMaterialDataListChanged);

            // The placeholder is added on Loaded rather than in the constructor.
            Loaded += new RoutedEventHandler(this.OnLoaded);
         }
         catch (Exception ex)
         {
            NLogger.Error(StaticR.InitEventsError, ex);
         }
      }
      void AddMaterial(MFileInfo mFileInfo)
      {
         try
         {
            // The MD5 is recorded before the image is loaded or rechecked.
            this.dictMaterialCache[mFileInfo.MD5] = true;

            var materialData = new MSelectMaterialItem(this);

            // Lets the caller show a preview from another path; otherwise the material file itself
            // is loaded.
            if (this.GetImagePath != null)
            {
               materialData.ImagePath = this.GetImagePath(mFileInfo);
            }
            else
            {
               materialData.ImagePath = mFileInfo.FilePath;
            }

            // A null result falls through to a fixed 300x300 preview size.
            var bitmapData = ImageHelper.LoadImageFile(materialData.ImagePath);

            if (bitmapData != null)
            {
               if (this.ReCheckMaterialFile != null)
               {
                  if (!this.ReCheckMaterialFile(bitmapData))
                  {
                     return;
                  }
               }

               // Width and height are clamped to 600 independently, so an 800x450 image gets
               // 600x450 and the aspect ratio is not kept.
               materialData.ImageMaxWidth = bitmapData.Width;

               if (materialData.ImageMaxWidth > 600)
               {
                  materialData.ImageMaxWidth = 600;
               }

               materialData.ImageMaxHeight = bitmapData.Height;

               if (materialData.ImageMaxHeight > 600)
               {
                  materialData.ImageMaxHeight = 600;
               }
            }
            else
            {
               materialData.ImageMaxWidth = 300;
               materialData.ImageMaxHeight = 300;
            }

            materialData.MaterialExtension = mFileInfo.Extension;
            materialData.MaterialMd5 = mFileInfo.MD5;
            materialData.MaterialFile = mFileInfo.FilePath;
            materialData.MaterialName = mFileInfo.FileName;
            materialData.MaterialNameNoExtension = Path.GetFileNameWithoutExtension(mFileInfo.FileName);

            // Adding raises CollectionChanged, which updates the stack panel visibility.
            this.materialDataList.Add(materialData);
         }
         catch (Exception ex)
         {
            NLogger.Error(StaticR.AddMaterialError, ex);
         }
      }
      void AddMaterialFile(string file)
      {
         try
         {
            // With the placeholder in the list, a Count above 1 means one real material already
            // exists. In single mode the first file is accepted, and a second file from the same
            // drop is refused here.
            if (this.materialDataList.Count > 1 && this.IsSingle)
            {
               JwMessageBox.Show(StaticR.OnlySingleMaterial, UIR.WarningTitle);

               return;
            }

            if (!File.Exists(file))
            {
               return;
            }

            // The MD5 from this info is the duplicate key checked next.
            var mFileInfo = FileManager.GetFileInfo(file);

            if (this.dictMaterialCache.ContainsKey(mFileInfo.MD5))
            {
               return;
            }

            if (this.CheckMaterialFile != null)
            {
               if (!this.CheckMaterialFile(mFileInfo))
               {
                  return;
               }
            }

            this.AddMaterial(mFileInfo);
         }
         catch (Exception ex)
         {
            NLogger.Error(StaticR.AddMaterialFileError, ex);
         }
      }
      void OnLoaded(object sender, RoutedEventArgs e)
      {
         // Loaded can fire again when the control re-enters the visual tree, and this check keeps
         // a second placeholder from being added.
         if (this.materialDataList.Count == 0)
         {
            this.materialDataList.Add(new MSelectMaterialItem(this) { IsAddButton = true, AddButtonText = this.AddButtonText, AddButtonToolTip = this.AddButtonToolTip });
         }
      }
      void OnMaterialDataListChanged(object sender, NotifyCollectionChangedEventArgs e)
      {
         // After load, a Count of 1 means only the placeholder is present, so the panel shows
         // exactly when no real material exists.
         if (this.materialDataList.Count == 1)
         {
            this.MyStackPanel.Visibility = Visibility.Visible;
         }
         else
         {
            this.MyStackPanel.Visibility = Visibility.Collapsed;
         }
      }
      void OnDragEnter(object sender, DragEventArgs e)
      {
         try
         {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
               // Link is offered only for file drops; anything else shows the no-drop cursor.
               e.Effects = DragDropEffects.Link;
            }
            else
            {
               e.Effects = DragDropEffects.None;
            }
         }
         catch (Exception ex)
         {
            NLogger.Error(StaticR.DragEnterError, ex);
         }
      }
      void OnDrop(object sender, DragEventArgs e)
      {
         try
         {
            // FileDrop data is an array of path strings; each element is turned into a string and
            // passed on.
            var array = (Array)e.Data.GetData(DataFormats.FileDrop);

            if (array == null || array.Length == 0)
            {
               return;
            }

            for (var i = 0; i < array.Length; i++)
            {
               var file = array.GetValue(i).ToString();

               this.AddMaterialFile(file);
            }
         }
         catch (Exception ex)
         {
            NLogger.Error(StaticR.DropError, ex);
         }
      }
      void AddButton_Click(object sender, RoutedEventArgs e)
      {
         try
         {
            // The same single-mode check as AddMaterialFile, made before the picker opens; each
            // returned file is checked again.
            if (this.materialDataList.Count > 1 && this.IsSingle)
            {
               JwMessageBox.Show(
                  StaticR.OnlySingleMaterial,
                  UIR.WarningTitle);

               return;
            }

            // Without a picker callback the add button does nothing.
            if (this.SelectMaterialFile == null)
            {
               return;
            }

            var file2List = this.SelectMaterialFile();

            if (file2List == null || file2List.Count == 0)
            {
               return;
            }

            foreach (var file in file2List)
            {
               this.AddMaterialFile(file);
            }
         }
         catch (Exception ex)
         {
            NLogger.Error(StaticR.SelectMaterialFileError, ex);
         }
      }

      void DeleteButton_Click(object sender, RoutedEventArgs e)
      {
         try
         {
            // The button's Tag carries the item it belongs to.
            if (!(sender is JwButtonImage JwButtonImage))
            {
               return;
            }

            if (!(JwButtonImage.Tag is MSelectMaterialItem dataContext))
            {
               return;
            }

            this.dictMaterialCache.Remove(dataContext.MaterialMd5);

            // Removing the last real item leaves only the placeholder, which shows the stack panel
            // again.
            this.materialDataList.Remove(dataContext);
         }
         catch (Exception ex)
         {
            NLogger.Error(StaticR.MaterialButtonError, ex);
         }
      }
      void RenameButton_Click(object sender, RoutedEventArgs e)
      {
         try
         {
            if (!(sender is JwButtonImage JwButtonImage))
            {
               return;
            }

            if (!(JwButtonImage.Tag is MSelectMaterialItem dataContext))
            {
               return;
            }

            var ModuleName = new ModuleName();
            ModuleName.JwTextBox_NameBatch.DataContext = "";
            ModuleName.JwTextBox_NameBatch.Watermark = StaticR.ImageNameWatermark;
            ModuleName.SetImageName(dataContext.MaterialNameNoExtension);

            // The item is renamed only when the dialog returns true.
            if (ShellWindow.PopupShowDialog(StaticR.RenameImageTitle, ModuleName, Window.GetWindow(this)))
            {
               dataContext.MaterialNameNoExtension = ModuleName.getImageName();
               // The stored extension is appended again, so renaming changes only the base name.
               dataContext.MaterialName = dataContext.MaterialNameNoExtension + dataContext.MaterialExtension;
            }
         }
         catch (Exception ex)
         {
            NLogger.Error(StaticR.MaterialButtonError, ex);
         }
      }

      /// <summary>
      /// Builds a new list of real materials in display order, leaving out the placeholder.
      /// </summary>
      public List<MSelectMaterialItem> GetValue()
      {
         var list = new List<MSelectMaterialItem>();

         foreach (var item in this.materialDataList)
         {
            if (!item.IsAddButton)
            {
               list.Add(item);
            }
         }

         return list;
      }

      /// <summary>
      /// 调用者实现检测上传时需要检测的模板文件
      /// </summary>
      public Func<MFileInfo, bool> CheckMaterialFile
      {
         // Called by AddMaterialFile after the existence and MD5 checks; returning false drops the
         // file without a message.
         get;
         set;
      }

      /// <summary>
      /// 在选择素材结束时判断统一调用回
      /// </summary>
      public Func<BitmapImage, bool> ReCheckMaterialFile
      {
         // Called by AddMaterial only when the bitmap loads; returning false drops the item,
         // though its MD5 has already been cached.
         get;
         set;
      }

      /// <summary>
      /// 调用者实现回调这个方法获取模板文件路径
      /// </summary>
      public Func<MFileInfo, string> GetImagePath
      {
         // When null, AddMaterial loads the preview from the file's own path.
         get;
         set;
      }

      /// <summary>
      /// 调用者实现回调这个方法获取模板文件
      /// </summary>
      public Func<List<string>> SelectMaterialFile
      {
         // AddButton_Click sends each returned path through AddMaterialFile; a null or empty list
         // does nothing.
         get;
         set;
      }

   }
}
