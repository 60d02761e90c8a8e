/*
 * Lets the user pick one or more accounts and one or more logo images, then uploads each image to
 * each chosen account. Init fills the account combo box from AppConfig.AccountList, preselects
 * accounts from the main control's filter, and plugs delegates into the picker (file check, image
 * path, file dialog) and into the uploader (one upload call per item). ResultFilter rejects an
 * empty selection. The submit handler builds the account-by-image list, swaps the selection grid
 * for the upload grid, runs the upload, then detaches itself and shows a finish button.
 * MSelectMaterialItem is the bindable model for each picked file, and the style selector picks
 * between the add-tile style and the normal item style.
 */
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Common;
using static QuaveNor.Ellanix.Account;
using static QuaveNor.Ellanix.Cloud;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Prilarix.Control;
using System.ComponentModel;
using Prilarix.HuiChuan.Model;
using Microsoft.Win32;
using System.Windows.Media;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using DragEventArgs = System.Windows.DragEventArgs;
using Brushes = System.Windows.Media.Brushes;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// UploadLogoToAcc.xaml 的交互逻辑
    /// </summary>
    public partial class UploadLogoToAcc : UserControlPopup, IResultFilter<bool>
    {

        public UploadLogoToAcc()
        {
            InitializeComponent();

            // Init must run after InitializeComponent, because it uses the named elements that
            // InitializeComponent creates.
            Init();

        }

        private void Init()
        {
            try
            {
                SetButton(ButtonType.Submit, "上传");
                // Only the Submit button is offered at first. Cancel is hidden.
                SetButton(ButtonType.Cancel, Visibility.Collapsed);

                // The handler removes itself after the first upload, so a later Submit click does
                // not upload again.
                ClickSubmitAsyn += ClickSubmitAsnyn;

                List<JwComboBoxItem> dataSource = new List<JwComboBoxItem>();
                foreach (AccItem accItem in AppConfig.AccountList)
                {
                    // Key is the account id as text, which is what SetSelectedByKey matches
                    // against. Value shows the name and id, so name "A" with id 12 gives
                    // "[A](12)". Tag keeps the AccItem, which the submit handler casts back.
                    JwComboBoxItem comboBoxItem = new JwComboBoxItem()
                    {
                        Key = accItem.Aid.ToString(),
                        Value = string.Format("[{0}]({1})", accItem.AName, accItem.Aid),
                        Tag = accItem
                    };
                    dataSource.Add(comboBoxItem);
                }
                JwComboBox_AccList.ItemsSource = dataSource;
                // Preselection happens only when the filter has entries. Its keys are built from
                // accId, so they match the Key format above.
                if (ControlManager.MainControl.aFilter != null && ControlManager.MainControl.aFilter.Count > 0)
                {
                    JwComboBox_AccList.SetSelectedByKey(ControlManager.MainControl.aFilter.Select(c => c.accId.ToString()).ToArray());
                }


                MySelectMaterial.AddButtonText = "添加Logo";
                MySelectMaterial.AddButtonToolTip = "添加新的Logo";
                // The extension is lowercased before the check, so ".PNG" passes. Only .jpg, .png
                // and .jpeg are accepted.
                MySelectMaterial.CheckMaterialFile = (a) =>
                {
                    string extension = a.Extension.ToLower();
                    if (extension.Equals(".jpg") || extension.Equals(".png") || extension.Equals(".jpeg"))
                    {
                        return true;
                    }
                    return false;
                };
                MySelectMaterial.GetImagePath = (a) =>
                {
                    return a.FilePath;
                };
                // The delegate returns the full paths of all chosen files. It returns null when
                // the dialog is cancelled or throws, so callers must handle null.
                MySelectMaterial.SelectMaterialFile = () =>
                {
                    try
                    {
                        System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog()
                        {
                            InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
                            Multiselect = true,
                            Filter = "JPG/PNG|*.jpg;*.png"
                        };
                        if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        {
                            return openFileDialog.FileNames.ToList();
                        }
                        return null;
                    }
                    catch (Exception ex)
                    {
                        LogHelper.Error("选择logo文件出错", ex);
                        return null;
                    }
                };
                // Runs for one account-and-file item. A non-success status becomes a Fail carrying
                // the response message. An exception is logged and becomes a Fail with the generic
                // message, so a failed item gives back a result instead of throwing.
                MyUploadMaterial.ToUploadMaterial = (a) =>
                {
                    try
                    {
                        var response = QuaveNor.Feed.Lanmenia.Material.UploadLogo(a.AccItem.Aid, a.MaterialItem.MaterialFile);

                        if (response.Status != QuaveNor.EStatus.Success)
                        {
                            return new Result<object>().Fail(response.Message);
                        }
                        return new Result<object>().Success();
                    }
                    catch (Exception ex)
                    {
                        LogHelper.Error("上传Logo文件出错。", ex);
                        return new Result<object>().Fail(Const.APP_EXCEPTION);
                    }

                };
            }
            catch (Exception ex)
            {
                // Errors here are only logged, so the popup can open with some delegates never
                // wired.
                LogHelper.Error("页面初始化出错。", ex);
            }

        }
        private IResult ClickSubmitAsnyn(ButtonType type, UserControlPopup control)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.MoudleNoClose, 1015001, "确认上传", "logo");
                var selectedAcli = JwComboBox_AccList.GetSelectedItems();
                var material = MySelectMaterial.GetValue();
                List<MUploadMaterialToAccItem> list = new List<MUploadMaterialToAccItem>();
                // The list is the cross product of accounts and files. With 2 accounts and 3
                // logos, it holds 6 items.
                foreach (var acc in selectedAcli)
                {
                    foreach (var material1 in material)
                    {
                        list.Add(new MUploadMaterialToAccItem((AccItem)acc.Tag, material1));
                    }
                }
                // The button is relabeled and the view switched before the upload starts, so the
                // upload grid is showing while ToUpload runs.
                InvokeHelper.Invoke(() =>
                {
                    this.SetButton(ButtonType.Submit, Visibility.Visible, "正在上传", null, false);
                    Grid_Select.Visibility = Visibility.Collapsed;
                    Grid_Upload.Visibility = Visibility.Visible;
                });
                MyUploadMaterial.ToUpload(list);
                InvokeHelper.Invoke(() =>
                {
                    // After the upload, Submit is hidden and Extend1 is shown as the finish
                    // button.
                    this.ClickSubmitAsyn -= ClickSubmitAsnyn;
                    this.SetButton(ButtonType.Submit, Visibility.Collapsed);
                    this.SetButton(ButtonType.Extend1, Visibility.Visible, "完 成");
                });
                // Exceptions thrown while building the list or during ToUpload fall into the catch
                // below and yield the generic failure.
                return this.Result.Success(true);
            }
            catch (Exception ex)
            {
                LogHelper.Error("点击“上传”按钮时出错。", ex);
                return this.Result.Fail(Const.APP_EXCEPTION);
            }
        }
        /// <summary>
        /// One Result instance is shared by ResultFilter, GetValue, SetValue and the submit
        /// handler. Each call changes this same object and returns it.
        /// </summary>
        public Result<bool> Result { get; private set; } = new Result<bool>();
        /// <summary>
        /// Accounts are checked before logos, so when neither is chosen the account message is
        /// returned. A null list and an empty list both fail.
        /// </summary>
        public override IResult ResultFilter()
        {
            var selectedAccs = JwComboBox_AccList.GetSelectedItems();
            if (selectedAccs == null || selectedAccs.Count == 0)
            {
                return this.Result.Fail("请选择推广计划。");
            }
            var material = MySelectMaterial.GetValue();
            if (material == null || material.Count == 0)
            {
                return this.Result.Fail("请选择logo。");
            }
            return this.Result.Success();
        }
        /// <summary>
        /// GetValue always marks the result successful with true, whatever SetValue stored before.
        /// </summary>
        public Result<bool> GetValue()
        {
            return this.Result.Success(true);
        }
        public void SetValue(bool data)
        {
            this.Result.Success(data);
        }

    }



    /// <summary>
    /// Bindable model for one picked file, or for the add tile when IsAddButton is set.
    /// </summary>
    public class MSelectMaterialItem : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            // The handler is copied to a local first, so a listener that unsubscribes between the
            // null check and the call cannot cause a null invocation.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// The owning control, which the style selector uses to look up resources.
        /// </summary>
        private readonly SelectMaterial _control;
        public SelectMaterial Control => _control;
        public bool IsAddButton { get; set; }

        public string AddButtonText { get; set; }
        public string AddButtonToolTip { set; get; }

        public string MaterialMd5 { set; get; }
        public string MaterialExtension { set; get; }
        public string MaterialFile { set; get; }
        public string isVideo { set; get; }
        public MSelectMaterialItem(SelectMaterial aControl)
        {
            _control = aControl;
        }

        private string _imagePath;
        /// <summary>
        /// Only properties with backing fields raise PropertyChanged. Changes to the
        /// auto-properties are not pushed to bindings.
        /// </summary>
        public string ImagePath { get { return _imagePath; } set { _imagePath = value; NotifyPropertyChanged("ImagePath"); } }

        private double _imageMaxWidth;
        public double ImageMaxWidth { get { return _imageMaxWidth; } set { _imageMaxWidth = value; NotifyPropertyChanged("ImageMaxWidth"); } }

        private double _imageMaxHeight;
        public double ImageMaxHeight { get { return _imageMaxHeight; } set { _imageMaxHeight = value; NotifyPropertyChanged("ImageMaxHeight"); } }

        private string _materialName;
        public string MaterialName
        {
            get => _materialName;
            set { _materialName = value; NotifyPropertyChanged("MaterialName"); }
        }
        public string MateVideoName
        {
            get
            {
                // Removes every occurrence of "mp4", so "clip.mp4" becomes "clip.". It throws if
                // MaterialName was never set.
                return _materialName.Replace("mp4", "");
            }

        }


    }

    public class SelectMaterialItemStyleSelector : StyleSelector
    {
        public override System.Windows.Style SelectStyle(object aItem, System.Windows.DependencyObject aContainer)
        {
            MSelectMaterialItem itemModel = aItem as MSelectMaterialItem;
            // Items that are not MSelectMaterialItem get a null style, which leaves the
            // container's default style in place.
            if (itemModel == null)
            {
                return default(System.Windows.Style);
            }
            // Styles are looked up by key in the owning control's Resources. The as-cast gives
            // null if the key is missing or holds something other than a Style.
            if (itemModel.IsAddButton == true)
            {
                return itemModel.Control.Resources["moduleAddMaterialItemContainerStyle"] as System.Windows.Style;
            }
            else
            {
                return itemModel.Control.Resources["moduleMaterialItemContainerStyle"] as System.Windows.Style;
            }
        }
    }

}
