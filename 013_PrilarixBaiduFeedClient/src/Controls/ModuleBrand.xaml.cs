/*
 * Edits a brand name and a brand portrait image for one or more accounts. SetAccountId builds a
 * deduplicated account list, and the select button needs that list before it opens the image
 * selector dialog for 120x120 images. A chosen image updates the preview, the stored file value
 * and IsModified. SetImageSource and SetSource load saved values into the controls without
 * touching IsModified. GetBrand and GetImage read the current values back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Prilarix.Control;
using Prilarix.Baidu.Feed.Client.Controls;
using log4net;
using QuaveNor.Feed.Baidu.Model;
using Prilarix.Data.V3;
using Prilarix.Baidu.Feed.Bll;
using Prilarix.Baidu.Feed.Client.Common;
using Prilarix.Data.V3.Baidufeed;
using QuaveNor.Feed.Baidu;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// ModuleBrand.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleBrand : UserControl
    {
        private long m_AccountId;
        /// <summary>
        /// Holds the value returned by GetImage. A pick stores the selector's Image string, while
        /// the setters store the name they are passed.
        /// </summary>
        private string SelectedImageFile;
        List<long> aAccountId;
        /// <summary>
        /// Set true only by a pick in the selector; nothing here resets it.
        /// </summary>
        public bool IsModified;

        private long AccountId
        {
            get { return m_AccountId; }
            set { m_AccountId = value; }
        }

        public ModuleBrand()
        {
            aAccountId = new List<long>();
            InitializeComponent();
            JwButton_userPortraitSelect.Click += JwButton_userPortraitSelect_Click;
        }

        public void SetAccountId(List<long> aAccId)
        {
            if (aAccId == null)
            { return; }
            // Accounts build up across calls and are deduplicated: [1,2] and then [2,3] gives
            // [1,2,3]. A null input leaves the list unchanged.
            aAccountId.AddRange(aAccId);
            aAccountId = aAccountId.Distinct().ToList();
        }

        private void JwButton_userPortraitSelect_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The selector receives these accounts, so with none it shows a prompt instead of
                // opening.
                if ((aAccountId == null) || (aAccountId.Count == 0))
                {
                    JwMessageBox.Show("\u8bf7\u9009\u62e9\u8d26\u6237\uff01", "\u63d0\u793a");
                    return;
                }
                List<QuaveNor.Thumbnail.Size> aSize = new List<QuaveNor.Thumbnail.Size>();
                aSize.Add(new QuaveNor.Thumbnail.Size(120, 120));

                ShowImageSelector(aSize);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("", ex);
            }
        }

        private void ShowImageSelector(List<QuaveNor.Thumbnail.Size> aSize)
        {
            ModuleImageSelector Image = new ModuleImageSelector();
            Image.Width = 727;
            Image.Height = 500;

            Image.JwTabControlItem_Recommended.Visibility = Visibility.Collapsed;
            Image.JwComBox_SyncImageSize.Visibility = Visibility.Collapsed;
            Image.JwComBox_SyncImageSouce.Visibility = Visibility.Collapsed;
            Image.JwComBox_MaterialImageSize.Visibility = Visibility.Collapsed;

            Image.SetAccounts(aAccountId, aSize);
            Image.SetImageSize(4);
            bool flag = ShellWindow.PopupShowDialog("\u56fe\u7247\u7d20\u6750\u9009\u62e9", Image, Window.GetWindow(this));
            // Cancelling the dialog, or getting no data back, leaves the preview, the file value
            // and IsModified unchanged.
            if (!flag)
            {
                return;
            }
            List<ImageSelectorItem> imageSelectorItems = Image.Result.Data;
            if (imageSelectorItems == null)
            {
                return;
            }

            // Each returned item overwrites the one before, so with several picks the last one is
            // shown and kept.
            foreach (ImageSelectorItem imageSelectorItem in imageSelectorItems)
            {
                IsModified = true;
                userPortrait.Source = imageSelectorItem.Image.LoadImageFile();
                SelectedImageFile = imageSelectorItem.Image;
            }
        }

        public string GetBrand()
        {
            // Returns the combo box text, so a typed brand counts as well as a listed one.
            return JwComboBox_Brand.Text;
        }
        public string GetImage()
        {
            return SelectedImageFile;
        }

        public void SetImageSource(long m_AccountId, string aBrand = "", string aImage = "")
        {
            JwComboBox_Brand.Text = aBrand;
            // An empty image clears the preview but keeps the previous SelectedImageFile.
            if (string.IsNullOrEmpty(aImage))
            {
                userPortrait.Source = null;
                return;
            }
            // The parameter hides the field. The image name is looked up as a full file for that
            // account, and only the first match is shown.
            string[] Files = QuaveNor.Baidu.Feed.Image.ImageListFile(m_AccountId, new string[] { aImage }).Datas.Select(x => x.FullFile).ToArray();
            userPortrait.Source = Files.Length > 0 ? Files[0].LoadImageFile() : null;
            // Stored even when no file was found and the preview is empty.
            SelectedImageFile = aImage;
        }

        public void SetSource(string aBrand = "", string aImage = "")
        {
            JwComboBox_Brand.Text = aBrand;
            if (string.IsNullOrEmpty(aImage))
            {
                userPortrait.Source = null;
                return;
            }
            // Unlike SetImageSource, this loads aImage directly as a file, with no account lookup.
            userPortrait.Source = aImage.LoadImageFile();
            SelectedImageFile = aImage;
        }
    }
}
