/*
 * Collects the shared brand settings for a batch add: brand name and image from the embedded brand
 * module, click and display monitoring links, and a landing URL. SetOptTarget decides which URL
 * boxes are visible, SetValue fills the fields from an existing item, and GetValue validates the
 * brand and image before packing every field into a new item.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Prilarix.Common;
using Prilarix.Control;
using QuaveNor.Feed.Baidu;

namespace Prilarix.Baidu.Feed.Client.Controls.BatchAdd.Modules
{
    /// <summary>
    /// BatchAddShare.xaml 的交互逻辑
    /// </summary>
    public partial class BatchAddShare : UserControlPopup, IResultFilter<BatchAddRulePublicItem>
    {
        /// <summary>
        /// Only SetOptTarget updates the URL boxes' visibility; assigning this property directly
        /// changes nothing on screen.
        /// </summary>
        public EOptTarget mOptTarget { get; set; } = EOptTarget.RegtAd;
        public BatchAddShare()
        {
            this.Result = new Result<BatchAddRulePublicItem>();
            InitializeComponent();
        }
        #region API
        /// <summary>
        /// 设置账户ID
        /// </summary>
        /// <param name="aAccID"></param>
        public void SetAccount(List<long> aAccID)
        {
            ModuleBrand.SetAccountId(aAccID);
        }
        /// <summary>
        /// 设置推广目标
        /// </summary>
        public void SetOptTarget(EOptTarget aTarget)
        {
            mOptTarget = aTarget;
            // The landing URL box is hidden only for RegtAd and the display link box only for
            // FinanceAd, so any other target shows both.
            if (mOptTarget == EOptTarget.RegtAd)
            {
                this.JwGroupBox_Url.Visibility = Visibility.Collapsed;
            }
            else
            {
                this.JwGroupBox_Url.Visibility = Visibility.Visible;
            }
            if (mOptTarget == EOptTarget.FinanceAd)
            {
                this.JwGroupBox_DisplayUrl.Visibility = Visibility.Collapsed;
            }
            else
            {
                this.JwGroupBox_DisplayUrl.Visibility = Visibility.Visible;
            }
        }
        #endregion

        #region IResultFilter<BatchAddRulePublicItem>

        public Result<BatchAddRulePublicItem> Result { get; private set; }

        /// <summary>
        /// Checks run in order: blank brand, then missing image, then length over 11, and the first
        /// failure is returned. The URL fields are taken as typed, even when their boxes are
        /// hidden.
        /// </summary>
        public Result<BatchAddRulePublicItem> GetValue()
        {
            var brand = this.ModuleBrand.GetBrand();
            var image = this.ModuleBrand.GetImage();
            var lpUrl = this.JwComboBox_clickMonitorUrl.Text;
            var exUrl = this.JwComboBox_displayMonitorUrl.Text;
            var url = this.JwTextBox_Url.Text;


            if (string.IsNullOrEmpty(brand.Trim()))
            {
                return this.Result.Fail("请输入品牌名");
            }

            // The image check reads the portrait control's Source rather than the value from
            // GetImage.
            if (this.ModuleBrand.userPortrait.Source == null)
            {
                return this.Result.Fail("请添加图片");
            }

            // The untrimmed brand is measured, so surrounding spaces count: " Brand12345 " is 12
            // characters and fails, though its trimmed text has 10.
            var length = brand.Length;
            if (length < 0 || length > 11)
            {
                return this.Result.Fail("品牌名长度不能大于11个字");
            }


            BatchAddRulePublicItem content = new BatchAddRulePublicItem();
            content.Brand = brand;
            content.UserPortrait = image;
            content.LpUrl = lpUrl;
            content.ExUrl = exUrl;
            content.Url = url;
            return this.Result.Success(content);
        }
        public override IResult ResultFilter()
        {
            return this.GetValue();
        }

        public void SetValue(BatchAddRulePublicItem data)
        {
            if (data == null)
            {
                return;
            }
            // The brand, image, monitoring links and landing URL are restored here.
            // A null argument leaves every field as it is.
            this.ModuleBrand.SetSource(data.Brand, data.UserPortrait);

            this.JwComboBox_clickMonitorUrl.Text = data.LpUrl;
            this.JwComboBox_displayMonitorUrl.Text = data.ExUrl;
            this.JwTextBox_Url.Text = data.Url;
        }
        #endregion


    }
}
