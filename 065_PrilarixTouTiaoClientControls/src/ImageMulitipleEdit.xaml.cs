/*
 * Popup editor that shows one image item inside a single ImageThree pane and returns that item as
 * its result. The constructor stores the account ids and the item. A tab selection change, a
 * completed image selector dialog or a change event from an ImageThree pane each rebuild the pane
 * from those two stored values. When the popup asks for its result, ResultFilter returns a success
 * result wrapping the stored item.
 */
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using Prilarix.TouTiao.Client.Controls.Modules;
using static Prilarix.TouTiao.Client.Controls.Modules.ModuleIdeaContentNew;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using ImageThree = Prilarix.TouTiao.Client.Controls.ImageGroup;

namespace Prilarix.TouTiao.Client.Controls
{
    /// <summary>
    /// ImageMulitipleEdit.xaml 的交互逻辑
    /// </summary>
    public partial class ImageMulitipleEdit : UserControlPopup, IResultFilter<ImageItem>
    {
        /// <summary>
        /// Account ids passed to every ImageThree pane and to the image selector; the constructor
        /// replaces this empty list with the caller's list.
        /// </summary>
        List<Int64> accountIds = new List<Int64>();

        ImageSingle m_image = new ImageSingle();

        /// <summary>
        /// Item shown in the pane and returned by GetValue; it is assigned only in the constructor.
        /// </summary>
        ImageItem image;

        public ImageMulitipleEdit(List<Int64> accountIds, ImageItem imageItem)
        {
            InitializeComponent();

            this.accountIds = accountIds;
            image = imageItem;

            JwTabControl_Default.SelectionChanged += JwTabControl_Default_SelectionChanged;
        }

        /// <summary>
        /// Each tab change replaces the ImageThree pane; existing panes in the WrapPanel are
        /// cleared.
        /// </summary>
        void JwTabControl_Default_SelectionChanged(Object sender, SelectionChangedEventArgs e)
        {
            ShowSinglePane();
        }

        #region 单图

        void AddTab()
        {
            ModuleImageSelector module_ImageSelector = new ModuleImageSelector()
            {
                Width = 600,
                Height = 500
            };

            // The selector gets the account ids and two sizes, 456x300 and 1368x900; the second is
            // three times the first in each dimension.
            module_ImageSelector.SetAccounts(accountIds, new List<System.Windows.Size>() { new Size(456, 300), new Size(1368, 900) });

            // A declined dialog, or one that closes with no selected data, leaves the current pane
            // unchanged.
            if (!ShellWindow.PopupShowDialog("图片修改", module_ImageSelector, Window.GetWindow(this)))
            {
                return;
            }

            if (module_ImageSelector.Result.Data == null)
            {
                return;
            }

            ShowSinglePane();
        }

        void ShowSinglePane()
        {
            ImageThree image_Single = new ImageThree(accountIds, image);
            // The delete button is hidden, so the pane offers no delete action.
            image_Single.Image_Delete.Visibility = System.Windows.Visibility.Collapsed;

            // Clearing before adding keeps at most one pane in the panel, however often this runs.
            WrapPanel_Images.Children.Clear();
            WrapPanel_Images.Children.Add(image_Single);
        }

        #endregion

        #region Result

        public Result<ImageItem> Result
        {
            get
            {
                // Each read builds a new, empty result object, so nothing is stored between reads.
                return new Result<ImageItem>();
            }
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public Result<ImageItem> GetValue()
        {
            // The popup result is always the item the constructor received.
            return Result.Success(image);
        }

        public void SetValue(ImageItem data)
        {
        }

        #endregion

        void ImageSingle_ChangeEvent(IImageControl obj)
        {
            // Only changes coming from an ImageThree pane rebuild the pane.
            if (!(obj is ImageThree))
            {
                return;
            }

            ShowSinglePane();
        }
    }
}
