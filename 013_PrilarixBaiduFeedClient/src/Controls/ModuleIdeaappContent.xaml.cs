/*
 * Hosts the editor for one creative ("idea") in a popup: the user picks a style code, attaches
 * images or a video, fills in the name, title, summary and optional brand, and gets back an
 * IdeaContent. Picking a style in JwGroupBox_Style runs JwGroupBox_Kind_Selected, which resets the
 * image state and calls SetDesc to show the panels for that style. The select buttons and preview
 * images all go to ImgSelect_Click, which opens either the image selector (SelectImg, with
 * crop-and-download through _GetImagebyNet) or the video selector (ImgSelectVideo), and writes the
 * choice into h_IdeaContent. GetValue checks the working copy per style and returns it. SetValue
 * loads an existing creative and locks the style. SetAccount must run before any image is picked,
 * because SelectImg reads the first account id.
 */
using Prilarix.Baidu.Feed.Client.Common;
using Prilarix.Common;
using Prilarix.Control;
using QuaveNor;
using QuaveNor.Feed.Baidu;
using QuaveNor.Feed.Baidu.Model;
using QuaveNor.Thumbnail;
using QuaveNor.Ellanix;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Shapes;
using Size = QuaveNor.Thumbnail.Size;
using StringHelper = Prilarix.Baidu.Feed.Client.Common.StringHelper;
using ImageInfo = QuaveNor.Baidu.Feed.Model.ImageInfo;
using ImageCropEdit = QuaveNor.Baidu.Feed.Model.ImageCropEdit;
using Config = QuaveNor.Config;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// Prilarix.Baidu.Feed.Client.Controls.ModuleIdeaappContent.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleIdeaappContent : UserControlPopup, IResultFilter<IdeaContent>

    {
        /// <summary>
        /// Selections kept per style code; SelectImg, ImgSelectVideo and SetValue create or
        /// overwrite the entry for the current IdeaTypeInt on demand.
        /// </summary>
        private Dictionary<int, ImageItem> ImageDic = new Dictionary<int, ImageItem>();
        public ModuleIdeaappContent()
        {
            // The panel visibilities set next match the layout SetDesc gives style 105, which is
            // the default style assigned at the end of the constructor. The style group stays
            // hidden until SetAccount shows it.
            this.InitializeComponent();
            this.JwGroupBox_Style.Visibility = Visibility.Collapsed;
            this.panel_Img2.Visibility = Visibility.Collapsed;
            this.panel_Img3.Visibility = Visibility.Collapsed;
            this.panel_title.Visibility = Visibility.Visible;
            this.JwButton_Img1Select.Click += ImgSelect_Click;
            this.JwButton_Img2Select.Click += ImgSelect_Click;
            this.JwButton_Img3Select.Click += ImgSelect_Click;

            // Clicking a preview image calls the handler with that slot's button as sender,
            // because ImgSelect_Click reads the slot name from the sender's Tag. The event args
            // are passed as null since the handler never reads them.
            Image1.MouseDown += (a, b) => { ImgSelect_Click(JwButton_Img1Select, null); };

            Image2.MouseDown += (a, b) => { ImgSelect_Click(JwButton_Img2Select, null); };
            Image3.MouseDown += (a, b) => { ImgSelect_Click(JwButton_Img3Select, null); };

            this.JwGroupBox_Style.Selected += JwGroupBox_Kind_Selected;

            // The brand panel follows the switch, and GetValue reads brand data only while the
            // switch is checked.
            this.MyJwButtonSwitch.Checked += (a, b) => { Panel_DependBrand.Visibility = Visibility.Visible; };
            this.MyJwButtonSwitch.Unchecked += (a, b) => { Panel_DependBrand.Visibility = Visibility.Collapsed; };
            JwTextBox_Name.TextChanged += (a, b) =>
             {
                 // The counter shows bytes in Encoding.Default after special characters are
                 // replaced, the same measure GetValue uses for its length limits, so the live
                 // count and the validation agree.
                 JwLabelCount_Name.Number = Encoding.Default.GetByteCount(StringHelper.ReplaceSpecialChar(JwTextBox_Name.Text));
             };

            this.JwTextBox_HalfTitle.TextChanged += (a, b) =>
            {
                JwLabelCount_HalfTitle.Number = Encoding.Default.GetByteCount(StringHelper.ReplaceSpecialChar(JwTextBox_HalfTitle.Text));
            };

            this.h_IdeaContent.IdeaTypeInt = 105;
        }




        /// <summary>
        /// Zero means the style may be changed freely. SetValue stores the loaded style here, and
        /// from then on JwGroupBox_Kind_Selected puts the selection back to that style.
        /// </summary>
        private int UpdateModeType = 0;
        /// <summary>
        /// Working copy that every handler writes into and GetValue returns. SetValue replaces it
        /// with a copy, so the caller's object is not edited in place.
        /// </summary>
        private IdeaContent h_IdeaContent = new IdeaContent();
        private long _username;
        private List<long> _accountIds = new List<long>();
        /// <summary>
        /// 验证名称的方法，返回是否可用
        /// </summary>
        public Func<string, bool> CheckName;




        /// <summary>
        /// Runs on every selection in the style group. A null key (nothing selected) is ignored.
        /// </summary>
        private void JwGroupBox_Kind_Selected(KeyValueItem obj)
        {


            object key = JwGroupBox_Style.GetSelectedKey();
            if (key == null)
            {
                return;
            }
            int ideatypeint = System.Convert.ToInt32(key);

            // In edit mode, a different selection is put back to the loaded style and nothing else
            // runs. Reselecting the same style also returns early, so the previews are not
            // cleared.
            if (UpdateModeType != 0)
            {

                if (ideatypeint != UpdateModeType)
                {
                    JwGroupBox_Style.SetSelectedByKey(UpdateModeType);
                }

                return;
            }
            // Previews are blanked on every style pick. The stored image fields are cleared only
            // when the style really changes. For example, going from 105 to 104 wipes all three
            // slots, while picking 105 again while on 105 keeps the paths but still empties the
            // previews.
            ClearImage();
            if (ideatypeint != h_IdeaContent.IdeaTypeInt)
            {
                h_IdeaContent.Image1 = h_IdeaContent.Image1Path = h_IdeaContent.Image1Url = null;
                h_IdeaContent.Image2 = h_IdeaContent.Image2Path = h_IdeaContent.Image2Url = null;
                h_IdeaContent.Image3 = h_IdeaContent.Image3Path = h_IdeaContent.Image3Url = null;
                h_IdeaContent.Image1Visiable = h_IdeaContent.Image2Visiable = h_IdeaContent.Image3Visiable = false;
            }
            // The new code is stored after the comparison above. Storing it first would make the
            // comparison always equal, and images from the old style would carry over.
            h_IdeaContent.IdeaTypeInt = ideatypeint;

            SetDesc(ideatypeint);
            // Captions are reset first, so leaving a video style drops its "select video"
            // captions.
            JwButton_Img1Select.Content = "选择图片";
            JwButton_Img2Select.Content = "选择图片";
            if (ideatypeint == 404 || ideatypeint == 403)
            {//单图贴片，双图、全屏文字
                panel_HalfTitle.Visibility = Visibility.Collapsed;
            }


            // In the six video styles, slot 1 picks a video and slot 2 picks an optional cover,
            // and the summary panel is hidden. Every other code shows the summary panel.
            if (ideatypeint == 111 || ideatypeint == 112 || ideatypeint == 405 || ideatypeint == 406 || ideatypeint == 108 || ideatypeint == 109)
            {
                panel_HalfTitle.Visibility = Visibility.Collapsed;

                JwButton_Img2Select.Content = "选择封面(选填)";
                JwButton_Img1Select.Content = "选择视频";

            }
            else
            {
                panel_HalfTitle.Visibility = Visibility.Visible;
            }
        }



        /// <summary>
        /// Tag is expected to be "Image1", "Image2" or "Image3". The flags below choose between the
        /// image and video selectors and shape the size list. For example, Image1 under style 109
        /// gives video = true, so the video selector opens with isAuto true. Image2 under 109 gives
        /// a normal image pick for the cover.
        /// </summary>
        private void ImgSelect_Click(object sender, RoutedEventArgs e)
        {
            JwButton jb = (JwButton)sender;
            string flag = jb.Tag.ToString();
            bool isSelectImg = true;
            bool getmorepic = false;
            bool video = false;
            // The multi-picture size option applies only to slot 3 of styles 111, 112, 405 and
            // 406.
            if (flag == "Image3")
            {
                if (h_IdeaContent.IdeaTypeInt == 111 || h_IdeaContent.IdeaTypeInt == 112 || h_IdeaContent.IdeaTypeInt == 405 || h_IdeaContent.IdeaTypeInt == 406)
                {
                    getmorepic = true;
                }
            }
            if (flag == "Image1")
            {
                if (h_IdeaContent.IdeaTypeInt == 111 || h_IdeaContent.IdeaTypeInt == 112 || h_IdeaContent.IdeaTypeInt == 405 || h_IdeaContent.IdeaTypeInt == 406 || h_IdeaContent.IdeaTypeInt == 108 || h_IdeaContent.IdeaTypeInt == 109)
                {
                    isSelectImg = false;
                    video = true;

                }
            }
            // The size list comes from the helper based on style and flags. SelectImg uses its
            // first entry as the crop and filter size.
            List<Size> sizes = MaterialStyleHelper.GetMaterialSize(h_IdeaContent.IdeaTypeInt, 0, video, getmorepic, true);
            if (isSelectImg)
            {
                SelectImg(((FrameworkElement)sender).Tag.ToString(), sizes, getmorepic);
            }
            else
            {
                ImgSelectVideo(h_IdeaContent.IdeaTypeInt == 109);
            }

        }
        /// <summary>
        /// Picks images for one slot (flag), has those larger than the target size cropped online
        /// and downloaded, and writes the result into the working copy, the preview and the
        /// per-style dictionary entry.
        /// </summary>
        private void SelectImg(string flag, List<Size> sizes, bool Is2Image)
        {
            ModuleImageSelector imageSelector = new ModuleImageSelector() { Width = 727, Height = 500 };
            imageSelector.SetAccounts(_accountIds, sizes);
            // Needs at least one account from SetAccount. The first account id is used for the
            // online crop and the log entries.
            long accid = _accountIds[0];
            // The second argument is 1 when the multi-picture option is on, otherwise 0.
            imageSelector.SetImageSize(h_IdeaContent.IdeaTypeInt, Is2Image ? 1 : 0);

            imageSelector.JwTabControlItem_Recommended.Visibility = Visibility.Collapsed;


            // Cancelling the dialog, or a null result list, leaves every slot unchanged.
            if (!ShellWindow.PopupShowDialog(("选择图片"), imageSelector, Window.GetWindow(this)))
            {
                return;
            }

            List<ImageSelectorItem> imageItem = imageSelector.Result.Data;

            if (imageItem == null)
            {
                return;
            }

            // The dictionary entry is created before the download step, so the slot loop below can
            // read it without a key check.
            if (!ImageDic.ContainsKey(h_IdeaContent.IdeaTypeInt))
            {
                ImageDic[h_IdeaContent.IdeaTypeInt] = new ImageItem();
            }


            // Only images wider or taller than sizes[0] go to the crop-and-download step. For
            // example, with a 310×240 target, a 400×240 image is sent and a 310×240 one is not.
            // The run function replaces the list's contents with each downloaded copy, and logs
            // the first fail's code and message when a download fails.
            SelectedIndex.ForEach(() => { return new List<SelectedIndex<ImageSelectorItem>> { new SelectedIndex<ImageSelectorItem>(9, accid, imageItem.FindAll(c => c.Width > sizes[0].Width || c.Height > sizes[0].Height)) }; }, item =>
                         {
                             var ImgProg = new Prilarix.Common.Progress()
                             {
                                 StartRunFunction = (pr, parent) =>
                                 {
                                     int index = 0;

                                     foreach (ImageSelectorItem selectedImage in item.keys)
                                     {
                                         var getPic = _GetImagebyNet(accid, sizes[0].Width, sizes[0].Height, selectedImage);

                                         imageItem.Clear();
                                         imageItem.Add(getPic.Data);

                                         if (getPic.State != ResultState.Success)
                                         {
                                             pr.WriteLog(null, accid.ToString(), null, getPic.Fails[0].Code.ToString(), getPic.Fails[0].Message);
                                         }
                                         // Progress advances by one per processed image, whether
                                         // or not it succeeded.
                                         pr.SetValue(++index);
                                     }
                                     return ProgressState.Success;
                                 }
                             };
                             return ImgProg;
                         }, "正在下载图片");




            ImageItem ctype = ImageDic[h_IdeaContent.IdeaTypeInt];
            // Each item writes the same slot, so with several items the last one stays. A null
            // item stops the loop and leaves the slots already written as they are.
            foreach (ImageSelectorItem itsm in imageItem)
            {
                if (itsm == null)
                {
                    return;
                }

                if (flag == "Image1")
                {
                    // Path and Image both hold the local file used for the preview, and Url keeps
                    // the remote address. GetValue checks the Path fields.
                    h_IdeaContent.Image1Path = itsm.Image;
                    h_IdeaContent.Image1Url = itsm.ImageUrl;
                    h_IdeaContent.Image1 = itsm.Image;
                    Image1.Source = ImgConvert.GetImageSourceByLocalPath(itsm.Image);
                    Image1.ToolTip = itsm.ImageName;
                    ctype.Image1 = itsm.Image;
                    ctype.Image1 = itsm.Image;
                    ctype.Image1Name = itsm.ImageName;
                }

                else if (flag == "Image2")
                {
                    if (h_IdeaContent.IdeaTypeInt == 109 || h_IdeaContent.IdeaTypeInt == 112)
                    {
                        //视频时，必有封面图
                        h_IdeaContent.Image2Path = itsm.Image;
                        h_IdeaContent.Image2Url = itsm.ImageUrl;
                        h_IdeaContent.Image2 = itsm.Image;
                        Image2.Source = ImgConvert.GetImageSourceByLocalPath(itsm.Image);
                        Image2.ToolTip = itsm.ImageName;
                        ctype.Image2 = itsm.Image;
                        ctype.Image2 = itsm.Image;
                        ctype.Image2Name = itsm.ImageName;
                    }
                    else
                    {

                        h_IdeaContent.Image2Path = itsm.Image;
                        h_IdeaContent.Image2Url = itsm.ImageUrl;
                        h_IdeaContent.Image2 = itsm.Image;
                        Image2.Source = ImgConvert.GetImageSourceByLocalPath(itsm.Image);
                        Image2.ToolTip = itsm.ImageName;
                        ctype.Image2 = itsm.Image;
                        ctype.Image2 = itsm.Image;
                        ctype.Image2Name = itsm.ImageName;
                    }
                }
                else if (flag == "Image3")
                {

                    h_IdeaContent.Image3Path = itsm.Image;
                    h_IdeaContent.Image3Url = itsm.ImageUrl;
                    h_IdeaContent.Image3 = itsm.Image;
                    Image3.Source = ImgConvert.GetImageSourceByLocalPath(itsm.Image);
                    Image3.ToolTip = itsm.ImageName;
                    ctype.Image3 = itsm.Image;
                    ctype.Image3Name = itsm.ImageName;
                    ctype.Image3 = itsm.Image;

                }
            }

        }
        /// <summary>
        /// Asks the service to crop the remote image to width × height under a fresh GUID
        /// description, then downloads the returned URL into the material folder as GUID.ext. Fails
        /// with -19 when nothing arrives, or with the service's first fail code when the crop call
        /// reports fails.
        /// </summary>
        private Result<ImageSelectorItem> _GetImagebyNet(long accountId, int widht, int height, ImageSelectorItem pic)
        {


            ImageSelectorItem image = null;
            string getImagepath = null;

            string NewGuid = MyGuid.NewGuid();
            // The extension is the text after the last dot of the source URL. For example,
            // "x/a.b.jpg" gives "jpg", and a URL with no dot gives the whole URL.
            string Ext = pic.ImageUrl.Split('.')[pic.ImageUrl.Split('.').Length - 1];

            Return<ImageInfo> getPic = QuaveNor.Baidu.Feed.Image.Add(accountId, new ImageCropEdit() { SrcUrl = pic.ImageUrl, Width = widht, Height = height, Desc = NewGuid });

            if (getPic.Fails == null)
            {
                getImagepath = System.IO.Path.Combine(Config.GetDownMaterialFilePath(), NewGuid + '.' + Ext);
                var getimg_Download = MyRequest.GetDown(new Prilarix.Common.Progress("正在下载图片 :" + getPic.Data.Url), getPic.Data.Url, Encoding.UTF8, getImagepath, null);
                // The item is accepted when the download reports success, or when the target file
                // exists even though the reported state is not success.
                if (getimg_Download == ProgressState.Success || File.Exists(getImagepath))
                {
                    image = new ImageSelectorItem()
                    {
                        Height = getPic.Data.Height,
                        Width = getPic.Data.Width,
                        Image = getImagepath,
                        ImageName = getPic.Data.ImageName + '.' + Ext,
                        ImageUrl = getPic.Data.Url,
                        SourceType = 3,
                        Md5 = MyMD5.GetFileMD5(getImagepath)
                    };

                    return new Result<ImageSelectorItem>() { State = ResultState.Success, Data = image };
                }

                return new Result<ImageSelectorItem>().Fail(new ResultFail(-19, "未返回获取的图片"));
            }

            return new Result<ImageSelectorItem>().Fail(new ResultFail((int)getPic.Fails[0].Code, "获取在线图片失败"));
        }
        /// <summary>
        /// 视频选择器
        /// </summary>
        private void ImgSelectVideo(bool isAuto)
        {
            try
            {
                ModuleVideoSelector viedoSelect = new ModuleVideoSelector() { Width = 727, Height = 500 };
                viedoSelect.SetTypeInt(h_IdeaContent.IdeaTypeInt);//设置视频的限制条件
                viedoSelect.SetAccounts(_accountIds, isAuto, null);
                if (ShellWindow.PopupShowDialog(("选择视频"), viedoSelect, Window.GetWindow(this)))
                {

                    if (!ImageDic.ContainsKey(h_IdeaContent.IdeaTypeInt))
                    {
                        ImageDic[h_IdeaContent.IdeaTypeInt] = new ImageItem();
                    }
                    ImageItem ctype = ImageDic[h_IdeaContent.IdeaTypeInt];
                    // The preview and Poster show the video's thumbnail, while
                    // h_IdeaContent.Image1 takes the item's Image. No Path field is set here, so
                    // GetValue checks video styles through VideoUri instead. When several videos
                    // come back, the last one stays.
                    foreach (VideoSelectorItem videoItem in viedoSelect.Result.Data)
                    {
                        Image1.Source = ImgConvert.GetImageSourceByLocalPath(videoItem.ThumbnailImagePath);
                        Image1.ToolTip = videoItem.VideoName;
                        ctype.Image1 = videoItem.Image;
                        ctype.Image1 = videoItem.ThumbnailImagePath;
                        h_IdeaContent.VideoUri = videoItem.VideoUri;
                        h_IdeaContent.VideoID = videoItem.VideoId;
                        h_IdeaContent.Poster = videoItem.ThumbnailImagePath;
                        h_IdeaContent.Image1 = videoItem.Image;

                    }

                }
            }
            catch (Exception)
            {
                throw;
            }



        }

        #region 验证



        /// <summary>
        /// Shared result object that every GetValue outcome goes through.
        /// </summary>
        public Result<IdeaContent> Result { get; private set; } = new Result<IdeaContent>();


        /// <summary>
        /// The popup host's filter runs the full validation in GetValue.
        /// </summary>
        public override IResult ResultFilter()
        {
            return this.GetValue();
        }


        /// <summary>
        /// 获取模板内容的模型数据（含有数据验证，如果有问题，验证不通过）
        /// </summary>
        /// <returns></returns>
        public Result<IdeaContent> GetValue()
        {
            // The title is read only while its panel is visible. Otherwise NameStr stays empty, so
            // titleLen is 0, and IdeaTitle keeps its previous value further down.
            string NameStr = "";
            if (panel_title.Visibility == Visibility.Visible)
            {
                var title = ModuleIdeaTitle_Title.GetValue();
                if (title.State != ResultState.Success)
                {
                    return this.Result.Fail(title.Fails);
                }
                NameStr = StringHelper.ReplaceSpecialChar(title.Data);
            }


            // Name and summary are written to the working copy before validation, so a failed call
            // still leaves the edited text in h_IdeaContent.
            h_IdeaContent.Name = StringHelper.ReplaceSpecialChar(this.JwTextBox_Name.Text);


            this.h_IdeaContent.HalfTitle = StringHelper.ReplaceSpecialChar(this.JwTextBox_HalfTitle.Text);

            if (CheckName != null)
            {
                if (!CheckName(h_IdeaContent.Name))
                {
                    return this.Result.Fail("物料名称已存在，请重新输入");
                }
            }

            // Limits are in Encoding.Default bytes, not characters. Under a code page that stores
            // a Chinese character in two bytes, 18 such characters reach the 36 limit of style
            // 105.
            int titleLen = System.Text.Encoding.Default.GetByteCount(NameStr);
            int groupNameLen = System.Text.Encoding.Default.GetByteCount(h_IdeaContent.Name);
            int halfTitleLen = System.Text.Encoding.Default.GetByteCount(h_IdeaContent.HalfTitle);

            // Only the styles listed here are checked. Any other code reaches the brand step with
            // no image, name or length checks.
            switch (h_IdeaContent.IdeaTypeInt)
            {
                // Within each case the order decides which message the user sees: image and video
                // checks come first, then name, title and summary lengths.
                case 105://单大图
                    {
                        if (string.IsNullOrEmpty(h_IdeaContent.Image1Path))
                        {
                            return this.Result.Fail("必须选择图片");
                        }
                        if (groupNameLen <= 0 || groupNameLen > 100)
                        {
                            return this.Result.Fail("物料名称位数必须在1-100位之间");
                        }
                        if (titleLen <= 0 || titleLen > 36)
                        {
                            return this.Result.Fail("标题必须要在1到36个字符之间");
                        }
                        if (halfTitleLen <= 0 || halfTitleLen > 24)
                        {
                            return this.Result.Fail("摘要必须要在1到24个字符之间");
                        }
                    }

                    break;
                case 106://单大图(LP)
                    {
                        if (string.IsNullOrEmpty(h_IdeaContent.Image1Path))
                        {
                            return this.Result.Fail("必须选择图片");
                        }
                        if (groupNameLen <= 0 || groupNameLen > 100)
                        {
                            return this.Result.Fail("物料名称位数必须在1-100位之间");
                        }
                        if (titleLen <= 0 || titleLen > 60)
                        {
                            return this.Result.Fail("创意标题必须要在1到60个字符之间");
                        }
                        if (halfTitleLen <= 0 || halfTitleLen > 24)
                        {
                            return this.Result.Fail("摘要必须要在1到24个字符之间");
                        }
                    }
                    break;
                case 104://三小图
                    {
                        if (string.IsNullOrEmpty(h_IdeaContent.Image1Path))
                        {
                            return this.Result.Fail("必须选择图片");
                        }
                        if (string.IsNullOrEmpty(h_IdeaContent.Image2Path))
                        {
                            return this.Result.Fail("必须选择第二个视频封面图");
                        }
                        if (string.IsNullOrEmpty(h_IdeaContent.Image3Path))
                        {
                            return this.Result.Fail("必须选择第三个视频封面图");
                        }
                        if (groupNameLen <= 0 || groupNameLen > 100)
                        {
                            return this.Result.Fail("物料名称位数必须在1-100位之间");
                        }
                        if (titleLen <= 0 || titleLen > 60)
                        {
                            return this.Result.Fail("创意标题必须要在1到60个字符之间");
                        }
                        if (halfTitleLen <= 0 || halfTitleLen > 24)
                        {
                            return this.Result.Fail("摘要必须要在1到24个字符之间");
                        }
                    }

                    break;
                // Here slot 2 holds the cover picked through SelectImg, and VideoUri comes from
                // the video selector. The summary length is not checked for this style.
                case 109://视频
                    {
                        if (string.IsNullOrEmpty(h_IdeaContent.Image2Path))
                        {
                            return this.Result.Fail("必须选择图片");
                        }
                        if (string.IsNullOrEmpty(h_IdeaContent.VideoUri))
                        {
                            return this.Result.Fail("视频文件不能为空");
                        }
                        if (groupNameLen <= 0 || groupNameLen > 100)
                        {
                            return this.Result.Fail("物料名称位数必须在1-100位之间");
                        }
                        if (titleLen <= 0 || titleLen > 60)
                        {
                            return this.Result.Fail("创意标题必须要在1到60个字符之间");
                        }

                    }
                    break;
                case 112://小视频3图
                    {
                        if (string.IsNullOrEmpty(h_IdeaContent.Image2Path))
                        {
                            return this.Result.Fail("必须选择图片");
                        }
                        if (string.IsNullOrEmpty(h_IdeaContent.VideoUri))
                        {
                            return this.Result.Fail("视频文件不能为空");
                        }
                        if (groupNameLen <= 0 || groupNameLen > 100)
                        {
                            return this.Result.Fail("物料名称位数必须在1-100位之间");
                        }
                        if (titleLen <= 0 || titleLen > 60)
                        {
                            return this.Result.Fail("创意标题必须要在1到60个字符之间");
                        }
                    }
                    break;
                // These styles need only a video and a name. The title and cover are not checked.
                case 111:
                case 405:
                case 406:
                case 108:
                    {
                        if (string.IsNullOrEmpty(h_IdeaContent.VideoUri))
                        {
                            return this.Result.Fail("视频文件不能为空");
                        }
                        if (groupNameLen <= 0 || groupNameLen > 100)
                        {
                            return this.Result.Fail("物料名称位数必须在1-100位之间");
                        }
                    }
                    break;
                case 403:
                    {
                        if (string.IsNullOrEmpty(h_IdeaContent.Image1Path))
                        {
                            return this.Result.Fail("必须选择图片");
                        }
                        if (groupNameLen <= 0 || groupNameLen > 100)
                        {
                            return this.Result.Fail("物料名称位数必须在1-100位之间");
                        }

                    }
                    break;
                case 404:
                    {
                        if (string.IsNullOrEmpty(h_IdeaContent.Image1Path))
                        {
                            return this.Result.Fail("必须选择图片");
                        }
                        if (groupNameLen <= 0 || groupNameLen > 100)
                        {
                            return this.Result.Fail("物料名称位数必须在1-100位之间");
                        }

                    }
                    break;
            }






            // Brand length is counted in characters, unlike the byte limits above, so up to 11
            // Chinese characters pass.
            if (this.MyJwButtonSwitch.IsChecked == true)
            {
                h_IdeaContent.IsDepend = true;
                var Brand = this.ModuleBrand.GetBrand();
                var Image = this.ModuleBrand.GetImage();
                var brandLen = Brand.Length;
                if (brandLen <= 0 || brandLen > 11)
                {
                    return this.Result.Fail("品牌名字必须要在1-11个字符之间");
                }

                h_IdeaContent.Brand = Brand;
                if (string.IsNullOrEmpty(Image))
                {
                    return this.Result.Fail("品牌图片不能为空");
                }

                // The click-monitor URL is stored only when the brand switch is on.
                h_IdeaContent.Url = this.JwComboBox_clickMonitorUrl.Text;

                h_IdeaContent.Brand = Brand;
                h_IdeaContent.UserPortrait = Image;
            }




            // The visibility flags are only ever set to true here. They go back to false only when
            // JwGroupBox_Kind_Selected switches style.
            if (!string.IsNullOrEmpty(h_IdeaContent.Image1Path))
            {
                h_IdeaContent.Image1Visiable = true;
            }
            if (!string.IsNullOrEmpty(h_IdeaContent.Image2Path))
            {
                h_IdeaContent.Image2Visiable = true;
            }
            if (!string.IsNullOrEmpty(h_IdeaContent.Image3Path))
            {
                h_IdeaContent.Image3Visiable = true;
            }

            if (!string.IsNullOrEmpty(NameStr))
            {
                h_IdeaContent.IdeaTitle = NameStr;
            }

            // The style's display text is looked up from its code, so IdeaType always matches
            // IdeaTypeInt on success.
            h_IdeaContent.IdeaType = BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.AppCrea_Style, h_IdeaContent.IdeaTypeInt);

            return this.Result.Success(h_IdeaContent);



        }

        /// <summary>
        /// 方案创意的方法
        /// </summary>
        /// <param name="value"></param>
        public void SetValue(IdeaContent value)
        {
            // A null value leaves the editor as it is and keeps the style unlocked.
            if (value == null) { return; }

            this.h_IdeaContent = Copy(value);
            // The title counter's total is the style's title limit, or 0 when the helper has none.
            ModuleIdeaTitle_Title.JwLabelCount_NameCount.Total = MaterialStyleHelper.GetTitleLenLimit(h_IdeaContent.IdeaTypeInt)?.Max ?? 0;
            ModuleIdeaTitle_Title.SetValue(h_IdeaContent.IdeaTitle);
            this.JwTextBox_Name.Text = h_IdeaContent.Name;

            this.JwTextBox_HalfTitle.Text = h_IdeaContent.HalfTitle;


            // The style is selected before UpdateModeType is set. If the Selected event fires
            // during SetSelectedByKey on a fresh control, it runs with the lock still off and may
            // blank the previews, which is why the previews are reloaded further down.
            JwGroupBox_Style.SetSelectedByKey(h_IdeaContent.IdeaTypeInt);
            UpdateModeType = h_IdeaContent.IdeaTypeInt;

            SetDesc(h_IdeaContent.IdeaTypeInt);




            // For a stored video, the first entry returned for the video id becomes the slot 1
            // preview. It is replaced when Image1 is also set.
            if (h_IdeaContent.VideoID != null && h_IdeaContent.VideoID > 0)
            {
                List<KeyValueItem> videostr = ImgConvert.GetvideoPath(_username, h_IdeaContent.VideoID);
                if (videostr != null)
                {
                    Image1.Source = ImgConvert.GetImageSourceByLocalPath(videostr[0].Value.ToString());
                }

            }


            // The dictionary entry is built from the original value, including the name fields
            // that Copy does not carry.
            ImageDic[value.IdeaTypeInt] = new ImageItem()
            {
                Image1 = value.Image1,
                Image1Name = value.Image1Name,
                Image2 = value.Image2,
                Image2Name = value.Image2Name,
                Image3 = value.Image3,
                Image3Name = value.Image3Name,
                VideoUri = value.VideoUri,
            };
            if (h_IdeaContent.Image1 != null)
            {
                Image1.Source = ImgConvert.GetImageSourceByLocalPath(h_IdeaContent.Image1);
            }

            if (h_IdeaContent.Image2 != null)
            {
                Image2.Source = ImgConvert.GetImageSourceByLocalPath(h_IdeaContent.Image2); ;
            }

            if (h_IdeaContent.Image3 != null)
            {
                Image3.Source = ImgConvert.GetImageSourceByLocalPath(h_IdeaContent.Image3);
            }

            // Setting IsChecked raises the switch handlers, so the brand panel's visibility
            // follows the stored IsDepend.
            this.MyJwButtonSwitch.IsChecked = h_IdeaContent.IsDepend;
            if (h_IdeaContent.IsDepend)
            {
                this.ModuleBrand.SetSource(h_IdeaContent.Brand, h_IdeaContent.UserPortrait);
                this.JwComboBox_clickMonitorUrl.Text = h_IdeaContent.Url;
            }




        }



        /// <summary>
        /// Builds a field-by-field copy so the editor works on its own object. Only the properties
        /// listed are carried over, and reference fields point to the same objects.
        /// </summary>
        private IdeaContent Copy(IdeaContent value)
        {
            return new IdeaContent
            {
                Image1 = value.Image1,
                Image1Visiable = value.Image1Visiable,
                Image1Path = value.Image1Path,
                Image1Url = value.Image1Url,
                Image2 = value.Image2,
                Image2Visiable = value.Image2Visiable,
                Image2Path = value.Image2Path,
                Image2Url = value.Image2Url,
                Image3 = value.Image3,
                Image3Visiable = value.Image3Visiable,
                Image3Path = value.Image3Path,
                Image3Url = value.Image3Url,
                IdeaType = value.IdeaType,
                IdeaTitle = value.IdeaTitle,
                IdeaTypeInt = value.IdeaTypeInt,
                Name = value.Name,
                Brand = value.Brand,

                UserPortrait = value.UserPortrait,
                Url = value.Url,
                VideoID = value.VideoID,
                HorizontalCover = value.HorizontalCover,
                HorizontalCoverId = value.HorizontalCoverId,
                VideoText1 = value.VideoText1,
                VideoText2 = value.VideoText2,
                IsVerticalVideo = value.IsVerticalVideo,
                Key = value.Key,
                IsDepend = value.IsDepend,
                HalfTitle = value.HalfTitle,
                VideoUri = value.VideoUri,




            };

        }



        /// <summary>
        /// 创意组物料需要
        /// </summary>
        /// <param name="accountIds"></param>
        public void SetAccount(List<long> accountIds)
        {
            _accountIds.AddRange(accountIds);
            this.JwGroupBox_Style.Visibility = Visibility.Visible;
            if (accountIds != null && accountIds.Count > 0)
            {
                this.ModuleBrand.SetAccountId(accountIds);
            }

        }



        /// <summary>
        /// Only the previews are cleared. The stored paths in h_IdeaContent are left alone.
        /// </summary>
        private void ClearImage()
        {
            Image1.Source = null;
            Image2.Source = null;
            Image3.Source = null;
        }
        #endregion



        #region 界面提示

        /// <summary>
        /// The tip and the title control are reset on every call. Codes not listed, such as 111,
        /// 405 and 108, keep whatever panel visibility the previous style left.
        /// </summary>
        private void SetDesc(int typeInt)
        {
            this.JwTextBlock_PicTip.Visibility = Visibility.Collapsed;
            ModuleIdeaTitle_Title.Visibility = Visibility.Visible;
            switch (typeInt)
            {
                case 105:
                    this.panel_Img2.Visibility = Visibility.Collapsed;
                    this.panel_Img3.Visibility = Visibility.Collapsed;
                    this.panel_title.Visibility = Visibility.Visible;

                    break;  //单大图
                case 104:
                    this.panel_Img2.Visibility = Visibility.Visible;
                    this.panel_Img3.Visibility = Visibility.Visible;
                    this.panel_title.Visibility = Visibility.Visible;
                    this.JwTextBlock_PicTip.Visibility = Visibility.Visible;
                    this.JwTextBlock_PicTip.Text = "尺寸：310 * 240 最多可上传3张";
                    break;  //三小图
                case 106:
                    this.panel_Img2.Visibility = Visibility.Collapsed;
                    this.panel_Img3.Visibility = Visibility.Collapsed;
                    this.panel_title.Visibility = Visibility.Visible;
                    break;//单大图(Lp)
                case 109:
                    this.panel_title.Visibility = Visibility.Visible;
                    this.panel_Img2.Visibility = Visibility.Visible;
                    this.panel_Img3.Visibility = Visibility.Collapsed;
                    this.JwTextBlock_PicTip.Visibility = Visibility.Visible;
                    this.JwTextBlock_PicTip.Text = "视频：最大15s，大小不超过20M,";
                    break;    //视频
                // Style 112 shows all three image panels and no size tip, because the tip was
                // collapsed above.
                case 112:
                    this.panel_title.Visibility = Visibility.Visible;
                    this.panel_Img2.Visibility = Visibility.Visible;
                    this.panel_Img3.Visibility = Visibility.Visible;
                    break;
                // With the title panel collapsed, GetValue skips the title for this style and
                // leaves titleLen at 0, which these cases do not check.
                case 403:

                    this.panel_title.Visibility = Visibility.Collapsed;
                    this.panel_Img2.Visibility = Visibility.Collapsed;
                    this.panel_Img3.Visibility = Visibility.Collapsed;
                    break;
                case 404:

                    this.panel_title.Visibility = Visibility.Collapsed;
                    this.panel_Img2.Visibility = Visibility.Collapsed;
                    this.panel_Img3.Visibility = Visibility.Collapsed;
                    break;
                case 406:
                    {
                        this.panel_title.Visibility = Visibility.Collapsed;
                        // Only style 406 hides the title control itself. Every other call shows it
                        // again before the switch.
                        ModuleIdeaTitle_Title.Visibility = Visibility.Collapsed;
                        this.panel_Img2.Visibility = Visibility.Visible;
                        this.panel_Img3.Visibility = Visibility.Collapsed;
                    };



                    break;
            }
        }

        #endregion
    }
}
