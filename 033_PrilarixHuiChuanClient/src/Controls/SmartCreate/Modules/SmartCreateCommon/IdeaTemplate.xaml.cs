/*
 * Card control that shows one IdeaGridItem. Assigning the Model dependency property runs
 * ModelChanged, which uses the item's style to choose between the single-picture and three-picture
 * grids. It also decides whether the look image appears. Clicking that image passes the item's
 * video URI string to Process.Start. Exceptions on both paths are written to App.log and not
 * rethrown.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Diagnostics;

namespace Prilarix.HuiChuan.Client.Controls.SmartCreate.Modules.SmartCreateCommon
{
    /// <summary>
    /// 创意卡片
    /// </summary>
    public partial class IdeaTemplate : UserControl
    {
        /// <summary>
        /// The registered callback makes each change of Model, from XAML binding or code, rerun the
        /// layout choice. The default value is null.
        /// </summary>
        public static readonly DependencyProperty ModelProperty =
            DependencyProperty.Register("Model", typeof(IdeaGridItem), typeof(IdeaTemplate),
            new PropertyMetadata(null, new PropertyChangedCallback(ModelChanged)));
        /// <summary>
        /// 模型
        /// </summary>
        public IdeaGridItem Model
        {
            get { return (IdeaGridItem)GetValue(ModelProperty); }
            set { SetValue(ModelProperty, value); }
        }

        private static void ModelChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                var temp = d as IdeaTemplate;
                // A null Model returns early and keeps whatever visibility the previous model set,
                // so clearing Model does not reset the layout.
                if (temp == null || temp.Model == null)
                {
                    return;
                }

                // Only ThreePicIdea gets the three-picture grid. Every other style falls back to
                // the single-picture grid, so exactly one of the two grids is visible.
                if (temp.Model.Style == QuaveNor.Feed.Lanmenia.EIdeaStyle.ThreePicIdea)
                {
                    temp.Grid_SinglePic.Visibility = Visibility.Collapsed;
                    temp.Grid_ThreePic.Visibility = Visibility.Visible;
                }
                else
                {
                    temp.Grid_SinglePic.Visibility = Visibility.Visible;
                    temp.Grid_ThreePic.Visibility = Visibility.Collapsed;
                }

                // The look image is visible only for IFrameImg, Rich and LandingPageVideo. For all
                // other styles it is collapsed.
                if (temp.Model.Style == QuaveNor.Feed.Lanmenia.EIdeaStyle.IFrameImg
                    || temp.Model.Style == QuaveNor.Feed.Lanmenia.EIdeaStyle.Rich
                    || temp.Model.Style == QuaveNor.Feed.Lanmenia.EIdeaStyle.LandingPageVideo)
                {
                    temp.Image_Look1.Visibility = Visibility.Visible;
                }
                else
                {
                    temp.Image_Look1.Visibility = Visibility.Collapsed;
                }
            }
            catch (Exception ex)
            {
                App.log.Error("ModelChanged 异常", ex);
            }
        }

        public IdeaTemplate()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 查看视频
        /// </summary>
        private void Image_Look_MouseDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Nothing happens when there is no model, no VideoUri object, or a null or empty
                // Uri string.
                if (Model == null || Model.VideoUri == null
                    || string.IsNullOrEmpty(Model.VideoUri.Uri))
                {
                    return;
                }

                // Process.Start receives the raw URI string unchanged. If it throws, the error is
                // caught and logged below, and the click has no other effect.
                Process.Start(Model.VideoUri.Uri);
            }
            catch (Exception ex)
            {
                App.log.Error("预览视频异常", ex);
            }
        }
    }
}
