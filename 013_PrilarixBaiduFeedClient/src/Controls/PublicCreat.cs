/*
 * Collects a shared public style (brand name, brand portrait image and several tracking and link
 * URLs) in a popup drawer. Submit checks the brand name and portrait, names an unnamed style with
 * a timestamp, and rejects a name already in PreviewItemData.PubData unless it is the entry being
 * edited. It then stores the style, raises PublicChanged and closes the drawer. GetValue runs the
 * same checks and builds the same model but returns it as a Result without touching PubData, and
 * ResultFilter hands that result on. SetValue prefills the form for editing, and accids should be
 * set before an image is picked because they go to the image selector.
 */
using Prilarix.Control;
using QuaveNor.Thumbnail;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Prilarix.Baidu.Client.Controls;
using Prilarix.Control;
using Prilarix.Baidu.Feed.Client.Controls.SmartCreate;
using Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Popups;
using Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Modules.SmartCreateCommon;
using Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Modules;
using SmartCreateCommon = Prilarix.Baidu.Feed.Client.Controls.SmartCreate.Modules.SmartCreateCommon;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// 公用样式
    /// </summary>
    public partial class PublicCreat : SmartCreateControlPopup, IResultFilter<SmartCreateCommon.SmartCreatePublicModel>
    {
        public ModelLevel mModelLevel;
        /// <summary>
        /// 账户
        /// </summary>
        public List<long> accids = new List<long>();

        List<JwComboBoxItem> btbl_CateList = new List<JwComboBoxItem>();
        /// <summary>
        /// Local image path from the selector or from SetValue; null blocks both Submit and
        /// GetValue.
        /// </summary>
        string selectImg = null;
        /// <summary>
        /// Remote URL of the same picked image, saved next to the path but never checked.
        /// </summary>
        string selectUrlImg = null;
        public bool IsModified = false;
        /// <summary>
        /// 是否编辑
        /// </summary>
        private bool _IsEdit= false;
        /// <summary>
        /// 没保存之前样式名称不变
        /// </summary>
        public string EditPublicName = string.Empty;

        /// <summary>
        /// Only GetValue writes this model, and it keeps the last built template and name.
        /// </summary>
        SmartCreatePreviewItemModel previewItemModel = new SmartCreatePreviewItemModel();

        /// <summary>
        /// Each read gives a new, empty Result; the entered data comes only from GetValue.
        /// </summary>
        public Result<SmartCreatePublicModel> Result
        {
            get
            {
                return new Result<SmartCreatePublicModel>();
            }
        }

        /// <summary>
        /// 是否编辑
        /// </summary>
        public bool IsEdit
        {
            get { return _IsEdit; }
            set { _IsEdit = value; }
        }

        public PublicCreat()
        {
            InitializeComponent();
            JwButton_UserPortraitSelect.Click += JwButton_UserPortraitSelect_Click;
            JwButton_Submit.Click += JwButton_Submit_Click;
            JwButton_Cancle.Click += JwButton_Cancle_Click;
        }

        private void JwButton_Cancle_Click(object sender, RoutedEventArgs e)
        {
            this.mJwDrawer.Close();
        }

        private void JwButton_Submit_Click(object sender, RoutedEventArgs e)
        {
            string Brand = JwTextBox_BrandName.Text.Trim();
            if (Brand == string.Empty)
            {
                JwLabel_Error.Content = "请输入品牌名称";
                JwLabel_Error.Visibility = Visibility.Visible;
                return;
            }
            if (selectImg == null)
            {
                JwLabel_Error.Content = "请选择品牌头像";
                JwLabel_Error.Visibility = Visibility.Visible;
                return;
            }
            string PublicName = JwTextBox_PublicName.Text.Trim();
            if(PublicName== string.Empty)
            {
                // The name is DateTime.Now in the current culture, so two unnamed saves in the
                // same second produce the same name and the second fails the duplicate check.
                PublicName = string.Format("{0} 公共样式保存",DateTime.Now);
            }
            // Editing "A" and saving as "A" passes because the name equals EditPublicName;
            // renaming it to an existing "B" fails.
            if (PreviewItemData.PubData.ContainsKey(PublicName) && !(IsEdit && PublicName == EditPublicName))
            {
                JwLabel_Error.Content = "公共样式名称已存在，请更换名称重新保存";
                JwLabel_Error.Visibility = Visibility.Visible;
                return;
            }
            // The old entry is removed before Add, so a same-name save does not collide with its
            // own key and a rename leaves no stale entry.
            if(IsEdit)
            {
                PreviewItemData.PubData.Remove(EditPublicName);
            }
            PreviewItemData.PubData.Add(PublicName, new SmartCreatePublicModel(){ TemplateName = PublicName, Model =new PubModel()
            {
                TemplateName= PublicName,
                Brand = Brand,
                UserPortrait = selectImg,
                AppStartUrl = JwTextBox_AppStartUrl.Text.Trim(),
                ClickMonitorUrl = JwTextBox_ClickMonitorUrl.Text.Trim(),
                ExposureUrl = JwTextBox_ExposureUrl.Text.Trim(),
                ULink = JwTextBox_ULink.Text.Trim(),
                UrlPortrait = selectUrlImg,
                UlkScheme = JwTextBox_UlkScheme.Text.Trim()
            } });
            // Listeners are told only after the new entry is in PubData, so they see the saved
            // style.
            PreviewItemData.PublicChanged( EDistributionLevel.Public);
            this.mJwDrawer.Close();
        }

        private void JwButton_UserPortraitSelect_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                List<QuaveNor.Thumbnail.Size> sizes = new List<QuaveNor.Thumbnail.Size>();
                // One 120×120 size is requested for the portrait.
                sizes.Add(new QuaveNor.Thumbnail.Size(120, 120));
                _selectImg(sizes);
            }
            catch (Exception ex)
            {
                SmartCreatePreview.log.Error("快速创意", ex);
            }

        }

        /// <summary>
        /// 选择图片
        /// </summary>
        private void _selectImg(List<QuaveNor.Thumbnail.Size> ss)
        {
            ModuleImageSelector designPicture = new ModuleImageSelector();
            designPicture.Width = 727;
            designPicture.Height = 500;
            designPicture.JwTabControlItem_Recommended.Visibility = Visibility.Collapsed;
            designPicture.JwComBox_SyncImageSize.Visibility = Visibility.Collapsed;
            designPicture.JwComBox_SyncImageSouce.Visibility = Visibility.Collapsed;
            designPicture.JwComBox_MaterialImageSize.Visibility = Visibility.Collapsed;
            designPicture.SetAccounts(accids, ss);
            designPicture.SetImageSize(4);
            // Cancelling the dialog returns early and keeps the current portrait and paths.
            if (!ShellWindow.PopupShowDialog("公共样式图片", designPicture, Window.GetWindow(this)))
                return;
            List<ImageSelectorItem> result = designPicture.Result.Data;
            if (result == null)
                return;

            // With several selections each one overwrites the last, so the final item wins; an
            // empty list changes nothing and leaves IsModified unchanged.
            foreach (var item in result)
            {
                this.IsModified = true;
                Image_UserPortrait.Source = ImageHelper.LoadImageFile(item.Image);
                selectImg = item.Image;
                selectUrlImg = item.ImageUrl;
            }
        }
        



        /// <summary>
        /// The parameter shadows the field and is stored through IsEdit; EditPublicName takes
        /// TemplateName even when _IsEdit is false.
        /// </summary>
        public void SetValue(bool _IsEdit, PubModel mPlanModel)
        {
            IsEdit = _IsEdit;
            EditPublicName = mPlanModel.TemplateName;
            JwTextBox_BrandName.Text = mPlanModel.Brand;
            selectImg = mPlanModel.UserPortrait;
            // The preview is loaded from the local path only, so UrlPortrait is carried along
            // without being shown.
            Image_UserPortrait.Source = ImageHelper.LoadImageFile(mPlanModel.UserPortrait);
            selectUrlImg = mPlanModel.UrlPortrait;
            JwTextBox_PublicName.Text = mPlanModel.TemplateName;
            JwTextBox_ClickMonitorUrl.Text = mPlanModel.ClickMonitorUrl;
            JwTextBox_ExposureUrl.Text = mPlanModel.ExposureUrl;
            JwTextBox_AppStartUrl.Text = mPlanModel.AppStartUrl;
            JwTextBox_ULink.Text = mPlanModel.ULink;
            JwTextBox_UlkScheme.Text = mPlanModel.UlkScheme;
        }

        /// <summary>
        /// 设置模板名称
        /// </summary>
       public  void SetTempName(Prilarix.Baidu.Client.Controls.SmartCreatePreviewItemModel smartCreatePreviewItemModel)
        {
            // The argument is not read; the only effect is hiding the centre panel.
            StackPane_Center.Visibility = Visibility.Collapsed;
            
        }

       /// <summary>
       /// Failure messages match Submit, but this path has no duplicate-name check and does not
       /// write PubData, so callers must store the result themselves.
       /// </summary>
       public Result<SmartCreatePublicModel> GetValue()
       {
            Result<SmartCreatePublicModel> result = new Result<SmartCreateCommon.SmartCreatePublicModel>();
            string Brand = JwTextBox_BrandName.Text.Trim();
            if (Brand == string.Empty)
            {
                return result.Fail("请输入品牌名称");
            }
            if(selectImg == null)
            {
                return result.Fail("请选择品牌头像");
            }
            string PublicName = JwTextBox_PublicName.Text.Trim();
            if (PublicName == string.Empty)
            {
                // With an empty name field each call makes a new timestamped name, so two calls
                // can return different TemplateName values.
                PublicName = string.Format("{0} 公共样式保存", DateTime.Now);
            }
            previewItemModel.PublicTemplate = new SmartCreatePublicModel()
            {
                TemplateName = PublicName,
                Model = new PubModel()
                {
                    TemplateName = PublicName,
                    Brand = Brand,
                    UserPortrait = selectImg,
                    AppStartUrl = JwTextBox_AppStartUrl.Text.Trim(),
                    ClickMonitorUrl = JwTextBox_ClickMonitorUrl.Text.Trim(),
                    ExposureUrl = JwTextBox_ExposureUrl.Text.Trim(),
                    ULink = JwTextBox_ULink.Text.Trim(),
                    UrlPortrait = selectUrlImg,
                    UlkScheme = JwTextBox_UlkScheme.Text.Trim()
                }
            };
            previewItemModel.PublicName = PublicName;
            return new Result<SmartCreatePublicModel>()
            {
                State = ResultState.Success,
                Data = previewItemModel.PublicTemplate
            };
        }

        /// <summary>
        /// The popup's result is whatever GetValue returns, either a failure message or a success
        /// carrying the built template.
        /// </summary>
        public override IResult ResultFilter()
        {

          return  GetValue();
            
        }
    }
}
