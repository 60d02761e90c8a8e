/*
 * Shows a preview of a picture idea. LoadIdea fills the control's title, image, description and
 * URL text blocks from a PicIdeaPreviewModel, falling back to configured sample text when no model
 * is given. Any exception is logged, and the preview stays as far as it got.
 */
using Prilarix.Editor.BaiduSEM.Client.Config;
using System;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace Prilarix.Editor.BaiduSEM.Client.Controls.Modules
{
    public partial class CreativePreview : UserControl
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CreativePreview()
        {
            this.InitializeComponent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LoadIdea(PicIdeaPreviewModel aModel)
        {
            try
            {
                // A null model is replaced by one carrying the PreviewConfig sample values, so the
                // steps below always have a model to read.
                if (aModel == null)
                {
                    aModel = new PicIdeaPreviewModel();
                    aModel.Title = PreviewConfig.Idea_Title;
                    aModel.Desc1 = PreviewConfig.Idea_Desc1;
                    aModel.Desc2 = PreviewConfig.Idea_Desc2;
                    aModel.VisitUrl = PreviewConfig.Idea_VisitUrl;
                    aModel.ShowUrl = PreviewConfig.Idea_ShowUrl;
                    aModel.MobileVisitUrl = PreviewConfig.Idea_MobileVisitUrl;
                    aModel.MobileShowUrl = PreviewConfig.Idea_MobileShowUrl;
                }
                PreviewHelper.PreviewTitle(aModel.Title, this.TextBlock_Title);
                // Starts from the bundled placeholder image at 150 by 90. Type 101 with a
                // non-empty URL switches to a 90 by 90 square.
                BitmapImage bitmapImage = new BitmapImage(new Uri("/Prilarix.Editor.BaiduSEM;component/Resources/img/idea.png", UriKind.Relative));
                this.Image_Pic_Left.Height = 90.0;
                this.Image_Pic_Left.Width = 150.0;
                if (aModel.ImageType == 101 && !string.IsNullOrEmpty(aModel.URL))
                {
                    this.Image_Pic_Left.Height = 90.0;
                    this.Image_Pic_Left.Width = 90.0;
                }
                if (!string.IsNullOrEmpty(aModel.URL))
                {
                    // new Uri(string) needs an absolute URI. A relative or malformed URL throws
                    // UriFormatException, which the catch logs, and the fields set earlier stay as
                    // they are.
                    bitmapImage = new BitmapImage(new Uri(aModel.URL));
                }
                this.Image_Pic_Left.Source = bitmapImage;
                PreviewHelper.PreviewIdeaDesc(aModel, this.TextBlock_Desc);
                PreviewHelper.PreviewUrl(aModel, this.TextBlock_ShowUrl);
                PreviewHelper.PreviewUrl(aModel, this.TextBlock_MobileShowUrl);
                // Both URL blocks get the same text, and only one is shown. The mobile block shows
                // for type 101 with an image URL; otherwise the PC block shows.
                if (aModel.ImageType == 101 && !string.IsNullOrEmpty(aModel.URL))
                {
                    this.TextBlock_ShowUrl.Visibility = Visibility.Collapsed;
                    this.TextBlock_MobileShowUrl.Visibility = Visibility.Visible;
                }
                else
                {
                    this.TextBlock_ShowUrl.Visibility = Visibility.Visible;
                    this.TextBlock_MobileShowUrl.Visibility = Visibility.Collapsed;
                }
            }
            catch (Exception e)
            {
                LogHelper.Log.Error("", e);
            }
        }
    }
}
