/*
 * Builds a copy of one source idea for a target account and group, and shows the source title and
 * URL beside editable target fields. SetValue stores the source idea, then on a pool thread resets
 * the target fields and reads picture URLs and the video brief. PublishBegin queues HandleCopy,
 * which looks up an idea with the same title in the target group, stores its id in TarIdeaId and
 * sets the status images. GetValue reads the status stored in those images' Tags, and fails unless
 * both the title and URL states are Sucessed or Warn. It then copies the material, sending images
 * and video ids through MaterialStyleHelper with both account ids. SetValue must run before
 * GetValue, GetImage or CropImage, since they dereference the stored source idea.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Threading;
using QuaveNor;
using QuaveNor.Feed.Baidu.Model;
using QuaveNor.Baidu.Feed.Model;
using System.Windows.Controls;
using Prilarix.Control;
using Prilarix.Baidu.Feed.Client.Controls.Models;
using Prilarix.Baidu.Feed.Client.Common;
using QuaveNor.Thumbnail;
using Prilarix.Common;
using Prilarix.Data.V3;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using IdeaEdit = QuaveNor.Model.IdeaBfEdit;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// ModuleCopyIdea.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleCopyIdea : UserControlPopup, IResultFilter<IdeaEdit>
    {
        /// <summary>
        /// Source idea recorded by SetValue; GetValue, GetImage and CropImage read it without a
        /// null check, so SetValue has to come first.
        /// </summary>
        IdeaEdit copyedIdea = null;

        /// <summary>
        /// Raised after a confirmed landing-page edit with EMaterialType.Url, whether the dialog's
        /// URL checkbox was checked, and the chosen link key taken from the target URL Tag.
        /// </summary>
        public event Action<EMaterialType, bool, string> LinkChangedEvent;

        public event Action<EMaterialType, bool, string> zhlxEvent;


        #region 配置属性
        /// <summary>
        /// 用到了账户id
        /// 仅用与记录创意信息
        /// </summary>
        public long SourceAccountId
        {
            get; set;
        }

        /// <summary>
        /// 用到了推广组id
        /// </summary>
        public long SourceGroupId { get; set; }

        /// <summary>
        /// 用到名称
        /// 仅用与记录创意信息
        /// </summary>
        public long SourceIdeaId { get; set; }

        /// <summary>
        /// Filled from the source idea name in SetValue; HandleCopy searches the target group by
        /// this title, and SetCopyedPublisState copies it back into the target title text.
        /// </summary>
        public string SourceIdeaTitle { get; set; }

        string videoName;
        /// <summary>
        /// 用到名称
        /// 仅用与记录创意信息
        /// </summary>
        public string SourceVideoName
        {
            get { return videoName; }
            set
            {
                videoName = value;
            }
        }

        string url;
        /// <summary>
        /// 用到名称
        /// 仅用与记录创意信息
        /// </summary>
        private string SourceUrl
        {
            get { return url; }
            set
            {
                url = value;
            }
        }


        /// <summary>
        /// 用到了账户id
        /// 创意样式
        /// </summary>
        public int IdeaStyle { get; set; }

        #endregion



        #region 发布配置
        /// <summary>
        /// 用到了账户id
        /// </summary>
        public long TarAccountId { get; set; }

        /// <summary>
        /// 用到了推广组id
        /// </summary>
        public long TarGroupId { get; set; }

        /// <summary>
        /// 用到了推广组id
        /// </summary>
        public long TarPlanId { get; set; }

        /// <summary>
        /// Backing field that HandleCopy writes directly. A positive value means an idea with the
        /// source title already exists in the target group, and GetValue then returns success with
        /// no data.
        /// </summary>
        long tarideaId = 0;
        /// <summary>
        /// 用到了提交创意id
        /// </summary>
        public long TarIdeaId
        {
            get { return tarideaId; }
            set
            {
                tarideaId = value;
            }
        }

        /// <summary>
        /// 用到了提交logoid
        /// </summary>
        public long TarLogoId { get; set; }

        /// <summary>
        /// The three picture URL fields are filled from the first, second and third source pictures
        /// in SetValue; a picture that is missing leaves its field as it was.
        /// </summary>
        string pic1;
        /// <summary>
        /// 用到了pic1Url
        /// </summary>
        public string TarPic1Url
        {
            get { return pic1; }
            set
            {
                pic1 = value;
            }
        }


        string pic2;
        /// <summary>
        /// 用到了pic2Url
        /// </summary>
        public string TarPic2Url
        {
            get { return pic2; }
            set
            {
                pic2 = value;
            }
        }

        string pic3;
        /// <summary>
        /// 用到了pic3Url
        /// </summary>
        public string TarPic3Url
        {
            get { return pic3; }
            set
            {
                pic3 = value;
            }
        }

        string tarUrl;
        /// <summary>
        /// 用到了目标访问url
        /// </summary>
        public string TarUrl
        {
            get { return tarUrl; }
            set
            {
                tarUrl = value;
            }
        }
        #endregion

        #region 属性配置
        /// <summary>
        /// 是否发布
        /// </summary>
        public bool IsPublish { get; set; } = false;


        bool ischeckPublish = false;
        /// <summary>
        /// Mirrors JwCheckBox_Idea through JwCheckBox_CheckChanged; the constructor sets it to true
        /// before the checkbox is ever toggled.
        /// </summary>
        public bool IsPublishChecked
        {
            get
            {
                return ischeckPublish;
            }
            set
            {
                ischeckPublish = value;
            }
        }



        #endregion


        #region Result,IResult

        Result<IdeaEdit> result = new Result<IdeaEdit>();
        public Result<IdeaEdit> Result { get { return result; } private set { result = value; } }


        /// <summary>
        /// The popup host gets either the built idea or a failure message from GetValue.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        #endregion

        public ModuleCopyIdea() : base()
        {
            InitializeComponent();

            // Expanded and Collapsed share one handler, which reads IsExpanded to decide which way
            // to switch the child panel.
            this.Expander_Idea.Expanded += Expander_Idea_Expanded;
            this.Expander_Idea.Collapsed += Expander_Idea_Expanded;

            this.Expander_Idea.Expanded += Expander_Idea_Expanded1;
            this.Expander_Idea.Collapsed += Expander_Idea_Expanded1;

            JwButton_Edit_Idea.Click += JwButton_Edit_Title_Click;
            JwButton_Edit_Url.Click += JwButton_Edit_Url_Click;
            this.JwCheckBox_Idea.Unchecked += JwCheckBox_CheckChanged;
            this.JwCheckBox_Idea.Checked += JwCheckBox_CheckChanged;

            // Starts checked without reading the checkbox state; the value only follows the
            // checkbox after its first change.
            this.IsPublishChecked = true;
        }

        /// <summary>
        /// Opens a link editor seeded with the target URL Tag, which SetValue fills from the source
        /// URL, and a limit of 1024. If the dialog is confirmed, the value becomes the shown text
        /// and the key becomes the Tag.
        /// </summary>
        private void JwButton_Edit_Url_Click(object sender, RoutedEventArgs e)
        {
            ModuleLink module = new ModuleLink();
            module.SetValue(TarAccountId, JwTextBlock_Target_Url.Tag.ToString(), 1024, "");
            if (ShellWindow.PopupShowDialog("编辑落地页", module, Window.GetWindow(this)))
            {
                string content = module.GetValue().Data.Value;
                string contentId = module.GetValue().Data.Key;

                // An empty result marks the URL state Falied, but the text and Tag are still
                // replaced and the event still fires; GetValue then rejects the idea because the
                // URL Tag is Falied.
                if (string.IsNullOrEmpty(content))
                {
                    SetPublisState(Image_State_Url, ECopyLocalStatus.Falied, "目标地址不能为空");
                }

                JwTextBlock_Target_Url.Text = content;
                JwTextBlock_Target_Url.Tag = contentId;

                // Listeners receive the link key kept in Tag, not the displayed text.
                if (LinkChangedEvent != null)
                {
                    LinkChangedEvent(EMaterialType.Url, module.JwCheckBox_url.IsChecked == true, JwTextBlock_Target_Url.Tag.ToString());
                }
            }
        }

        private void JwCheckBox_CheckChanged(object sender, RoutedEventArgs e)
        {
            // A null IsChecked counts as unchecked.
            bool checkd = JwCheckBox_Idea.IsChecked.GetValueOrDefault() == true ? true : false;
            IsPublishChecked = checkd;
        }

        private void Expander_Idea_Expanded1(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// The edited title is written to both Text and Tag, so later reads of either see the same
        /// string.
        /// </summary>
        private void JwButton_Edit_Title_Click(object sender, RoutedEventArgs e)
        {
            var module = new ModuleIdeaTitle();
            module.SetValue(JwTextBlock_Target_IdeaTitle.Text);
            if (ShellWindow.PopupShowDialog("编辑创意标题", module, Window.GetWindow(this)))
            {
                string value = module.Result.Data;
                JwTextBlock_Target_IdeaTitle.Text = value;
                JwTextBlock_Target_IdeaTitle.Tag = value;
            }
        }

        /// <summary>
        /// Offers a single-choice search list built from GetTopIdeaTileOrderbyKouanDesc for the
        /// target account.
        /// </summary>
        private void JwButton_Select_Title_Click(object sender, RoutedEventArgs e)
        {
            var module = new ModuleSelectBox() { Width = 360, Height = 400 };
            module.SelectBox.Title = "选择创意标题";
            module.SelectBox.SetStyle = JwSelectBoxStyleTag.OnlyShowSearchBoxNoBox;
            module.SelectBox.ShowCount = true;
            module.SelectBox.ShowSearch = true;
            module.SelectBox.SelectionMode = SelectionMode.Single;
            module.SetItemsSource(Prilarix.SDKV3.Ellanix.Feed.XiaoluEntry.FeedService.XiaoluBaiduFeedRead.GetTopIdeaTileOrderbyKouanDesc(this.TarAccountId, null), true);
            if (ShellWindow.PopupShowDialog("选择创意标题", module, Window.GetWindow(this)))
            {
                var list = module.Result.Data;
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// The child panel is hidden while the expander is open and shown while it is closed.
        /// </summary>
        private void Expander_Idea_Expanded(object sender, RoutedEventArgs e)
        {
            if (Expander_Idea.IsExpanded)
            {
                StackPanel_IdeaChild.Visibility = Visibility.Collapsed;
            }
            else
            {
                StackPanel_IdeaChild.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Returns success with null Data when an existing target idea was found, so callers must
        /// accept a null idea. Otherwise it checks the status Tags, then builds a new IdeaEdit from
        /// the source idea and the target fields.
        /// </summary>
        public Result<IdeaEdit> GetValue()
        {
            if (TarIdeaId > 0)
            {
                //是发布的创意
                return Result.Success(null);
            }

            long packwordId = 0;
            string ideaTitleName = string.Empty;


            string erroMsg = string.Empty;
            //生成创意标题
            InvokeHelper.Invoke(() =>
            {
                // The title is cleaned with ReplaceSpecialChar. The controls are read inside
                // InvokeHelper.Invoke, and the results leave the lambda through captured locals.
                ideaTitleName = Prilarix.Baidu.Feed.Client.Common.StringHelper.ReplaceSpecialChar(JwTextBlock_Target_IdeaTitle.Text);
                // The Tag holds the ECopyLocalStatus that the private SetPublisState stored. It is
                // converted back through an int.
                var tag = (ECopyLocalStatus)MyConvert.ToInt(Image_State_IdeaTitle.Tag);

                // Only Sucessed or Warn pass. For example, a Tag of Falied or None yields an error
                // that names the title and appends the image tooltip.
                if (tag != ECopyLocalStatus.Sucessed && tag != ECopyLocalStatus.Warn)
                {
                    erroMsg = "创意标题" + ideaTitleName + "未准备好" + Image_State_IdeaTitle.ToolTip;
                    // Returning here leaves only the lambda; the outer method detects the failure
                    // through erroMsg.
                    return;
                }
                else
                {
                    //获取敲定的创意标题
                    packwordId = MyConvert.ToLong(JwTextBlock_Target_IdeaTitle.Tag);
                }

                //判断网址地址
                {
                    // The URL status is checked the same way, and only after the title has passed.
                    tag = (ECopyLocalStatus)MyConvert.ToInt(Image_State_Url.Tag);
                    if (tag != ECopyLocalStatus.Sucessed && tag != ECopyLocalStatus.Warn)
                    {
                        erroMsg = "网址 " + Image_State_Url.ToolTip;
                        return;
                    }
                }
            }, JwTextBlock_Target_IdeaTitle);

            if (!string.IsNullOrEmpty(erroMsg))
            {
                return Result.Fail(erroMsg);
            }

            // A null source Material gives a null copy, and the built idea then carries no
            // material.
            var sourceContent = CopyMaterialNoVideoInfo(copyedIdea.Material);

            InvokeHelper.Invoke(() =>
            {
                // The URL copied from the source is replaced by whatever the target URL text block
                // shows now.
                if (sourceContent != null)
                    sourceContent.Url = JwTextBlock_Target_Url.Text;
            });


            // Only the group id and cleaned title come from the target side; style, pause state,
            // type, ShowMt and page id are taken from the source idea.
            var idea = new IdeaEdit()
            {
                GroupId = TarGroupId,
                IdeaName = ideaTitleName,
                Materialstyle = copyedIdea.Materialstyle,
                Pause = copyedIdea.Pause,
                Material = sourceContent,
                IdeaType = copyedIdea.IdeaType,
                ShowMt = copyedIdea.ShowMt,
                Pageid=copyedIdea.Pageid,

            };

            return Result.Success(idea);
        }

        /// <summary>
        /// Only bid type 3 hides the URL panel; other values never show it again.
        /// </summary>
        public void SetBidType(int bidType)
        {
            if (bidType == 3)
            {
                DockPanel_Url.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Object types 2 and 3 hide the URL panel; any other value leaves it unchanged.
        /// </summary>
        public void SetObjType(int objType)
        {
            if (objType == 2 || objType == 3)
            {
                DockPanel_Url.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// 设置创意值
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(IdeaEdit data)
        {
            //记录原始创意
            copyedIdea = data;
            // Edit buttons stay hidden until PublishBegin turns them on.
            SetEdit(false);
            // With no material, the source is still recorded, but the labels, target Tags and
            // picture fields keep their earlier values.
            if (data.Material == null) return;

            JwTextBlock_Source_IdeaTitle.Text = data.IdeaName;
            JwTextBlock_Source_Url.Text = data.Material?.Url;

            SourceIdeaTitle = data.IdeaName;
            SourceUrl = data.Material?.Url;
            // Runs on a pool thread; control changes go through InvokeHelper, which first clears
            // the target fields and then seeds the title and URL Tags from the source.
            ThreadHelper.Pool(() =>
            {
                InvokeHelper.Invoke(() =>
                {
                    ClearTarget();
                    JwTextBlock_Target_IdeaTitle.Tag = data.IdeaName;
                    JwTextBlock_Target_Url.Tag = SourceUrl;
                }, this);

                // A null video id becomes 0 and skips the lookup; the brief is read from the
                // source account.
                long videoId = data.Material.Videoid.GetValueOrDefault();
                if (videoId > 0)
                {
                    SourceVideoName = Prilarix.SDKV3.Ellanix.Feed.XiaoluEntry.FeedService.XiaoluBaiduFeedRead.GetVideoBriefByVideoId(SourceAccountId, videoId);
                }
                // Up to three pictures are read; for example, two pictures set TarPic1Url and
                // TarPic2Url and leave TarPic3Url unchanged.
                if (data.Material.Pictures != null)
                {
                    if (data.Material.Pictures.Length >= 1)
                    {
                        TarPic1Url = data.Material.Pictures[0].Image;
                    }
                    if (data.Material.Pictures.Length >= 2)
                    {
                        TarPic2Url = data.Material.Pictures[1].Image;
                    }
                    if (data.Material.Pictures.Length >= 3)
                    {
                        TarPic3Url = data.Material.Pictures[2].Image;
                    }
                }

            }, "解析创意数据 ");

        }

        /// <summary>
        /// Copies the material field by field. Pictures, elements and the poster go through the
        /// crop helpers for the target account. The video id is copied as is, then replaced when
        /// the accounts differ and the lookup resolves it.
        /// </summary>
        private Material CopyMaterialNoVideoInfo(Material material)
        {
            if (material == null)
                return null;
            Material _material = new Material();
            _material.Title = material.Title;
            _material.Brand = material.Brand;
            _material.Subtitle = material.Subtitle;
            _material.UserPortrait = material.UserPortrait;
            _material.Pictures = DealPictures(material.Pictures);
            _material.PictureWidth = material.PictureWidth;
            _material.PictureHeight = material.PictureHeight;
            _material.Url = material.Url;
            _material.DownloadUrl = material.DownloadUrl;
            _material.VideoText1 = material.VideoText1;
            _material.VideoText2 = material.VideoText2;
            _material.NaUrl = material.NaUrl;
            _material.MonitorUrl = material.MonitorUrl;
            _material.ExposureUrl = material.ExposureUrl;
            _material.Elements = DealElements(material);
            _material.Videoid = material.Videoid;
            _material.Poster = GetImage(material.Poster);
            _material.Desc1 = material.Desc1;

            // For the same account, the original video id is kept.
            if (this.SourceAccountId != this.TarAccountId)
            {
                var info = GetNewVideoInfo(material.Videoid.ToString());
                if (info != null)
                {
                    _material.Videoid = info.VideoId;
                }

            }

            return _material;
        }

        /// <summary>
        /// 设置创意元素
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        private Elements CopyElementsByMaterial(Elements source)
        {
            // Each non-empty element array is mapped item by item, so lengths are kept. Null or
            // empty arrays stay null on the copy.
            Elements data = new Elements();
            if (source.SinglePic != null && source.SinglePic.Length > 0)
            {
                data.SinglePic = source.SinglePic
                .Select(a =>
                {
                    return CropImage(a);
                }).ToArray();
            }
            if (source.LargePic != null && source.LargePic.Length > 0)
            {
                data.LargePic = source.LargePic.Select((a) =>
                {
                    return CropImage(a);
                }).ToArray();
            }
            // Each package entry is a space-separated list of images, and each image is cropped.
            if (source.Package3Pic != null && source.Package3Pic.Length > 0)
            {
                data.Package3Pic = source.Package3Pic
                .Select((a) =>
                {
                    return DealPackage(a);
                }).ToArray();
            }
            // Video entries that cannot be parsed or resolved become empty strings rather than
            // being dropped, so the array length matches the source.
            if (source.HorizontalVideos != null && source.HorizontalVideos.Length > 0)
            {
                data.HorizontalVideos = source.HorizontalVideos.Select(a =>
                {
                    return HorizontalDealVideos(a);
                }).ToArray();
            }
            if (source.VerticalVideos != null && source.VerticalVideos.Length > 0)
            {
                data.VerticalVideos = source.VerticalVideos.Select(a =>
                {
                    return VerticalDealVideos(a);
                }).ToArray();
            }

            // Titles pass through FilterTitles. If none remain, a fixed single-entry title is
            // used, so the copy always has at least one title.
            data.Titles = Prilarix.SDKV3.Ellanix.Feed.XiaoluEntry.FeedService.XiaoluBaiduFeedRead.FilterTitles(source.Titles);
            if (data.Titles == null || data.Titles.Length == 0)
            {
                data.Titles = new string[1] { "高锰酸钾" };
            }
            return data;
        }

        /// <summary>
        /// Null elements stay null; otherwise a cropped copy is made.
        /// </summary>
        private Elements DealElements(Material material)
        {
            if (material.Elements == null)
            {
                return null;
            }
            return CopyElementsByMaterial(material.Elements);
        }

        /// <summary>
        /// Each entry is "videoID playSeconds". For example, "42 15" becomes "&lt;new id&gt; 15".
        /// Entries without exactly two parts, or whose video cannot be resolved, are dropped, so
        /// the result may be shorter than the input.
        /// </summary>
        private string[] LookVideos(string[] videos)
        {
            if (videos == null)
            {
                return null;
            }
            List<string> list = new List<string>();
            foreach (string video in videos)
            {
                //格式：videoID playSeconds

                string[] str = video.Split(' ');
                if (str != null && str.Length == 2)
                {
                    VideoSimpleInfo info = GetNewVideoInfo(str[0]);
                    if (info != null)
                    {
                        list.Add($"{info.VideoId} {str[1]}");
                    }
                }
            }
            return list.ToArray();
        }

        /// <summary>
        /// For example, "a b c" becomes the three cropped images joined by single spaces, so the
        /// count is kept.
        /// </summary>
        private string DealPackage(string package)
        {
            List<string> list = new List<string>();
            foreach (string image in package.Split(' '))
            {
                list.Add(CropImage(image));
            }
            return string.Join(" ", list);
        }

        /// <summary>
        /// Expects at least three space-separated fields. The first is replaced by the resolved
        /// URL, the second is the video id, and the third holds '|'-separated images. For example,
        /// "u 42 p1|p2" becomes "&lt;url&gt; &lt;new id&gt; &lt;crop p1&gt;|&lt;crop p2&gt;". Any
        /// fields after the third are dropped, and short input or an unknown video yields an empty
        /// string.
        /// </summary>
        private string HorizontalDealVideos(string video)
        {
            string[] str = video.Split(' ');
            if (str == null || str.Length < 3)
            {
                return string.Empty;
            }
            VideoSimpleInfo info = GetNewVideoInfo(str[1]);
            if (info == null)
            {
                return string.Empty;
            }
            List<string> images = new List<string>();
            foreach (string image in str[2].Split('|'))
            {
                images.Add(CropImage(image));
            }
            return string.Format("{0} {1} {2}", info.Url, info.VideoId, string.Join("|", images));
        }

        /// <summary>
        /// Same layout as the horizontal form, but the third field holds up to two ';'-separated
        /// image groups, each split on '|'. Any further groups are ignored.
        /// </summary>
        private string VerticalDealVideos(string video)
        {
            string[] str = video.Split(' ');
            if (str == null || str.Length < 3)
            {
                return string.Empty;
            }
            VideoSimpleInfo info = GetNewVideoInfo(str[1]);
            if (info == null)
            {
                return string.Empty;
            }
            // RemoveEmptyEntries drops empty groups, so ";c" is treated as a single first group
            // "c".
            string[] groups = str[2].Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
            List<string> firstImages = new List<string>();
            List<string> secondImages = new List<string>();
            if (groups.Length > 0)
            {
                foreach (string image in groups[0].Split('|'))
                {
                    firstImages.Add(CropImage(image));
                }
            }
            if (groups.Length > 1)
            {
                foreach (string image in groups[1].Split('|'))
                {
                    secondImages.Add(CropImage(image));
                }
            }
            // Example: groups "a|b" and "c" give "<url> <new id> a'|b';c'". The second group joins
            // with ';' after a non-empty first part, or with a space when the first part is empty.
            string firstText = firstImages.Count > 0 ? " " + string.Join("|", firstImages) : string.Empty;
            string separator = string.IsNullOrEmpty(firstText) ? " " : ";";
            string secondText = secondImages.Count > 0 ? separator + string.Join("|", secondImages) : string.Empty;
            return string.Format("{0} {1}{2}{3}", info.Url, info.VideoId, firstText, secondText);
        }

        /// <summary>
        /// Reads the stored video URL by id from the video table chosen for the source account. It
        /// returns null when no row exists; otherwise SmartCropVideo maps that URL from the source
        /// account to the target account.
        /// </summary>
        private VideoSimpleInfo GetNewVideoInfo(string videoId)
        {
            var command = BaiduFeed.Video.Select(BaiduFeed.Video.Url);
            command.WhereBuilder = (BaiduFeed.Video.VideoId == MyConvert.ToLong(videoId));
            var val = command.ExecuteScalar(DBKeyHelper.GetTableIndex(DBKeyHelper.ObjectType.Video, SourceAccountId));
            if (val == null)
            {
                return null;
            }

            return Prilarix.Baidu.Feed.Client.Common.MaterialStyleHelper.SmartCropVideo(SourceAccountId, TarAccountId, val.ToString());
        }

        /// <summary>
        /// The given PictureInfo objects are changed in place and reused in the new array, so the
        /// source idea's pictures also end up holding the cropped image values.
        /// </summary>
        private PictureInfo[] DealPictures(PictureInfo[] pictures)
        {
            if (pictures == null)
            {
                return null;
            }
            List<PictureInfo> pics = new List<PictureInfo>();
            foreach (var item in pictures)
            {
                item.Image = GetImage(item.Image);
                pics.Add(item);
            }
            return pics.ToArray();
        }

        /// <summary>
        /// Null or empty images return null. Otherwise the image is cropped using the source
        /// material style, with a null style treated as 0.
        /// </summary>
        public string GetImage(string image)
        {
            if (string.IsNullOrEmpty(image))
            {
                return null;
            }
            return MaterialStyleHelper.SmartCropImage(SourceAccountId, TarAccountId, image, (int)this.copyedIdea.Materialstyle.GetValueOrDefault());
        }

        /// <summary>
        /// Unlike GetImage, there is no empty check; every string is passed to SmartCropImage.
        /// </summary>
        private string CropImage(string image)
        {
            return MaterialStyleHelper.SmartCropImage(SourceAccountId, TarAccountId, image, (int)this.copyedIdea.Materialstyle.GetValueOrDefault());
        }

        /// <summary>
        /// Only URL links are applied, and only while the idea checkbox is checked. The text
        /// changes but the Tag keeps the earlier link key.
        /// </summary>
        public void SetLink(EMaterialType mType, string link)
        {
            if (mType == EMaterialType.Url)
            {
                if (JwCheckBox_Idea.IsChecked == true)
                {
                    JwTextBlock_Target_Url.Text = link;
                }
            }
        }

        /// <summary>
        /// Hidden rather than Collapsed, so the buttons keep their layout space while invisible.
        /// </summary>
        private void SetEdit(bool isCanEdit)
        {
            Visibility val;

            val = isCanEdit ? Visibility.Visible : Visibility.Hidden;

            //设置编辑按钮是否开放
            JwButton_Edit_Idea.Visibility = val;
            JwButton_Edit_Url.Visibility = val;
        }


        /// <summary>
        /// A positive id, meaning an existing idea was found, sets Warn with a fixed message;
        /// otherwise Sucessed. Both status images get the same state, and the target fields are
        /// reset to the source title and URL.
        /// </summary>
        private void SetCopyedPublisState(long ideaId)
        {
            ECopyLocalStatus state = ECopyLocalStatus.None;
            string msg = string.Empty;
            if (ideaId > 0)
            {
                state = ECopyLocalStatus.Warn;
                msg = "视频创意，无法自动复制，请手动添加";
            }
            else
            {
                state = ECopyLocalStatus.Sucessed;
            }
            JwTextBlock_Target_IdeaTitle.Text = SourceIdeaTitle;
            JwTextBlock_Target_Url.Text = SourceUrl;

            SetPublisState(Image_State_IdeaTitle, state, msg);

            SetPublisState(Image_State_Url, state, msg);
        }

        /// <summary>
        /// Updates the publish label. Sucessed and Warn set IsPublish, lock the checkbox and hide
        /// the edit buttons, and replace des with fixed text. Falied only turns the text red, and
        /// any other state clears it. The work is queued with BeginInvoke, so it may not have run
        /// when the call returns.
        /// </summary>
        public void SetPublisState(ECopyLocalStatus state, string des = "")
        {
            InvokeHelper.BeginInvoke(() =>
            {
                string value = string.Empty;
                Brush brush = new SolidColorBrush(Colors.Black);

                switch (state)
                {
                    case ECopyLocalStatus.Sucessed:
                        value = "已发布";
                        brush = new SolidColorBrush(Colors.Green);
                        this.IsPublish = true;
                        des = "已发布";
                        this.JwCheckBox_Idea.IsEnabled = false;
                        SetEdit(false);
                        break;
                    case ECopyLocalStatus.Warn:
                        this.IsPublish = true;
                        value = "视频创意";
                        brush = new SolidColorBrush(Colors.Black);
                        des = "创意需要作者登录状况";
                        this.JwCheckBox_Idea.IsEnabled = false;
                        SetEdit(false);
                        break;
                    case ECopyLocalStatus.Falied:
                        value = "发布失败";
                        brush = new SolidColorBrush(Colors.Red);
                        break;
                    default:

                        value = "";
                        break;
                }

                JwTextBlock_Publish_IdeaTitle.Foreground = brush;
                JwTextBlock_Publish_IdeaTitle.Text = value;
                JwTextBlock_Publish_IdeaTitle.Tag = state;
                JwTextBlock_Publish_IdeaTitle.ToolTip = des;
            }, JwTextBlock_Publish_IdeaTitle);

        }

        /// <summary>
        /// Sets a status image and stores the state in its Tag, which GetValue reads back. Sucessed
        /// replaces des with fixed text. None leaves the image source unchanged but still makes the
        /// image visible.
        /// </summary>
        private void SetPublisState(Image stateControl, ECopyLocalStatus state, string des = "")
        {
            InvokeHelper.BeginInvoke(() =>
             {
                 switch (state)
                 {
                     case ECopyLocalStatus.Sucessed:
                         des = "可发布";
                         stateControl.Source = ModuleCopy.ImageFinishBrush;
                         break;
                     case ECopyLocalStatus.Warn:
                         stateControl.Source = ModuleCopy.ImageWarnBrush;
                         break;
                     case ECopyLocalStatus.Falied:
                         stateControl.Source = ModuleCopy.ImageErroBrush;
                         break;
                     default:
                         break;
                 }

                 stateControl.Visibility = Visibility.Visible;
                 stateControl.Tag = state;
                 if (string.IsNullOrEmpty(des))
                 {
                     stateControl.ToolTip = null;
                 }
                 stateControl.ToolTip = des;
             }, stateControl);
        }

        #region 创意发布
        /// <summary>
        /// Shows the edit buttons, stores gId as TarPlanId, and queues HandleCopy on the thread
        /// pool.
        /// </summary>
        internal void PublishBegin(long gId)
        {
            SetEdit(true);
            TarPlanId = gId;

            ThreadPoolHelper.Work(HandleCopy, "处理素材发布 ");
        }

        /// <summary>
        /// Hides the status images but leaves their Tags, so GetValue still sees the last stored
        /// states.
        /// </summary>
        private void ClearTarget()
        {
            Image_State_IdeaTitle.Visibility = Visibility.Hidden;
            JwTextBlock_Publish_IdeaTitle.Text = "";
            JwTextBlock_Target_IdeaTitle.Text = "";

            Image_State_Url.Visibility = Visibility.Hidden;
            JwTextBlock_Target_Url.Text = "";
        }

        /// <summary>
        /// Searches the target account and group for an idea with the source title, and stores the
        /// resulting id before queuing the status update. A later GetValue therefore sees the id
        /// even if the UI has not refreshed yet.
        /// </summary>
        private void HandleCopy()
        {
            tarideaId = Prilarix.SDKV3.Ellanix.Feed.XiaoluEntry.FeedService.XiaoluBaiduFeedRead.ExsistTitle(
                TarAccountId,
                TarGroupId,
                SourceIdeaTitle
                );
            TarIdeaId = tarideaId;
            //写入创意发布状态
            InvokeHelper.BeginInvoke(() =>
            {
                SetCopyedPublisState(tarideaId);
            }, this);
        }

        #endregion
    }
}
