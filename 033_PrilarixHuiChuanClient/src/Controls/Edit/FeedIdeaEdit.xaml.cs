/*
 * Edits ad creatives listed in a host grid. The host supplies the column table, the selection
 * keys, the style code, the row count and two edit delegates. LoadData queues the selected row
 * keys on a task timer. LoadTask then blanks the form, shows a multi-value state, or loads one
 * record and fills the text boxes, combo boxes and image, video and logo previews. Field handlers
 * run on focus loss or selection change, pass EditCheck, and skip unchanged values and empty
 * multi-select values. They then call EditValue or PubEditValue, which apply the value per account
 * in parallel and call RefreshGrid.
 */
using Material = QuaveNor.Feed.Lanmenia.Material;
using MFileItem = Prilarix.LanmeNia.MFileItem;
using EIdType = QuaveNor.Feed.Lanmenia.EIdType;
using EPlatform = Prilarix.Common.EPlatform;
using EIdeaStatus = Prilarix.HuiChuan.Common.EIdeaStatus;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using QuaveNor.Thumbnail;
using QuaveNor.V3;
using QuaveNor.Ellanix;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Prilarix.Data.V3;
using LIFOTaskTimer = Prilarix.Editor.SogouSEM.Helper.LIFOTaskTimer;

namespace Prilarix.HuiChuan.Client.Controls.Edit
{
    /// <summary>
    /// FeedIdeaEdit.xaml 的交互逻辑
    /// </summary>
    public partial class FeedIdeaEdit : UserControl
    {
        #region 属性

        /// <summary>
        /// Industry ids read from the loaded record's JSON in ShowItem. Btn_Type_Click passes them
        /// back to the tag dialog as the preselection. ShowItem stores whatever deserialization
        /// returns, so this can be null after a load.
        /// </summary>
        private List<int> mIndustry;

        /// <summary>
        /// Label strings read from the same record in ShowItem, next to mIndustry. The button
        /// caption shows the "has value" text only when both lists are non-null.
        /// </summary>
        private List<string> aLabel;

        /// <summary>
        /// Holds the account id of the single record LoadTask last loaded. ShowLogoImage_Replace
        /// reads its first entry to look up a chosen logo.
        /// </summary>
        private List<long> mAccountIds;

        /// <summary>
        /// Decides which business loader LoadItem calls, which columns ShowItem reads, which
        /// preview receives them, and which image sizes the selectors request. LoadTask sets it
        /// from GetIdeaStyle, and an unmapped style keeps the previous type.
        /// </summary>
        private ELocalMateriayType mMaterialType;

        /// <summary>
        /// Placeholder text that ShowMultipleText puts into watermarks and labels when several rows
        /// are selected, so the fields read as mixed rather than empty.
        /// </summary>
        private readonly string mMultiValueText;

        /// <summary>
        /// Video cache keyed by the chosen video's Image string, holding its thumbnail path and
        /// uri. Mateial_Video_ReplaceVideo adds to it, and ShowItem replaces it with the copy read
        /// back from mVideoManagement, using an empty dictionary when that read returns null.
        /// </summary>
        private Dictionary<string, (string, MyUriEx)> mVideoResources;

        /// <summary>
        /// Maps a chosen video's Image string to the full local file path that BIdea returned for
        /// its md5. A key is added only once.
        /// </summary>
        private Dictionary<string, string> mVideoFiles;

        /// <summary>
        /// 视频图片对应信息
        /// </summary>
        private Dictionary<string, VideoSelectorItem> mVideoItems;

        /// <summary>
        /// Stores the three video dictionaries through Write and reads the resource map back
        /// through GetResourceByIni. It also supplies the md5 used to find a video's local file.
        /// </summary>
        private VideoIdeaManagement mVideoManagement;
        #endregion
        /// <summary>
        /// 获取选择的key
        /// </summary>
        public Func<List<SelectedIndex<long>>> GetSelectedKey;

        /// <summary>
        /// 获取样式
        /// </summary>
        public Func<int> GetIdeaStyle;

        /// <summary>
        /// 获取总数
        /// </summary>
        public Func<int> GetSelectedCount;

        /// <summary>
        /// 刷新数据表格
        /// </summary>
        public Action RefreshGrid;

        /// <summary>
        /// False from LoadData until LoadTask finishes. EditCheck refuses edits meanwhile, so
        /// focus-loss and selection events fired while controls are being refilled write nothing.
        /// </summary>
        private bool mLoaded;

        /// <summary>
        /// Set to true in InitEvents. EditCheck requires it together with mLoaded and a non-empty
        /// selection.
        /// </summary>
        private bool mEditable;

        /// <summary>
        /// 当前选择项
        /// </summary>

        private List<string> mSelectedItems;

        /// <summary>
        /// 当前选择信息
        /// </summary>

        private DataReaderItem? mCurrentItem;

        #region 异步加载数据

        /// <summary>
        /// Created in InitEvents with LoadTask as its callback. LoadData only queues a state here,
        /// and the actual loading happens when the timer calls LoadTask.
        /// </summary>
        LIFOTaskTimer mTaskTimer;

        #endregion

        /// <summary>
        /// Set after a video replacement and cleared by each LoadTask. While it is set, the preview
        /// handler opens mVideoUrl instead of reading the record's stored address.
        /// </summary>
        bool mVideoReplaced;

        /// <summary>
        /// Full local file path of the last chosen video whose file item was found, or empty after
        /// each load. It is opened by the preview when a replacement has happened.
        /// </summary>
        string mVideoUrl;

        /// <summary>
        /// Per-instance lock object. LoadTask holds it while it changes the selection, the current
        /// record and mLoaded.
        /// </summary>
        object mLock;

        /// <summary>
        /// 编辑方法
        /// </summary>
        public Func<long, List<long>, Prilarix.Data.V3.Column, object, Prilarix.Common.Progress, int> mEditMethod;

        /// <summary>
        /// 发布二次管理方法
        /// </summary>
        public Func<long, List<long>, Prilarix.Data.V3.Column, object, Prilarix.Common.Progress, int> mPubEditMethod;

        /// <summary>
        /// Column lookup table given by SetTable. Every mTable[name] lookup and the table title
        /// check in video replacement depend on it being set before loading or editing.
        /// </summary>
        private Table mTable;

        /// <summary>
        /// Allocates every collection and the lock before InitializeComponent. InitEvents runs
        /// afterwards, because it subscribes to controls that exist only once the XAML is built.
        /// </summary>
        public FeedIdeaEdit()
        {
            mIndustry = new List<int>();
            aLabel = new List<string>();
            mAccountIds = new List<long>();
            mMaterialType = ELocalMateriayType.Idea;
            mMultiValueText = StringTable.Get(95754);
            mVideoResources = new Dictionary<string, (string, MyUriEx)>();
            mVideoFiles = new Dictionary<string, string>();
            mVideoItems = new Dictionary<string, VideoSelectorItem>();
            mVideoManagement = new VideoIdeaManagement();
            mSelectedItems = new List<string>();
            mVideoUrl = "";
            mLock = Prilarix.Common.MyGuid.NewGuid();
            InitializeComponent();
            InitEvents();
            // The single-image, logo and video pickers each show only their replace buttons.
            // Delete and order-number parts are hidden, and each replace button gets its caption
            // from the string table.
            Mateial_ImageSign.Image_Delete.Visibility = Visibility.Hidden;
            Mateial_ImageSign.JwButton_Replace.Content = StringTable.Get(62604);
            Mateial_ImageSign.OrderNum.Visibility = Visibility.Hidden;

            ShowLogoImage.Image_Delete.Visibility = Visibility.Hidden;
            ShowLogoImage.JwButton_Replace.Content = StringTable.Get(196030);
            ShowLogoImage.OrderNum.Visibility = Visibility.Hidden;


            Mateial_Video.Image_Delete.Visibility = Visibility.Hidden;
            Mateial_Video.Number.Visibility = Visibility.Hidden;
            Mateial_Video.JwButton_Replace1.Content = StringTable.Get(25754);
            Mateial_Video.JwButton_Replace2.Content = StringTable.Get(197508);

            // The chained assignments set all three preview images of the three-image picker to
            // 124 by 72.
            double set_W = Mateial_ImageThree.Image1.Width = Mateial_ImageThree.Image2.Width = Mateial_ImageThree.Image3.Width = 124.0;
            double set_h = Mateial_ImageThree.Image1.Height = Mateial_ImageThree.Image2.Height = Mateial_ImageThree.Image3.Height = 72.0;
            Mateial_ImageThree.Image_Delete.Visibility = Visibility.Hidden;
            Mateial_ImageThree.OrderNum.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void InitEvents()
        {
            // A click on the control's background clears focus, which raises LostFocus on the text
            // box being typed in and so commits its edit.
            MouseLeftButtonDown += FeedIdeaEdit_MouseLeftButtonDown;

            // Text fields commit on LostFocus, not on each keystroke, so one edit round runs per
            // field change.
            TextBox_Title.LostFocus += TextBox_Title_LostFocus;
            TextBox_SubTitle.LostFocus += TextBox_SubTitle_LostFocus;
            TextBox_Source.LostFocus += TextBox_Source_LostFocus;

            Text_clickVerifyLink.LostFocus += Text_clickVerifyLink_LostFocus;

            Text_CommonSource.LostFocus += Text_CommonSource_LostFocus;

            // The single-image, three-image and logo pickers and both video buttons each route to
            // their own replace handler. These handlers upload or resolve the asset before
            // writing.
            Mateial_ImageSign.ReplaceEvent += Mateial_ImageSign_Replace;

            Mateial_ImageThree.Replace += Mateial_ImageThree_Replace;

            ShowLogoImage.ReplaceEvent += ShowLogoImage_Replace;

            Mateial_Video.Custom_Image_Look_MouseDown_Handler += Mateial_Video_LookMouseDown;
            Mateial_Video.Custom_Image_Replace_Handler += Mateial_Video_ReplaceVideo;
            Mateial_Video.Custom_Image1_Replace_Handler += Mateial_Video_ReplaceImage;


            // Each combo box gets its data source before its change event is attached. The logo
            // combo is filled later, per account, in LoadItem.
            ComboBox_Pause.SetDataSource(CommonDataSource.GetPauseDataSource());
            ComboBox_Pause.SelectionChanged += ComboBox_Pause_SelectionChanged;

            ComboBox_Mode.SetDataSource(CommonDataSource.GetShowModelDataSource());
            ComboBox_Mode.Selected += ComboBox_Mode_Selected;

            ComboBox_Logo.SelectionChanged += ComboBox_Logo_SelectionChanged;

            // LoadTask is the callback the timer runs for each state that LoadData queues.
            mTaskTimer = new LIFOTaskTimer(LoadTask);

            mEditable = true;

            //行业标签
            Btn_Type.Click += Btn_Type_Click;
        }

        /// <summary>
        /// Commits the common-source text through PubEditValue, using the IdeaPubEdit column
        /// directly instead of a column looked up from a Tag.
        /// </summary>
        private void Text_CommonSource_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!EditCheck())
                {
                    return;
                }

                string aValue = this.Text_CommonSource.Text;

                // This comparison applies only to a single loaded record. ShowMultiple sets
                // mCurrentItem to null, so in multi-select the value always goes on to the
                // emptiness check.
                if (mCurrentItem.HasValue == true)
                {
                    if (aValue.Equals(mCurrentItem.Value[Prilarix.Data.V3.HuiChuan.IdeaPubEdit.CommonSource].ToString()))
                    {
                        return;
                    }
                }

                if (mCurrentItem.HasValue == true)
                {
                    BTag.CheckParaByType(DataType.Text, aValue, mCurrentItem.Value[Prilarix.Data.V3.HuiChuan.IdeaPubEdit.CommonSource]);
                }

                // ShowMultipleText blanks the box in multi-select. Leaving it empty therefore
                // keeps each row's own value instead of overwriting every row with an empty
                // string.
                if (mSelectedItems != null && mSelectedItems.Count > 1 && string.IsNullOrEmpty(aValue))
                {
                    return;
                }

                PubEditValue(Prilarix.Data.V3.HuiChuan.IdeaPubEdit.CommonSource, aValue);
            }
            catch (Exception ex)
            {
                MyLog.Logger.Error("操作失败!", ex);
            }

        }

        /// <summary>
        /// 【副标题编辑】
        /// </summary>
        private void TextBox_SubTitle_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!EditCheck())
                {
                    return;
                }

                // The target column is found by the name in the text box's Tag. Without a Tag,
                // aColumn stays null and that null is passed to the edit delegate.
                string aValue = this.TextBox_SubTitle.Text;

                Prilarix.Data.V3.Column aColumn = null;

                if (this.TextBox_SubTitle.Tag != null)
                {
                    string tagvalue = this.TextBox_SubTitle.Tag.ToString();

                    aColumn = mTable[tagvalue];
                }

                if (mCurrentItem.HasValue == true)
                {
                    // This column is the one ShowItem reads into the subtitle box for the three
                    // video types. When the check returns true, the handler writes nothing.
                    if (BTag.CheckParaByType(DataType.Text, aValue, mCurrentItem.Value[StringTable.Get(58810)]))
                    {
                        return;
                    }
                }

                // With several rows selected, an empty box means no change, since the box started
                // blank under the multi-value watermark.
                if (mSelectedItems != null && mSelectedItems.Count > 1)
                {
                    if (string.IsNullOrEmpty(aValue))
                    {
                        return;
                    }
                }

                EditValue(aColumn, aValue, false, null);
            }
            catch (Exception ex)
            {
                MyLog.Logger.Error("操作失败!", ex);
            }
        }

        /// <summary>
        /// 【视频图片替换】
        /// 视频图片替换图片二
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Mateial_Video_ReplaceImage(object sender, RoutedEventArgs e)
        {
            try
            {
                Prilarix.Data.V3.Column aColumn = null;
                // The mirror view writes the column that ShowItem shows as its second video
                // preview. The other types write the column that ShowItem shows in the same place
                // for horizontal and vertical videos.
                if (this.mMaterialType == ELocalMateriayType.IdeaRollMirrorView)
                {

                    aColumn = mTable[StringTable.Get(61652)];
                }
                else
                {
                    aColumn = mTable[StringTable.Get(58882)];
                }


                var list = new List<long>();
                Dictionary<long, string> ideaLookVideoSource = new Dictionary<long, string>();

                // The account id of every selection group is collected for the image selector. An
                // account appears once per group that names it.
                var GetKeys = GetSelectedKey?.Invoke();

                foreach (var item in GetKeys)
                {
                    list.Add(item.accId);
                }

                ModuleImageSelector view = new ModuleImageSelector()
                {
                    Width = 600,
                    Height = 500
                };

                List<QuaveNor.Thumbnail.Size> list2 = new List<QuaveNor.Thumbnail.Size>();


                // The requested size is 640 by 360 for the horizontal roll view and 720 by 1280
                // for every other type.
                list2.Add(new QuaveNor.Thumbnail.Size
                {
                    Width = this.mMaterialType == ELocalMateriayType.IdeaRollHorizontalView ? 640 : 720,
                    Height = this.mMaterialType == ELocalMateriayType.IdeaRollHorizontalView ? 360 : 1280
                });
                view.SetAccounts(list, list2);
                view.ListView_ImageList.SelectionMode = System.Windows.Controls.SelectionMode.Single;
                if (ShellWindow.PopupShowDialog(StringTable.Get(25470), view, Window.GetWindow(this)))
                {
                    var ret = view.Result.Data;

                    if (ret != null)
                    {
                        // Only the first returned image is used, because the list view allows a
                        // single selection.
                        Mateial_Video.ImageSource2 = ret[0].Image;
                    }


                    // The image path goes to EditValue with isImage false. The empty dictionary is
                    // never consulted, so every account receives the same string.
                    EditValue(aColumn, ret[0].Image, false, ideaLookVideoSource);
                }
            }
            catch (Exception ex)
            {
                MyLog.Logger.Error("失败!", ex);
            }
        }

        /// <summary>
        /// 替换视频
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Mateial_Video_ReplaceVideo(object sender, RoutedEventArgs e)
        {
            try
            {
                var list = new List<long>();
                var GetKeys = GetSelectedKey?.Invoke();
                foreach (var item in GetKeys)
                {
                    list.Add(item.accId);
                }

                ModuleVideoSelector view = new ModuleVideoSelector()
                {
                    Width = 600,
                    Height = 500
                };
                Dictionary<long, string> ideaLookVideoSource = new Dictionary<long, string>();
                // The boolean passed to the video selector is true only for the horizontal roll
                // view. It is the only difference between the two calls.
                if (this.mMaterialType == ELocalMateriayType.IdeaRollHorizontalView)
                {
                    view.SetAccounts(list, true);
                }
                else
                {
                    view.SetAccounts(list, false);
                }
                view.ListView_VideoList.SelectionMode = System.Windows.Controls.SelectionMode.Single;
                if (ShellWindow.PopupShowDialog(StringTable.Get(25532), view, Window.GetWindow(this)))
                {
                    long videKey = 0;

                    var ret = view.Result.Data;
                    if (ret == null || ret.Count <= 0)
                    {
                        return;
                    }

                    // Each returned video is added to the caches. videKey ends as the id of the
                    // last item, which with single selection is the only one.
                    foreach (var item in ret)
                    {
                        videKey = item.VideoId;
                        // Cache entries are added only for keys not yet present, so a video chosen
                        // again keeps its first thumbnail and uri.
                        if (!mVideoResources.ContainsKey(item.Image))
                        {
                            mVideoResources.Add(item.Image, (item.ThumbnailImagePath, item.VideoUri));
                        }
                        //视频MD5
                        string md5 = this.mVideoManagement.GetVideoMD5(item.Image);

                        // The local video file is looked up in the account parsed from the video
                        // uri, with 0 if parsing fails, using the md5 the video manager gives for
                        // the Image string.
                        var video = BIdea.GetVideoFileItem(MyConvert.ToLong(item.VideoUri.AccountId, 0), md5);

                        if (video != null)
                        {
                            mVideoUrl = video.FullFile;
                            if (!mVideoFiles.ContainsKey(item.Image))
                            {
                                mVideoFiles.Add(item.Image, video.FullFile);
                            }
                        }

                        if (!mVideoItems.ContainsKey(item.Image))
                        {
                            mVideoItems.Add(item.Image, item);
                        }
                    }

                    // The caches are stored before EditCheck, so a chosen video is remembered even
                    // when the edit itself is refused.
                    this.mVideoManagement.Write(mVideoResources, mVideoFiles, mVideoItems);

                    if (!EditCheck())
                    {
                        return;
                    }

                    Prilarix.Data.V3.Column aColumn = null;

                    if (this.Mateial_Video.Tag != null)
                    {
                        // The column is looked up by a fixed name only when the video picker has a
                        // Tag. Otherwise EditValue receives a null column.
                        aColumn = mTable["视频文件id"];
                    }

                    if (mCurrentItem.HasValue == true)
                    {
                        // Choosing the video the loaded record already holds ends here, with no
                        // preview change, no picture writes and no delegate call. The record's
                        // value must unbox as a long.
                        if (videKey.Equals((long)mCurrentItem.Value["视频文件id"]))
                        {
                            return;
                        }
                    }
                    if (mSelectedItems == null || mSelectedItems.Count < 0)
                    {
                        return;
                    }


                    // The preview shows the chosen video's Image string before any write happens.
                    this.Mateial_Video.ImageSource1 = ret[0].Image;

                    // The table title picks an editor table. For each idea key of each selected
                    // account, that table's two picture columns are set to the chosen Image
                    // string. The update runs directly on that account's database index, before
                    // the delegate write and outside the progress dialog.
                    string strTitlt = mTable.GetTableTitle();
                    if (ret[0].Image != "")
                    {
                        if (strTitlt == "竖线性视频秒投触动")
                        {
                            for (int i = 0; i < GetKeys.Count; i++)
                            {
                                for (int n = 0; n < GetKeys[i].keys.Count; n++)
                                {
                                    Prilarix.Data.V3.Command command = Prilarix.Data.V3.HuiChuan.IdeaHorVideoEditor.Update(new Parameter[] { Prilarix.Data.V3.HuiChuan.IdeaHorVideoEditor.Pic1Img == ret[0].Image, Prilarix.Data.V3.HuiChuan.IdeaHorVideoEditor.Pic2Img == ret[0].Image });
                                    command.WhereBuilder = (Prilarix.Data.V3.HuiChuan.IdeaHorVideoEditor.IdeaId == GetKeys[i].keys[n]);
                                    command.ExecuteNonQuery(DBKeyHelper.GetDBIndex(GetKeys[i].accId));
                                }
                            }
                        }
                        else if (strTitlt == "标准线秒投触动方案资料validvaluesproc")
                        {
                            for (int i = 0; i < GetKeys.Count; i++)
                            {
                                for (int n = 0; n < GetKeys[i].keys.Count; n++)
                                {
                                    Prilarix.Data.V3.Command command = Prilarix.Data.V3.HuiChuan.IdeaVerVideoEditor.Update(new Parameter[] { Prilarix.Data.V3.HuiChuan.IdeaVerVideoEditor.Pic1Img == ret[0].Image, Prilarix.Data.V3.HuiChuan.IdeaVerVideoEditor.Pic2Img == ret[0].Image });
                                    command.WhereBuilder = (Prilarix.Data.V3.HuiChuan.IdeaVerVideoEditor.IdeaId == GetKeys[i].keys[n]);
                                    command.ExecuteNonQuery(DBKeyHelper.GetDBIndex(GetKeys[i].accId));
                                }
                            }
                        }
                        else if (strTitlt == "俯视竖线性视频秒投触动资料校验函数")
                        {
                            for (int i = 0; i < GetKeys.Count; i++)
                            {
                                for (int n = 0; n < GetKeys[i].keys.Count; n++)
                                {
                                    Prilarix.Data.V3.Command command = Prilarix.Data.V3.HuiChuan.IdeaTopViewVerVideoEditor.Update(new Parameter[] { Prilarix.Data.V3.HuiChuan.IdeaTopViewVerVideoEditor.B1_img == ret[0].Image, Prilarix.Data.V3.HuiChuan.IdeaTopViewVerVideoEditor.Pic2Img == ret[0].Image });
                                    command.WhereBuilder = (Prilarix.Data.V3.HuiChuan.IdeaTopViewVerVideoEditor.IdeaId == GetKeys[i].keys[n]);
                                    command.ExecuteNonQuery(DBKeyHelper.GetDBIndex(GetKeys[i].accId));
                                }
                            }
                        }
                    }
                    // The video id is then written through the edit delegate. The flag makes the
                    // preview open the new local file instead of the record's stored address.
                    EditValue(aColumn, videKey, false, ideaLookVideoSource);
                    mVideoReplaced = true;
                }
            }
            catch (Exception ex)
            {
                MyLog.Logger.Error("失败!", ex);
            }
        }

        /// <summary>
        /// 【视频图片查看】
        /// 图片查看
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Mateial_Video_LookMouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
                var videoUrl = "";
                // The stored address is used only for a single loaded record whose video has not
                // been replaced during this load. Otherwise the last chosen video's local path is
                // opened.
                if (mCurrentItem.HasValue == true && mVideoReplaced == false)
                {
                    var getkey = GetSelectedKey?.Invoke();
                    // When this column is null, a key is derived from the other column. A non-http
                    // path such as "dir/abc.mp4" gives "abc". That key is tried in each selected
                    // account, and the first non-empty Url wins.
                    videoUrl = (string)mCurrentItem.Value[StringTable.Get(197838)];
                    if (videoUrl == null)
                    {
                        string val1 = (string)mCurrentItem.Value[StringTable.Get(138980)];

                        if (val1 != "" && (val1.StartsWith("http") == false && val1.StartsWith("HTTP") == false))
                        {
                            string tmp = val1.Substring(val1.LastIndexOf("/") + 1);
                            val1 = tmp.Remove(tmp.IndexOf(".mp4"));

                            foreach (var item in getkey)
                            {
                                var aURl = BIdea.GetVideoFileItem(item.accId, val1);
                                if (aURl != null && aURl.Url != "")
                                {
                                    videoUrl = aURl.Url;
                                    break;
                                }
                            }
                        }

                    }

                }
                else
                {
                    videoUrl = mVideoUrl;
                }
                // Whatever address was found is handed to FileHelper.ProcessStart. It is an empty
                // string when neither lookup produced one.
                FileHelper.ProcessStart(videoUrl);
            }
            catch (Exception ex)
            {
                MyLog.Logger.Error("失败!", ex);
            }

        }

        /// <summary>
        /// 【图片编辑】
        /// 图片编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Mateial_ImageThree_Replace(object sender, RoutedEventArgs e)
        {
            try
            {
                // All three slots of the three-image picker request 150 by 100 images.
                var requeseteSizeList = new List<QuaveNor.Thumbnail.Size> { new QuaveNor.Thumbnail.Size(150, 100) };
                var list = new List<long>();
                foreach (var item in GetSelectedKey?.Invoke())
                {
                    list.Add(item.accId);
                }
                ModuleImageSelector view = new ModuleImageSelector()
                {
                    Width = 600,
                    Height = 500
                };
                view.SetAccounts(list, requeseteSizeList);
                view.ListView_ImageList.SelectionMode = System.Windows.Controls.SelectionMode.Single;
                view.SmartCovers.Visibility = Visibility.Hidden;
                if (ShellWindow.PopupShowDialog(StringTable.Get(60342), view, Window.GetWindow(this)))
                {
                    var ret = view.GetValue();
                    // The md5 of the first chosen image identifies the asset across accounts for
                    // both the lookup and the copy.
                    var md5 = ret.Data[0].Md5;
                    string val1 = "";
                    string val2 = "";
                    string value = "";
                    string table = "";
                    Dictionary<long, string> PicReplaceSourceByAcc = new Dictionary<long, string>();
                    try
                    {
                        var listAcc = new List<long>();
                        // The accounts ticked inside the selector are searched for an address that
                        // already exists for this md5. The first non-empty one becomes the copy
                        // source for accounts that lack the image.
                        foreach (var item in view.selectAccount.SelectedItems)
                        {
                            JwComboBoxItem aItem = item as JwComboBoxItem;
                            listAcc.Add(MyConvert.ToLong(aItem.Key, 0));
                        }

                        foreach (var item in listAcc)
                        {
                            val1 = BIdea.GetHcImageUrl(item, md5);
                            if (val1 != "")
                            {
                                break;
                            }
                        }

                        // Each selected account gets its own address. Existing ones are reused,
                        // otherwise the image is copied from the address found above, otherwise
                        // the local file is uploaded. Each account's value is written below.
                        foreach (var item in list)
                        {

                            val2 = BIdea.GetHcImageUrl(item, md5);
                            if (val2 == "")
                            {
                                if (val1 != "")
                                {
                                    value = BIdea.UploadImageInfo(item, new string[] { val1 }).Datas[0].HcImageUrl;
                                    PicReplaceSourceByAcc.Add(item, value);
                                }
                                else
                                {
                                    value = Material.UploadImageByFile(item, ret.Data[0].Image).Data.FileUrl;
                                    PicReplaceSourceByAcc.Add(item, value);
                                }
                            }
                            else
                            {
                                value = val2;
                                PicReplaceSourceByAcc.Add(item, value);
                            }
                        }

                        // Uploads and copies happen before EditCheck, so assets may be added to
                        // accounts even when the edit is then refused.
                        if (!EditCheck())
                        {
                            return;
                        }

                        Prilarix.Data.V3.Column aColumn = null;
                        // The clicked button decides the column and the preview slot. For example,
                        // btn_Altas_Image1 maps to the column ShowItem reads as the second image
                        // and fills ImageSource2.
                        var aButton = e.OriginalSource as JwButton;

                        switch (aButton.Name)
                        {
                            case "btn_Altas_Image":
                                table = StringTable.Get(58882);
                                aColumn = mTable[table];
                                break;
                            case "btn_Altas_Image1":
                                table = StringTable.Get(138980);
                                aColumn = mTable[table];
                                break;
                            case "btn_Altas_Image2":
                                table = StringTable.Get(141300);
                                aColumn = mTable[table];
                                break;
                        }

                        // value holds the address of the last account in the loop. The unchanged
                        // and emptiness checks use it, while EditValue writes each account's own
                        // address from the dictionary.
                        if (mCurrentItem.HasValue == true)
                        {
                            if (aButton.Name.Equals("btn_Altas_Image"))
                            {
                                if (value.Equals((string)mCurrentItem.Value[StringTable.Get(58882)]))
                                {
                                    return;
                                }
                            }
                            else if (aButton.Name.Equals("btn_Altas_Image1"))
                            {
                                if (value.Equals((string)mCurrentItem.Value[StringTable.Get(138980)]))
                                {
                                    return;
                                }
                            }
                            else if (aButton.Name.Equals("btn_Altas_Image2"))
                            {
                                if (value.Equals((string)mCurrentItem.Value[StringTable.Get(141300)]))
                                {
                                    return;
                                }
                            }
                        }
                        if (mSelectedItems != null && mSelectedItems.Count > 1)
                        {
                            if (string.IsNullOrEmpty(value))
                            {
                                return;
                            }
                        }


                        // The preview shows the local file of the chosen image, not any uploaded
                        // address.
                        var temp = aButton.Name;
                        switch (temp)
                        {
                            case "btn_Altas_Image":
                                Mateial_ImageThree.ImageSource1 = ret.Data[0].Image;
                                break;
                            case "btn_Altas_Image1":
                                Mateial_ImageThree.ImageSource2 = ret.Data[0].Image;
                                break;
                            case "btn_Altas_Image2":
                                Mateial_ImageThree.ImageSource3 = ret.Data[0].Image;
                                break;
                        }


                        // isImage true makes EditValue replace the default value with each
                        // account's entry from PicReplaceSourceByAcc.
                        EditValue(aColumn, value, true, PicReplaceSourceByAcc);
                    }
                    catch (Exception ex)
                    {
                        MyLog.Logger.Error("操作失败：", ex);
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.Logger.Error("操作失败：", ex);
            }
        }

        /// <summary>
        /// 点击监测链
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Text_clickVerifyLink_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                // Follows the same steps as the common-source handler: EditCheck, skip if equal to
                // the record, skip an empty value in multi-select, then PubEditValue on the
                // click-monitor column.
                if (!EditCheck())
                {
                    return;
                }

                string aValue = this.Text_clickVerifyLink.Text;


                if (mCurrentItem.HasValue == true)
                {
                    if (aValue.Equals(mCurrentItem.Value[StringTable.Get(196280)].ToString()))
                    {
                        return;
                    }
                }

                if (mCurrentItem.HasValue == true)
                {
                    BTag.CheckParaByType(DataType.Text, aValue, mCurrentItem.Value[StringTable.Get(196280)]);
                }

                // In multi-select an empty box leaves each row's existing monitor link unchanged.
                if (mSelectedItems != null && mSelectedItems.Count > 1 && string.IsNullOrEmpty(aValue))
                {
                    return;
                }

                PubEditValue(Prilarix.Data.V3.HuiChuan.IdeaPubEdit.ClickMonitorUrl, aValue);
            }
            catch (Exception ex)
            {
                MyLog.Logger.Error("操作失败!", ex);
            }

        }

        /// <summary>
        /// 【logo替换方法】
        /// </summary>
        private void ShowLogoImage_Replace(int index)
        {
            try
            {
                // Sets the caption of the second child of the dialog's material panel before
                // showing it.
                UploadLogoToAcc record = new UploadLogoToAcc()
                {
                    Width = 500,
                    Height = 400
                };
                for (int i = 0; i < record.MySelectMaterial.MyStackPanel.Children.Count; i++)
                {
                    (record.MySelectMaterial.MyStackPanel.Children[1] as Label).Content = StringTable.Get(196366);
                }
                if (ShellWindow.PopupShowDialog(StringTable.Get(78754), record, Window.GetWindow(this)))
                {
                    // The logo is looked up by md5 in the last loaded account, and its LogoId is
                    // what gets written.
                    var md5 = record.MySelectMaterial.GetValue()[0].MaterialMd5;
                    var ret = BIdea.GetlogoContent(mAccountIds.FirstOrDefault(), md5);

                    try
                    {
                        // EditCheck runs after the dialog and the logo lookup, so a refused edit
                        // still costs that lookup.
                        if (!EditCheck())
                        {
                            return;
                        }

                        // The numeric LogoId found for the chosen material is written as text.
                        var value = ret.LogoId.ToString();
                        if (mCurrentItem.HasValue == true)
                        {
                            if (BTag.CheckParaByType(DataType.Text, value, mCurrentItem.Value[StringTable.Get(196478)]))
                            {
                                return;
                            }
                        }

                        if (mSelectedItems != null && mSelectedItems.Count > 1)
                        {
                            if (string.IsNullOrEmpty(value))
                            {
                                return;
                            }
                        }

                        // The value goes through PubEditValue on the LogoId column of the
                        // big-picture editor table.
                        PubEditValue(Prilarix.Data.V3.HuiChuan.IdeaBigPicEditor.LogoId, value);
                    }
                    catch (Exception ex)
                    {
                        MyLog.Logger.Error("操作失败：", ex);
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.Logger.Error("上传logo失败...", ex);
            }
        }

        /// <summary>
        /// 【图片替换方法】
        /// 通用替换方法
        /// </summary>
        private void Mateial_ImageSign_Replace(int index)
        {
            try
            {
                var requeseteSizeList = new List<QuaveNor.Thumbnail.Size>();
                // The requested image size depends on the material type: Idea asks for 640 by 360,
                // the small-picture atlas for 150 by 100, and the vertical advanced atlas for 1080
                // by 1920. Any other type sends an empty size list.
                switch (mMaterialType)
                {

                    case ELocalMateriayType.Idea:
                        requeseteSizeList.Clear();
                        requeseteSizeList.Add(new QuaveNor.Thumbnail.Size(640, 360));
                        break;
                    case ELocalMateriayType.SmallPictureAltas:
                        requeseteSizeList.Clear();
                        requeseteSizeList.Add(new QuaveNor.Thumbnail.Size(150, 100));
                        break;
                    case ELocalMateriayType.VerticalIdeaAdvancedAtlas:
                        requeseteSizeList.Clear();
                        requeseteSizeList.Add(new QuaveNor.Thumbnail.Size(1080, 1920));
                        break;
                    default:
                        break;
                }

                var list = new List<long>();
                foreach (var item in GetSelectedKey?.Invoke())
                {
                    list.Add(item.accId);
                }
                ModuleImageSelector view = new ModuleImageSelector()
                {
                    Width = 600,
                    Height = 500
                };
                view.SetAccounts(list, requeseteSizeList);
                view.ListView_ImageList.SelectionMode = System.Windows.Controls.SelectionMode.Single;
                view.SmartCovers.Visibility = Visibility.Hidden;
                if (ShellWindow.PopupShowDialog(StringTable.Get(60342), view, Window.GetWindow(this)))

                {
                    // Uses the same per-account resolution as the three-image handler: an existing
                    // address, else a copy from the first selector account holding the md5, else
                    // an upload of the local file.
                    Mateial_ImageSign.OrderNum.Visibility = Visibility.Hidden;
                    var ret = view.GetValue();
                    var md5 = ret.Data[0].Md5;
                    string val1 = "";
                    string val2 = "";
                    string value = "";
                    Dictionary<long, string> PicReplaceSourceByAcc = new Dictionary<long, string>();
                    try
                    {
                        //遍历账户
                        var listAcc = new List<long>();
                        foreach (var item in view.selectAccount.SelectedItems)
                        {
                            JwComboBoxItem aItem = item as JwComboBoxItem;
                            listAcc.Add(MyConvert.ToLong(aItem.Key, 0));
                        }

                        foreach (var item in listAcc)
                        {
                            val1 = BIdea.GetHcImageUrl(item, md5);
                            if (val1 != "")
                            {
                                break;
                            }
                        }

                        foreach (var item in list)
                        {

                            val2 = BIdea.GetHcImageUrl(item, md5);
                            if (val2 == "")
                            {
                                if (val1 != "")
                                {
                                    value = BIdea.UploadImageInfo(item, new string[] { val1 }).Datas[0].HcImageUrl;
                                    PicReplaceSourceByAcc.Add(item, value);
                                }
                                else
                                {
                                    value = Material.UploadImageByFile(item, ret.Data[0].Image).Data.FileUrl;
                                    PicReplaceSourceByAcc.Add(item, value);
                                }
                            }
                            else
                            {
                                value = val2;
                                PicReplaceSourceByAcc.Add(item, value);
                            }

                        }

                        if (!EditCheck())
                        {
                            return;
                        }

                        Prilarix.Data.V3.Column aColumn = null;

                        // The column comes from the picker's Tag name and stays null without a
                        // Tag.
                        if (this.Mateial_ImageSign.Tag != null)
                        {
                            var tag = this.Mateial_ImageSign.Tag.ToString();

                            aColumn = mTable[tag];
                        }

                        if (mCurrentItem.HasValue == true)
                        {
                            // The comparison uses the column ShowItem passes to GetImageFileItem
                            // for this picker, and the last account's address in value.
                            if (value.Equals((string)mCurrentItem.Value[StringTable.Get(58882)]))
                            {
                                return;
                            }
                        }

                        if (mSelectedItems != null && mSelectedItems.Count > 1)
                        {
                            if (string.IsNullOrEmpty(value))
                            {
                                return;
                            }
                        }


                        // The preview is updated only once all checks pass, just before the write.
                        Mateial_ImageSign.ImageSource = ret.Data[0].Image;
                        EditValue(aColumn, value, true, PicReplaceSourceByAcc);
                    }
                    catch (Exception ex)
                    {
                        MyLog.Logger.Error("操作失败：", ex);
                    }

                }
            }
            catch (Exception ex)
            {
                MyLog.Logger.Error("操作失败：", ex);
            }

        }

        /// <summary>
        /// 【行业标签方法】
        /// 行业标签方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Btn_Type_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleIdeaTagInterest view = new ModuleIdeaTagInterest();
                view.aSource.Visibility = Visibility.Hidden;
                // The tag dialog loads its choices from the first selection group's account only.
                // An empty selection throws here and the outer catch logs it.
                long accId = (GetSelectedKey?.Invoke())[0].accId;
                view.LoadInitData(accId);
                view.Height = 440.0;
                view.Width = 500;
                // The caption equals this text only when ShowItem found both lists non-null. Only
                // then are the current industries and labels passed to the dialog as its starting
                // selection.
                if (this.Btn_Type.Content.Equals(StringTable.Get(97698)))
                {
                    view.SetValue(new IdeaTagItem
                    {
                        Industry = mIndustry.ToArray(),
                        Label = aLabel.ToArray(),
                    });
                }

                if (ShellWindow.PopupShowDialog(StringTable.Get(30630), view, Window.GetWindow(this)))
                {
                    var ret = view.Result.Data;

                    try
                    {
                        if (!EditCheck())
                        {
                            return;
                        }

                        // Both lists are stored as JSON text, and that text is compared with the
                        // record's strings and written.
                        var jn = Prilarix.Common.MyJson.SerializeObject(ret.Industry);
                        var sc = Prilarix.Common.MyJson.SerializeObject(ret.Label);


                        if (mCurrentItem.HasValue == true)
                        {
                            // The write is skipped only when both JSON strings equal the record's.
                            // A change in either one writes both.
                            if (jn.Equals((string)mCurrentItem.Value[Prilarix.Data.V3.HuiChuan.IdeaBigPicEditor.Industry]))
                            {
                                if (sc.Equals((string)mCurrentItem.Value[Prilarix.Data.V3.HuiChuan.IdeaBigPicEditor.Label]))
                                {
                                    return;
                                }
                            }
                        }
                        if (mSelectedItems != null && mSelectedItems.Count > 1)
                        {
                            if (string.IsNullOrEmpty(jn))
                            {
                                return;
                            }
                        }

                        // The two columns go through two separate PubEditValue rounds. Each shows
                        // its own progress and refreshes the grid.
                        PubEditValue(Prilarix.Data.V3.HuiChuan.IdeaPubEdit.Industry, jn);
                        PubEditValue(Prilarix.Data.V3.HuiChuan.IdeaPubEdit.Label, sc);
                    }
                    catch (Exception ex)
                    {
                        MyLog.Logger.Error("编辑行业/标签失败！", ex);
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.Logger.Error("编辑行业/标签失败！", ex);
            }
        }

        /// <summary>
        /// 【视频投放方式修改】
        /// 视频投放方式修改
        /// </summary>
        /// <param name="item"></param>
        private void ComboBox_Mode_Selected(JwComboBoxItem item)
        {
            try
            {
                if (!EditCheck())
                {
                    return;
                }
                // Only a selection made with the mouse over the combo is written. Selections that
                // ShowItem sets in code, and keyboard changes made while the pointer is elsewhere,
                // are ignored.
                if (!this.ComboBox_Mode.IsMouseOver)
                {
                    return;
                }

                var value = ComboBox_Mode.GetSelectedKey();
                // SetSelectedNone in multi-select leaves an empty key, which is not written.
                if (string.IsNullOrEmpty(value))
                {
                    return;
                }

                if (mCurrentItem.HasValue == true)
                {
                    if (value == (string)mCurrentItem.Value[Prilarix.Data.V3.HuiChuan.IdeaPubEdit.ShowMode])
                    {
                        return;
                    }
                }

                PubEditValue(Prilarix.Data.V3.HuiChuan.IdeaPubEdit.ShowMode, value);
            }
            catch (Exception ex)
            {
                MyLog.Logger.Error("修改操作失败", ex);
            }
        }

        /// <summary>
        /// 【视频logo替换方法】
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComboBox_Logo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (!EditCheck())
                {
                    return;
                }

                // The same mouse-over gate applies here. ShowItem's background logo lookup selects
                // this combo in code, and that selection must not be written back.
                if (!this.ComboBox_Logo.IsMouseOver)
                {
                    return;
                }

                // The key of the selected logo item is the logo id sent to PubEditValue.
                var value = ComboBox_Logo.GetSelectedKey();
                if (string.IsNullOrEmpty(value))
                {
                    return;
                }

                if (mCurrentItem.HasValue == true)
                {
                    if (value == (string)mCurrentItem.Value[Prilarix.Data.V3.HuiChuan.IdeaPubEdit.LogoId])
                    {
                        return;
                    }
                }

                PubEditValue(Prilarix.Data.V3.HuiChuan.IdeaPubEdit.LogoId, value);
            }
            catch (Exception ex)
            {
                MyLog.Logger.Error("操作失败", ex);
            }
        }

        /// <summary>
        /// 【投放完成方式】
        /// 投放完成方式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComboBox_Pause_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (!EditCheck())
                {
                    return;
                }

                // The same mouse-over gate keeps ShowItem's SetSelectedByKey from triggering a
                // write.
                if (!this.ComboBox_Pause.IsMouseOver)
                {
                    return;
                }

                string aValue = this.ComboBox_Pause.GetSelectedKey();
                if (string.IsNullOrEmpty(aValue))
                {
                    return;
                }

                Prilarix.Data.V3.Column aColumn = null;

                // Unlike mode and logo, the pause value goes to the column named by the combo's
                // Tag and through EditValue, not PubEditValue.
                if (this.ComboBox_Pause.Tag != null)
                {
                    string tagvalue = this.ComboBox_Pause.Tag.ToString();

                    aColumn = mTable[tagvalue];
                }

                if (mCurrentItem.HasValue == true)
                {
                    if (aValue == (string)mCurrentItem.Value[Prilarix.Data.V3.HuiChuan.IdeaBigPicEditor.Pause])
                    {
                        return;
                    }
                }
                EditValue(aColumn, aValue, false, null);
            }
            catch (Exception ex)
            {
                MyLog.Logger.Error("修改操作失败", ex);
            }

        }

        /// <summary>
        /// 【来源编辑】
        /// </summary>
        private void TextBox_Source_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!EditCheck())
                {
                    return;
                }

                // Follows the subtitle handler: column from Tag, skip when the check against the
                // record returns true, skip an empty value in multi-select, then EditValue.
                string aValue = this.TextBox_Source.Text;

                Prilarix.Data.V3.Column aColumn = null;

                if (this.TextBox_Source.Tag != null)
                {
                    string tagvalue = this.TextBox_Source.Tag.ToString();

                    aColumn = mTable[tagvalue];
                }
                // This column is the one ShowItem reads into the source box.
                if (mCurrentItem.HasValue == true)
                {
                    if (BTag.CheckParaByType(DataType.Text, aValue, mCurrentItem.Value[StringTable.Get(58830)]))
                    {
                        return;
                    }
                }
                if (mSelectedItems != null && mSelectedItems.Count > 1)
                {
                    if (string.IsNullOrEmpty(aValue))
                    {
                        return;
                    }
                }

                EditValue(aColumn, aValue, false, null);
            }
            catch (Exception ex)
            {
                MyLog.Logger.Error("操作失败!", ex);
            }
        }

        /// <summary>
        /// 想法标题编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBox_Title_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!EditCheck())
                {
                    return;
                }

                // The title uses the same flow as source and subtitle, and its check reads the
                // record's IdeaPubEdit.Title column.
                string aValue = this.TextBox_Title.Text;

                Prilarix.Data.V3.Column aColumn = null;

                if (this.TextBox_Title.Tag != null)
                {
                    string tagvalue = this.TextBox_Title.Tag.ToString();
                    aColumn = mTable[tagvalue];
                }

                if (mCurrentItem.HasValue == true)
                {
                    if (BTag.CheckParaByType(DataType.Text, aValue, mCurrentItem.Value[Prilarix.Data.V3.HuiChuan.IdeaPubEdit.Title]))
                    {
                        return;
                    }
                }
                if (mSelectedItems != null && mSelectedItems.Count > 1)
                {
                    if (string.IsNullOrEmpty(aValue))
                    {
                        return;
                    }
                }

                EditValue(aColumn, aValue, false, null);
            }
            catch (Exception ex)
            {
                MyLog.Logger.Error("操作失败", ex);
            }
        }

        /// <summary>
        /// 【想法编辑区的点击】
        /// 点击控件
        /// </summary>
        private void FeedIdeaEdit_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // ClearFocus runs through InvokeHelper, which is used here for control access.
                InvokeHelper.Invoke(new Action(ClearFocus));
            }
            catch (Exception ex)
            {
                MyLog.Logger.Error("鼠标操作失败", ex);
            }
        }

        /// <summary>
        /// Writes one column for every selected row through mEditMethod, once per account group, in
        /// parallel. With isImage set, imageSource must be a Dictionary&lt;long,string&gt; of
        /// per-account values. For example, groups for accounts 11 and 22 with entries 11 "u1" and
        /// 22 "u2" receive "u1" and "u2", and an account without an entry receives aValue.
        /// </summary>
        private void EditValue(Prilarix.Data.V3.Column aColumn, object aValue, bool isImage = false, object imageSource = null)
        {
            try
            {
                // This string from the string table is the lock that serializes additions to count
                // across the parallel loop.
                var salt = StringTable.Get(197322);
                var count = 0;

                // The host must set GetSelectedCount, because its result is unwrapped with .Value
                // inside the progress body.
                var aMaxCount = GetSelectedCount?.Invoke();

                string val1 = StringTable.Get(196724);
                Prilarix.Common.Progress progress = new Prilarix.Common.Progress(val1);
                List<SelectedIndex<long>> indexs;
                indexs = null;
                DataProgressCommand.Run(progress, val1, StringTable.Get(40650),
                    customprogress =>
                    {
                        customprogress.ReportProgress(0, aMaxCount.Value);

                        // The selection is fetched inside the body into the outer variable. After
                        // Run returns, the method reads it to decide whether to refresh the grid.
                        indexs = GetSelectedKey?.Invoke();

                        if (indexs == null || indexs.Count == 0)
                        {
                            customprogress.Finish();
                            return;
                        }

                        // Parallel.ForEach runs one delegate call per account group. Each call
                        // receives that account's whole key list.
                        Parallel.ForEach(indexs, item =>
                        {
                            // A cancel on the shared progress object skips groups that have not
                            // started yet. Calls already running are not interrupted here.
                            if (progress.IsCancel)
                            {
                                return;
                            }

                            int? ret;
                            var itemValue = aValue;

                            if (isImage)
                            {
                                var key = item.accId;
                                var dic = imageSource as Dictionary<long, string>;
                                foreach (var d in dic)
                                {
                                    if (key == MyConvert.ToLong(d.Key, 0))
                                    {
                                        // itemValue is local to this iteration, so an
                                        // account-specific value stays with its own account.
                                        itemValue = d.Value;
                                        break;
                                    }
                                }
                            }
                            // A missing delegate gives a null result, which counts as zero rows.
                            ret = mEditMethod?.Invoke(item.accId, item.keys, aColumn, itemValue, progress);

                            lock (salt)
                            {
                                count += (!ret.HasValue ? 0 : ret.Value);
                            }
                        });

                        // After a cancel, Finish is not called, and the checks after Run return
                        // without refreshing the grid.
                        if (progress.IsCancel)
                        {
                            return;
                        }

                        customprogress.Finish();
                    }, null,
                    0);

                if (progress.IsCancel)
                {
                    return;
                }

                // No selection means nothing was written, so the grid is left as it is.
                if (indexs == null || indexs.Count == 0)
                    return;

                RefreshGrid?.Invoke();
            }
            catch (Exception ex)
            {
                MyLog.Logger.Error("第一次XXX！！！！客户不立即查询了", ex);
            }
        }

        /// <summary>
        /// Works like EditValue but through mPubEditMethod, and passes the same value to every
        /// account without a per-account lookup.
        /// </summary>
        private void PubEditValue(Prilarix.Data.V3.Column aColumn, object aValue)
        {
            try
            {
                var salt = StringTable.Get(197322);
                var count = 0;

                var aMaxCount = GetSelectedCount?.Invoke();

                string val1 = StringTable.Get(196736);
                Prilarix.Common.Progress progress = new Prilarix.Common.Progress(val1);
                List<SelectedIndex<long>> indexs;
                indexs = null;
                DataProgressCommand.Run(progress, val1, StringTable.Get(40650),
                    customprogress =>
                    {
                        // As in EditValue, GetSelectedCount must be set, because its result is
                        // unwrapped here.
                        customprogress.ReportProgress(0, aMaxCount.Value);

                        indexs = GetSelectedKey?.Invoke();

                        if (indexs == null || indexs.Count == 0)
                        {
                            return;
                        }

                        Parallel.ForEach(indexs, item =>
                        {
                            if (progress.IsCancel)
                            {
                                return;
                            }

                            // Each account group gets one delegate call with its keys. Results are
                            // summed under the same string lock.
                            var ret = mPubEditMethod?.Invoke(item.accId, item.keys, aColumn, aValue, progress);

                            lock (salt)
                            {
                                count += (!ret.HasValue ? 0 : ret.Value);
                            }
                        });

                        if (progress.IsCancel)
                        {
                            return;
                        }

                        customprogress.Finish();
                    }, null,
                    0);

                if (progress.IsCancel)
                {
                    return;
                }

                if (indexs == null || indexs.Count == 0)
                    return;

                RefreshGrid?.Invoke();
            }
            catch (Exception ex)
            {
                MyLog.Logger.Error("操作失败", ex);
            }
        }

        private void LoadItem(long accId, long ideaId, Prilarix.HuiChuan.Model.ELocalMateriayType materialType)
        {
            try
            {
                DataReaderItem? aItem = null;

                // The logo combo is refilled with the logos of this account before the record
                // loads, so ShowItem can select the record's logo key.
                InvokeHelper.Invoke(() =>
                {
                    ComboBox_Logo.SetDataSource(CommonDataSource.GetLogosDataSource(accId));
                });

                // Each material type has its own business loader. Audit, AuditLog and unknown
                // types load nothing, which leads to ClearItem.
                switch (materialType)
                {

                    case ELocalMateriayType.Idea:
                        aItem = BIdea.GetSelectedItem(accId, ideaId);
                        break;
                    case ELocalMateriayType.SmallPictureAltas:
                        aItem = Prilarix.HuiChuan.Bll.BSmallPic.GetSelectedItem(accId, ideaId);
                        break;
                    case ELocalMateriayType.LargeImageAdvancedAtlas:
                        aItem = Prilarix.HuiChuan.Bll.BThreePic.GetSelectedItem(accId, ideaId);
                        break;
                    case ELocalMateriayType.VerticalIdeaAdvancedAtlas:
                        aItem = Prilarix.HuiChuan.Bll.BVerPic.GetSelectedItem(accId, ideaId);
                        break;
                    case ELocalMateriayType.IdeaRollHorizontalView:
                        aItem = Prilarix.HuiChuan.Bll.BIdeaHor.GetSelectedItem(accId, ideaId);
                        break;
                    case ELocalMateriayType.IdeaRollVerticalView:
                        aItem = Prilarix.HuiChuan.Bll.BIdeaVer.GetSelectedItem(accId, ideaId);
                        break;
                    case ELocalMateriayType.IdeaRollMirrorView:
                        aItem = Prilarix.HuiChuan.Bll.BIdeaTopViewVerVideo.GetSelectedItem(accId, ideaId);
                        break;
                    case ELocalMateriayType.Audit:
                        break;
                    case ELocalMateriayType.AuditLog:
                        break;
                    default:
                        break;
                }

                // The record is stored even when null, so the handlers' unchanged checks are
                // skipped until a record exists.
                mCurrentItem = aItem;

                if (!aItem.HasValue)
                {
                    ClearItem();
                    return;
                }

                ShowItem(accId, aItem.Value, mTable);
            }
            catch (Exception ex)
            {
                MyLog.Logger.Error("获取项信息失败！", ex);
            }
        }

        private void ShowItem(long accId, DataReaderItem aItem, Prilarix.Data.V3.Table aTable)
        {
            try
            {
                long logoid = 0;

                // Errors are loaded first. LoadErrors moves its own UI update onto the UI thread.
                LoadErrors(aItem, aTable);

                InvokeHelper.Invoke(() =>
                {
                    // A stored show mode of 0 is shown as key 1, and any other value is used as it
                    // is. For example, 0 selects "1" and 2 selects "2".
                    var showmode = (int)aItem[Prilarix.Data.V3.HuiChuan.IdeaPubEdit.ShowMode] == 0 ? 1 : (int)aItem[Prilarix.Data.V3.HuiChuan.IdeaPubEdit.ShowMode];
                    this.ComboBox_Mode.SetSelectedByKey((showmode).ToString());

                    int aValue = (int)aItem[StringTable.Get(24188)];
                    this.ComboBox_Pause.SetSelectedByKey(aValue.ToString());

                    // Clears the multi-value watermarks left by a previous multi-selection.
                    TextBox_Title.Watermark = "";
                    TextBox_Source.Watermark = "";
                    TextBox_SubTitle.Watermark = "";


                    TextBox_Title.Text = (string)aItem[StringTable.Get(17904)];

                    // Only the three video types show a subtitle. For the others the box is
                    // emptied.
                    if (mMaterialType == ELocalMateriayType.IdeaRollHorizontalView
                        || mMaterialType == ELocalMateriayType.IdeaRollMirrorView
                        || mMaterialType == ELocalMateriayType.IdeaRollVerticalView)
                    {
                        this.TextBox_SubTitle.Text = (string)aItem[StringTable.Get(58810)];
                    }
                    else
                    {
                        this.TextBox_SubTitle.Text = "";
                    }

                    this.TextBox_Source.Text = (string)aItem[StringTable.Get(58830)];
                    int? aData = null;
                    {
                        var val = aItem[StringTable.Get(11606)];
                        if (val != null)
                        {
                            aData = MyConvert.ToInt(val, 0);
                        }
                    }
                    // A null status column shows a default text. Otherwise the integer is cast to
                    // EIdeaStatus and its description is shown.
                    this.Label_Status.Content = !aData.HasValue ? StringTable.Get(19576) : ((EIdeaStatus)aData.Value).ToDesc();

                    string strPhotoKey = (string)aItem[StringTable.Get(58882)];

                    var strLookVideo = (string)aItem[StringTable.Get(138980)];

                    string strLookBackVideo = (string)aItem[StringTable.Get(61652)];

                    var videoKey = (long)aItem["视频文件id"];
                    var groupKey = (long)aItem[StringTable.Get(11620)];//group

                    // The cached video resources are reloaded from storage for each shown record,
                    // replacing what the replace handler put in memory.
                    mVideoResources = mVideoManagement.GetResourceByIni();

                    if (mVideoResources == null)
                    {
                        mVideoResources = new Dictionary<string, (string, MyUriEx)>();
                    }



                    switch (mMaterialType)
                    {
                        case ELocalMateriayType.Idea:
                        case ELocalMateriayType.SmallPictureAltas:
                        case ELocalMateriayType.VerticalIdeaAdvancedAtlas:
                            // The single-image types show the local file found for the stored
                            // image key in this account. No match leaves the previous preview in
                            // place.
                            var fileWash = BIdea.GetImageFileItem(accId, strPhotoKey);
                            if (fileWash != null)
                            {
                                Mateial_ImageSign.ImageSource = fileWash.FileFullFile;
                            }
                            break;
                        case ELocalMateriayType.LargeImageAdvancedAtlas:
                            var imageKeys = new List<string>();
                            imageKeys.Add((string)aItem[StringTable.Get(58882)]);
                            imageKeys.Add((string)aItem[StringTable.Get(138980)]);
                            imageKeys.Add((string)aItem[StringTable.Get(141300)]);

                            var strMdsListCombie = new List<MFileItem>();

                            foreach (var aVal in imageKeys)
                            {
                                // Only keys longer than 11 characters are looked up, and found
                                // files are kept in key order. For example, three keys where only
                                // the second is short give two files, shown in slots 1 and 2 with
                                // slot 3 blank.
                                if (aVal.Length > 11)
                                {
                                    MFileItem MFiletIem = BIdea.GetImageFileItem(accId, aVal);

                                    if (MFiletIem != null)
                                    {
                                        strMdsListCombie.Add(MFiletIem);
                                    }
                                }
                            }
                            // With no files found, the three previews keep their previous images.
                            if (strMdsListCombie.Count == 1)
                            {
                                Mateial_ImageThree.ImageSource1 = strMdsListCombie[0].FileFullFile;
                                Mateial_ImageThree.ImageSource2 = Mateial_ImageThree.ImageSource3 = "";
                            }
                            else if (strMdsListCombie.Count == 2)
                            {
                                Mateial_ImageThree.ImageSource1 = strMdsListCombie[0].FileFullFile;
                                Mateial_ImageThree.ImageSource2 = strMdsListCombie[1].FileFullFile;
                                Mateial_ImageThree.ImageSource3 = "";

                            }
                            else if (strMdsListCombie.Count > 0)
                            {
                                Mateial_ImageThree.ImageSource1 = strMdsListCombie[0].FileFullFile;
                                Mateial_ImageThree.ImageSource2 = strMdsListCombie[1].FileFullFile;
                                Mateial_ImageThree.ImageSource3 = strMdsListCombie[2].FileFullFile;
                            }
                            break;
                        case ELocalMateriayType.IdeaRollHorizontalView:
                        case ELocalMateriayType.IdeaRollVerticalView:
                            // The condition holds when the video id is positive and the group id
                            // is nonzero. For example, group 0 with video 5 takes the cache branch
                            // instead.
                            if (groupKey > 0 && videoKey > 0 || groupKey < 0 && videoKey > 0)
                            {
                                // A stored value that does not start with "http" is shown directly
                                // as the cover preview.
                                if ((strPhotoKey.StartsWith("http") || strPhotoKey.StartsWith("http")) != true)
                                {
                                    Mateial_Video.ImageSource2 = strPhotoKey;
                                }

                                if ((strLookVideo.StartsWith("http") || strLookVideo.StartsWith("http")) != true)
                                {
                                    Mateial_Video.ImageSource1 = strLookVideo;
                                }
                                else
                                {
                                    // For an http address, the preview paths come from the local
                                    // image file and the video file's thumbnail in this account.
                                    var file = BIdea.GetImageFileItem(accId, strPhotoKey);
                                    var videoFileInfo = BIdea.GetVideoFileItem(accId, videoKey);
                                    if (file != null)
                                    {
                                        Mateial_Video.ImageSource2 = file.FileFullFile;
                                    }
                                    if (videoFileInfo != null)
                                    {
                                        Mateial_Video.ImageSource1 = videoFileInfo.ThumbnailImagePath;
                                    }
                                }
                            }
                            else
                            {
                                // Without a usable group and video id, the cover key is looked up
                                // in the cached resources. The cached thumbnail is used only when
                                // the other video column is null.
                                if (mVideoResources.TryGetValue(strPhotoKey, out var face))
                                {
                                    Mateial_Video.ImageSource2 = strPhotoKey;
                                    if (strLookVideo == null)
                                    {
                                        Mateial_Video.ImageSource1 = face.Item1;
                                    }
                                    else
                                    {
                                        Mateial_Video.ImageSource1 = strLookVideo;
                                    }
                                }
                            }
                            break;
                        case ELocalMateriayType.Audit:
                            break;
                        case ELocalMateriayType.AuditLog:
                            break;
                        case ELocalMateriayType.IdeaRollMirrorView:
                            if (groupKey > 0 && videoKey > 0 || groupKey < 0 && videoKey > 0)
                            {
                                // The mirror view follows the same rules as the roll views, with
                                // the second-preview column in place of the cover key.
                                if ((strLookBackVideo.StartsWith("http") == true || strLookBackVideo.StartsWith("http") == true) != true)
                                {
                                    Mateial_Video.ImageSource2 = strLookBackVideo;
                                }

                                if ((strLookVideo.StartsWith("http") || strLookVideo.StartsWith("http")) != true)
                                {
                                    Mateial_Video.ImageSource1 = strLookVideo;
                                }
                                else
                                {
                                    var file = BIdea.GetImageFileItem(accId, strLookBackVideo);
                                    var videoFileInfo = BIdea.GetVideoFileItem(accId, videoKey);
                                    if (file != null)
                                    {
                                        Mateial_Video.ImageSource2 = file.FileFullFile;
                                    }
                                    if (videoFileInfo != null)
                                    {
                                        Mateial_Video.ImageSource1 = videoFileInfo.ThumbnailImagePath;
                                    }
                                }
                            }
                            else
                            {
                                // The cache result is not checked here. For a missing key, face is
                                // the default tuple and its first item is null.
                                mVideoResources.TryGetValue(strLookBackVideo, out var face);
                                Mateial_Video.ImageSource2 = strLookBackVideo;
                                if (strLookVideo == null)
                                {
                                    Mateial_Video.ImageSource1 = face.Item1;
                                }
                                else
                                {
                                    Mateial_Video.ImageSource1 = strLookVideo;
                                }
                            }
                            break;
                        default:
                            break;
                    }

                    // The logo is resolved in the delegate passed to ThreadHelper.NewThread. Every
                    // control update in it is marshalled with InvokeHelper or Dispatcher.
                    ThreadHelper.NewThread(() =>
                    {

                        var logoidstr = (string)aItem[Prilarix.Data.V3.HuiChuan.IdeaPubEdit.LogoId];
                        // With no logo id on the record, the idea is listed by its group id, and
                        // the first returned entry's LogoId is used, with 0 when it does not
                        // parse.
                        if (logoidstr == null)
                        {
                            var ideaInfo = QuaveNor.Feed.Lanmenia.Idea.List(accId, new long[] { (long)aItem[StringTable.Get(11620)] }, EIdType.Group);
                            if (ideaInfo.Datas != null)
                                logoid = MyConvert.ToLong(ideaInfo.Datas[0].LogoId, 0);
                        }
                        else
                        {
                            logoid = MyConvert.ToLong(logoidstr, 0);
                            InvokeHelper.Invoke(() =>
                            {
                                this.ComboBox_Logo.SetSelectedByKey(logoidstr);
                            });
                        }

                        // A logo id with no local address clears the logo preview and stops.
                        // Otherwise the combo is selected by the resolved id and the local file is
                        // shown.
                        var localpath = BIdea.GetlogoUrl(accId, MyConvert.ToLong(logoid, 0));
                        if (localpath == "")
                        {
                            Dispatcher.Invoke(() =>
                            {
                                this.ShowLogoImage.ImageSource = "";
                            });
                            return;
                        }
                        var fileItem = BIdea.GetImageFileItem(accId, localpath);

                        InvokeHelper.Invoke(() =>
                        {
                            this.ComboBox_Logo.SetSelectedByKey(logoid.ToString());
                            if (fileItem != null)
                            {
                                this.ShowLogoImage.ImageSource = fileItem.FileFullFile;
                            }
                        });
                    }, "");

                    // The industry and label JSON are read back so Btn_Type_Click can preselect
                    // them.
                    this.mIndustry = MyJson.Deserialize<List<int>>((string)aItem[Prilarix.Data.V3.HuiChuan.IdeaPubEdit.Industry]);

                    this.aLabel = MyJson.Deserialize<List<string>>((string)aItem[Prilarix.Data.V3.HuiChuan.IdeaPubEdit.Label]);

                    if (this.mIndustry != null && this.aLabel != null)
                    {
                        this.Btn_Type.Content = StringTable.Get(97698);
                    }
                    else
                    {
                        this.Btn_Type.Content = StringTable.Get(8922);
                    }

                    // The click-monitor and common-source boxes are filled from the record so
                    // their LostFocus handlers compare against these values.
                    Text_clickVerifyLink.Text = (string)aItem[Prilarix.Data.V3.HuiChuan.IdeaPubEdit.ClickMonitorUrl];
                    Text_CommonSource.Text = (string)aItem[Prilarix.Data.V3.HuiChuan.IdeaPubEdit.CommonSource];
                });
            }
            catch (Exception ex)
            {
                MyLog.Logger.Error("加载素材详情失败！", ex);
            }
        }

        /// <summary>
        /// Builds the error list shown for a record. A null record clears the list on the UI
        /// thread.
        /// </summary>
        private void LoadErrors(DataReaderItem? aItem, Prilarix.Data.V3.Table aTable = null)
        {
            try
            {

                if (!aItem.HasValue)
                {
                    InvokeHelper.Invoke(new Action(ClearErrors));
                    return;
                }
                var custom = aItem.Value;
                var result = new List<string>();
                // A nonzero code in this column adds one message from the error manager.
                if ((int)custom[aTable[StringTable.Get(197972)]] != 0)
                {
                    result.Add(ErrorManager.GetErrorMessage(EPlatform.HuiChuan, (long)custom[aTable[StringTable.Get(197972)]]));
                }

                // The other column holds a JSON list of local status entries. Each entry's
                // ErrorCode adds one message.
                var localErrorStr = (string)custom[aTable[StringTable.Get(50664)]];
                var localError = MyJson.Deserialize<List<LocalStatusModel>>(localErrorStr);
                if (localError != null && localError.Count > 0)
                {
                    foreach (var item in localError)
                    {
                        result.Add(ErrorManager.GetErrorMessage(EPlatform.HuiChuan, item.ErrorCode));
                    }
                }

                InvokeHelper.Invoke(() =>
                {
                    // Record_Error is set on the UI thread because LoadErrors is called from the
                    // loading path.
                    Record_Error.ErrorSource = result;
                });
            }
            catch (Exception ex)
            {
                MyLog.Logger.Error("获取错误信息失败！", ex);
            }
        }

        private void ClearItem()
        {
            try
            {
                // LoadErrors with null clears the error list. ClearControls then blanks titles,
                // combos, status and image previews, but leaves the click-monitor and
                // common-source boxes and the logo preview as they were.
                LoadErrors(null);

                InvokeHelper.Invoke(new Action(ClearControls));
            }
            catch (Exception ex)
            {
                MyLog.Logger.Error(ex);
            }
        }

        private void ShowMultiple()
        {
            try
            {
                // Clearing the current record makes every handler skip its unchanged check, so
                // only the multi-select emptiness checks stop a write.
                mCurrentItem = null;

                LoadErrors(null);

                InvokeHelper.Invoke(new Action(ShowMultipleText));
            }
            catch (Exception ex)
            {
                MyLog.Logger.Error(ex);
            }
        }

        /// <summary>
        /// Must be called before LoadData and before any edit, because column lookups and ShowItem
        /// use this table.
        /// </summary>
        public void SetTable(Prilarix.Data.V3.Table aTable)
        {
            mTable = aTable;
        }

        public bool EditCheck()
        {
            try
            {
                // Editing is allowed only after a load has finished, while editable, and with at
                // least one selected row. For example, a load still in progress or an empty
                // selection returns false.
                if (this.mLoaded && mEditable)
                {
                    if (mSelectedItems != null && mSelectedItems.Count > 0)
                    {
                        return true;
                    }

                }

                return false;
            }
            catch (Exception ex)
            {
                MyLog.Logger.Error(ex);
                return false;
            }
        }

        public void LoadData(List<string> obj)
        {
            // mLoaded is cleared at once, so edits are refused from the moment a new selection
            // arrives until LoadTask completes it.
            mLoaded = false;
            mTaskTimer.AddTask(new TaskQueueState
            {
                TaskParam = new object[] { obj }
            });
        }

        private void LoadTask(TaskQueueState state)
        {
            try
            {
                // Stops on a missing or cancelled state, and checks cancellation again once the
                // selection has been read.
                if (state == null || state.TaskCancel || state.TaskParam == null)
                {
                    return;
                }

                var selected = state.TaskParam[0] as List<string>;

                if (state.TaskCancel)
                {
                    return;
                }

                // Per-load state is reset before branching: the selection, the replaced-video flag
                // and the last video path.
                mSelectedItems.Clear();
                mVideoReplaced = false;
                mVideoUrl = "";

                if (selected == null || selected.Count == 0)
                {
                    // An empty selection blanks the form under the lock and still marks the load
                    // finished. EditCheck then refuses edits because no rows are selected.
                    lock (mLock)
                    {
                        ClearItem();

                        mCurrentItem = null;

                        mLoaded = true;
                    }
                    return;
                }


                lock (mLock)
                {
                    mSelectedItems.AddRange(selected);
                    // More than one selected row shows the multi-value state, and no record is
                    // loaded.
                    if (mSelectedItems.Count > 1)
                    {
                        ShowMultiple();
                    }
                    else
                    {
                        string val1 = selected[0];

                        int? val2 = 0;

                        // A single selection key has the form account_idea. For example, "123_456"
                        // gives account 123 and idea 456.
                        var arrtmp = val1.Split('_');
                        var val4 = MyConvert.ToLong(arrtmp[0], 0);
                        var val5 = MyConvert.ToLong(arrtmp[1], 0);
                        val2 = GetIdeaStyle?.Invoke();

                        if (val2.HasValue)
                        {
                            // The style code maps to a material type: 1 Idea, 2 small-picture
                            // atlas, 4 large-image atlas, 64 vertical atlas, 32 vertical roll, 16
                            // horizontal roll and 512 mirror view. Any other code keeps the
                            // previous type.
                            switch (val2.Value)
                            {
                                case 1:
                                    mMaterialType = ELocalMateriayType.Idea;
                                    break;
                                case 2:
                                    mMaterialType = ELocalMateriayType.SmallPictureAltas;
                                    break;
                                case 4:
                                    mMaterialType = ELocalMateriayType.LargeImageAdvancedAtlas;
                                    break;
                                case 64:
                                    mMaterialType = ELocalMateriayType.VerticalIdeaAdvancedAtlas;
                                    break;
                                case 32:
                                    mMaterialType = ELocalMateriayType.IdeaRollVerticalView;
                                    break;
                                case 16:
                                    mMaterialType = ELocalMateriayType.IdeaRollHorizontalView;
                                    break;
                                case 512:
                                    mMaterialType = ELocalMateriayType.IdeaRollMirrorView;
                                    break;
                                default:
                                    break;
                            }
                        }

                        // Only a key that splits into exactly two parts loads a record and records
                        // its account.
                        if (arrtmp != null && arrtmp.Length == 2)
                        {
                            // The list holds only the account of the item being loaded. The logo
                            // lookup in ShowLogoImage_Replace uses FirstOrDefault, so it sees that
                            // account.
                            mAccountIds.Clear();
                            mAccountIds.Add(MyConvert.ToLong(arrtmp[0], 0));
                            LoadItem(MyConvert.ToLong(arrtmp[0], 0), MyConvert.ToLong(arrtmp[1], 0), mMaterialType);
                        }
                    }

                    // Set inside the lock once the multi-value state or the single record is in
                    // place, which allows edits again.
                    mLoaded = true;
                }
            }
            catch (Exception ex)
            {
                MyLog.Logger.Error("加载数据信息失败！", ex);
            }
        }

        /// <summary>
        /// 点击控件
        /// </summary>
        private void ClearFocus()
        {
            try
            {
                // Walks up the parents to the first focusable element and gives it focus in this
                // control's focus scope. If none is found, focus in that scope is set to null.
                var element = (FrameworkElement)this.Parent;
                while (element != null && element != null && !element.Focusable)
                {
                    element = (FrameworkElement)element.Parent;
                }

                FocusManager.SetFocusedElement(FocusManager.GetFocusScope(this), element);
            }
            catch (Exception ex)
            {
                MyLog.Logger.Error("鼠标操作失败", ex);
            }
        }

        /// <summary>
        /// 加载tab错误栏
        /// </summary>
        private void ClearErrors()
        {
            // Replaces the error source with a new empty list.
            Record_Error.ErrorSource = new List<string>();
        }

        private void ClearControls()
        {
            // Blanks the values shown for a single record, including watermarks. The combos are
            // cleared through SelectedItem.
            TextBox_Title.Text = "";
            TextBox_Source.Text = "";
            TextBox_SubTitle.Text = "";
            TextBox_Title.Watermark = "";
            TextBox_Source.Watermark = "";
            TextBox_SubTitle.Watermark = "";

            this.ComboBox_Pause.SelectedItem = null;

            this.ComboBox_Mode.SelectedItem = null;

            this.ComboBox_Logo.SelectedItem = null;
            this.Btn_Type.Content = "";

            this.Label_Status.Content = "";

            this.Mateial_ImageSign.ImageSource = "";

            this.Mateial_Video.ImageSource1 = this.Mateial_Video.ImageSource2 = "";

            this.Mateial_ImageThree.ImageSource1 = this.Mateial_ImageThree.ImageSource2 = this.Mateial_ImageThree.ImageSource3 = "";
        }

        private void ShowMultipleText()
        {
            // Blanks every text box, including click-monitor and common source, and shows the
            // multi-value watermark. Each handler's emptiness check then treats an untouched field
            // as no change.
            TextBox_Title.Text = "";
            TextBox_Source.Text = "";
            TextBox_SubTitle.Text = "";
            Text_clickVerifyLink.Text = "";
            Text_CommonSource.Text = "";

            TextBox_Title.Watermark = mMultiValueText;
            TextBox_Source.Watermark = mMultiValueText;
            TextBox_SubTitle.Watermark = mMultiValueText;
            // The combos are set to no selection, so their handlers read an empty key and write
            // nothing.
            this.ComboBox_Pause.SetSelectedNone();

            this.ComboBox_Mode.SetSelectedNone();

            this.ComboBox_Logo.SetSelectedNone();


            this.Mateial_ImageSign.ImageSource = "";

            this.ShowLogoImage.ImageSource = "";

            // The status label and tag button show the multi-value text, which also stops
            // Btn_Type_Click from preselecting tags.
            this.Label_Status.Content = mMultiValueText;

            this.Btn_Type.Content = mMultiValueText;
        }
    }
}
