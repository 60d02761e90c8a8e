/*
 * Hosts a popup control that collects local image files and uploads them to the account picked in
 * a combo box. Files come in through a multi-select file dialog or drag and drop, are deduplicated
 * by the MD5 that Cloud.GetFileInfo reports, and become ImageUploadItem entries in an observable
 * list; a placeholder entry flagged IsAddButton always leads the list while it holds any image.
 * ImageUploadItemStyleSelector picks the item style from the owning control's resources. On submit
 * each image is sent through Material.UploadImage in list order, its Status and Message are
 * updated for the bound view, and the image control is refreshed if any upload succeeded.
 */
using Material = QuaveNor.Feed.Lanmenia.Material;
using Prilarix.Control;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Common;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Ellanix;
using static QuaveNor.Ellanix.Account;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using Forms = System.Windows.Forms;
using GHNq0XPexM8iHBgsEQ;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// Returns null for anything that is not an ImageUploadItem, leaving the container on its
    /// default style.
    /// </summary>
    public class ImageUploadItemStyleSelector : StyleSelector
    {
        public override System.Windows.Style SelectStyle(object aItem, DependencyObject aContainer)
        {
            var item = aItem as ImageUploadItem;
            if (item == null)
            {
                return null;
            }
            if (item.IsAddButton)
            {
                // The placeholder entry and real images use two different styles, both read from
                // the Resources of the ModuleImageUpload that owns the item.
                return item.Control.Resources[hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(90638)] as System.Windows.Style;
            }
            return item.Control.Resources[hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(90692)] as System.Windows.Style;
        }
    }

    /// <summary>
    /// One entry in the upload list; Image, ImageWidth, Message and Status raise PropertyChanged,
    /// while IsAddButton, Md5 and Control do not, so those three must be set before the item is
    /// shown.
    /// </summary>
    public class ImageUploadItem : global::System.ComponentModel.INotifyPropertyChanged
    {
        bool isAddButton;
        ModuleImageUpload control;
        string image;
        double imageWidth;
        string message;
        int status;
        string md5;

        public ImageUploadItem(ModuleImageUpload aControl)
        {
            Control = aControl;
        }

        public bool IsAddButton
        {
            get
            {
                return isAddButton;
            }
            set
            {
                isAddButton = value;
            }
        }

        public ModuleImageUpload Control
        {
            get
            {
                return control;
            }
            set
            {
                control = value;
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Passing a name that matches no bound property raises the event but refreshes nothing.
        /// </summary>
        public void NotifyPropertyChanged(string info)
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(info));
        }

        public string Image
        {
            get
            {
                return image;
            }
            set
            {
                image = value;
                NotifyPropertyChanged(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(22326));
            }
        }

        public double ImageWidth
        {
            get
            {
                return imageWidth;
            }
            set
            {
                imageWidth = value;
                NotifyPropertyChanged(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(90752));
            }
        }

        public string Md5
        {
            get
            {
                return md5;
            }
            set
            {
                md5 = value;
            }
        }

        public string Message
        {
            get
            {
                return message;
            }
            set
            {
                message = value;
                NotifyPropertyChanged(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(88696));
            }
        }

        /// <summary>
        /// Set by the owning control to 1 while an upload runs, 2 after success, -1 after failure
        /// and 0 when the target account changes.
        /// </summary>
        public int Status
        {
            get
            {
                return status;
            }
            set
            {
                status = value;
                NotifyPropertyChanged(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(28086));
            }
        }
    }

	public partial class ModuleImageUpload : UserControlPopup, IResultFilter<bool>
	{
        /// <summary>
        /// Keys are the MD5 values of files already in the list; both key and value hold the same
        /// hash, and only the key is looked up.
        /// </summary>
        private Dictionary<string, string> addedFiles;
        private ObservableCollection<ImageUploadItem> items; 

        private Result<bool> result;

		public ModuleImageUpload()
		{
            addedFiles = new Dictionary<string, string>();
            items = new ObservableCollection<ImageUploadItem>();
            result = new Result<bool>();
			this.InitializeComponent();
			Init();
		}

		private void Init()
		{
			// Only the submit button is shown; the cancel button is collapsed.
			this.SetButton(ButtonType.Submit, hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(81924));
			this.SetButton(ButtonType.Cancel, Visibility.Collapsed);

			this.ClickSubmitAsyn += OnSubmit;

            // OnItemsChanged must be attached before any item is added so the empty-state panel
            // tracks the list from the start.
            items.CollectionChanged += OnItemsChanged;
            MyItemsControl.ItemsSource = items;

            MyJwComboBox.SelectionChanged += OnAccountSelectionChanged;
            List<JwComboBoxItem> aoList = new List<JwComboBoxItem>();
            // Each account becomes a combo entry keyed by its Aid as text, with the AccItem in Tag
            // so OnSubmit can read it back.
            foreach (AccItem item in AppConfig.AccountList)
            {
                JwComboBoxItem box1 = new JwComboBoxItem
                {
                    Key = item.Aid.ToString(),
                    Value = item.AName,
                    Tag = item
                };
                aoList.Add(box1);
            }

            MyJwComboBox.ItemsSource = aoList;

            // Preselects the account of the first left-tree filter when one exists, otherwise
            // nothing is selected.
            if (ControlManager.MainControl.LeftTreeFilters != null && ControlManager.MainControl.LeftTreeFilters.Count > 0)
            {
                MyJwComboBox.SetSelectedByKey(ControlManager.MainControl.LeftTreeFilters[0].accId.ToString());
            }

            JwButton_Select2.Click += OnSelectFilesClick;

            // Drop handlers sit on both the item list and the empty-state panel because the panel
            // is the visible target while the list is empty.
            MyItemsControl.Drop += OnDrop;
            MyItemsControl.DragEnter += OnDragEnter;

            MyStackPanel.Drop += OnDrop;
            MyStackPanel.DragEnter += OnDragEnter;
        }

        private void OnDragEnter(object sender, System.Windows.DragEventArgs e)
        {
            if (!e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effects = DragDropEffects.None;
                return;
            }

            // File drops are accepted with the Link effect; any other payload shows None.
            e.Effects = DragDropEffects.Link;
        }

        private void OnDrop(object sender, System.Windows.DragEventArgs e)
        {
            var allFiles = e.Data.GetData(DataFormats.FileDrop) as Array;
            if (allFiles == null || allFiles.Length == 0)
            {
                return;
            }

            for (var i = 0; i < allFiles.Length; ++i)
            {
                // Dropped entries that File.Exists rejects, such as folders, are skipped.
                var fielPath = allFiles.GetValue(i).ToString();
                if (!File.Exists(fielPath))
                {
                    continue;
                }

                var mfile = Cloud.GetFileInfo(fielPath);
                // This hash check repeats the one in AddImage, so a duplicate is dropped before
                // its extension is tested.
                if (mfile == null || addedFiles.ContainsKey(mfile.MD5))
                {
                    continue;
                }
                // The extension is lowercased so the three accepted values match regardless of
                // case; other files are ignored silently.
                var extension = mfile.Extension.ToLower();
                if (extension.Equals(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(79400))
                    || extension.Equals(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(8018))
                    || extension.Equals(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(79834)))
                {
                    AddImage(fielPath);
                }
            }
        }

        /// <summary>
        /// Changing the target account resets every item's Status to 0, clearing the result shown
        /// from a previous upload.
        /// </summary>
        private void OnAccountSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (items == null || items.Count == 0)
            {
                return;
            }

            foreach (var item in items)
            {
                item.Status = 0;
            }
        }

        private IResult OnSubmit(UserControlPopup.ButtonType buttonType, UserControlPopup popup)
        {
            TrackingManager.ClickAsync(ETrackCode.Server, 1015001, hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(79194), hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(76296));

            // Account selection and item list are locked for the whole run and unlocked again in
            // the finally block, even when an exception escapes.
            InvokeHelper.Invoke(() =>
            {
                MyJwComboBox.IsEnabled = false;
                MyItemsControl.IsEnabled = false;
            });

            try
            {
                AccItem account = null;
                InvokeHelper.Invoke(() =>
                {
                    var accList = MyJwComboBox.GetSelectedItems();
                    if (accList == null || accList.Count == 0)
                    {
                        return;
                    }

                    account = accList[0].Tag as AccItem;
                });

                var uploaded = false;
                // Images upload one at a time in list order; a failure marks only that item and
                // the loop carries on with the rest.
                foreach (var item in items)
                {
                    if (item.IsAddButton)
                    {
                        continue;
                    }
                    InvokeHelper.Invoke(() =>
                    {
                        item.Status = 1;
                        item.Message = string.Empty;
                    });

                    // The account is the one read from the combo box above; ResultFilter rejects a
                    // submit with no selected account.
                    var uploadResult = Material.UploadImage(account.Aid, item.Image);
                    if (uploadResult.Status != 0)
                    {
                        InvokeHelper.Invoke(() =>
                        {
                            item.Status = -1;
                            item.Message = uploadResult.Message;
                        });
                        continue;
                    }

                    InvokeHelper.Invoke(()=>
                    {
                        item.Status = 2;
                        item.Message = string.Empty;
                    });

                    uploaded = true;
                }

                // The image control is refreshed once, and only if at least one upload returned
                // Status 0.
                if (uploaded)
                {
                    InvokeHelper.Invoke(() =>
                    {
                        ControlManager.ImageControl.RefreshData();
                    });
                }

                // Success carries true only when at least one image uploaded; if all fail it still
                // returns Success, but with false.
                return Result.Success(uploaded);
            }
            catch (Exception ex)
            {
                ImageUploadLog.Error(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(90776), ex);
            }
            finally
            {
                InvokeHelper.Invoke(
                () =>
                {
                    MyJwComboBox.IsEnabled = true;
                    MyItemsControl.IsEnabled = true;
                });
            }

            // Reached only after an exception was caught and logged.
            return Result.Fail(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(35514));
        }

        private void OnItemsChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // The empty-state panel is shown only while the list has no entries at all,
            // placeholder included.
            MyStackPanel.Visibility = items.Count == 0 ? Visibility.Visible : Visibility.Collapsed;
        }

		private void OnSelectFilesClick(object sender, System.Windows.RoutedEventArgs e)
		{
			try
			{
				var dialog = new Forms.OpenFileDialog();
				dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
				dialog.Multiselect = true;
                dialog.Filter = hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(79742);
				// File type limits come from the dialog filter; unlike OnDrop, no extension check
				// is made here, and AddImage still discards duplicates.
				if (dialog.ShowDialog() == Forms.DialogResult.OK)
				{
					foreach (var fileName in dialog.FileNames)
					{
                        AddImage(fileName);
					}
				}
			}
			catch (Exception err)
			{
				ImageUploadLog.Error(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(88876), err);
			}
		}

		private void OnRemoveImageClick(object sender, System.Windows.RoutedEventArgs e)
		{
			try
			{
				var button = sender as JwButtonImage;
				if (button == null)
				{
					return;
				}

				var item = button.Tag as ImageUploadItem;
				if (item == null)
				{
					return;
				}

                // Removing the hash lets the same file be added again later.
                addedFiles.Remove(item.Md5);
                items.Remove(item);
				// When only the placeholder is left the list is emptied, for example placeholder
				// plus one image, remove the image, count becomes 1, list cleared, empty-state
				// panel shown again.
				if (items.Count == 1)
				{
					items.Clear();
				}
			}
			catch (Exception err)
			{
				ImageUploadLog.Error(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(28848), err);
			}
		}

        private void AddImage(string filePath)
        {
            var mfile = Cloud.GetFileInfo(filePath);
            // Files that yield no info or whose MD5 is already listed are ignored, so the same
            // content under two paths is added once.
            if (mfile == null || addedFiles.ContainsKey(mfile.MD5))
            {
                return;
            }
            

            var item = new ImageUploadItem(this);
            // The hash is recorded before the bitmap is loaded; if loading throws, the hash stays
            // recorded while no item is added.
            addedFiles[mfile.MD5] = mfile.MD5;
            item.Image = filePath;

            var bitmap = ImageHelper.LoadImageFile(item.Image);
            // The display width follows the bitmap width but is capped at 600, so a 1080-wide
            // image shows at 600 while a 450-wide one keeps 450.
            item.ImageWidth = bitmap.Width;
            if (item.ImageWidth > 600)
            {
                item.ImageWidth = 600;
            }

            item.Md5 = mfile.MD5;
            // The first image added also inserts the placeholder entry, which therefore sits at
            // index 0 ahead of all images.
            if (items.Count == 0)
            {
                items.Add(new ImageUploadItem(this) { IsAddButton = true });
            }
            items.Add(item);
        }

        /// <summary>
        /// Accepts only six exact width and height pairs; any other size, and null, returns false.
        /// </summary>
        public bool CheckImage(BitmapImage aImage)
        {
            if (aImage == null)
            {
                return false;
            }
            
            if (aImage.Width == 640 && aImage.Height == 300)
            {
                return true;
            }
            if (aImage.Width == 640 && aImage.Height == 360)
            {
                return true;
            }
            if (aImage.Width == 720 && aImage.Height == 1280)
            {
                return true;
            }
            if (aImage.Width == 290 && aImage.Height == 145)
            {
                return true;
            }
            if (aImage.Width == 150 && aImage.Height == 100)
            {
                return true;
            }
            if (aImage.Width == 1080 && aImage.Height == 1920)
            {
                return true;
            }
            return false;
        }

        public Result<bool> Result
        {
            get
            {
                return result;
            }
            private set
            {
                result = value;
            }
        }

        /// <summary>
        /// Blocks submission with a failure result when no account is selected or the list is
        /// empty; because the placeholder appears only alongside an image, a non-empty list means
        /// at least one image.
        /// </summary>
        public override IResult ResultFilter()
        {
            var selectedItems = MyJwComboBox.GetSelectedItems();
            if (selectedItems == null || selectedItems.Count == 0)
            {
                return Result.Fail(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(90846));
            }

            if (items == null || items.Count == 0)
            {
                return Result.Fail(hBqFLmVfI5TebCC8nI.RCI7UiLdhuU(90872));
            }

            return Result.Success();
        }

        public Result<bool> GetValue()
        {
            return Result.Success(true);
        }

        public void SetValue(bool data)
        {
            Result.Success(data);
        }
    }
}
