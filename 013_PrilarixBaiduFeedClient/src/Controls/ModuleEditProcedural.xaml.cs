/*
 * Edits one programmatic idea. SetValue takes an IdeaEdit, fills the name, title and optional
 * subtitle boxes, and turns each stored material string into an IdeaContent row. It covers single
 * image, large image, three-image, horizontal video and vertical video, keeps the rows in
 * ideaContents and shows them in IdeaList_Content. The button handlers add rows from a creation
 * popup, edit or remove rows, and append chosen article names or word-package placeholders to the
 * title box. GetValue, also reached through ResultFilter, checks byte lengths and counts, uploads
 * local images through FeedCommon where needed, and rebuilds the element arrays from ideaContents
 * into the same IdeaEdit it was given. SetAccount has to run before SetValue, because the account
 * id drives the subject lookup and every image and video query, and GetValue needs an IdeaEdit
 * already stored by SetValue.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Prilarix.Baidu.Feed.Bll;
using Prilarix.Baidu.Feed.Client.Common;
using Prilarix.Baidu.Feed.Client.Controls.Common;
using Prilarix.Baidu.Feed.Client.Controls.Models;
using Prilarix.Common;
using Prilarix.Control;
using QuaveNor;
using QuaveNor.Feed.Baidu;
using QuaveNor.Feed.Baidu.Model;
using QuaveNor.Thumbnail;
using Prilarix.Data.V3.Baidufeed;
using IdeaEdit = QuaveNor.Model.IdeaBfEdit;
// The feed SDK's video calls stand in QuaveNor.Baidu.Feed (008), not the Data.V3 table of that name.
using Video = QuaveNor.Baidu.Feed.Video;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// 程序化创意编辑
    /// </summary>
    public partial class ModuleEditProcedural : UserControlPopup, IResultFilter<IdeaEdit>
    {
        #region Prop

        public System.Func<List<string>> GetFTypes;
        /// <summary>
        /// Delivery list handed to ModuleProceduralIdeaNew.SetDeliverys, with level 1, whenever a
        /// new row is created; it is only read in this class, so the host must assign it before the
        /// add button is used.
        /// </summary>
        public List<string> gettyoes;
        /// <summary>
        /// The IdeaEdit given to SetValue. GetValue changes this same object in place and returns
        /// it, so the caller's instance carries the edited name, titles, subtitle and elements.
        /// </summary>
        private IdeaEdit mDataSource;
        /// <summary>
        /// Account set through SetAccount. It is passed to the subject lookup, image listing,
        /// uploads and video queries, so it must be set before SetValue or GetValue runs.
        /// </summary>
        private long accountId;
        /// <summary>
        /// Rows shown in IdeaList_Content. GetValue builds every material array from this list
        /// alone, in list order.
        /// </summary>
        List<IdeaContent> ideaContents = new List<IdeaContent>();
        /// <summary>
        /// These five lists keep the original element strings loaded by SetValue, one list per
        /// kind. HyperLinkDownload removes from them, but GetValue never reads them.
        /// </summary>
        List<string> imageSingles = new List<string>();
        List<string> imageBigs = new List<string>();
        List<string> imageThrees = new List<string>();
        List<string> videoCrosswises = new List<string>();
        List<string> videoLongitudinals = new List<string>();
        /// <summary>
        /// GetValue checks video ids against this list; an id found here is written in the short
        /// "id uri" form without resolving covers or the video URL again.
        /// </summary>
        List<long> lstImageFile = new List<long>();

        /// <summary>
        /// 结果集
        /// </summary>
        public Result<IdeaEdit> Result { get; private set; } = new Result<IdeaEdit>();

        #endregion

        #region life cycle

        /// <summary>
        /// 构造函数
        /// </summary>
        public ModuleEditProcedural()
        {
            // Must run first, because the named controls used below are created by the XAML load.
            this.InitializeComponent();
            //绑定事件
            this.JwTextBox_Name.TextChanged += JwTextBox_Text_TextChanged;
            this.JwButton_AddContent.Click += JwButton_AddContent_Click;
            this.JwButton_WordPackage.Click += JwButton_WordPackage_Click;
            this.JwButton_DelIdeaContent.Click += JwButton_DelIdeaContent_Click;       
            this.JwTextBox_HalfName.TextChanged += JwTextBox_HalfName_TextChanged;
            this.JwButton_PaperWork.Click += JwButton_PaperWork_Click;
            //绑定数据时隐藏行选中列
            this.IdeaList_Content.ShowTitleColumn(false);
            //设置文件类型
            this.IdeaList_Content.GetFTypes = this.GetFTypes;

        }

        /// <summary>
        /// 补充标题字数统计
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        private void JwTextBox_HalfName_TextChanged(object a, TextChangedEventArgs b)
        {
            // Counts bytes in the system default encoding rather than characters, the same measure
            // GetValue checks against its byte limits; under a double-byte code page each Chinese
            // character counts as two.
            this.JwLabelCount_HalfNameCount.Number = Encoding.Default.GetByteCount(this.JwTextBox_HalfName.Text);
        }

        /// <summary>
        /// 添加图纸
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        private void JwButton_PaperWork_Click(object a, RoutedEventArgs b)
        {
            //返回集
            ModulePaperWork mpw = new ModulePaperWork(System.Windows.Controls.DataGridSelectionMode.Extended);
            // A cancelled dialog returns false and leaves the title box untouched.
            if (!ShellWindow.PopupShowDialog("选择图纸", mpw, Window.GetWindow(this))) { return; }
            // The as cast yields null when the dialog data is not a List<ModuleArctile>, and then
            // nothing is appended.
            List<ModuleArctile> Results = mpw.Result.Data as List<ModuleArctile>;
            if (Results != null)
            {
                int x = Results.Count;
                for (int i = 0; i < Results.Count; i++)
                {
                    // A CRLF goes after every name but the last, and none goes before the first.
                    // Example: text "A" plus names X and Y gives "AX\r\nY", so the first name
                    // joins the current last line.
                    if (i != x - 1)
                    {
                        //创意标题
                        this.JwTextBox_Title.Text = this.JwTextBox_Title.Text + Results[i].ArticleName.ToString() + "\r\n";
                    }
                    else
                    {                        //创意标题
                        this.JwTextBox_Title.Text = this.JwTextBox_Title.Text + Results[i].ArticleName.ToString();
                    }
                }
            }
        }


        /// <summary>
        /// Lets the user pick word packages in a multi-select box and inserts a placeholder for
        /// each chosen key into the title text.
        /// </summary>
        private void JwButton_WordPackage_Click(object a, RoutedEventArgs b)
        {
            //绑定下拉框选择项
            ModuleSelectBox m = new ModuleSelectBox
            {
                Width = 360,
                Height = 400
            };
            m.SelectBox.Title = "选择词包";
            m.SelectBox.SetStyle = JwSelectBoxStyleTag.check;
            m.SelectBox.ShowCount = true;
            m.SelectBox.ShowSearch = true;
            m.SelectBox.SelectionMode = System.Windows.Controls.SelectionMode.Multiple;
            m.SetItemsSource(CommonDataSource.WordPackageSource, true);
            //返回集
            if (!ShellWindow.PopupShowDialog("选择词包", m, Window.GetWindow(this))) { return; }
            List<KeyValueItem> kvis = m.Result.Data as List<KeyValueItem>;
            if (!kvis.IsNullOrEmptyC())
            {
                foreach (var item in kvis)
                {
                    // Items with a null or empty key are skipped, so only real package keys
                    // produce placeholders.
                    if (!string.IsNullOrEmpty(item.Key?.ToString()))
                    {
                        string wp = "【动态" + item.Key?.ToString() + "词】";
                        // Each placeholder is inserted at SelectionStart, which is read again on
                        // every pass. Example: key "城市" inserts "【动态城市词】" at the caret position at
                        // that moment.
                        this.JwTextBox_Title.Text = this.JwTextBox_Title.Text.Insert(this.JwTextBox_Title.SelectionStart, wp);
                    }
                }
            }
        }

        /// <summary>
        /// 设置账户id
        /// </summary>
        /// <param name="aAccId"></param>
        public void SetAccount(long aAccId)
        {
            // Only stores the id; it does not reload anything, so it has to be called before
            // SetValue to affect the lookups made there.
            this.accountId = aAccId;
        }

        /// <summary>
        /// 添加创意
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        private void JwButton_AddContent_Click(object a, RoutedEventArgs b)
        {
            // Opens the creation popup limited to the current deliveries and this single account.
            ModuleProceduralIdeaNew Mail = new ModuleProceduralIdeaNew();
            //添加属于当前层级以下的层级
            Mail.SetDeliverys(gettyoes, 1);
            Mail.SetAccount(new List<long>() { accountId });
            if (!ShellWindow.PopupShowDialog("创意新建", Mail, Window.GetWindow(this))) return;
            // New rows are appended after the existing ones and the whole list is bound again, so
            // the grid shows the full ideaContents.
            var results = Mail.Result.Data as List<IdeaContent>;
            if (results != null)
            {
                this.ideaContents.AddRange(results);
                this.IdeaList_Content.SetValue(this.ideaContents);
            }
        }

        /// <summary>
        /// 创意标识字数统计
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        private void JwTextBox_Text_TextChanged(object a, TextChangedEventArgs b)
        {
            this.JwLabelCount_NameCount.Number = Encoding.Default.GetByteCount(this.JwTextBox_Name.Text);
        }

        /// <summary>
        /// 草稿修改
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        private void JwButton_Note_Click(object a, RoutedEventArgs b)
        {
            // Takes its row from the Tag of the clicked JwButton; any other sender or tag ends the
            // handler quietly.
            JwButton b2 = a as JwButton;
            if (b2 == null) { return; }
            IdeaContent mip = b2.Tag as IdeaContent;
            if (mip == null) { return; }
            ModuleProceduralIdea mm = new ModuleProceduralIdea { Width = 800 };
            mm.SetAccount(new List<long>() { accountId });
            mm.SetValue(mip);
            // A cancelled dialog, or one returning no IdeaContent, leaves the original row in
            // place.
            if (!ShellWindow.PopupShowDialog("创意详情", mm, Window.GetWindow(this))) { return; }
            var results = mm.Result.Data as IdeaContent;
            if (results == null) { return; }
            // The old row is removed and the edited one appended, so the edited row moves to the
            // end of ideaContents and, with it, to the end of its array in GetValue.
            this.ideaContents.Remove(mip);
            this.ideaContents.Add(results);
        }

        /// <summary>
        /// 移除创意素材记录
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        private void HyperLinkDownload(object a, RoutedEventArgs b)
        {
            // Takes its row from the Tag of the clicked JwButton; any other sender or tag ends the
            // handler quietly.
            JwButton b2 = a as JwButton;
            if (b2 == null) { return; }
            IdeaContent mip = b2.Tag as IdeaContent;
            if (mip == null) { return; }
            // The kind code picks the tracking list: 0 single, 1 large, 2 three-image, 3 video.
            // Unknown codes still remove the row below.
            switch (mip.IdeaTypeInt)
            {
                case 0:
                    this.imageSingles.Remove(mip.Key);
                    break;
                case 1:
                    this.imageBigs.Remove(mip.Key);
                    break;
                case 2:
                    this.imageThrees.Remove(mip.Key);
                    break;
                // A video key is removed from both video lists because List.Remove on an absent
                // key does nothing, so the orientation need not be checked.
                case 3:
                    this.videoCrosswises.Remove(mip.Key);
                    this.videoLongitudinals.Remove(mip.Key);
                    break;
                default:
                    break;
            }
            // The row is dropped from ideaContents and the grid is bound again, so the submitted
            // material no longer contains it.
            this.ideaContents.Remove(mip);
            this.IdeaList_Content.SetValue(this.ideaContents);
        }

        /// <summary>
        /// 批量删除
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        private void JwButton_DelIdeaContent_Click(object a, RoutedEventArgs b)
        {
            try
            {
                // Selected rows are removed from ideaContents with List.Remove, which matches each
                // item by Equals.
                var values = IdeaList_Content.SelectedItems();
                if (values == null || values.Count <= 0)
                {
                    JwMessageBox.Show("请选择要操作的创意。", "");
                    return;
                }
                foreach (var item in values)
                {
                    this.ideaContents.Remove(item);
                }
                IdeaList_Content.SetValue(this.ideaContents);

            }
            catch (Exception ex)
            {
                // Any failure is only logged; the user sees no message and the list keeps its last
                // binding.
                LogHelper.Error("[Error]ModuleEditorProcedural.JwButton_DelIdeaContent_Click", ex);
            }
        }

        #endregion

        #region GetValue

        /// <summary>
        /// 数据获取
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            // Wraps GetValue so the popup host receives the same validated result.
            return this.GetValue();
        }

        /// <summary>
        /// 设置值
        /// </summary>
        public Result<IdeaEdit> GetValue()
        {
            // Checks proceed as name, titles, subtitle, then materials; the first failure returns
            // at once with a numbered message.
            string strName = JwTextBox_Name.Text;
            List<string> lstTitle = JwTextBox_Title.GetLinesText(true);
            int length = Encoding.Default.GetByteCount(strName);
            // The limit is in bytes: 100 bytes allows, for example, 50 double-byte characters.
            if (length < 0 || length > 100)
            {
                return Result.Fail("1、创意标识:字数不可为空且不能超过50字！");
            }
            #region 创意标题合法性验证
            // One to six non-empty title lines are required.
            if (lstTitle == null || lstTitle.Count == 0 || lstTitle.Count > 6)
            {
                return Result.Fail("2、推广标题: 标题个数不能超过6个, 不能为空");
            }
            for (int i = 0; i < lstTitle.Count; i++)
            {
                string title = lstTitle[i];
                int actual = Encoding.Default.GetByteCount(title);
                // Each title must be 1 to 60 bytes; the message carries the title's position, so a
                // bad third title reports "2.3".
                if (actual <= 0 || actual > 60)
                {
                    return Result.Fail("2." + (i + 1) + " 推广标题长度不符合要求");
                }
            }
            #endregion
            #region 补充标题
            string halfName = null;
            int subject = 1;
            // The subject is looked up from the account and the stored idea id, so SetValue must
            // have supplied mDataSource. Only subjects 2 and 3 require a subtitle; otherwise
            // halfName stays null and is written as the subtitle.
            subject = BPlan.GetSubjectByIdeaId(this.accountId, mDataSource.IdeaId.GetValueOrDefault());
            if (subject == 2 || subject == 3)
            {
                halfName = JwTextBox_HalfName.Text;
                int length1 = Encoding.Default.GetByteCount(halfName);
                // The subtitle must be 1 to 24 bytes, which is 12 double-byte characters.
                if (length1 <= 0 || length1 > 24)
                {
                    return Result.Fail("3、补充标题为空或总长度超过12个汉字");
                }
            }
            #endregion
            #region 创意
            // Name, titles and subtitle are written to mDataSource before the materials are
            // checked, so a later failure returns with these fields already changed.
            this.mDataSource.IdeaName = strName;
            // A fresh Elements object gathers the new arrays and replaces mDataSource's Elements
            // at the end; element fields not set here therefore take their defaults.
            var matertial = new SDK.Baidu.Feed.Model.Material();
            matertial.Elements = new SDK.Baidu.Feed.Model.Elements();
            this.mDataSource.Material.Elements.Titles = matertial.Elements.Titles = lstTitle.ToArray();
            //补充标题
            this.mDataSource.Material.Subtitle = matertial.Subtitle = halfName;

            List<string> newSingle = new List<string>();
            List<string> newBig = new List<string>();
            List<string> newThree = new List<string>();
            List<string> newHorizoVideo = new List<string>();
            List<string> newVertiVideo = new List<string>();
            #region 循环呢素材
            foreach (var idea in this.ideaContents)
            {
                // Single image: a stored id in Image1Url is reused. Otherwise Image1Path is
                // uploaded, and an empty result fails the whole save.
                if (idea.IdeaTypeInt == 0)
                {
                    //图片
                    if (!string.IsNullOrEmpty(idea.Image1Url))
                    {
                        newSingle.Add(idea.Image1Url);
                        continue;
                    }
                    string imagefileId = string.Empty;
                    //判断是否上传图片
                    if (!string.IsNullOrEmpty(imagefileId = FeedCommon.GetImage(accountId, idea.Image1Path, idea.IdeaTypeInt)))
                    {
                        newSingle.Add(imagefileId);
                        continue;
                    }
                    return Result.Fail("4. 单图.");
                }
                // Large image follows the same reuse-or-upload rule as the single image, with its
                // own failure message.
                if (idea.IdeaTypeInt == 1)
                {
                    //图片
                    if (!string.IsNullOrEmpty(idea.Image1Url))
                    {
                        newBig.Add(idea.Image1Url);
                        continue;
                    }

                    string imagefileId = string.Empty;
                    //判断是否上传图片
                    if (!string.IsNullOrEmpty(imagefileId = FeedCommon.GetImage(accountId, idea.Image1Path, idea.IdeaTypeInt)))
                    {
                        newBig.Add(imagefileId);
                        continue;
                    }
                    return Result.Fail("5. 大图");
                }
                // Three-image: each of the three slots is reused or uploaded on its own, and any
                // missing slot fails the save with that slot's message.
                if (idea.IdeaTypeInt == 2)
                {
                    //第一图
                    var lst = new List<string>();
                    if (!string.IsNullOrEmpty(idea.Image1Url))
                    {
                        lst.Add(idea.Image1Url);
                    }
                    else
                    {
                        //上传获取Url
                        string u1 = FeedCommon.GetImage(accountId, idea.Image1Path, idea.IdeaTypeInt);
                        if (!string.IsNullOrWhiteSpace(u1))
                        {
                            lst.Add(u1);
                        }
                        else { return Result.Fail("6. 第三图3大图第一张"); }
                    }
                    //第二图
                    if (!string.IsNullOrWhiteSpace(idea.Image2Url))
                    {
                        lst.Add(idea.Image2Url);
                    }
                    else
                    {
                        //上传获取Url
                        string u2 = FeedCommon.GetImage(accountId, idea.Image2Path, idea.IdeaTypeInt);
                        if (!string.IsNullOrWhiteSpace(u2))
                        {
                            lst.Add(u2);
                        }
                        else { return Result.Fail("7. 第三图3大图第二张"); }
                    }
                    //第三图
                    if (!string.IsNullOrEmpty(idea.Image3Url))
                    {
                        lst.Add(idea.Image3Url);
                    }
                    else
                    {
                        //上传获取Url
                        string u3 = FeedCommon.GetImage(accountId, idea.Image3Path, idea.IdeaTypeInt);

                        if (!string.IsNullOrEmpty(u3))
                        {
                            lst.Add(u3);
                        }
                        else { return Result.Fail("8. 第三图3大图第三张"); }
                    }
                    // The three ids are joined with " " into one entry, for example "a b c".
                    newThree.Add(string.Join(" ", lst));
                    continue;
                }
                // Video rows need a video id, a video URL and covers. The first cover's shape
                // decides whether the entry goes to the vertical or the horizontal array.
                if (idea.IdeaTypeInt == 3)
                {
                    //视频添加下载
                    if (idea.VideoID != null && idea.VideoID != 0 && this.lstImageFile.Contains(idea.VideoID.Value))
                    {
                        if (idea.IsVerticalVideo == true)
                        {
                            newVertiVideo.Add(string.Format("{0} {1}", idea.VideoID, idea.VideoUri));
                        }
                        else
                        {
                            newHorizoVideo.Add(string.Format("{0} {1}", idea.VideoID, idea.VideoUri));
                        }
                        continue;
                    }

                    // The size of Image2, the first cover slot, decides orientation: width less
                    // than height means vertical, otherwise horizontal, so a square cover counts
                    // as horizontal.
                    var s1 = MaterialHelper.GetImageSize(idea.Image2);
                    // All twelve cover slots, Image2 through Image13, are uploaded if they are
                    // local; empty slots become null and SetImageUrl skips them. Horizontal keeps
                    // only the first six.
                    string newImg = SetImageUrl(new List<string> { GetImage(idea.Image2, idea.IdeaTypeInt), GetImage(idea.Image3, idea.IdeaTypeInt), GetImage(idea.Image4, idea.IdeaTypeInt), GetImage(idea.Image5, idea.IdeaTypeInt), GetImage(idea.Image6, idea.IdeaTypeInt), GetImage(idea.Image7, idea.IdeaTypeInt), GetImage(idea.Image8, idea.IdeaTypeInt), GetImage(idea.Image9, idea.IdeaTypeInt), GetImage(idea.Image10, idea.IdeaTypeInt), GetImage(idea.Image11, idea.IdeaTypeInt), GetImage(idea.Image12, idea.IdeaTypeInt), GetImage(idea.Image13, idea.IdeaTypeInt) }, s1.Width, s1.Height);
                    //视频
                    long? vId = null;
                    // A stored video id wins. Otherwise the id is resolved from VideoUri through
                    // the account's video files, and no id at all fails the save.
                    if (idea.VideoID != null && idea.VideoID != 0)
                    {
                        vId = idea.VideoID;
                    }
                    else if (!string.IsNullOrEmpty(idea.VideoUri))
                    {
                        var item = FeedCommon.GetVideoFileInfoByUri(this.accountId, idea.VideoUri);
                        vId = MyConvert.ToNullableLong(item?.Key);
                    }
                    if (vId == null || vId == 0)
                    {
                        return Result.Fail("视频不可为空");
                    }
                    // The first returned entry's Value is used as the video URL. If nothing comes
                    // back it is null, and the first field of the entry is empty.
                    var lst = FeedCommon.GetVideoFileInfo(this.accountId, vId);
                    var tempUrl = lst?.FirstOrDefault()?.Value;
                    if (s1.Width < s1.Height)
                    {
                        // Entries here take the form "url id covers", with the covers joined by
                        // spaces from SetImageUrl.
                        newVertiVideo.Add(string.Format("{0} {1} {2}", tempUrl, vId.Value, newImg));
                    }
                    else
                    {
                        newHorizoVideo.Add(string.Format("{0} {1} {2}", tempUrl, vId.Value, newImg));
                    }
                }
            }
            #endregion

            //匹配创意数量限制
            if (newSingle.Count > MaterialStyleHelper.ProgramIdeaSmallImageCountLimit.Max)
            {
                return Result.Fail(string.Format("创意的单图个数不可超过{0}个！", MaterialStyleHelper.ProgramIdeaSmallImageCountLimit.Max));
            }
            if (newBig.Count > MaterialStyleHelper.ProgramIdeaBigImageCountLimit.Max)
            {
                return Result.Fail(string.Format("创意的大图个数不可超过{0}个！", MaterialStyleHelper.ProgramIdeaBigImageCountLimit.Max));
            }
            if (newThree.Count > MaterialStyleHelper.ProgramIdeaThreeImageCountLimit.Max)
            {
                return Result.Fail(string.Format("创意的组图个数不可超过{0}个！", MaterialStyleHelper.ProgramIdeaThreeImageCountLimit.Max));
            }
            if (newHorizoVideo.Count + newVertiVideo.Count > MaterialStyleHelper.ProgramIdeaVideoCountLimit.Max)
            {
                return Result.Fail(string.Format("视频个数不可超过{0}个！", MaterialStyleHelper.ProgramIdeaVideoCountLimit.Max));
            }

            matertial.Elements.SinglePic = newSingle.ToArray();
            matertial.Elements.LargePic = newBig.ToArray();
            matertial.Elements.Package3Pic = newThree.ToArray();
            matertial.Elements.HorizontalVideos = newHorizoVideo.ToArray();
            matertial.Elements.VerticalVideos = newVertiVideo.ToArray();


            // The whole Elements object of the stored idea is replaced only after every check has
            // passed.
            this.mDataSource.Material.Elements = matertial.Elements;
            #endregion
            return Result.Success(this.mDataSource);
        }

        /// <summary>
        /// 写入值
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(IdeaEdit data)
        {
            try
            {
                // Incomplete input returns without storing anything, so mDataSource keeps its
                // previous value.
                if (data == null || data.Material == null || data.Material.Elements == null)
                {
                    return;
                }
                this.mDataSource = data;            
                this.JwTextBox_Name.Text = data.IdeaName;
                // Titles are appended one per line after any existing text, and the title counter
                // is set to the number of stored titles.
                if (data.Material.Elements.Titles != null)
                {
                    foreach (string stitle in data.Material.Elements.Titles)
                    {
                        this.JwTextBox_Title.AppendText(stitle + "\r\n");
                    }
                    this.JwLabelCount_TitleCount.Number = data.Material.Elements.Titles.Length;
                }
                int subject = 1;
                // The same subject lookup as GetValue; for subjects 2 and 3 the subtitle group is
                // shown and filled.
                subject = BPlan.GetSubjectByIdeaId(this.accountId, data.IdeaId.GetValueOrDefault());
                if (subject == 2 || subject == 3)
                {
                    //补充标题
                    var bcbt = Visibility;
                    this.JwGroupBox_HalfName.Visibility = bcbt;
                    this.JwTextBox_HalfName.Text = data.Material.Subtitle;
                }
                if (data.Material.Elements.SinglePic != null && data.Material.Elements.SinglePic.Count() > 0)
                {
                    foreach (var ImageFile in data.Material.Elements.SinglePic)
                    {
                        // Each stored id is queried on its own. The loop below keeps the last
                        // FullFile returned as the preview, and Image1 stays unset if none comes
                        // back.
                        var dd = SDK.Baidu.Feed.Image.ImageListFile(this.accountId, new string[] { ImageFile }).Datas.Select(o => o.FullFile).ToList();
                        IdeaContent ic = new IdeaContent();
                        ic.Image1Url = ImageFile;
                        ic.Image1Visiable = true;
                        foreach (var d in dd)
                        {
                            ic.Image1 = d;
                        }
                        ic.IdeaTypeInt = 0;
                        ic.IdeaType = "单图";
                        ic.Name = data.IdeaName;
                        ic.Key = ImageFile;
                        ic.AccId = this.accountId;
                        this.ideaContents.Add(ic);
                        this.imageSingles.Add(ImageFile);
                    }
                }
                if (data.Material.Elements.LargePic != null && data.Material.Elements.LargePic.Count() > 0)
                {
                    foreach (var ImageFile in data.Material.Elements.LargePic)
                    {
                        var dd = SDK.Baidu.Feed.Image.ImageListFile(this.accountId, new string[] { ImageFile }).Datas.Select(o => o.FullFile).ToArray();
                        IdeaContent ic = new IdeaContent();
                        ic.Image1Url = ImageFile;
                        ic.Image1Visiable = true;
                        // Taking the first entry throws when the query returns nothing; the outer
                        // catch then logs it, skips the remaining rows and leaves the grid
                        // unbound.
                        ic.Image1 = dd[0];
                        ic.IdeaTypeInt = 1;
                        ic.IdeaType = "大图";
                        ic.Name = data.IdeaName;
                        ic.Key = ImageFile;
                        ic.AccId = this.accountId;
                        this.ideaContents.Add(ic);
                        this.imageBigs.Add(ImageFile);
                    }
                }
                if (data.Material.Elements.Package3Pic != null && data.Material.Elements.Package3Pic.Count() > 0)
                {
                    foreach (var ImageFile in data.Material.Elements.Package3Pic)
                    {
                        // Stored three-image entries are three ids separated by spaces, the "a b
                        // c" form GetValue writes, and each id is queried for its preview.
                        var array = ImageFile.Split(' ');
                        var dd1 = SDK.Baidu.Feed.Image.ImageListFile(this.accountId, new string[] { array[0] }).Datas.Select(o => o.FullFile).ToArray();
                        var dd2 = SDK.Baidu.Feed.Image.ImageListFile(this.accountId, new string[] { array[1] }).Datas.Select(o => o.FullFile).ToArray();
                        var dd3 = SDK.Baidu.Feed.Image.ImageListFile(this.accountId, new string[] { array[2] }).Datas.Select(o => o.FullFile).ToArray();
                        IdeaContent ic = new IdeaContent();
                        ic.Image1Url = array[0];
                        ic.Image1Visiable = true;
                        ic.Image1 = dd1[0];
                        ic.Image2Url = array[1];
                        ic.Image2Visiable = true;
                        ic.Image2 = dd2[0];
                        ic.Image3Url = array[2];
                        ic.Image3Visiable = true;
                        ic.Image3 = dd3[0];
                        ic.IdeaTypeInt = 2;
                        ic.IdeaType = "组图";
                        ic.Name = data.IdeaName;
                        // The whole stored string is the key, matching what HyperLinkDownload
                        // removes from imageThrees.
                        ic.Key = ImageFile;
                        ic.AccId = this.accountId;
                        this.ideaContents.Add(ic);
                        this.imageThrees.Add(ImageFile);
                    }
                }
                if (data.Material.Elements.HorizontalVideos != null && data.Material.Elements.HorizontalVideos.Count() > 0)
                {
                    foreach (var VideoFile in data.Material.Elements.HorizontalVideos)
                    {
                        // Horizontal entries are split on spaces. Part 0 holds the URL before any
                        // "|", part 1 is the video id, and part 2 holds cover ids separated by
                        // "|".
                        var array = VideoFile.Split(' ');
                        var video = Video.VideoList(this.accountId, EGetMaterialColumnType.ByVideoId, new List<object>() { MyConvert.ToLong(array[1]) }).Datas;
                        var dd = video.Select(o => o.ThumbnailImagePath).ToArray();
                        string[] images = array[2].Split(new string[] { "|" }, StringSplitOptions.None);
                        if (images == null) { return; }
                        List<string> lss = new List<string>();
                        foreach (var im in images)
                        {
                            var imgs = SDK.Baidu.Feed.Image.ImageListFile(this.accountId, new string[] { im });
                            lss.AddRange(imgs.Datas.Select(o => o.FullFile).ToArray());
                        }
                        // Horizontal covers fill Image2 through Image7 in order; covers after the
                        // sixth are dropped.
                        var ic = this.GetImage(this.accountId, lss, true);
                        ic.VideoID = MyConvert.ToLong(array[1]);
                        // The video thumbnail becomes Image1. Without one a tip is shown, but the
                        // row is still added.
                        if (dd.ToList().Count > 0)
                        {
                            ic.Image1 = dd[0];
                        }
                        else
                        {
                            TipHelper.Show("不支持抽取的横视频文件，请重新上传！", "", false);
                        }
                        ic.VideoUri = GetImgurl(array[0]);
                        ic.IdeaTypeInt = 3;
                        ic.IdeaType = "横视频";
                        ic.Name = data.IdeaName;
                        ic.IsVerticalVideo = false;
                        ic.Key = VideoFile;
                        ic.AccId = this.accountId;
                        this.ideaContents.Add(ic);
                        this.videoCrosswises.Add(VideoFile);
                    }
                }
                if (data.Material.Elements.VerticalVideos != null && data.Material.Elements.VerticalVideos.Count() > 0)
                {
                    foreach (var VideoFile in data.Material.Elements.VerticalVideos)
                    {
                        // Vertical entries use the same layout, but empty cover ids are skipped
                        // and GIF files are left out.
                        var array = VideoFile.Split(' ');
                        var video = Video.VideoList(this.accountId, EGetMaterialColumnType.ByVideoId, new List<object>() { MyConvert.ToLong(array[1]) }).Datas;
                        var dd = video.Select(o => o.ThumbnailImagePath).ToArray();
                        string[] images = array[2].Split(new string[] { "|" }, StringSplitOptions.None);
                        if (images == null) { return; }
                        List<string> lss = new List<string>();
                        foreach (var im in images)
                        {
                            if (im == "") { continue; }
                            var imgs = SDK.Baidu.Feed.Image.ImageListFile(this.accountId, new string[] { im });
                            lss.AddRange(imgs.Datas.FindAll(o => !o.Extension.Contains("gif")).Select(o => o.FullFile).ToArray());
                        }
                        // Vertical covers are opened as local files to read their shape. A null
                        // result, from any load error, ends SetValue here without binding the
                        // grid.
                        var ic = this.GetImage(this.accountId, lss, false);
                        if (ic == null)
                        {
                            return;
                        }
                        ic.VideoID = MyConvert.ToLong(array[1]);
                        if (dd.Length > 0)
                        {
                            ic.Image1 = dd[0];
                        }
                        // Unlike the horizontal path, part 0 is kept whole as the URL.
                        ic.VideoUri = array[0];
                        ic.IdeaTypeInt = 3;
                        ic.IdeaType = "竖视频";
                        ic.IsVerticalVideo = true;
                        ic.Key = VideoFile;
                        ic.AccId = this.accountId;
                        this.ideaContents.Add(ic);
                        this.videoLongitudinals.Add(VideoFile);
                    }
                }
                // The grid is bound once, after every kind of row has been loaded.
                this.IdeaList_Content.SetValue(this.ideaContents);
            }
            catch (Exception ex)
            {
                // Every exception in loading shows this same video tip, whatever its cause, and is
                // logged.
                TipHelper.Show("不支持抽取的横视频文件，请重新上传！", "", false);
                LogHelper.Error("[Error]ModuleEditProcedural.SetValue", ex);
            }
        }

        #endregion

        #region private method

        /// <summary>
        /// 转换文件地址
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        private string GetImgurl(string a)
        {
            // Returns the text before the first "|"; for example "u1|u2" gives "u1". An empty
            // input gives null.
            if (string.IsNullOrEmpty(a)) { return null; }
            string[] b = a.Split(new string[] { @"|" }, StringSplitOptions.None);
            if (b == null || b.Length == 0) { return null; }
            return b[0];
        }

        /// <summary>
        /// 按图片方向分配视频封面图片
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="images"></param>
        /// <returns></returns>
        public IdeaContent GetImage(long accountId, List<string> images, bool isHorizontal = false)
        {
            // Spreads cover images over the IdeaContent slots. The horizontal flag fills Image2 to
            // Image7 in order; otherwise each file's shape decides. An empty list gives an empty
            // IdeaContent, and any exception is logged and gives null.
            try
            {
                if (images.Count == 0) { return new IdeaContent(); }
                IdeaContent ideaContentNew = new IdeaContent();
                System.Drawing.Image newLargePic = null;
                if (isHorizontal)
                {
                    foreach (string i in images)
                    {
                        if (ideaContentNew.Image2 == null)
                        {
                            ideaContentNew.Image2 = i;
                        }
                        else if (ideaContentNew.Image3 == null)
                        {
                            ideaContentNew.Image3 = i;
                        }
                        else if (ideaContentNew.Image4 == null)
                        {
                            ideaContentNew.Image4 = i;
                        }
                        else if (ideaContentNew.Image5 == null)
                        {
                            ideaContentNew.Image5 = i;
                        }
                        else if (ideaContentNew.Image6 == null)
                        {
                            ideaContentNew.Image6 = i;
                        }
                        else if (ideaContentNew.Image7 == null)
                        {
                            ideaContentNew.Image7 = i;
                        }
                    }
                }
                else
                {
                    foreach (string i in images)
                    {
                        newLargePic = System.Drawing.Image.FromFile(i);
                        if (newLargePic == null) { return null; }
                        // Landscape files fill Image8 to Image13, and portrait or square ones fill
                        // Image2 to Image7. Files beyond six of a shape are dropped.
                        if (newLargePic.Width > newLargePic.Height)
                        {
                            if (ideaContentNew.Image8 == null)
                            {
                                ideaContentNew.Image8 = i;
                            }
                            else if (ideaContentNew.Image9 == null)
                            {
                                ideaContentNew.Image9 = i;
                            }
                            else if (ideaContentNew.Image10 == null)
                            {
                                ideaContentNew.Image10 = i;
                            }
                            else if (ideaContentNew.Image11 == null)
                            {
                                ideaContentNew.Image11 = i;
                            }
                            else if (ideaContentNew.Image12 == null)
                            {
                                ideaContentNew.Image12 = i;
                            }
                            else if (ideaContentNew.Image13 == null)
                            {
                                ideaContentNew.Image13 = i;
                            }
                        }
                        else
                        {
                            if (ideaContentNew.Image2 == null)
                            {
                                ideaContentNew.Image2 = i;
                            }
                            else if (ideaContentNew.Image3 == null)
                            {
                                ideaContentNew.Image3 = i;
                            }
                            else if (ideaContentNew.Image4 == null)
                            {
                                ideaContentNew.Image4 = i;
                            }
                            else if (ideaContentNew.Image5 == null)
                            {
                                ideaContentNew.Image5 = i;
                            }
                            else if (ideaContentNew.Image6 == null)
                            {
                                ideaContentNew.Image6 = i;
                            }
                            else if (ideaContentNew.Image7 == null)
                            {
                                ideaContentNew.Image7 = i;
                            }
                        }
                    }
                }
                return ideaContentNew;
            }
            catch (Exception ex)
            {
                LogHelper.Error("[Error]ModulePGCreative.GetImages", ex);
                return null;
            }
        }

        /// <summary>
        /// 如果有本地链接则上传，上传失败提示
        /// 获取图片Id
        /// </summary>
        /// <param name="image"></param>
        /// <param name="style"></param>
        /// <returns></returns>
        public string GetImage(string image, int style)
        {
            // Empty slots return null without calling FeedCommon, which SetImageUrl then skips.
            if (string.IsNullOrEmpty(image)) { return null; }
            return FeedCommon.GetImage(this.accountId, image, style);
        }

        /// <summary>
        /// 设置图片路径
        /// </summary>
        /// <param name="urls"></param>
        /// <param name="Width"></param>
        /// <param name="Height"></param>
        /// <returns></returns>
        public string SetImageUrl(List<string> urls, int Width, int Height)
        {
            // Joins the non-empty ids with spaces, six slots for landscape and twelve for
            // portrait, so the list needs at least that many entries; GetValue always passes
            // twelve. Example: ["a", null, "c", ...] gives "a c". If slot 0 is empty and slot 1 is
            // "b", the result is " b", and all empty gives null.
            string newImg = null;
            if (urls.Count == 0)
            {
                return null;
            }
            if (Width > Height)
            {
                //横
                if (!string.IsNullOrEmpty(urls[0]))
                {
                    newImg = urls[0];
                }
                if (!string.IsNullOrEmpty(urls[1]))
                {
                    newImg = newImg + " " + urls[1];
                }
                if (!string.IsNullOrEmpty(urls[2]))
                {
                    newImg = newImg + " " + urls[2];
                }
                if (!string.IsNullOrEmpty(urls[3]))
                {
                    newImg = newImg + " " + urls[3];
                }
                if (!string.IsNullOrEmpty(urls[4]))
                {
                    newImg = newImg + " " + urls[4];
                }
                if (!string.IsNullOrEmpty(urls[5]))
                {
                    newImg = newImg + " " + urls[5];
                }
            }
            else
            {
                //竖
                if (!string.IsNullOrEmpty(urls[0]))
                {
                    newImg = urls[0];
                }
                if (!string.IsNullOrEmpty(urls[1]))
                {
                    newImg = newImg + " " + urls[1];
                }
                if (!string.IsNullOrEmpty(urls[2]))
                {
                    newImg = newImg + " " + urls[2];
                }
                if (!string.IsNullOrEmpty(urls[3]))
                {
                    newImg = newImg + " " + urls[3];
                }
                if (!string.IsNullOrEmpty(urls[4]))
                {
                    newImg = newImg + " " + urls[4];
                }
                if (!string.IsNullOrEmpty(urls[5]))
                {
                    newImg = newImg + " " + urls[5];
                }
                if (!string.IsNullOrEmpty(urls[6]))
                {
                    newImg = newImg + "  " + urls[6];
                }
                if (!string.IsNullOrEmpty(urls[7]))
                {
                    newImg = newImg + " " + urls[7];
                }
                if (!string.IsNullOrEmpty(urls[8]))
                {
                    newImg = newImg + " " + urls[8];
                }
                if (!string.IsNullOrEmpty(urls[9]))
                {
                    newImg = newImg + " " + urls[9];
                }
                if (!string.IsNullOrEmpty(urls[10]))
                {
                    newImg = newImg + " " + urls[10];
                }
                if (!string.IsNullOrEmpty(urls[11]))
                {
                    newImg = newImg + " " + urls[11];
                }
            }
            return newImg;
        }

        #endregion
    }
}
