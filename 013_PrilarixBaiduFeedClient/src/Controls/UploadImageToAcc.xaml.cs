/*
 * A popup that uploads local image files to one or more ad accounts through the Baidu Feed image
 * API. The user picks accounts in a combo box and files in a material picker; the picker's file
 * filtering and dialog come from delegates wired in InitControl. On submit, every selected account
 * is paired with every selected file, and the list is handed to an upload panel. That panel calls
 * ToUploadMaterial once per pair. HasSuccess records whether any upload succeeded, while the
 * Result exposed through IResultFilter is always reported as successful.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using log4net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.IO;
using System.Windows.Media.Imaging;

using Prilarix.Control;
using Prilarix.Common;
using QuaveNor;
using static QuaveNor.Ellanix.Account;
using Prilarix.Data.V3.Ellanix;
using Prilarix.Baidu.Feed.Client.Common;
using static QuaveNor.Ellanix.Cloud;
using QuaveNor.Ellanix.V4;
using Prilarix.Data.V3.Baidufeed;
using MFileInfo = QuaveNor.Ellanix.Cloud.MFileInfo;
// The open-path store is the main database's (as UploadImageToLibrary names it).
using DataManager = Prilarix.Data.V3.Ellanix.DataManager;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// UploadImageToAcc.xaml 的交互逻辑
    /// </summary>
    public partial class UploadImageToAcc : UserControlPopup, IResultFilter<bool>
    {
        /// <summary>
        /// 是否有素材上传成功
        /// </summary>
        public bool HasSuccess { get; set; }

        public UploadImageToAcc()
        {
            // Result is assigned before InitializeComponent, so the IResultFilter members have an
            // object to work on however early they run.
            Result = new Result<bool>(); InitializeComponent();
            InitControl();
        }
        void InitControl()
        {
            try
            {
                SetButton(UserControlPopup.ButtonType.Submit, "上传素材（_U）");
                SetButton(ButtonType.Cancel, Visibility.Collapsed);
                this.ClickSubmitAsyn += new UserControlPopup.ButtonClickEventHandler(UserControlPopup_ClickSubmitAsyn);

                //账户搜索
                JwComboBox_AccList.ItemsSource = FeedHelpers.FeedDataHelper.GetAccountItems(true)?.Select(x => new JwComboBoxItem(x));

                // Accounts already filtered in the main window's left tree are preselected,
                // matched by their account id as a string.
                if (ControlManager.MainControl.左边树过滤器 != null && ControlManager.MainControl.左边树过滤器.Count > 0)
                {
                    JwComboBox_AccList.SetSelectedByKey(ControlManager.MainControl.左边树过滤器.Select(x => x.accId.ToString()).ToArray());
                }

                //选择素材
                MySelectMaterial.AddButtonText = "添加更多素材";
                MySelectMaterial.AddButtonToolTip = "需安装ps，才能使用添加素材功能";
                // The extension check filters picked files, and the pixel re-check always accepts,
                // so no image size limits are enforced.
                MySelectMaterial.CheckMaterialFile = CheckMaterialFile;
                MySelectMaterial.ReCheckMaterialFile = CheckImagePixel;
                MySelectMaterial.GetImagePath = GetImagePath;
                MySelectMaterial.SelectMaterialFile = SelectMaterialFile;

                ModuleTagList_TagList.eGroup = EGroupType.ImageGroup;
                ModuleTagList_TagList.Refresh();

                //上传
                MyUploadMaterial.ToUploadMaterial = ToUploadMaterial;
            }
            catch (Exception ex)
            {
                Gloabals.Logger.Error("InitControl", ex);
            }
        }
        /// <summary>
        /// Upload callback for one account and file pair. It returns the new image Id on success or
        /// the API's own message on failure. Exceptions are logged and turned into a generic
        /// failure, so one bad item does not throw.
        /// </summary>
        Result<object> ToUploadMaterial(MUploadMaterialToAccItem uploadMaterial)
        {
            try
            {
                var ret = QuaveNor.Baidu.Feed.Image.UploadImage(uploadMaterial.AccItem.Aid, uploadMaterial.MaterialItem.MaterialFile, uploadMaterial.MaterialName);
                if (ret.Status != EStatus.Success)
                {
                    return new Result<object>().Fail(ret.Message);
                }
                // HasSuccess is only ever set to true here and never reset, so one success among
                // many failures still reports true.
                this.HasSuccess = true;

                return new Result<object>().Success(ret.Data.Id);
            }
            catch (Exception ex)
            {
                Gloabals.Logger.Error("UploadImage", ex);

                return new Result<object>().Fail("发生错误，请重试");
            }
        }
        /// <summary>
        /// Submit handler. It builds the cross product of accounts and files, so 2 accounts and 3
        /// images give 6 uploads. It then switches the view, applies the tags and starts the
        /// upload, in that order.
        /// </summary>
        IResult UserControlPopup_ClickSubmitAsyn(ButtonType type, UserControlPopup ucp)
        {
            try
            {
                var jwts = this.JwComboBox_AccList.GetSelectedItems();
                var selSel = MySelectMaterial.GetValue();

                var uploadMaterials = new List<MUploadMaterialToAccItem>();
                foreach (var jw in jwts)
                {
                    foreach (var item in selSel)
                    {
                        uploadMaterials.Add(new MUploadMaterialToAccItem((AccItem)jw.Tag, item));
                    }
                }

                //转上传区
                InvokeHelper.Invoke(ModifyButton, this);
                MyUploadMaterial.Type = 0;


                // The TagData of the selected tags is attached to the whole batch, so every pair
                // gets the same tags.
                MyUploadMaterial.Tags = ModuleTagList_TagList.JwComboFakeTree_Tags.GetSelectedDatas(-1).Select(x => (TagData)x.Tag).ToList();

                MyUploadMaterial.ToUpload(uploadMaterials);

                // Runs after ToUpload returns and detaches this handler, so a later submit cannot
                // rebuild and resend the same batch.
                InvokeHelper.Invoke(ModifyButton1, this);
                return Result.Success(true);
            }
            catch (Exception ex)
            {
                Gloabals.Logger.Error("ResultFilter", ex);
                return Result.Fail("发生错误，请重试");
            }
        }
        List<string> SelectMaterialFile()
        {
            try
            {
                // Slot 0 holds the last folder used. If that folder no longer exists, the dialog
                // opens on the Desktop.
                var dir = DataManager.Methods.GetOpenPathEvent(0);
                var ofd = new System.Windows.Forms.OpenFileDialog()
                {
                    InitialDirectory = Directory.Exists(dir) ? dir : Environment.GetFolderPath(Environment.SpecialFolder.Desktop),
                    Multiselect = true,
                    Filter = "图片(*.png;*.jpeg;*.jpg;*.gif)|*.png;*.jpeg;*.jpg;*.gif"
                };
                if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // The folder of the first chosen file becomes the next starting folder.
                    if (ofd.FileNames.Length > 0)
                        DataManager.Methods.SetOpenPathEvent(Path.GetDirectoryName(ofd.FileNames[0]), 0);

                    return ofd.FileNames.ToList();
                }
                // Returning null, on cancel as well as on error, tells the picker that nothing was
                // added.
                return null;
            }
            catch (Exception ex)
            {
                Gloabals.Logger.Error("绑定文件到账户素材出错", ex);
                return null;
            }
        }

        string GetImagePath(MFileInfo mf)
        {
            return mf.FilePath;
        }
        bool CheckMaterialFile(MFileInfo file)
        {
            // Lower-casing makes the check case-insensitive, so "PHOTO.JPG" becomes ".jpg" and
            // passes, while ".bmp" fails.
            var extension = file.Extension.ToLower();
            if (!extension.Equals(".png") && !extension.Equals(".jpg") && !extension.Equals(".jpeg") && !extension.Equals(".gif"))
            {
                return false;
            }
            return true;
        }
        bool CheckImagePixel(BitmapImage bi)
        {
            return true;
        }


        #region IResultFilter
        public Result<bool> Result { get; private set; }
        /// <summary>
        /// Checks accounts before materials and reports only the first thing missing.
        /// </summary>
        public override IResult ResultFilter()
        {
            //账户
            var selAccs = JwComboBox_AccList.GetSelectedItems();
            if (selAccs == null || selAccs.Count == 0)
            {
                return Result.Fail("请选择账户");
            }
            //素材
            var selSel = MySelectMaterial.GetValue();
            if (selSel == null || selSel.Count == 0)
            {
                return Result.Fail("请选择素材");
            }
            return Result.Success();
        }
        /// <summary>
        /// Always reports true, whatever the uploads did; HasSuccess carries the real outcome.
        /// </summary>
        public Result<bool> GetValue()
        {
            return Result.Success(true);
        }
        public void SetValue(bool data)
        {
            // The passed value is stored as the successful result.
            Result.Success(data);
        }
        #endregion
        void ModifyButton()
        {
            // Relabels the submit button with an uploading caption and swaps the selection grid
            // for the upload grid.
            SetButton(ButtonType.Submit, Visibility.Visible, "上传中", null, false);
            Grid_Select.Visibility = Visibility.Collapsed;
            Grid_Upload.Visibility = Visibility.Visible;
        }
        void ModifyButton1()
        {
            ClickSubmitAsyn -= UserControlPopup_ClickSubmitAsyn;
            // Hides submit and shows the Extend1 button in its place, so the popup's action
            // changes once the batch is sent.
            SetButton(ButtonType.Submit, Visibility.Collapsed);
            SetButton(ButtonType.Extend1, Visibility.Visible, "添加为通栏(_S)");

        }
    }
}
