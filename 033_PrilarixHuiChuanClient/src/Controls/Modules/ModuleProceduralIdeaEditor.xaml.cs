/*
 * Hosts a popup editor that builds an ordered list of carousel images, three-image groups or
 * videos for one material edit type and hands them back as an MProceduralEditor. SetContent must
 * run first: it fixes the edit type, the item limit and any saved serialized content. On Loaded,
 * the selected accounts are fetched on a pool thread and the saved content is rebuilt into child
 * controls on the UI thread. Adding opens an image or video selector and appends the choices, each
 * child's delete event removes it and renumbers the rest, and GetValue turns the children, in
 * panel order, into materials.
 */
using InvokeHelper = Prilarix.Control.InvokeHelper;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using Prilarix.HuiChuan.Model;
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.HuiChuan.Model.AddModel;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using static QuaveNor.Feed.Lanmenia.Model.ProceduralIdeaModel;
using log4net;
using MessageBox = System.Windows.MessageBox;

namespace Prilarix.HuiChuan.Client.Controls.Modules
{
    /// <summary>
    /// ModuleProceduralIdeaEditor.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleProceduralIdeaEditor : UserControlPopup, IResultFilter<MProceduralEditor>
    {
        /// <summary>
        /// Accounts returned by mSelectedAccFunc, filled in only when LoadedMethod runs. Every
        /// child control and selector dialog created here receives this list, so it is null until
        /// the control has loaded.
        /// </summary>
        private List<long> mSelectAcc;
        /// <summary>
        /// Supplied by the host to give the currently selected account ids. It is invoked on a
        /// thread-pool thread, so it must not touch UI objects; when it is null, mSelectAcc stays
        /// null.
        /// </summary>
        public Func<List<long>> mSelectedAccFunc;
        /// <summary>
        /// Chooses the kind of child control built and read back: ImageSingle for carousel,
        /// ImageThree for mixed groups, ImageVideoNew for video groups. Any other value leaves the
        /// panel empty on load and yields an empty editor from GetValue.
        /// </summary>
        private EMaterialEditType mMaterialEditType;
        /// <summary>
        /// Serialized saved content, stored by SetContent only when it is non-empty. Its JSON shape
        /// depends on mMaterialEditType: a list of strings, a list of string lists, or a list of
        /// Procedural_VideoEditor.
        /// </summary>
        private string mContent;
        /// <summary>
        /// Account used to resolve saved picture paths and tag rebuilt items. A value of 0, which
        /// is also what a null aAccId becomes, makes LoadedMethod skip rebuilding the saved
        /// content.
        /// </summary>
        private long mAccid;

        /// <summary>
        /// Thumbnail sizes allowed per idea style. The last key is the bitwise OR of two enum
        /// values, so a lookup matches it only with that exact combined value, not with either
        /// style alone.
        /// </summary>
        private static Dictionary<EIdeaStyle, List<QuaveNor.Thumbnail.Size>> newIdeaStyles = new Dictionary<EIdeaStyle, List<QuaveNor.Thumbnail.Size>>
        {
            {EIdeaStyle.h16_9_1280_to_h40_71_800, new List<QuaveNor.Thumbnail.Size>{new QuaveNor.Thumbnail.Size(640, 360)}},
            {EIdeaStyle.坐视指引大图, new List<QuaveNor.Thumbnail.Size>{new QuaveNor.Thumbnail.Size(150, 100)}},
            {EIdeaStyle.坐视指引行动, new List<QuaveNor.Thumbnail.Size>{new QuaveNor.Thumbnail.Size(150, 100)}},
            {EIdeaStyle.坐视指引行动背景图, new List<QuaveNor.Thumbnail.Size>{new QuaveNor.Thumbnail.Size(1080, 1920)}},
            {EIdeaStyle.h16_9_1280, new List<QuaveNor.Thumbnail.Size>{new QuaveNor.Thumbnail.Size(640, 360),new QuaveNor.Thumbnail.Size(1920, 1080),new QuaveNor.Thumbnail.Size(1280, 720)}},
            {EIdeaStyle.h40_71_800, new List<QuaveNor.Thumbnail.Size>{new QuaveNor.Thumbnail.Size(720, 1280),new QuaveNor.Thumbnail.Size(1080, 1920)}},
            {EIdeaStyle.h40_71_800游戏| EIdeaStyle.坐视视频推广, new List<QuaveNor.Thumbnail.Size>{new QuaveNor.Thumbnail.Size(720, 1280),new QuaveNor.Thumbnail.Size(1080, 1920)}},
        };

        /// <summary>
        /// The Add and Clear buttons are wired here. Saved content is not built until the Loaded
        /// event, so SetContent may be called any time before the control is shown.
        /// </summary>
        public ModuleProceduralIdeaEditor()
        {
            // Must run before the handlers below, because JwButton_Add and JwButton_Clear are
            // created by the XAML load.
            InitializeComponent();

            this.JwButton_Add.Click += this.AddOneKind;
            this.JwButton_Clear.Click += this.ClearOneKind;
            this.Loaded += this.LoadedMethod;
        }

        /// <summary>
        /// Removes every child at once and resets the shown count to 0. mContent is left as is, so
        /// the saved content would be rebuilt again only on a later Loaded event.
        /// </summary>
        private void ClearOneKind(object aSender, RoutedEventArgs aEventArgs)
        {
            try
            {
                this.StackPanel_Content.Children.Clear();
                this.JwLabelCount.Number = 0;
            }
            catch (Exception e)
            {
                Log.Error($"ModuleProceduralIdeaEditor.ClearOneKind({182250})", e);
            }
        }

        /// <summary>
        /// Shows the loading overlay, then calls mSelectedAccFunc off the UI thread and marshals
        /// back to build one child per saved entry. The overlay is collapsed inside the UI callback
        /// whether or not any content was rebuilt.
        /// </summary>
        private void LoadedMethod(object aSender, RoutedEventArgs aEventArgs)
        {
            try
            {
                this.Loading.Visibility = Visibility.Visible;
                ThreadPool.QueueUserWorkItem(delegate
                {
                    try
                    {
                        // Runs on the pool thread. Fetching accounts here keeps a slow account
                        // lookup from blocking the UI, and all control creation is kept inside the
                        // Invoke callback below.
                        this.mSelectAcc = this.mSelectedAccFunc?.Invoke();
                        // 回到UI线程更新界面
                        InvokeHelper.Invoke(delegate
                       {
                           // Both a saved payload and a nonzero account are required. For example,
                           // SetContent(type, "[...]", null) stores mAccid = 0, so nothing is
                           // rebuilt and only the Total set by SetContent applies.
                           if (!string.IsNullOrEmpty(this.mContent) && this.mAccid != 0)
                           {
                               switch (this.mMaterialEditType)
                               {
                                   case EMaterialEditType.自编辑轮播图:
                                       {
                                           // Carousel limit. GetValue rejects more than this many
                                           // items, and SetContent sets the same value.
                                           this.JwLabelCount.Total = 10;
                                           // A payload that does not parse falls back to the empty
                                           // list passed in, which adds no children and sets the
                                           // count to 0.
                                           List<string> lData = this.mContent.Deserialize<List<string>>(new List<string>());
                                           for (int index = 0; index < lData.Count; index++)
                                           {
                                               // Saved paths under either known material domain are
                                               // converted to a displayable URL for this account,
                                               // and any other value is kept unchanged.
                                               var lPic = this.ReplaceToUrl(this.mAccid, lData[index]);
                                               // Ids are 1-based positions: the entry at index 0
                                               // becomes item 1. The Tag holds the
                                               // ImageSelectorItem that GetValue later reads.
                                               // Because that item is built from a saved path only,
                                               // its ImageId and Md5 are whatever ImageSelectorItem
                                               // defaults to.
                                               var lImageSingle = new ImageSingle(this.mSelectAcc, new ModuleIdeaContentNew.ImageItem()
                                               {
                                                   Image1 = lPic,
                                                   Id = index + 1
                                               })
                                               {
                                                   Tag = new ImageSelectorItem
                                                   {
                                                       AccountId = this.mAccid,
                                                       Image = lPic,
                                                       ImageUrl = lPic,
                                                   }
                                               };
                                               lImageSingle.DeleteEvent += this.ImageSingleDtl;
                                               // Only rebuilt carousel items get their allowed
                                               // sizes set here. ImagesSelected does not call
                                               // SetSizes on newly added ones.
                                               lImageSingle.SetSizes(AppInfo.MaterialSize[EMaterialEditType.自编辑轮播图]);
                                               this.StackPanel_Content.Children.Add(lImageSingle);
                                           }
                                           this.JwLabelCount.Number = lData.Count;
                                       }
                                       break;
                                   case EMaterialEditType.自编辑混合信息组:
                                       {
                                           // A limit of five three-image groups, matching
                                           // SetContent and the check in GetValue.
                                           this.JwLabelCount.Total = 5;
                                           // Each inner list is one group, read by index 0, 1 and
                                           // 2. A group with fewer than three strings throws,
                                           // which is caught and logged by the outer handler, so
                                           // any groups after it are not added.
                                           List<List<string>> lData = this.mContent.Deserialize<List<List<string>>>(new List<List<string>>());
                                           for (int index = 0; index < lData.Count; index++)
                                           {
                                               var lPic1 = this.ReplaceToUrl(this.mAccid, lData[index][0]);
                                               var lPic2 = this.ReplaceToUrl(this.mAccid, lData[index][1]);
                                               var lPic3 = this.ReplaceToUrl(this.mAccid, lData[index][2]);
                                               var lImageThree = new ImageThree(this.mSelectAcc, new ModuleIdeaContentNew.ImageItem()
                                               {
                                                   Image1 = lPic1,
                                                   Image2 = lPic2,
                                                   Image3 = lPic3,
                                                   Id = index + 1
                                               });
                                               // The Tag is a list of exactly three items in
                                               // picture order. GetValue requires this shape and
                                               // fails the whole result when any group's Tag has a
                                               // count other than 3.
                                               lImageThree.Tag = new List<ImageSelectorItem>
                                               {
                                                   new ImageSelectorItem
                                                   {
                                                       AccountId = this.mAccid,
                                                       Image = lPic1,
                                                       ImageUrl = lPic1,
                                                   },
                                                   new ImageSelectorItem
                                                   {
                                                       AccountId = this.mAccid,
                                                       Image = lPic2,
                                                       ImageUrl = lPic2,
                                                   },
                                                   new ImageSelectorItem
                                                   {
                                                       AccountId = this.mAccid,
                                                       Image = lPic3,
                                                       ImageUrl = lPic3,
                                                   }
                                               };
                                               lImageThree.DeleteEvent += this.ImageThreeDtl;
                                               this.StackPanel_Content.Children.Add(lImageThree);
                                           }
                                           this.JwLabelCount.Number = lData.Count;
                                       }
                                       break;
                                   case EMaterialEditType.自编辑视频组:
                                       {
                                           // Video groups use the same limit of 10 as the
                                           // carousel.
                                           this.JwLabelCount.Total = 10;
                                           var lData = this.mContent.Deserialize<List<QuaveNor.Feed.Lanmenia.Model.ProceduralIdeaModel.Procedural_VideoEditor>>(new List<QuaveNor.Feed.Lanmenia.Model.ProceduralIdeaModel.Procedural_VideoEditor>());
                                           for (int index = 0; index < lData.Count; index++)
                                           {
                                               // PicUrl is shown as Image1 (the cover) and
                                               // VideoPicUrl as Image2. The Tag below stores the
                                               // same two values as Image and ThumbnailImagePath.
                                               var lPic1 = this.ReplaceToUrl(this.mAccid, lData[index].PicUrl);
                                               var lPic2 = this.ReplaceToUrl(this.mAccid, lData[index].VideoPicUrl);
                                               // Landscape is the default. Any saved VideoStyle
                                               // whose integer value is not that of
                                               // EProceduralStyle.h16_9 is shown as the portrait
                                               // style instead. For example, a value that fails to
                                               // parse and yields a different integer also becomes
                                               // h40_71_800.
                                               var lStyle = EIdeaStyle.h16_9_1280;
                                               if (lData[index].VideoStyle.ToInt() != (int)EProceduralStyle.h16_9)
                                               {
                                                   lStyle = EIdeaStyle.h40_71_800;
                                               }
                                               // The displayed VideoUri prefers VideoOnlineUrl and
                                               // falls back to VideoUrl when it is empty, and it
                                               // carries the entry's own AccId. GetValue reads this
                                               // DataContext item, not the Tag, so these values are
                                               // what get saved.
                                               var lImageVideo = new ImageVideoNew(this.mSelectAcc, new ModuleIdeaContentNew.ImageItem
                                               {
                                                   Id = index + 1,
                                                   Image1 = lPic1,
                                                   Image2 = lPic2,
                                                   Style = lStyle,
                                                   VideoUri = new MyUriEx
                                                   {
                                                       AccountId = lData[index].AccId,
                                                       Uri = string.IsNullOrEmpty(lData[index].VideoOnlineUrl) ? lData[index].VideoUrl : lData[index].VideoOnlineUrl,
                                                   },
                                               })
                                               {
                                                   // The Tag is built from mAccid and the plain
                                                   // VideoUrl. For video children, GetValue only checks
                                                   // that the Tag is non-null.
                                                   Tag = new VideoSelectorItem
                                                   {
                                                       VideoId = lData[index].VideoId.ToLong(0),
                                                       ThumbnailImagePath = lPic2,
                                                       Image = lPic1,
                                                       VideoUri = new MyUriEx
                                                       {
                                                           AccountId = this.mAccid,
                                                           Uri = lData[index].VideoUrl,
                                                       },
                                                   },
                                               };
                                               lImageVideo.DeleteEvent += this.ImageVideoDtl;
                                               this.StackPanel_Content.Children.Add(lImageVideo);
                                           }
                                           this.JwLabelCount.Number = lData.Count;
                                       }
                                       break;
                               }
                           }
                           // Collapsing the overlay here, inside the UI callback, keeps it visible
                           // until the children have been added.
                           this.Loading.Visibility = Visibility.Collapsed;
                       }, null, true, System.Windows.Threading.DispatcherPriority.Normal);
                    }
                    catch (Exception ex)
                    {
                        Log.Error($"ModuleProceduralIdeaEditor.LoadedMethod({186970})", ex);
                    }
                });
            }
            catch (Exception e)
            {
                Log.Error($"ModuleProceduralIdeaEditor.LoadedMethod({186970})", e);
            }
        }

        /// <summary>
        /// Returns null or empty input unchanged. A path that starts with either domain followed by
        /// a slash goes through SDKConvert for the given account, and everything else is returned
        /// as is. The prefix test is case-sensitive and is done on the raw string, without any URL
        /// parsing.
        /// </summary>
        private string ReplaceToUrl(long aAccid, string aUrlram)
        {
            if (string.IsNullOrEmpty(aUrlram))
            {
                return aUrlram;
            }
            if (aUrlram.StartsWith($"{AppInfo.BelnoDexDomain}/") || aUrlram.StartsWith($"{AppInfo.HuichuanDomain}/"))
            {
                return SDKConvert.Instance.ToURL(aAccid, aUrlram);
            }
            return aUrlram;
        }


        /// <summary>
        /// Carousel and mixed-group types open the image selector. Every other type, including the
        /// video group, opens the video selector. Cancelling either dialog leaves the panel
        /// unchanged.
        /// </summary>
        private void AddOneKind(object aSender, RoutedEventArgs aEventArgs)
        {
            try
            {
                if (this.mMaterialEditType == EMaterialEditType.自编辑轮播图 || this.mMaterialEditType == EMaterialEditType.自编辑混合信息组)
                {
                    var lModule = new ModuleImageSelector
                    {
                        Width = 600,
                        Height = 500
                    };
                    // The allowed sizes come from AppInfo.MaterialSize for the current edit type.
                    // A type missing from that map throws here, and the catch below logs it.
                    lModule.SetAccounts(this.mSelectAcc, AppInfo.MaterialSize[this.mMaterialEditType]);
                    lModule.SmartCovers.Visibility = Visibility.Collapsed;

                    lModule.ListView_ImageList.SelectionMode = SelectionMode.Multiple;
                    // Passes true only for mixed groups, so the selector knows the picks will be
                    // cut into groups of three.
                    lModule.FromLocalEdit(this.mMaterialEditType == EMaterialEditType.自编辑混合信息组);

                    // A false return means the dialog was dismissed without confirming, so no
                    // items are added.
                    if (!ShellWindow.PopupShowDialog("图片", lModule, Window.GetWindow(this)))
                    {
                        return;
                    }

                    List<ImageSelectorItem> lResult = lModule.Result.Data;
                    if (lResult == null)
                    {
                        return;
                    }

                    // Appends after the existing children. The running count is refreshed inside
                    // ImagesSelected.
                    this.ImagesSelected(lResult);
                }
                else
                {
                    var lModule = new ModuleVideoSelector
                    {
                        Width = 600,
                        Height = 500
                    };
                    // The video sizes are looked up in two steps: the edit type gives a
                    // MaterialSize entry, and that entry is used as the key into
                    // AppInfo.VideoSize. VideosSelected uses the same lookup.
                    lModule.SetAccounts(this.mSelectAcc, accountInfo: AppInfo.VideoSize[AppInfo.MaterialSize[this.mMaterialEditType]]);
                    lModule.ListView_VideoList.SelectionMode = SelectionMode.Multiple;

                    if (!ShellWindow.PopupShowDialog("视频", lModule, Window.GetWindow(this)))
                    {
                        return;
                    }

                    List<VideoSelectorItem> lResult = lModule.Result.Data;
                    this.VideosSelected(lResult);
                }
            }
            catch (Exception e)
            {
                Log.Error($"ModuleProceduralIdeaEditor.AddOneKind({92074})", e);
            }
        }

        /// <summary>
        /// Numbering continues from the current child count. For example, with 2 children and 3 new
        /// carousel picks, the new items get Ids 3, 4 and 5. For mixed groups, six picks become two
        /// ImageThree controls with consecutive Ids.
        /// </summary>
        private void ImagesSelected(List<ImageSelectorItem> aImages)
        {
            try
            {
                // For mixed groups, Children.Count counts groups, not pictures, so the next group
                // Id is the number of groups so far plus 1.
                int lIntCurrent = this.StackPanel_Content.Children.Count + 1;
                if (this.mMaterialEditType == EMaterialEditType.自编辑轮播图)
                {
                    for (int i = 0; i < aImages.Count; i++)
                    {
                        var lImageItem = new ModuleIdeaContentNew.ImageItem
                        {
                            Image1 = aImages[i].Image,
                            Id = i + lIntCurrent,
                        };
                        var lImage = new ImageSingle(this.mSelectAcc, lImageItem);
                        // The selector item itself becomes the Tag, so its ImageId and Md5 reach
                        // GetValue unchanged.
                        lImage.Tag = aImages[i];
                        lImage.DeleteEvent += this.ImageSingleDtl;
                        this.StackPanel_Content.Children.Add(lImage);
                    }
                }
                else
                {
                    //3图：3张为一组
                    for (int i = 0; i < aImages.Count; i += 3)
                    {
                        // Picks are taken in selection order, three per group: indices 0–2 form
                        // group one, 3–5 group two, and so on. If an index runs past the end, the
                        // exception is caught and logged, and any groups already added stay in the
                        // panel.
                        var lImageItem = new ModuleIdeaContentNew.ImageItem
                        {
                            Id = lIntCurrent,
                            Image1 = aImages[i].Image,
                            Image2 = aImages[i + 1].Image,
                            Image3 = aImages[i + 2].Image
                        };
                        var lImage = new ImageThree(this.mSelectAcc, lImageItem);
                        lImage.Tag = new List<ImageSelectorItem> { aImages[i] , aImages[i + 1], aImages[i + 2] };
                        lImage.DeleteEvent += this.ImageThreeDtl;
                        this.StackPanel_Content.Children.Add(lImage);

                        // One Id per group, not per picture.
                        lIntCurrent++;
                    }
                }
                // Updates the label to the new child count. GetValue compares that count against
                // Total only when the result is requested, not here.
                this.ResultCount();
            }
            catch (Exception e)
            {
                Log.Error($"ModuleProceduralIdeaEditor.ImagesSelected({184212})", e);
            }
        }

        /// <summary>
        /// Removes the deleted carousel item and renumbers the remaining ImageSingle children by
        /// their panel position. For example, deleting the second of four items leaves Nos 1, 2 and
        /// 3.
        /// </summary>
        private void ImageSingleDtl(IImageControl aImage)
        {
            try
            {
                // Events from other control kinds are ignored, so this handler only acts on
                // ImageSingle.
                var lImageControl = aImage as ImageSingle;
                if (lImageControl == null)
                {
                    return;
                }

                this.StackPanel_Content.Children.Remove(lImageControl);
                for (var lIndex = 0; lIndex < this.StackPanel_Content.Children.Count; lIndex++)
                {
                    var lOthorImage = this.StackPanel_Content.Children[lIndex] as ImageSingle;
                    if (lOthorImage == null)
                    {
                        continue;
                    }

                    // No follows the position in the panel, not the Id given at creation, so the
                    // numbers stay contiguous after a deletion.
                    lOthorImage.No = lIndex + 1;
                }
                this.ResultCount();
            }
            catch (Exception e)
            {
                Log.Error($"ModuleProceduralIdeaEditor.ImageSingleDtl({184510})", e);
            }
        }

        /// <summary>
        /// Same removal and renumbering as ImageSingleDtl, applied to three-image groups. Each
        /// group keeps one No no matter how many pictures it holds.
        /// </summary>
        private void ImageThreeDtl(IImageControl aImage)
        {
            try
            {
                var lImageControl = aImage as ImageThree;
                if (lImageControl == null)
                {
                    return;
                }

                this.StackPanel_Content.Children.Remove(lImageControl);
                for (var lIndex = 0; lIndex < this.StackPanel_Content.Children.Count; lIndex++)
                {
                    var lOthorImage = this.StackPanel_Content.Children[lIndex] as ImageThree;
                    if (lOthorImage == null)
                    {
                        continue;
                    }

                    lOthorImage.No = lIndex + 1;
                }
                this.ResultCount();
            }
            catch (Exception e)
            {
                Log.Error($"ModuleProceduralIdeaEditor.ImageThreeDtl({185190})", e);
            }
        }


        /// <summary>
        /// Appends one ImageVideoNew per chosen video, numbering from the current child count plus
        /// 1. For example, with 3 children and 2 picks, the new Ids are 4 and 5.
        /// </summary>
        private void VideosSelected(List<VideoSelectorItem> aVideos)
        {
            try
            {
                int lIntCurrent = this.StackPanel_Content.Children.Count;
                foreach (var lVideo in aVideos)
                {
                    // Increments before the item is built, so the first new Id is the old count
                    // plus 1.
                    Interlocked.Increment(ref lIntCurrent);

                    // The orientation is taken from the pixel size: a video wider than it is tall
                    // is landscape h16_9_1280, and a square or taller video is portrait. For
                    // example, 1080×1920 gives h40_71_800. GetValue maps this style back to
                    // EProceduralStyle.
                    var lOneItem = new ModuleIdeaContentNew.ImageItem
                    {
                        Id = lIntCurrent,
                        videoId = lVideo.VideoId,
                        Image1 = lVideo.Image,
                        image1Name = lVideo.VideoName,
                        Image2 = lVideo.ThumbnailImagePath,
                        image2Name = lVideo.VideoName,
                        Style = lVideo.Width > lVideo.Height ? EIdeaStyle.h16_9_1280 : EIdeaStyle.h40_71_800,
                        VideoUri = lVideo.VideoUri,
                    };

                    List<QuaveNor.Thumbnail.Size> sizes = AppInfo.VideoSize[AppInfo.MaterialSize[this.mMaterialEditType]];
                    // The Tag holds the selector item so that GetValue's non-null check passes.
                    // The saved values, however, come from the ImageItem that the control keeps as
                    // its DataContext.
                    var lImage = new ImageVideoNew(this.mSelectAcc, lOneItem, sizes) { Tag = lVideo };
                    lImage.JwButton_Replace1.Content = "替换水晶球";
                    lImage.DeleteEvent += this.ImageVideoDtl;
                    this.StackPanel_Content.Children.Add(lImage);
                }
                this.ResultCount();
            }
            catch (Exception e)
            {
                Log.Error($"ModuleProceduralIdeaEditor.VideosSelected(184232)", e);
            }
        }

        /// <summary>
        /// The label always shows the total child count, so for mixed groups it counts groups. This
        /// is the same unit that the Total limit and GetValue use.
        /// </summary>
        private void ResultCount()
        {
            try
            {
                var lCount = this.StackPanel_Content.Children.Count;
                this.JwLabelCount.Number = lCount;
            }
            catch (Exception e)
            {
                Log.Error($"ModuleProceduralIdeaEditor.ResultCount({184560})", e);
            }
        }

        /// <summary>
        /// Removes the deleted video item and renumbers the remaining ImageVideoNew children by
        /// position, as the image handlers do.
        /// </summary>
        private void ImageVideoDtl(IImageControl aImage)
        {
            try
            {
                var lImageControl = aImage as ImageVideoNew;
                if (lImageControl == null)
                {
                    return;
                }

                this.StackPanel_Content.Children.Remove(lImageControl);
                for (var lIndex = 0; lIndex < this.StackPanel_Content.Children.Count; lIndex++)
                {
                    var lOthorImage = this.StackPanel_Content.Children[lIndex] as ImageVideoNew;
                    if (lOthorImage == null)
                    {
                        continue;
                    }

                    lOthorImage.No = lIndex + 1;
                }
                this.ResultCount();
            }
            catch (Exception e)
            {
                Log.Error($"ModuleProceduralIdeaEditor.ImageVideoDtl({185238})", e);
            }
        }

        /// <summary>
        /// 查询到的结果
        /// </summary>
        public Result<MProceduralEditor> Result { get; private set; } = new Result<MProceduralEditor>();

        /// <summary>
        ///     获取Result的值
        /// </summary>
        /// <returns>Result的值</returns>
        public Result<MProceduralEditor> GetValue()
        {
            try
            {
                // A fresh editor is built on every call from the current children. Only the list
                // for the current edit type is created, so the other list keeps its default value.
                var lEditor = new MProceduralEditor();
                switch (this.mMaterialEditType)
                {
                    case EMaterialEditType.自编辑轮播图:
                        lEditor.SingleMaterial = new List<MProceduralMaterial>();
                        // An empty panel skips the limit check and returns a successful result
                        // with an empty list.
                        if (this.StackPanel_Content.Children.Count != 0)
                        {
                            foreach (var lChildren in this.StackPanel_Content.Children)
                            {
                                var lImageControl = lChildren as ImageSingle;
                                // Children without a Tag, or that are not ImageSingle, are skipped
                                // silently and do not count toward the limit.
                                if (lImageControl == null || lImageControl.Tag == null)
                                {
                                    continue;
                                }

                                var lImageSelectorItem = lImageControl.Tag as ImageSelectorItem;
                                if (lImageSelectorItem == null)
                                {
                                    continue;
                                }

                                var lMaterial = new MProceduralMaterial
                                {
                                    AccId = lImageSelectorItem.AccountId,
                                    Id = lImageSelectorItem.ImageId,
                                    Path = lImageSelectorItem.Image,
                                    Md5 = lImageSelectorItem.Md5,
                                };
                                lEditor.SingleMaterial.Add(lMaterial);
                            }
                            // The check uses the limit set in JwLabelCount.Total and counts only
                            // the items that were actually converted. For example, 11 tagged items
                            // with Total 10 fail the whole result.
                            if (lEditor.SingleMaterial.Count > this.JwLabelCount.Total)
                            {
                                return this.Result.Fail("请使用少于10张的轮播图");
                            }
                        }

                        break;

                    case EMaterialEditType.自编辑混合信息组:
                        lEditor.ThreeMaterial = new List<MThreeProcedural>();
                        if (this.StackPanel_Content.Children.Count != 0)
                        {
                            foreach (var lChildren in this.StackPanel_Content.Children)
                            {
                                var lImageControl = lChildren as ImageThree;
                                if (lImageControl == null || lImageControl.Tag == null)
                                {
                                    continue;
                                }

                                var lImageSelectorItems = lImageControl.Tag as List<ImageSelectorItem>;
                                // Any group whose Tag is not a three-item list fails the whole
                                // result with the group-limit message, even when fewer than five
                                // groups exist.
                                if (lImageSelectorItems == null || lImageSelectorItems.Count != 3)
                                {
                                    return this.Result.Fail("请使用少于5组的三图");
                                }

                                // Tag positions 0, 1 and 2 map in order to Pic1, Pic2 and Pic3, so
                                // the picture order of a group is kept.
                                var lData = new MThreeProcedural();
                                lData.Pic1 = new MProceduralMaterial
                                {
                                    AccId = lImageSelectorItems[0].AccountId,
                                    Id = lImageSelectorItems[0].ImageId,
                                    Path = lImageSelectorItems[0].Image,
                                    Md5 = lImageSelectorItems[0].Md5,
                                };
                                lData.Pic2 = new MProceduralMaterial
                                {
                                    AccId = lImageSelectorItems[1].AccountId,
                                    Id = lImageSelectorItems[1].ImageId,
                                    Path = lImageSelectorItems[1].Image,
                                    Md5 = lImageSelectorItems[1].Md5,
                                };
                                lData.Pic3 = new MProceduralMaterial
                                {
                                    AccId = lImageSelectorItems[2].AccountId,
                                    Id = lImageSelectorItems[2].ImageId,
                                    Path = lImageSelectorItems[2].Image,
                                    Md5 = lImageSelectorItems[2].Md5,
                                };
                                lEditor.ThreeMaterial.Add(lData);
                            }
                            // With a Total of 5, a sixth valid group makes the whole result fail.
                            if (lEditor.ThreeMaterial.Count > this.JwLabelCount.Total)
                            {
                                return this.Result.Fail("请使用少于5组的三图");
                            }
                        }
                        break;

                    case EMaterialEditType.自编辑视频组:
                        // Videos are saved into SingleMaterial, the same list the carousel uses,
                        // with one material per ImageVideoNew child.
                        lEditor.SingleMaterial = new List<MProceduralMaterial>();
                        if (this.StackPanel_Content.Children.Count != 0)
                        {
                            var lImageVideoItemAll = new List<ImageVideoNew>();
                            foreach (var lChildren in this.StackPanel_Content.Children)
                            {
                                var lImageControl = lChildren as ImageVideoNew;
                                if (lImageControl == null || lImageControl.Tag == null)
                                {
                                    continue;
                                }

                                // Values are read from the DataContext item, not from the Tag.
                                // Both a null Tag and a missing DataContext item cause the child
                                // to be skipped.
                                var lImageSelectorItem = lImageControl.DataContext as ModuleIdeaContentNew.ImageItem;
                                if (lImageSelectorItem == null)
                                {
                                    continue;
                                }

                                // AccId and Path are null when the item has no VideoUri. Only
                                // h16_9_1280 maps to the landscape style, and every other style
                                // maps to h40_71.
                                var lMaterial = new MProceduralMaterial
                                {
                                    AccId = lImageSelectorItem.VideoUri?.AccountId,
                                    Id = lImageSelectorItem.videoId.ToString(),
                                    VideoThrum = lImageSelectorItem.Image1,
                                    Pic2 = lImageSelectorItem.Image2,
                                    Path = lImageSelectorItem.VideoUri?.Uri,
                                    Style = lImageSelectorItem.Style == EIdeaStyle.h16_9_1280 ? EProceduralStyle.h16_9 : EProceduralStyle.h40_71,
                                };
                                lEditor.SingleMaterial.Add(lMaterial);
                            }
                            var lVideoIdeaManagement = new VideoIdeaManagement();
                            lVideoIdeaManagement.SetDic(lImageVideoItemAll);
                            // Counts only the converted video children, compared with a Total of
                            // 10.
                            if (lEditor.SingleMaterial.Count > this.JwLabelCount.Total)
                            {
                                return this.Result.Fail("请使用少于10个的视频组");
                            }
                        }
                        break;
                }

                // Success is returned for an empty panel as well as for a full one.
                return this.Result.Success(lEditor);
            }
            catch (Exception ex)
            {
                Log.Error($"ModuleProceduralIdeaEditor.GetValue({22122})", ex);
                // Any unexpected exception is turned into a failed result that carries its
                // message, so callers always receive a Result and never an exception.
                return this.Result.Fail(ex.Message);
            }
        }

        /// <summary>
        /// 获得当前值
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            // Popup hosts call this to collect the value, so the limit checks in GetValue run
            // whenever the result is read.
            return this.GetValue();
        }

        /// <summary>
        /// 设置显示值
        /// </summary>
        /// <param name="data">数据对象</param>
        public void SetValue(MProceduralEditor data)
        {
            
        }

        /// <summary>
        /// 设置信息
        /// </summary>
        /// <param name="aType"></param>
        /// <param name="aContent"></param>
        /// <param name="aAccId"></param>
        public void SetContent(EMaterialEditType aType, string aContent = "", long? aAccId = null)
        {
            try
            {
                // The type is set even when aContent is empty, so a new editor with no saved data
                // still gets the right selector and limit.
                this.mMaterialEditType = aType;
                // The button label is built from the attached display data of the enum value.
                this.JwButton_Add.Content = $"添加一组[{aType.GetAttachBinderData()}]";
                switch (aType)
                {
                    // These limits apply to items added through the selector. LoadedMethod sets
                    // the same values again when it rebuilds saved content.
                    case EMaterialEditType.自编辑轮播图: this.JwLabelCount.Total = 10; break;
                    case EMaterialEditType.自编辑混合信息组: this.JwLabelCount.Total = 5; break;
                    case EMaterialEditType.自编辑视频组: this.JwLabelCount.Total = 10; break;
                }
                //无内容
                if (string.IsNullOrEmpty(aContent))
                {
                    // Returning early leaves mContent and mAccid as they were (null and 0 on a
                    // fresh control), so LoadedMethod rebuilds nothing.
                    return;
                }
                this.mContent = aContent;
                // A null account becomes 0, and LoadedMethod then skips the rebuild even though
                // mContent is set.
                this.mAccid = aAccId.GetValueOrDefault();
            }
            catch (Exception e)
            {
                Log.Error($"ModuleProceduralIdeaEditor.SetContent({187120})", e);
            }
        }
    }
}
