/*
 * A WPF popup control for editing one ad creative (IdeaContent). The user picks a creative type,
 * fills in the name, title, half title and video texts, and chooses images or a video; GetValue
 * validates everything and returns the filled object, and SetValue loads an existing one. Every
 * select button and preview click goes through JwButton_Img2Select_Click, which opens
 * ShowSelectPic or ShowSelectVideo based on the type and the button's Tag. ShowSelectPic crops
 * oversized picks with AddImage through the feed image service, then downloads the result. All
 * handlers write into the shared _IdeaContent. Every service call uses _AccId, which is 0 until
 * SetAccount runs, and SetSubject stores the subject that SetDelivery reads to rebuild the type
 * list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Prilarix.Common;
using QuaveNor;
using QuaveNor.Feed.Baidu;
using QuaveNor.Feed.Baidu.Model;
using QuaveNor.Ellanix;
using Prilarix.Control;
using Prilarix.Baidu.Feed.Client.Common;
using System.IO;
// The feed SDK's image and video models and calls stand in QuaveNor.Baidu.Feed (008).
using ImageInfo = QuaveNor.Baidu.Feed.Model.ImageInfo;
using ImageCropEdit = QuaveNor.Baidu.Feed.Model.ImageCropEdit;
using VideoFileInfo = QuaveNor.Baidu.Feed.Model.VideoFileInfo;
// Config is in QuaveNor and Prilarix.Control: the material download folder is QuaveNor's.
using Config = QuaveNor.Config;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// ModuleEditIdea.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleEditIdea : UserControlPopup, IResultFilter<IdeaContent>
    {
        /// <summary>
        /// Wires every handler once; the visibility of the title and image panels is later decided
        /// by SetTest, SetTitleVisibility and SetValue.
        /// </summary>
        public ModuleEditIdea()
        {
            InitializeComponent();        
            // The second and third image panels and the title panel start hidden; only type and
            // style settings bring them back.
            panel_Img2.Visibility = Visibility.Collapsed;
            panel_Img3.Visibility = Visibility.Collapsed;
            panel_title.Visibility = Visibility.Collapsed;

            this.JwGroupBox_IdeaType.Selected += JwGroupBox_IdeaType_Selected;

            // All three select buttons share one handler, which reads the clicked button's Tag
            // ("1", "2" or "3") to know which image slot to fill.
            this.JwButton_Img1Select.Click += JwButton_Img2Select_Click;
            this.JwButton_Img2Select.Click += JwButton_Img2Select_Click;
            this.JwButton_Img3Select.Click += JwButton_Img2Select_Click;
            
            // Each text box updates its own byte counter as the user types.
            this.JwTextBox_VideoText1.TextChanged += JwTextBox_VideoText1_TextChanged;
            this.JwTextBox_VideoText2.TextChanged += JwTextBox_VideoText2_TextChanged;
            // Clicking a preview image behaves like clicking its select button.
            Image1.MouseDown += Image1_MouseDown;
            Image2.MouseDown += Image2_MouseDown;
            Image3.MouseDown += Image3_MouseDown;
            // The switch only toggles the brand panel; GetValue reads the switch state itself to
            // decide whether brand fields are validated.
            MyJwButtonSwitch.Checked += MyJwButtonSwitch_Checked;
            MyJwButtonSwitch.Unchecked += MyJwButtonSwitch_Unchecked;

            JwTextBox_Name.TextChanged += JwTextBox_Name_TextChanged;
            JwTextBox_HalfTitle.TextChanged += JwTextBox_HalfTitle_TextChanged;
        }

        #region Field

        /// <summary>
        /// Working copy that every selection handler writes into and GetValue returns; SetValue
        /// replaces it with a clone of the caller's object.
        /// </summary>
        IdeaContent _IdeaContent = new IdeaContent();
        /// <summary>
        /// Set only by SetTest; GetValue reads its VideoHCover flag when deciding whether a
        /// horizontal cover is required.
        /// </summary>
        MaterialStyleHelper.TypeIsBooL _Type = null;
        /// <summary>
        /// Account used by every feed service call and selector dialog; stays 0 until SetAccount is
        /// called.
        /// </summary>
        long _AccId=0;

        /// <summary>
        /// One ImageItem per creative type, keyed by IdeaTypeInt, so picks made under one type are
        /// recorded separately from another; an entry is created on the first pick for that type.
        /// </summary>
        Dictionary<int, ImageItem> dicimage = new Dictionary<int, ImageItem>();
        /// <summary>
        /// Set by SetDelivery and passed to GetMaterialSize when the select handler builds the
        /// allowed size list.
        /// </summary>
        int delivery;//直投版本
        /// <summary>
        /// Set by SetTest; GetValue only demands a horizontal cover when this list has exactly one
        /// entry and that entry is not the horizontal-cover name.
        /// </summary>
        List<string> ftypes = new List<string>();
        /// <summary>
        /// Set by SetSubject and used by SetDelivery and the picture size lookup; GetValue and
        /// SetValue ignore it and look the subject up again by idea id.
        /// </summary>
        private int subject=0;
        #endregion

        /// <summary>
        /// Also hands the account to the brand module so its brand and icon lookups use the same
        /// account.
        /// </summary>
        public void SetAccount(long aAccID)
        {
            this._AccId = aAccID;
            ModuleBrand.SetAccountId(new List<long>() { aAccID});
        }

        /// <summary>
        /// Only the two video style names and the two no-title style names change the UI; any other
        /// style just stores typeIs and ftypes.
        /// </summary>
        public void SetTest(MaterialStyleHelper.TypeIsBooL typeIs, string style, List<string> ftypes, string videotex1, string videotex2)
        {
            this._Type = typeIs;
            this.ftypes = ftypes;
            if (style == "video-style-1" || style == "video-style-2")
            {
                // QianKaWenAn shows all three video text panels and pre-fills both texts; without
                // it the panels are hidden but the boxes keep whatever text they had.
                if (_Type.QianKaWenAn)
                {
                    panel_videoV.Visibility = Visibility.Visible;
                    JwTextBox_VideoText1.Text = videotex1;
                    JwTextBox_VideoText2.Text = videotex2;
                    panel_videoH.Visibility = Visibility.Visible;
                    panel_videoVs.Visibility = Visibility.Visible;
                }
                else
                {
                    panel_videoV.Visibility = Visibility.Collapsed;
                    panel_videoH.Visibility = Visibility.Collapsed;
                    panel_videoVs.Visibility = Visibility.Collapsed;
                }
                if (_Type.VideoHCover)
                {
                    panel_Img3.Visibility = Visibility.Visible;
                }
                else
                {
                    panel_Img3.Visibility = Visibility.Collapsed;
                }
            }
            else if (style == "no-title-style-1" || style == "no-title-style-2")
            {
                // Hiding the title module also makes GetValue skip reading a title, since it only
                // reads the module when it is visible.
                panel_title.Visibility = Visibility.Collapsed;
                ModuleIdeaTitle_Title.Visibility = Visibility.Collapsed;
            }
        }

        #region JwTextBox
        /// <summary>
        /// Counts are bytes in Encoding.Default, the system code page, not characters; on a
        /// double-byte code page "ab中" counts as 4, so these counters match the byte limits that
        /// GetValue checks.
        /// </summary>
        void JwTextBox_VideoText2_TextChanged(object a, TextChangedEventArgs b)
        {
            JwLabelCount_videoH.Number = Encoding.Default.GetByteCount(JwTextBox_VideoText2.Text);
        }

        void JwTextBox_VideoText1_TextChanged(object a, TextChangedEventArgs b)
        {
            this.JwLabelCount_videoV.Number = Encoding.Default.GetByteCount(JwTextBox_VideoText1.Text);
        }

        void JwTextBox_HalfTitle_TextChanged(object a, TextChangedEventArgs b)
        {
            JwLabelCount_HalfTitle.Number = Encoding.Default.GetByteCount(JwTextBox_HalfTitle.Text);
        }

        /// <summary>
        /// Passes the matching button as sender because the shared handler casts the sender to
        /// JwButton and reads its Tag.
        /// </summary>
        void Image1_MouseDown(object a, MouseButtonEventArgs b)
        {            
            JwButton_Img2Select_Click(this.JwButton_Img1Select, null);
        }
        void Image2_MouseDown(object a, MouseButtonEventArgs b)
        {            
            JwButton_Img2Select_Click(this.JwButton_Img2Select, null);
        }
        void Image3_MouseDown(object a, MouseButtonEventArgs b)
        {            JwButton_Img2Select_Click(this.JwButton_Img3Select, null);
        }

        void JwTextBox_Name_TextChanged(object a, TextChangedEventArgs b)
        {
            string text_name = JwTextBox_Name.Text;
            // Same byte count that GetValue uses as nameLen for CheckLen.
            int byte_name = Encoding.Default.GetByteCount(text_name);
            JwLabelCount_Name.Number = byte_name;
        }

        

        #endregion

        /// <summary>
        /// Chooses between the picture and video selectors and computes the allowed material sizes
        /// for the clicked slot from the current type, delivery and subject.
        /// </summary>
        private void JwButton_Img2Select_Click(object a, RoutedEventArgs b)
        {
            // The sender must be a JwButton; the preview click handlers satisfy this by passing
            // the button instead of the image.
            Prilarix.Control.JwButton button=(Prilarix.Control.JwButton)a;
            string btag = button.Tag.ToString();
            bool isPic = true;
            // Types 111 and 112 ask GetMaterialSize for non-picture sizes even when a picture slot
            // is clicked.
            if (_IdeaContent.IdeaTypeInt == 111 || _IdeaContent.IdeaTypeInt == 112)
            {
                isPic = false;
            }
            // && binds tighter than ||, so this reads "not a video style, or a video style with a
            // tag other than 1"; only slot 1 on a video style opens the video selector, so slot 2
            // on a video style still opens the picture selector.
            if (MaterialStyleHelper.IsVideoStyle(_IdeaContent.IdeaTypeInt) == false || btag != "1" && MaterialStyleHelper.IsVideoStyle(_IdeaContent.IdeaTypeInt))
            {                
                // The fifth size argument is true for slots 1 and 2 and false for slot 3, which
                // gives the third slot its own size list.
                ShowSelectPic(((Prilarix.Control.JwButton)a).Tag.ToString()
                    , _IdeaContent.IdeaTypeInt
                    , MaterialStyleHelper.GetMaterialSize(
                        this._IdeaContent.IdeaTypeInt
                        , this.delivery
                        , false
                        , isPic
                        , btag == "1" || btag == "2"
                        , this.subject)
                    );
            }
            else
            {
                // The video path always asks for video sizes with subject 0, whatever subject was
                // set.
                ShowSelectVideo(MaterialStyleHelper.IsHVideoStyle(_IdeaContent.IdeaTypeInt), MaterialStyleHelper.GetMaterialSize(_IdeaContent.IdeaTypeInt, this.delivery, true, isPic, true, 0));
            }
        }

        /// <summary>
        /// Runs when the user picks a creative type; it stores the type and re-derives which text
        /// panels apply.
        /// </summary>
        private void JwGroupBox_IdeaType_Selected(Prilarix.Common.KeyValueItem obj)
        {
            object key = JwGroupBox_IdeaType.GetSelectedKey();
            // Nothing selected means nothing changes, including the previews.
            if (key == null) return;
            // Only preview sources are cleared; the image fields already in _IdeaContent are left
            // as they are.
            ClearImages();
            _IdeaContent.IdeaTypeInt = System.Convert.ToInt32(key);
            // The half-title panel is shown only for types that have a half-title length limit; a
            // null limit means the type has no half title.
            this.panel_HalfTitle.Visibility = MaterialStyleHelper.GetHalfTitleLenLimit(_IdeaContent.IdeaTypeInt) == null ? Visibility.Collapsed : Visibility.Visible;
            SetTitleVisibility(_IdeaContent.IdeaTypeInt);
        }


        #region MyJwButtonSwitch

        void MyJwButtonSwitch_Checked(object a, RoutedEventArgs b)
        {
            this.Panel_DependBrand.Visibility = Visibility.Visible;
        }

        void MyJwButtonSwitch_Unchecked(object a, RoutedEventArgs b)
        {
            this.Panel_DependBrand.Visibility = Visibility.Collapsed;
        }
        #endregion


        #region 项目选择

        /// <summary>
        /// Asks the feed image service to crop aItem's source URL to aWidth by aHeight, downloads
        /// the cropped image into the material folder under a new GUID name, and returns it as a
        /// local item with SourceType 3 and the file's MD5.
        /// </summary>
        Result<ImageSelectorItem> AddImage(long aAccOd, int aWidth, int aHeight, ImageSelectorItem aItem)
        {
            ImageSelectorItem item = null;
            string destinationFile = null;
            string desc = MyGuid.NewGuid(); ;
            // The extension is the text after the last dot of the URL, for example "a/b.c/pic.jpg"
            // gives "jpg"; it names both the local file and ImageName.
            string ext = aItem.ImageUrl.Split('.')[aItem.ImageUrl.Split('.').Length - 1];

            // The GUID is sent as the description and reused as the local file name, tying the
            // downloaded file to this crop request.
            Return<ImageInfo> result = QuaveNor.Baidu.Feed.Image.Add(aAccOd, new ImageCropEdit()
            {
                SrcUrl = aItem.ImageUrl,
                Width = aWidth,
                Height = aHeight,
                Desc = desc                
            });

            // A null Fails list is the success signal; otherwise only the first failure's code is
            // reported.
            if (result.Fails == null)
            {
                destinationFile = Path.Combine(Config.GetDownMaterialFilePath("material"),
                    desc + "." + ext);


                // A download state of Running or an existing file at the target path both count as
                // success; any other outcome returns failure code -19.
                if (MyRequest.GetDown(new Prilarix.Common.Progress("素材上传" + result.Data.Url, null), result.Data.Url, Encoding.UTF8, destinationFile) == ProgressState.Running || File.Exists(destinationFile))
                {
                    item = new ImageSelectorItem()
                    {
                        Height = result.Data.Height,
                        Width = result.Data.Width,
                        Image = destinationFile,
                        ImageName = result.Data.ImageName + "." + ext,
                        ImageUrl = result.Data.Url,

                        SourceType = 3,
                        Md5 = MyMD5.GetFileMD5(destinationFile),
                    };
                }
                else
                {
                    return new Result<ImageSelectorItem>().Fail(new ResultFail(-19, "图片剪裁后下载失败."));
                }
                return new Result<ImageSelectorItem>()
                {
                    State = ResultState.Success,
                    Data = item
                };
            }
            else
            {
                return new Result<ImageSelectorItem>().Fail(new ResultFail((int)result.Fails[0].Code, "图片剪裁失败."));
            }
        }

        /// <summary>
        /// aRpURL is the clicked button's Tag ("1", "2" or "3") and selects the slot that the
        /// chosen picture fills; oversized picks are cropped through AddImage inside a progress
        /// dialog before being stored.
        /// </summary>
        void ShowSelectPic(string aRpURL, int aTypeID, List<QuaveNor.Thumbnail.Size> aTypes)
        {
            ModuleImageSelector module = new ModuleImageSelector()
            {
                Width = 727,
                Height = 500
            };
            // The selector gets the slot as Tag minus 2, so slots 1, 2 and 3 become -1, 0 and 1.
            module.SetImageSize(aTypeID, int.Parse(aRpURL) - 2);

            
            
            module.SetAccounts(new List<long>() { _AccId }, aTypes);            
            // Both null and 0 mean no video, and then the recommended tab is hidden because there
            // is no video to recommend from.
            if (_IdeaContent.VideoID != null && _IdeaContent.VideoID != 0)
            {
                module.SetVideoIds(new List<long>() { _IdeaContent.VideoID.Value });
            }
            else
            {
                module.JwTabControlItem_Recommended.Visibility = Visibility.Collapsed;
            }
            // A cancelled dialog or an empty result leaves the slot and the recent-record file
            // untouched.
            if (ShellWindow.PopupShowDialog("选择", module, Window.GetWindow(this)) == false)
                return;
            var imageSelecteds = module.Result.Data;
            if (imageSelecteds == null) return;

            List<ImageSelectorItem> images = new List<ImageSelectorItem>();
            
            // The target size comes from the first entry of the size list, built with delivery 0
            // and subject 0 whatever this control's delivery and subject are.
            bool type = MaterialStyleHelper.GetPicType(aTypeID, Int32.Parse(aRpURL));
            var size = MaterialStyleHelper.GetMaterialSize(aTypeID, 0, false, type, true, 0).FirstOrDefault();
                // Only the first selected picture is kept; if it needs no cropping it is stored
                // exactly as chosen.
                images.Add(imageSelecteds[0]);  
        
            ProgressHelper.Show<ImageSelectorItem>(
                () => { return new List<SelectedIndex<ImageSelectorItem>>() { new SelectedIndex<ImageSelectorItem>(9, this._AccId, imageSelecteds.FindAll(x => x.Width > size.Width || x.Height > size.Height)) }; }
                , selected => new Prilarix.Common.Progress()
                {
                    StartRunFunction = (p, parent) =>
                    {
                        int index = 0;
                        foreach (ImageSelectorItem image in selected.keys)
                        {
                            // A local-only picture is uploaded first, so AddImage has a source URL
                            // to crop from.
                            if (image.ImageUrl == null)
                            {
                                image.ImageUrl = QuaveNor.Baidu.Feed.Image.UploadImage(this._AccId, image.Image, null).Data.FileUrl;
                            }
                            // Type 402 skips cropping only for an exact 800 by 120 picture; every
                            // other case is cropped, and the progress index advances only for
                            // cropped pictures.
                            if (aTypeID != 402 || image.Height != 120 || image.Width != 800)
                            {
                                Result<ImageSelectorItem> cropResult = AddImage(this._AccId, size.Width, size.Height, image);
                                // The cropped result replaces the kept picture, so after the loop
                                // images holds the last crop; a failed crop's Data is stored as
                                // well, and the null checks below handle a null item.
                                images.Clear();
                                images.Add(cropResult.Data);
                                if (cropResult.State != ResultState.Success)
                                {
                                    // Log row columns are account id, failure code and message,
                                    // with empty first and third columns.
                                    p.WriteLog(new string[] { null, this._AccId.ToString(), null, cropResult.Fails[0].Code.ToString(), cropResult.Fails[0].Message });
                                }
                                p.SetValue(++index);
                            }
                        }
                        return ProgressState.Running;
                    }
                }
                , "上传图片");



            // Appends each stored local path to the recent-images file; the file must already
            // exist for ReadAllLines, and repeated paths are appended again.
            var recentRecordPath = AppConfig.GetRecentRecordPath(EForderType.Image);
            var list = new List<string>(File.ReadAllLines(recentRecordPath));
            foreach (var item in images)
            {
                if (item != null) {
                    if (item.Image != null)
                    {
                        list.Add(item.Image);
                    }
                }

            }
            File.WriteAllLines(recentRecordPath, list);
            // Creates the per-type entry on first use so the slot writes below always have a
            // target.
            if (!dicimage.ContainsKey(_IdeaContent.IdeaTypeInt))
            {
                dicimage[_IdeaContent.IdeaTypeInt] = new ImageItem();
            }
            ImageItem itemImage = dicimage[_IdeaContent.IdeaTypeInt];
            foreach (ImageSelectorItem item in images)
            {
                // Each slot stores the local path, the remote URL and the Image value, updates the
                // preview and tooltip, and mirrors the path and name into the per-type ImageItem.
                if (aRpURL == "1")
                {
                     
                    _IdeaContent.Image1Path = item?.Image;
                    _IdeaContent.Image1Url = item?.ImageUrl;
                    _IdeaContent.Image1 = item?.Image;

                    Image1.Source = item?.Image.LoadImageFile();
                    Image1.ToolTip = item?.ImageName;
                    itemImage.Image1 = item?.Image;
                    itemImage.Image1 = _IdeaContent.Image1Path;
                    itemImage.Image1Name = item?.ImageName;
                }
                else if (aRpURL == "2")
                {
                    // For types 108 and 111 this branch sets the same _IdeaContent fields and
                    // preview as the general branch below; its ImageItem path comes from
                    // item.Image rather than Image2Path, which holds the same value.
                    if ( _IdeaContent.IdeaTypeInt == 108||_IdeaContent.IdeaTypeInt == 111)
                    {
                      
                        _IdeaContent.Image2Path = item?.Image;
                        _IdeaContent.Image2Url = item?.ImageUrl;
                        _IdeaContent.Image2 = item?.Image;
                        Image2.Source = item?.Image.LoadImageFile();
                        Image2.ToolTip = item?.ImageName;

                        itemImage.Image2 = item?.Image;
                        itemImage.Image2 = item?.Image;
                        itemImage.Image2Name = item?.ImageName;
                        continue;
                    }

                    _IdeaContent.Image2Path = item?.Image;
                    _IdeaContent.Image2Url = item?.ImageUrl;
                    _IdeaContent.Image2 = item?.Image;
                    Image2.Source = item?.Image.LoadImageFile();
                    Image2.ToolTip = item?.ImageName;

                    itemImage.Image2 = item?.Image;
                    itemImage.Image2 = _IdeaContent.Image2Path;
                    itemImage.Image2Name = item?.ImageName;
                }
                else if (aRpURL == "3")
                {   
                    _IdeaContent.Image3Path = item?.Image;
                    _IdeaContent.Image3Url = item?.ImageUrl;
                    _IdeaContent.Image3 = item?.Image;
                    Image3.Source = item?.Image.LoadImageFile();
                    Image3.ToolTip = item?.ImageName;
                    itemImage.Image3 = _IdeaContent.Image3Path;
                    itemImage.Image3Name = item?.ImageName;
                    itemImage.Image3 = item?.Image;
                }
            }
        }

        /// <summary>
        /// 视频
        /// </summary>
        void ShowSelectVideo(bool aIsVertical, List<QuaveNor.Thumbnail.Size> aTypes)
        {
            // Opens the video selector for the current type; each returned video overwrites slot 1
            // and the video fields, so with several results the last one wins.
            ModuleVideoSelector module = new ModuleVideoSelector() { Width = 727, Height = 500 };
            module.SetAccounts(new List<long>() { _AccId }, aIsVertical, aTypes);
            module.SetTypeInt(_IdeaContent.IdeaTypeInt);
            // A cancelled dialog returns before any field or per-type entry is touched.
            if (ShellWindow.PopupShowDialog("视频搜索", module, Window.GetWindow(this)) == false) return;
            if (!dicimage.ContainsKey(_IdeaContent.IdeaTypeInt))
            {
                dicimage[_IdeaContent.IdeaTypeInt] = new ImageItem();
            }
            ImageItem itemImage = dicimage[_IdeaContent.IdeaTypeInt];
            foreach (VideoSelectorItem item in module.Result.Data)
            {
                // The preview and the poster use the thumbnail path, while Image1 takes the item's
                // Image value.
                Image1.Source = item.ThumbnailImagePath.LoadImageFile();
                Image1.ToolTip = item.VideoName;
                itemImage.Image1 = item.Image;
                itemImage.Image1 = item.ThumbnailImagePath;
                _IdeaContent.VideoUri = item.VideoUri;
                _IdeaContent.VideoID = item.VideoId;
                _IdeaContent.Poster = item.ThumbnailImagePath;
                _IdeaContent.Image1 = item.Image;

            }
        }
        #endregion

        #region
        /// <summary>
        /// Resets only the three preview sources; paths, URLs and the video fields in _IdeaContent
        /// keep their values.
        /// </summary>
        void ClearImages()
        {
            Image1.Source = null;
            Image2.Source = null;
            Image3.Source = null;
        }
        #endregion

        /// <summary>
        /// Shows the title panel for the listed 1xx types and hides it for 401 to 404; any other
        /// code, such as 103, 110 or 407 from the type lists, leaves the panel as it was.
        /// </summary>
        void SetTitleVisibility(int aIdeaTypeInt)
        {
            switch (aIdeaTypeInt)
            {
                case 101:
                case 105:
                case 106:
                case 107:
                    panel_title.Visibility = Visibility.Visible;
                    break;
                case 102:
                case 104:                    
                    panel_title.Visibility = Visibility.Visible;
                    
                    break;
                case 108:
                    panel_title.Visibility = Visibility.Visible;

                    break;
                case 109:
                    panel_title.Visibility = Visibility.Visible;

                    break;
                case 111:
                case 112:
                    panel_title.Visibility = Visibility.Visible;
                   
                    break;
                case 403:
                case 401:
                case 402:
                case 404:
                    panel_title.Visibility = Visibility.Collapsed;
                    break;
            }
        }

        

        #region IResultFilte

        /// <summary>
        /// Copies the listed properties into a new IdeaContent, so later assignments on the working
        /// copy do not change the caller's object; Image1Path to Image3Path, VideoUri and Poster
        /// are not copied.
        /// </summary>
        IdeaContent CloneIdeaContent(IdeaContent a)
        {
            var c = new IdeaContent()
            {
                Image1 = a.Image1,
                Image1Url = a.Image1Url,
                Image1Visiable = a.Image1Visiable,
                Image2 = a.Image2,
                Image2Url = a.Image2Url,
                Image2Visiable = a.Image2Visiable,
                Image3 = a.Image3,
                Image3Url = a.Image3Url,
                Image3Visiable = a.Image3Visiable,
                IdeaType = a.IdeaType,
                IdeaTitle = a.IdeaTitle,
                IdeaTypeInt = a.IdeaTypeInt,
                Name = a.Name,
                Brand = a.Brand,
                UserPortrait = a.UserPortrait,
                Url = a.Url,
                VideoID = a.VideoID,
                IsVerticalVideo = a.IsVerticalVideo,
                Key = a.Key,
                IsDepend=a.IsDepend,
                HalfTitle=a.HalfTitle,
                IdeaId=a.IdeaId,
                VideoText1=a.VideoText1,
                VideoText2=a.VideoText2,
                HorizontalCover=a.HorizontalCover,
                HorizontalCoverId=a.HorizontalCoverId,
                 Posterid=a.Posterid,
            };
            return c;
        }

        /// <summary>
        /// Returns GetValue's result, so this filter runs the same validation and filling as a
        /// direct GetValue call.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        /// <summary>
        /// GetValue returns its success or failure through this one instance on every call.
        /// </summary>
        Result<IdeaContent> _ReturnValue = new Result<IdeaContent>();
        public Result<IdeaContent> Result
        {
            get
            {
                return _ReturnValue;
            }
            private set
            {
                _ReturnValue = value;
            }
        }

        /// <summary>
        /// Copies the form into _IdeaContent and validates it in a fixed order: half title, video
        /// texts, title, media, lengths, then brand. It returns the first failure it finds; only a
        /// fully valid form sets the visibility flags and the type description.
        /// </summary>
        public Result<IdeaContent> GetValue()
        {
            
            _IdeaContent.Name = JwTextBox_Name.Text;
            var nameLen = Encoding.Default.GetByteCount(_IdeaContent.Name);
            // This local subject hides the field and is looked up again from the idea id on each
            // call.
            short subject=Prilarix.Baidu.Feed.Bll.BPlan.GetSubjectByIdeaId(_AccId,_IdeaContent.IdeaId);
           
            if (subject == 2 || subject == 3)
            {
                // The half title is stored only for subjects 2 and 3 and only when the type has a
                // half-title limit; otherwise the earlier value is kept.
                if (MaterialStyleHelper.GetHalfTitleLenLimit(_IdeaContent.IdeaTypeInt) != null)
                {
                    _IdeaContent.HalfTitle = JwTextBox_HalfTitle.Text;
                }
            }
            
            // The video texts and the title rule use the group box's selected key, while the media
            // checks below use _IdeaContent.IdeaTypeInt; the Selected handler keeps the two in
            // step.
            var ideaType=JwGroupBox_IdeaType.GetSelectedKey<int>();
            if ( ideaType== 111 || ideaType == 112)
            {
                _IdeaContent.VideoText1 = JwTextBox_VideoText1.Text;
                _IdeaContent.VideoText2 = JwTextBox_VideoText2.Text;
            }
            int title_byte = 0;
            string ideaTitle = "";
            // Types 401 to 404 carry no title, so the title stays empty and its byte count stays
            // 0.
            if (!(ideaType==401|| ideaType == 402|| ideaType == 404 || ideaType == 403))
            {
                if (ModuleIdeaTitle_Title.Visibility == Visibility.Visible)
                {
                    var res = ModuleIdeaTitle_Title.GetValue();
                    if (res.State != ResultState.Success)
                    {
                        return this.Result.Fail(res.Fails);
                    }
                    ideaTitle = res.Data;
                }
                
                 title_byte = Encoding.Default.GetByteCount(ideaTitle);


                // Only the first span from "%" through the next "}" is left out of the count; for
                // example "ab%xy}c" is measured as "abc", which is 3 bytes.
                var left=ideaTitle.IndexOf("%");
                var right = ideaTitle.IndexOf("}", left+1);
                if (left != -1 && right != -1)
                {
                    title_byte = Encoding.Default.GetByteCount(ideaTitle.Remove(left, right-left+1));
                }                
            }
            // The half-title byte count is always taken from the text box, even when the half
            // title was not stored above.
            string str_halfTitle = string.IsNullOrEmpty(JwTextBox_HalfTitle.Text) ? null : JwTextBox_HalfTitle.Text;
            int halfTitle_byte = string.IsNullOrEmpty(str_halfTitle) ? 0 : Encoding.Default.GetByteCount(str_halfTitle);
             


            // Video styles need Image2 and a video, and types 111 and 112 may also need a
            // horizontal cover; picture styles need Image1, and three-image styles also need
            // Image2 and Image3.
            if (MaterialStyleHelper.IsVideoStyle(_IdeaContent.IdeaTypeInt))
            {

                if (_IdeaContent.Image2 == null)
                {                    
                    return this.Result.Fail("创意图片不能为空.");
                }
                if (_IdeaContent.IdeaTypeInt == 111 || _IdeaContent.IdeaTypeInt == 112)
                {
                    // Either a loaded HorizontalCover id or a newly picked slot 3 path counts as
                    // having a cover.
                    if (_IdeaContent.HorizontalCover == null && _IdeaContent.Image3Path == null)
                    {
                        if(this._Type.VideoHCover && this.ftypes.Count==1 && this.ftypes[0]!= EidaeFtypes.横版封面.ToString())
                        return this.Result.Fail("请选择横板封面！");
                    }
                }

                // A video counts as chosen when VideoUri is set or VideoID is non-zero.
                if (string.IsNullOrEmpty(_IdeaContent.VideoUri))
                {
                    if (_IdeaContent.VideoID == null || _IdeaContent.VideoID == 0)
                        return this.Result.Fail("视频素材的创意样式必须选择视频素材.");
                }
            }
            else
            {
                if (_IdeaContent.Image1 == null)
                {
                    return this.Result.Fail("创意图片不能为空.");
                }
                if (MaterialStyleHelper.IsThreeStyle(_IdeaContent.IdeaTypeInt))
                {
                    if (_IdeaContent.Image2 == null)
                        return this.Result.Fail("图集样式的素材，选择的创意样式必须选择多张图片.");
                    if (_IdeaContent.Image3 == null)
                        return this.Result.Fail("图集样式的素材，选择的创意样式必须选择多张图片.");
                }
            }

            // A null or empty message from CheckLen means the name, title and half-title lengths
            // fit the type.
            string checkRes = MaterialStyleHelper.CheckLen(_IdeaContent.IdeaTypeInt, nameLen, title_byte, halfTitle_byte,0);
            if (!string.IsNullOrEmpty(checkRes))
            {
                return this.Result.Fail(checkRes);
            }


            // Brand fields are validated and stored only when the switch is on; when it is off,
            // IsDepend and the brand fields keep their earlier values.
            bool isCheckedBrand = MyJwButtonSwitch.IsChecked == true;
            if (isCheckedBrand)
            {
                _IdeaContent.IsDepend = true;
                string brand = this.ModuleBrand.GetBrand();
                string userPortrai = this.ModuleBrand.GetImage();
                int bytelen = Encoding.Default.GetByteCount(brand);
                // The limit is 1 to 11 bytes; on a double-byte code page, five Chinese characters
                // (10 bytes) pass and six (12 bytes) fail.
                if (bytelen <= 0 || bytelen > 11)
                {
                    return this.Result.Fail("链接名称,不能超过11个中文字符.");
                }
                _IdeaContent.Brand = brand;

                if (string.IsNullOrEmpty(userPortrai))
                {
                    return this.Result.Fail("链接图标不能为空.");
                }

                _IdeaContent.Url = this.JwComboBox_clickMonitorUrl.Text;

                _IdeaContent.Brand = brand;
                _IdeaContent.UserPortrait = userPortrai;
            }

            // These flags are only ever set to true here, never reset.
            if (_IdeaContent.Image1 != null)
            {
                _IdeaContent.Image1Visiable = true;
            }
            if (_IdeaContent.Image2 != null)
            {
                _IdeaContent.Image2Visiable = true;
            }
            if (_IdeaContent.Image3 != null)
            {
                _IdeaContent.Image3Visiable = true;
            }
            // An empty title leaves any earlier IdeaTitle in place.
            if (!string.IsNullOrEmpty(ideaTitle))
            {
                _IdeaContent.IdeaTitle = ideaTitle;
            }
            // The readable type name is derived from the numeric type, so it always matches the
            // type that was validated.
            _IdeaContent.IdeaType = (BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.Idea, _IdeaContent.IdeaTypeInt));

            return this.Result.Success(_IdeaContent);
        }

        /// <summary>
        /// Loads an existing creative: it clones the value, fills the text fields and the type
        /// selection, and then resolves the stored image and video references into local files for
        /// the previews. Which of the video or picture branches runs depends on whether the
        /// creative has a video id.
        /// </summary>
        public void SetValue(IdeaContent value)
        {
            if (value == null) return;
            // The clone becomes the working copy, so the caller's object is not edited in place.
            _IdeaContent = CloneIdeaContent(value);
            short subject = Prilarix.Baidu.Feed.Bll.BPlan.GetSubjectByIdeaId(_AccId, value.IdeaId);
            if (subject == 2 || subject == 3)
            {
                if (MaterialStyleHelper.GetHalfTitleLenLimit(_IdeaContent.IdeaTypeInt) != null)
                {
                    panel_HalfTitle.Visibility = Visibility.Visible;
                    JwTextBox_HalfTitle.Text = _IdeaContent.HalfTitle;
                }
            }
            // A type with no title limit sets the counter total to 0.
            this.ModuleIdeaTitle_Title.JwLabelCount_NameCount.Total = MaterialStyleHelper.GetTitleLenLimit(_IdeaContent.IdeaTypeInt)?.Max??0;
            this.ModuleIdeaTitle_Title.SetValue(_IdeaContent.IdeaTitle);

            JwTextBox_Name.Text = _IdeaContent.Name;

            JwGroupBox_IdeaType.SetSelectedByKey<int>(_IdeaContent.IdeaTypeInt);


            SetTitleVisibility(_IdeaContent.IdeaTypeInt);

            // For subject 3, a page for this idea is also opened through ShellPage.
            if (subject == 3)
            {
                ShellPage.OpenUrl(_AccId, new List<long>() { value.IdeaId });
            }
            // Video branch: looks up the material by video id to find the playable file, then
            // resolves the Image2 and cover references; a null lookup result skips the whole
            // branch, including the Image1 preview.
            if (_IdeaContent.VideoID != null && _IdeaContent.VideoID != 0)
            {
                List<KeyValueItem> videoList = AionHelper.GetMaterialByNikeName(_AccId, _IdeaContent.VideoID);

                if (videoList != null)
                {
                    this.JwButton_Img1Select.Content = "视频搜索";
                    // With an empty lookup list the id stays empty and the video query gets the 0L
                    // fallback from MyConvert.ToLong.
                    string id = "";
                    if (videoList.Count != 0)
                    {
                        id = AionHelper.GetExtdataId(_AccId, videoList[0].Value.ToString());
                    }
                    ReturnArray<VideoFileInfo> data = QuaveNor.Baidu.Feed.Video.VideoList(_AccId, EGetMaterialColumnType.Id, new List<object>() { MyConvert.ToLong(id, 0L) });
                    // VideoUri is set only when the query returns a file; the clone does not carry
                    // VideoUri over.
                    if (data.Datas.Length != 0)
                    {
                        _IdeaContent.VideoUri = data.Datas[0].FullFile;
                    }
                    if (!string.IsNullOrEmpty(_IdeaContent.Image2))
                    {
                        var pathImage = QuaveNor.Baidu.Feed.Image.ImageListFile(_AccId, new string[] { _IdeaContent.Image2 }
                        ).Datas.Select(x => x.FullFile).ToArray();
                        if (pathImage.Length > 0)
                        {
                            Image2.Source = pathImage[0].LoadImageFile();
                        }

                    }

                    if (_IdeaContent.IdeaTypeInt == 111 || _IdeaContent.IdeaTypeInt == 112)
                    {                 

                        //返回所选创意绑定的小视频ftypes参数 
                        var arrFtypes = Bll.BIdea.SelectFtypes(this._AccId, this._IdeaContent.IdeaId);

                        // A stored ftypes list containing 4 hides the cover slot, and no list at
                        // all shows it; a list without 4 leaves the slot as SetTest or the
                        // constructor set it.
                        if (arrFtypes != null)
                        {
                            foreach (var item in arrFtypes)
                            {
                                if (item == 4)
                                {
                                    this.panel_Img3.Visibility = Visibility.Collapsed;
                                    break;
                                }

                            }
                        }
                        else
                        {
                            panel_Img3.Visibility = Visibility.Visible;
                        }

                        if (string.IsNullOrWhiteSpace(_IdeaContent.HorizontalCover) == false )
                        {
                           var pathImage = QuaveNor.Baidu.Feed.Image.ImageListFile(_AccId, new string[] { _IdeaContent.HorizontalCover }
                                ).Datas.Select(x => x.FullFile).ToArray();

                            if (pathImage.Length> 0)
                            {
                                Image3.Source = pathImage[0].LoadImageFile();
                            }
                            
                        }
                    }
                    // Image1 is loaded directly as a path here, unlike the picture branch, which
                    // resolves it through ImageListFile first.
                    Image1.Source = _IdeaContent.Image1.LoadImageFile();
                    panel_Img2.Visibility = Visibility.Visible;
                }
            }
            else
            {
                // Picture branch: each stored Image value is resolved through ImageListFile and
                // replaced by the first returned local file path, so GetValue later returns paths
                // rather than the original values.
                if (_IdeaContent.Image1 != null)
                {
                    var pathImage = QuaveNor.Baidu.Feed.Image.ImageListFile(_AccId, new string[] { _IdeaContent.Image1 }
                    ).Datas.Select(x => x.FullFile).ToArray();
                    _IdeaContent.Image1 = pathImage[0];

                    Image1.Source = _IdeaContent.Image1.LoadImageFile();

                    panel_Img1.Visibility = Visibility.Visible;

                }
                if (_IdeaContent.Image2 != null)
                {
                    var pathImage = QuaveNor.Baidu.Feed.Image.ImageListFile(_AccId, new string[] { _IdeaContent.Image2 }
                    ).Datas.Select(x => x.FullFile).ToArray();
                    _IdeaContent.Image2 = pathImage[0];

                    Image2.Source = _IdeaContent.Image2.LoadImageFile();

                    panel_Img2.Visibility = Visibility.Visible;

                }
                if (_IdeaContent.Image3 != null)
                {
                    var pathImage = QuaveNor.Baidu.Feed.Image.ImageListFile(_AccId, new string[] { _IdeaContent.Image3 }
                    ).Datas.Select(x => x.FullFile).ToArray();
                    _IdeaContent.Image3 = pathImage[0];

                    Image3.Source = _IdeaContent.Image3.LoadImageFile();

                    panel_Img3.Visibility = Visibility.Visible;

                }
            }

            // Setting the switch fires its Checked or Unchecked handler when the value changes,
            // which shows or hides the brand panel to match.
            this.MyJwButtonSwitch.IsChecked = _IdeaContent.IsDepend;

            if (_IdeaContent.IsDepend)
            {
                this.ModuleBrand.SetSource(_IdeaContent.Brand, _IdeaContent.UserPortrait);
                this.JwComboBox_clickMonitorUrl.Text = _IdeaContent.Url;
            }
        }
        #endregion

        /// <summary>
        /// Rebuilds the creative type list for the delivery mode and current subject, then
        /// reselects the type that was selected before. Under delivery 1, a selected 105 becomes
        /// 106 and a selected 101 becomes 107.
        /// </summary>
        public void SetDelivery(int delivery)
        {
            this.delivery = delivery;            
            // The selection is read before ItemsText replaces the list, so it reflects the old
            // list.
            int ideaType=JwGroupBox_IdeaType.GetSelectedKey<int>();
            if (this.delivery == 1)
            {
                // Uses the subject field, so SetSubject must run first for the subject to be taken
                // into account.
                if (this.subject == 2 || this.subject == 3)
                {
                    this.JwGroupBox_IdeaType.ItemsText = "407,108,111,110,109,105,403,404";
                    if (ideaType == 105) ideaType = 106;
                }
                else
                {
                    this.JwGroupBox_IdeaType.ItemsText = "407,108,111,110,109,103,101,403,404";
                    if (ideaType == 101) ideaType = 107;
                }
            }
            else
            {
                // For delivery other than 1, these lists are the same as the ones SetSubject
                // installs.
                this.JwGroupBox_IdeaType.ItemsText = (this.subject == 2 || this.subject == 3) ? "101,106,108,111,109,105,403,404" : "101,107,108,111,109,103,101,403,404";
            }

            this.JwGroupBox_IdeaType.SetSelectedByKey(ideaType);

        }

        /// <summary>
        /// Installs the type list for the subject and sets a default type in _IdeaContent (105 for
        /// subjects 2 and 3, 101 otherwise). It shows the half-title panel only for subjects 2 and
        /// 3, and it does not change the group box's selected key.
        /// </summary>
        public void SetSubject(int subject)
        {
            this.subject = subject;

            if (subject == 2 || subject == 3)
            {
                this.JwGroupBox_IdeaType.ItemsText = "101,106,108,111,109,105,403,404";
                this._IdeaContent.IdeaTypeInt = 105;
                this.panel_HalfTitle.Visibility = Visibility.Visible;
            }
            else
            {
                this.JwGroupBox_IdeaType.ItemsText = "101,107,108,111,109,103,101,403,404";
                this._IdeaContent.IdeaTypeInt = 101;
                this.panel_HalfTitle.Visibility = Visibility.Collapsed;
            }
        }
    }
}
