/*
 * Code-behind for a popup control that shows up to thirteen image slots for one ImageItem and lets
 * the user fill them through a callback supplied by the caller. The constructor stores the item,
 * Id and callback, then adjusts Border14 and Border15 for Style 3 items. BindDataToImage wires a
 * MouseDown handler to each border and Click handlers to two buttons, binds every Image to the
 * item, and shows, hides and labels slots according to the item's Style. A click calls the
 * callback with the Id and a slot code and binds the first returned ImageItem to one Image, or to
 * many Images for the two buttons. ResultFilter passes on whatever GetValue returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Control;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// ModuleIdeaImage.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleIdeaImage : UserControlPopup
    {
        /// <summary>
        /// Builds a bare instance: no Id, item or callback is set and BindDataToImage is not run,
        /// so none of the slot handlers are attached.
        /// </summary>
        public ModuleIdeaImage()
        {
        }

        /// <summary>
        /// imageClick receives the Id, a slot code, a flag, an orientation value and the item's
        /// VideoId, and returns a list whose first entry is bound to the slot. imageItem must not
        /// be null, because its Style is read right after InitializeComponent.
        /// </summary>
        public ModuleIdeaImage(ImageItem imageItem, string id, Func<string, int, bool, int, long?, List<ImageItem>> imageClick, int isEdit = 0)
        {
            // Creates the named XAML elements; it must run before any of the Borders, Images or
            // buttons below are touched.
            InitializeComponent();

            Id = id;
            imageItem_ = imageItem;
            imageClick_ = imageClick;


            // Style 3 items have two layouts. Horizontal items (IsHorizontal 1) or IsVideoType 2
            // items show Border14 when Image7 is empty and Border15 when Image13 is empty. Any
            // other Style 3 item relabels the first button, shows Border14 only when Image7 is
            // empty and hides Border15; for example IsHorizontal 0, IsVideoType 1 and Image7 null
            // gives Border14 visible and Border15 hidden.
            if (imageItem_.Style == 3)
            {
                if (imageItem_.IsHorizontal == 1 || imageItem_.IsVideoType == 2)
                {
                    if (imageItem.Image7 == null)
                    {
                        Border14.Visibility = Visibility.Visible;
                    }

                    if (imageItem.Image13 == null)
                    {
                        Border15.Visibility = Visibility.Visible;
                    }
                }
                else
                {
                    JwButton_SelectImage1.Content = "添加图片";
                    if (imageItem.Image7 == null)
                    {
                        Border14.Visibility = Visibility.Visible;
                    }

                    Border15.Visibility = Visibility.Hidden;
                }
            }

            // Runs last, so its own visibility settings override the ones above. For example, a
            // Style 3 item with IsHorizontal 2 and no Image13 has Border15 hidden here, then shown
            // again at the end of BindDataToImage.
            BindDataToImage();
        }

        /// <summary>
        /// Passed as the first argument of every callback call, so the caller can tell which
        /// control asked for images.
        /// </summary>
        public string Id { get; set; }


        /// <summary>
        /// Its Style, IsHorizontal, IsVideoType and VideoId choose the layout and the callback
        /// arguments; it is also the starting DataContext of all thirteen images.
        /// </summary>
        private ImageItem imageItem_;

        /// <summary>
        /// Invoked with ?. in every handler; its list result is only read through its first entry.
        /// </summary>
        private Func<string, int, bool, int, long?, List<ImageItem>> imageClick_;

        /// <summary>
        /// Attaches handlers through lambdas, so running this more than once would attach every
        /// handler again and call the callback several times per click. After wiring, it binds all
        /// images to the item and then applies the Style-dependent layout.
        /// </summary>
        private void BindDataToImage()
        {
            Border1.MouseDown += (a, b) =>
            {
                // Slot 1 is the only slot that passes false as the third argument. The orientation
                // argument is forced to 1 for IsVideoType 2 items and is otherwise IsHorizontal;
                // for example, IsVideoType 2 with IsHorizontal 0 sends 1.
                var image1 = imageClick_?.Invoke(Id, 1, false, imageItem_.IsVideoType == 2 ? 1 : imageItem_.IsHorizontal, this.imageItem_.VideoId);
                if (image1.FirstOrDefault() != null)
                {
                    // Only a non-null first entry replaces the binding, so an empty list leaves
                    // the current image in place.
                    Image1.DataContext = image1.FirstOrDefault();
                }
            };

            Border2.MouseDown += (a, b) =>
            {
                // Slot 2 reacts only for the eight styles that the layout block below treats as
                // multi-image; for any other style a click on Border2 does nothing, and that
                // border is hidden for them anyway.
                if (imageItem_.Style == 108 || imageItem_.Style == 111 || imageItem_.Style == 102 || imageItem_.Style == 104 ||  imageItem_.Style == 112 ||  imageItem_.Style == 109 ||  imageItem_.Style == 2 ||  imageItem_.Style == 3)
                {
                    var image2 = imageClick_?.Invoke(Id, 2, true, imageItem_.IsVideoType == 2 ? 1 : imageItem_.IsHorizontal, this.imageItem_.VideoId);


                    if (image2.FirstOrDefault() != null)
                    {
                        Image2.DataContext = image2.FirstOrDefault();
                    }
                }
            };

            Border3.MouseDown += (a, b) =>
            {
                // Styles 102, 104 and 2 take this branch and Style 3 takes the next; both make the
                // same call. Styles 108, 109, 111 and 112 ignore clicks here even when Border3 is
                // shown because the item already has Image3.
                if (imageItem_.Style == 102 || imageItem_.Style == 104 || imageItem_.Style == 2)
                {
                    var image3 = imageClick_?.Invoke(Id, 3, true, imageItem_.IsVideoType == 2 ? 1 : imageItem_.IsHorizontal, this.imageItem_.VideoId);


                    if (image3.FirstOrDefault() != null)
                    {
                        // Indexing with [0] is equivalent to FirstOrDefault here, because the
                        // surrounding check has already established that the list's first entry is
                        // not null.
                        Image3.DataContext = image3[0];
                    }
                }

                if (imageItem_.Style == 3)
                {
                    var image3 = imageClick_?.Invoke(Id, 3, true, imageItem_.IsVideoType == 2 ? 1 : imageItem_.IsHorizontal, this.imageItem_.VideoId);


                    if (image3.FirstOrDefault() != null)
                    {
                        Image3.DataContext = image3[0];
                    }
                }
            };

            Border4.MouseDown += (a, b) =>
            {
                // Slots 4 to 7 answer clicks for every style and use the same orientation and
                // VideoId rule as slots 1 to 3.
                var image4 = imageClick_?.Invoke(Id, 4, true, imageItem_.IsVideoType == 2 ? 1 : imageItem_.IsHorizontal, this.imageItem_.VideoId);


                if (image4.FirstOrDefault() != null)
                {
                    Image4.DataContext = image4[0];
                }
            };

            Border5.MouseDown += (a, b) =>
            {
                var image5 = imageClick_?.Invoke(Id, 5, true, imageItem_.IsVideoType == 2 ? 1 : imageItem_.IsHorizontal, this.imageItem_.VideoId);


                if (image5.FirstOrDefault() != null)
                {
                    Image5.DataContext = image5[0];
                }
            };

            Border6.MouseDown += (a, b) =>
            {
                var image6 = imageClick_?.Invoke(Id, 6, true, imageItem_.IsVideoType == 2 ? 1 : imageItem_.IsHorizontal, this.imageItem_.VideoId);


                if (image6.FirstOrDefault() != null)
                {
                    Image6.DataContext = image6[0];
                }
            };

            Border7.MouseDown += (a, b) =>
            {
                var image7 = imageClick_?.Invoke(Id, 7, true, imageItem_.IsVideoType == 2 ? 1 : imageItem_.IsHorizontal, this.imageItem_.VideoId);

                if (image7.FirstOrDefault() != null)
                {
                    Image7.DataContext = image7[0];
                }
            };

            Border8.MouseDown += (a, b) =>
            {
                // Slots 8 to 13 always send orientation 0 and no VideoId, whatever the item holds.
                var image8 = imageClick_?.Invoke(Id, 8, true, 0, null);


                if (image8.FirstOrDefault() != null)
                {
                    Image8.DataContext = image8[0];
                }
            };

            Border9.MouseDown += (a, b) =>
            {
                var image9 = imageClick_?.Invoke(Id, 9, true, 0, null);


                if (image9.FirstOrDefault() != null)
                {
                    Image9.DataContext = image9[0];
                }
            };

            Border10.MouseDown += (a, b) =>
            {
                var image10 = imageClick_?.Invoke(Id, 10, true, 0, null);


                if (image10.FirstOrDefault() != null)
                {
                    Image10.DataContext = image10[0];
                }
            };

            Border11.MouseDown += (a, b) =>
            {
                var image11 = imageClick_?.Invoke(Id, 11, true, 0, null);


                if (image11.FirstOrDefault() != null)
                {
                    Image11.DataContext = image11[0];
                }
            };

            Border12.MouseDown += (a, b) =>
            {
                var image12 = imageClick_?.Invoke(Id, 12, true, 0, null);


                if (image12.FirstOrDefault() != null)
                {
                    Image12.DataContext = image12[0];
                }
            };

            Border13.MouseDown += (a, b) =>
            {
                var image13 = imageClick_?.Invoke(Id, 13, true, 0, null);


                if (image13.FirstOrDefault() != null)
                {
                    Image13.DataContext = image13[0];
                }
            };

            // Batch pick with slot code 0: one returned item rebinds Image2 to Image13 at once,
            // while Image1 keeps its current binding. Borders 2 to 7 are shown or hidden according
            // to whether the item has that image; borders 8 to 13 are only ever shown here, never
            // hidden.
            JwButton_SelectImage1.Click += ((a, b) =>
            {
                // FirstOrDefault yields null for an empty list, which the check below uses to skip
                // the whole update.
                var image7 = imageClick_?.Invoke(Id, 0, true, imageItem_.IsVideoType == 2 ? 1 : imageItem_.IsHorizontal, this.imageItem_.VideoId).FirstOrDefault();
                if (image7 != null)
                {
                    
                    if (image7.Image2 != null)
                    {
                        Border2.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        Border2.Visibility = Visibility.Hidden;
                    }

                    Image2.DataContext = image7;

                    if (image7.Image3 != null)
                    {
                        Border3.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        Border3.Visibility = Visibility.Hidden;
                    }

                    Image3.DataContext = image7;

                    if (image7.Image4 != null)
                    {
                        Border4.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        Border4.Visibility = Visibility.Hidden;
                    }

                    Image4.DataContext = image7;

                    if (image7.Image5 != null)
                    {
                        Border5.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        Border5.Visibility = Visibility.Hidden;
                    }

                    Image5.DataContext = image7;

                    if (image7.Image6 != null)
                    {
                        Border6.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        Border6.Visibility = Visibility.Hidden;
                    }

                    Image6.DataContext = image7;

                    if (image7.Image7 != null)
                    {
                        Border7.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        Border7.Visibility = Visibility.Hidden;
                    }

                    Image7.DataContext = image7;
                    if (image7.Image8 != null)
                    {
                        Border8.Visibility = Visibility.Visible;
                    }

                    Image8.DataContext = image7;

                    if (image7.Image9 != null)
                    {
                        Border9.Visibility = Visibility.Visible;
                    }

                    Image9.DataContext = image7;

                    if (image7.Image10 != null)
                    {
                        Border10.Visibility = Visibility.Visible;
                    }

                    Image10.DataContext = image7;

                    if (image7.Image11 != null)
                    {
                        Border11.Visibility = Visibility.Visible;
                    }

                    Image11.DataContext = image7;

                    if (image7.Image12 != null)
                    {
                        Border12.Visibility = Visibility.Visible;
                    }

                    Image12.DataContext = image7;

                    if (image7.Image13 != null)
                    {
                        Border13.Visibility = Visibility.Visible;
                    }

                    Image13.DataContext = image7;

                    // Once the returned item carries Image13, the second batch button is hidden;
                    // once it carries Image7, this button hides itself. These are the same two
                    // properties the constructor checks for Border15 and Border14.
                    if (image7.Image13 != null)
                    {
                        JwButton_SelectImage2.Visibility = Visibility.Hidden;
                    }

                    if (image7.Image7 != null)
                    {
                        JwButton_SelectImage1.Visibility = Visibility.Hidden;
                    }

                 

                }
            });

            // Second batch pick with slot code 101: orientation is always 0, but the VideoId is
            // passed. It updates only slots 8 to 13 and, like the first button, only shows their
            // borders.
            JwButton_SelectImage2.Click += ((a, b) =>
            {
                // As with the first button, an empty list gives null and the update below is
                // skipped.
                var image13 = imageClick_?.Invoke(Id, 101, true, 0, this.imageItem_.VideoId).FirstOrDefault();
                if (image13 != null)
                {
                    if (image13.Image8 != null)
                    {
                        Border8.Visibility = Visibility.Visible;
                    }

                    Image8.DataContext = image13;

                    if (image13.Image9 != null)
                    {
                        Border9.Visibility = Visibility.Visible;
                    }

                    Image9.DataContext = image13;

                    if (image13.Image10 != null)
                    {
                        Border10.Visibility = Visibility.Visible;
                    }

                    Image10.DataContext = image13;

                    if (image13.Image11 != null)
                    {
                        Border11.Visibility = Visibility.Visible;
                    }

                    Image11.DataContext = image13;

                    if (image13.Image12 != null)
                    {
                        Border12.Visibility = Visibility.Visible;
                    }

                    Image12.DataContext = image13;

                    if (image13.Image13 != null)
                    {
                        Border13.Visibility = Visibility.Visible;
                    }

                    Image13.DataContext = image13;

                    // The button stays visible until an Image13 arrives, so repeated picks can
                    // keep adding to slots 8 to 13.
                    if (image13.Image13 != null)
                    {
                        JwButton_SelectImage2.Visibility = Visibility.Hidden;
                    }
                }
            });

            // All thirteen images start bound to the same item; the click handlers above later
            // replace individual bindings with the entries the callback returns.
            this.Image1.DataContext = imageItem_;
            this.Image2.DataContext = imageItem_;
            this.Image3.DataContext = imageItem_;
            this.Image4.DataContext = imageItem_;
            this.Image5.DataContext = imageItem_;
            this.Image6.DataContext = imageItem_;
            this.Image7.DataContext = imageItem_;
            this.Image8.DataContext = imageItem_;
            this.Image9.DataContext = imageItem_;
            this.Image10.DataContext = imageItem_;
            this.Image11.DataContext = imageItem_;
            this.Image12.DataContext = imageItem_;
            this.Image13.DataContext = imageItem_;

            // Three layout groups. Styles outside the eight listed keep a single slot with Border2
            // and Border3 hidden. Styles 102, 104 and 2 show three slots. Styles 108, 109, 111,
            // 112 and 3 show Border2 and reveal Border3 to Border13 only where the item already
            // has that image.
            if (imageItem_.Style != 108 && imageItem_.Style != 111 && imageItem_.Style != 102 && imageItem_.Style != 104 && imageItem_.Style != 112 && imageItem_.Style != 109 && imageItem_.Style != 2 && imageItem_.Style != 3)
            {
                this.Image1.ToolTip = "请上传大小或比例500 x 500的图片。";
                this.Border2.Visibility = Visibility.Hidden;
                this.Border3.Visibility = Visibility.Hidden;
            }
            else if(imageItem_.Style == 102 || imageItem_.Style == 104 || imageItem_.Style == 2)
            {
                this.Border2.Visibility = Visibility.Visible;
                this.Border3.Visibility = Visibility.Visible;
               
                this.Image1.ToolTip = "请上传大小或比例500 x 500的图片。";
                this.Image2.ToolTip = "请上传大小或比例500 x 500的图片。";
                this.Image3.ToolTip = "请上传大小或比例500 x 500的图片。";

                // The "添加图片" tooltip is set only on a border whose image has no bound data.
                if (Image2.DataContext == null)
                {
                    Border2.ToolTip = "添加图片";
                }

                if (Image3.DataContext == null)
                {
                    Border3.ToolTip = "添加图片";
                }
            }
            else if (imageItem_.Style == 108 || imageItem_.Style == 109 || imageItem_.Style == 111 || imageItem_.Style == 112 || imageItem_.Style == 3)
            {
                this.Border2.Visibility = Visibility.Visible;
                this.Border3.Visibility = Visibility.Hidden;
                // Image1 gets its own tooltip text here, while Image2 to Image13 share one common
                // text.
                this.Image1.ToolTip = "请上传制定大小或比例10 x 10的图片。";
                this.Image2.ToolTip = "请上传制定大小或比例的图片。";
                this.Image3.ToolTip = "请上传制定大小或比例的图片。";
                this.Image4.ToolTip = "请上传制定大小或比例的图片。";
                this.Image5.ToolTip = "请上传制定大小或比例的图片。";
                this.Image6.ToolTip = "请上传制定大小或比例的图片。";
                this.Image7.ToolTip = "请上传制定大小或比例的图片。";
                this.Image8.ToolTip = "请上传制定大小或比例的图片。";
                this.Image9.ToolTip = "请上传制定大小或比例的图片。";
                this.Image10.ToolTip = "请上传制定大小或比例的图片。";
                this.Image11.ToolTip = "请上传制定大小或比例的图片。";
                this.Image12.ToolTip = "请上传制定大小或比例的图片。";
                this.Image13.ToolTip = "请上传制定大小或比例的图片。";

                // If even one of Image2 to Image13 has no Source, all twelve borders get the
                // "添加图片" tooltip, not just the empty ones.
                if (Image2.Source == null || Image3.Source == null || Image4.Source == null || Image5.Source == null || Image6.Source == null || Image7.Source == null || Image8.Source == null || Image9.Source == null || Image10.Source == null || Image11.Source == null || Image12.Source == null || Image13.Source == null)
                {
                    Border2.ToolTip = "添加图片";
                    Border3.ToolTip = "添加图片";
                    Border4.ToolTip = "添加图片";
                    Border5.ToolTip = "添加图片";
                    Border6.ToolTip = "添加图片";
                    Border7.ToolTip = "添加图片";
                    Border8.ToolTip = "添加图片";
                    Border9.ToolTip = "添加图片";
                    Border10.ToolTip = "添加图片";
                    Border11.ToolTip = "添加图片";
                    Border12.ToolTip = "添加图片";
                    Border13.ToolTip = "添加图片";
                }

                // Each border from 3 to 13 is revealed only when the item already holds the
                // matching image, so a new item shows just Border2 until images are added.
                if (imageItem_.Image3 != null)
                {
                    Border3.Visibility = Visibility.Visible;
                }

                if (imageItem_.Image4 != null)
                {
                    Border4.Visibility = Visibility.Visible;
                }

                if (imageItem_.Image5 != null)
                {
                    Border5.Visibility = Visibility.Visible;
                }

                if (imageItem_.Image6 != null)
                {
                    Border6.Visibility = Visibility.Visible;
                }

                if (imageItem_.Image7 != null)
                {
                    Border7.Visibility = Visibility.Visible;
                }

                if (imageItem_.Image8 != null)
                {
                    Border8.Visibility = Visibility.Visible;
                }

                if (imageItem_.Image9 != null)
                {
                    Border9.Visibility = Visibility.Visible;
                }

                if (imageItem_.Image10 != null)
                {
                    Border10.Visibility = Visibility.Visible;
                }

                if (imageItem_.Image11 != null)
                {
                    Border11.Visibility = Visibility.Visible;
                }

                if (imageItem_.Image12 != null)
                {
                    Border12.Visibility = Visibility.Visible;
                }

                // An existing Image13 means slots 8 to 13 are in use: Border13 is shown, the
                // second batch button is hidden and Border8 is moved to a 217 left margin. Without
                // Image13, Border15 is shown for any non-zero IsHorizontal.
                if (imageItem_.Image13 != null)
                {
                    Border13.Visibility = Visibility.Visible;
                    JwButton_SelectImage2.Visibility = Visibility.Hidden;
                    Border8.Margin = new Thickness(217, 0, 0, 0);
                }
                else
                {
                    if (imageItem_.IsHorizontal != 0)
                    {
                        Border15.Visibility = Visibility.Visible;
                    }
                }
            }
        }

        /// <summary>
        /// Returns GetValue's result as the popup's result; whatever GetValue returns is what
        /// callers of ResultFilter receive.
        /// </summary>
        public override IResult ResultFilter()
        {
            return this.GetValue();
        }

        public Result<IdeaContent> GetValue()
        {
            return null;
        }
    }
}
