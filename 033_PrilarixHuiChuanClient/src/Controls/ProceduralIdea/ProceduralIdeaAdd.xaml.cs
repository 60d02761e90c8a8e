/*
 * Builds a popup form that collects the parts of a new procedural idea and creates that idea under
 * each plan ticked in the material tree. The user picks a content type in JwGroupBox_Content. The
 * Add button then opens an image or video selector limited to the accounts of the ticked tree
 * items, and each pick becomes a card. Cards are kept in one of three per-type lists and shown in
 * StackPanel_Content, which holds only the current type's cards. Delete events renumber the
 * remaining cards, and RefrshTitle rewrites the per-type counts. GetValue, also reached through
 * ResultFilter, validates the input and fills Result; ProceduralIdeaAdd_ClickSubmit runs only when
 * Result already holds a success, and then hands its data to BProceduralIdea.AddNew once per plan.
 */
using EState = Prilarix.HuiChuan.Client.Controls.ResultState;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.Data.V3.Ellanix;
using Prilarix.HuiChuan.Client.Controls.CommandManager;
using Prilarix.HuiChuan.Client.Controls.Modules;
using Prilarix.HuiChuan.Model;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using QuaveNor.BelnoDex;

namespace Prilarix.HuiChuan.Client.Controls.ProceduralIdea
{
    /// <summary>
    /// 增加程序化创意
    /// </summary>
    public partial class ProceduralIdeaAdd : UserControlPopup, IResultFilter<Dictionary<SqlColumn, object>>
    {
        /// <summary>
        /// Single-image cards in the order they were added. The list is created on the first add,
        /// so null means no cards; _typeCount treats null as 0.
        /// </summary>
        private List<ImageSingle> ImageList_Signe;

        /// <summary>
        /// Three-image cards; each card's Tag holds the three selector items it was built from. The
        /// list is null until the first add.
        /// </summary>
        private List<ImageThree> ImageList_Three;

        /// <summary>
        /// Video cards; each card's DataContext is read back as an ImageItem when GetValue builds
        /// the video JSON. The list is null until the first add.
        /// </summary>
        private List<ImageVideoNew> ImageList_Video;

        /// <summary>
        /// Content type currently chosen in JwGroupBox_Content. It decides which selector the Add
        /// button opens, which list new cards join and which title format RefrshTitle uses.
        /// </summary>
        private EMaterialEditType EditType;

        /// <summary>
        /// Set only while RefrshTitle rewrites the group box text. JwButton_Type_Selected ignores
        /// selection events while it is set, so the panel is not cleared during that update.
        /// </summary>
        private bool isBusy;

        /// <summary>
        /// Last label and industry choice confirmed in the tag dialog. It stays null until a dialog
        /// returns data, and GetValue writes the Label and Industry columns only when it is set.
        /// </summary>
        private IdeaTagItem oTag;

        #region 初始化
        /// <summary>
        /// Result is created before InitializeComponent and InitEvents, so every handler wired
        /// afterwards can record outcomes on it.
        /// </summary>
        public ProceduralIdeaAdd()
        {
            this.Result = new Result<Dictionary<SqlColumn, object>>();
            this.InitializeComponent();
            this.InitEvents();

        }

        /// <summary>
        /// Wires the type switch, the two buttons and the submit handler, then sets up the material
        /// tree at plan level.
        /// </summary>
        private void InitEvents()
        {

            this.JwGroupBox_Content.Selected += JwButton_Type_Selected;
            this.JwButton_Add.Click += JwButton_Add_Click;

            this.JwButton_Labels.Click += JwButton_Labels_Click;

            this.ClickSubmit += ProceduralIdeaAdd_ClickSubmit;

            // The submit path treats the tree's top-level keys as plan ids and passes them to
            // DeleteManager.Refresh with ELocalMateriayType.Plan, so the tree is set to that same
            // level here.
            this.MyTreeMaterial.SetType( ELocalMateriayType.Plan, Prilarix.HuiChuan.Client.Controls.Modules.TreeType.Plan);
        }

        /// <summary>
        /// 执行保存
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        private IResult ProceduralIdeaAdd_ClickSubmit( ButtonType a, UserControlPopup b)
        {
            try
            {

                // Submit depends on an earlier successful GetValue; without it, Result.Data would
                // not hold the column values that AddNew needs.
                if (this.Result.State != EState.Success)
                {
                    return this.Result;
                }

                // The tree result maps each top-level id to a nested map of ids to id lists. Each
                // top-level entry becomes one AddNew call below.
                Result<Dictionary<long, Dictionary<long, List<long>>>> oR_Tree = this.MyTreeMaterial.GetValue();

                int _Count = 0;
                // The count of ticked tree items becomes the progress total, so the bar is
                // measured in selected items rather than in plans.
                _Count = this.MyTreeMaterial.MyTreeMaterial.SelectedCount;

                if (oR_Tree.State != EState.Success)
                {
                    return this.Result.Fail(oR_Tree.Fails);
                }

                // A success that carries no data is also rejected, so _Datas is never null below.
                if (oR_Tree == null || oR_Tree.State != EState.Success || oR_Tree.Data == null)
                {
                    return this.Result.Fail(Prilarix.HuiChuan.Client.Language.ELsbV08Si.RCI7UiLdhuU(153004));
                }

                var _Datas = oR_Tree.Data;

                // One progress object is shared by every parallel AddNew call, and each call
                // reports against the total set inside the action.
                var sp = new Prilarix.Common.Progress();
                // The two text lookups supply the progress window's captions, and the lambda
                // receives the reporter that is reset to zero and then marked complete.
                Prilarix.Common.ThreadEx.RunThreadAction2(sp, Prilarix.HuiChuan.Client.Language.ELsbV08Si.RCI7UiLdhuU(186366), Prilarix.HuiChuan.Client.Language.ELsbV08Si.RCI7UiLdhuU(186384), (customprogress) =>
                {

                    sp.SetTotalValue(_Count);
                    sp.SetValue(0);

                    customprogress.ReportProgress(0, _Count);

                    // Plans are processed concurrently, and each one receives its own nested map
                    // together with the same column dictionary from Result.Data.
                    System.Threading.Tasks.Parallel.ForEach(_Datas.Keys, theadItemCount =>
                    {
                        // 新建程序化创意
                        Prilarix.HuiChuan.Bll.BProceduralIdea.AddNew(theadItemCount, _Datas[theadItemCount], this.Result.Data, sp);

                    });


                    customprogress.SetComplete();

                });
                // Refresh is a nullable delegate, so nothing happens when no listener is attached.
                // Listeners get the list of plan ids just handled.
                Prilarix.HuiChuan.Client.Controls.CommandManager.DeleteManager.Refresh?.Invoke(Prilarix.HuiChuan.Model.ELocalMateriayType.Plan, _Datas.Keys.ToList());


                return this.Result;
            }
            catch (Exception ex)
            {
                Prilarix.Common.LogUnity.Instands.LogErrorEx(Prilarix.HuiChuan.Client.Language.ELsbV08Si.RCI7UiLdhuU(186396), ex);
                return this.Result.Fail(ex.Message);
            }
        }


        /// <summary>
        /// 点击标签
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        private void JwButton_Labels_Click(object a, RoutedEventArgs b)
        {
            try
            {

                // The dialog's aSource part is hidden and its data is loaded before it is shown,
                // with a fixed size of 500 by 440.
                var oModule = new ModuleIdeaTagInterest();

                oModule.aSource.Visibility = Visibility.Collapsed;
                oModule.LoadInitData();
                oModule.Height = 440;
                oModule.Width = 500;


                // Reopening the dialog starts from the previous choice instead of an empty one.
                if (this.oTag != null)
                {
                    oModule.SetValue(this.oTag);
                }

                // Cancelling the dialog, or confirming it without data, leaves oTag and the button
                // text unchanged.
                if (ShellWindow.PopupShowDialog(Prilarix.HuiChuan.Client.Language.ELsbV08Si.RCI7UiLdhuU(30630), oModule, Window.GetWindow(this)))
                {
                    if (oModule.Result == null || oModule.Result.Data == null)
                    {
                        return;
                    }
                    else
                    {
                        this.oTag = oModule.Result.Data;

                        // The button shows one text when at least one label or industry entry was
                        // chosen and another when both arrays are null or empty.
                        if ((this.oTag.Label != null && this.oTag.Label.Length > 0)
                            || (this.oTag.Industry != null && this.oTag.Industry.Length > 0))
                        {
                            this.JwButton_Labels.Content = Prilarix.HuiChuan.Client.Language.ELsbV08Si.RCI7UiLdhuU(97698);
                        }
                        else
                        {
                            this.JwButton_Labels.Content = Prilarix.HuiChuan.Client.Language.ELsbV08Si.RCI7UiLdhuU(8922);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Prilarix.Common.LogUnity.Instands.LogErrorEx(Prilarix.HuiChuan.Client.Language.ELsbV08Si.RCI7UiLdhuU(30652), ex);
            }
        }

        /// <summary>
        /// 增加图片
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        private void JwButton_Add_Click(object a, RoutedEventArgs b)
        {
            try
            {
                // 弹出图片选择框

                var AccIdList = this.GetAccIds();

                // Both image types use the same image selector with multiple selection; every
                // other type falls through to the video selector.
                if (this.EditType == EMaterialEditType.SingeImage || this.EditType == EMaterialEditType.ThreeImage)
                {
                    ModuleImageSelector oImageSelector = new ModuleImageSelector() { Width = 600, Height = 500 };
                    // The selector is limited to the accounts of the ticked tree items and to the
                    // material types mapped from the current edit type.
                    oImageSelector.SetAccounts(AccIdList, Prilarix.HuiChuan.Bll.BMaterialImage.dEditType2EMaterialTypes[EditType]);

                    oImageSelector.SmartCovers.Visibility = Visibility.Collapsed;

                    oImageSelector.ListView_ImageList.SelectionMode = SelectionMode.Multiple;
                    // True only in three-image mode, which is the mode where Addimage reads the
                    // selection three items per card.
                    oImageSelector.SetSpecificImage(EditType == EMaterialEditType.ThreeImage);

                    if (!ShellWindow.PopupShowDialog(Prilarix.HuiChuan.Client.Language.ELsbV08Si.RCI7UiLdhuU(62628), oImageSelector, Window.GetWindow(this)))
                    {
                        return;
                    }

                    // A confirmed dialog with null data adds nothing.
                    List<ImageSelectorItem> ls = oImageSelector.Result.Data;

                    if (ls == null)
                    {
                        return;
                    }
                    Addimage(ls);
                }
                else
                {
                    // 显示视频选择框

                    ModuleVideoSelector oVideoSelector = new ModuleVideoSelector() { Width = 600, Height = 500 };

                    // Video material types come from the same edit-type map, converted by
                    // GetVideoMaterialTypes, and the same list is passed to each new ImageVideoNew
                    // card.
                    oVideoSelector.SetAccounts(AccIdList, null, Prilarix.HuiChuan.Bll.BMaterialImage.GetVideoMaterialTypes(Prilarix.HuiChuan.Bll.BMaterialImage.dEditType2EMaterialTypes[EditType]), false);

                    oVideoSelector.ListView_VideoList.SelectionMode = SelectionMode.Multiple;

                    // Cards are added only when the dialog is confirmed. Addvideo iterates the
                    // returned list directly.
                    if (ShellWindow.PopupShowDialog(Prilarix.HuiChuan.Client.Language.ELsbV08Si.RCI7UiLdhuU(25532), oVideoSelector, Window.GetWindow(this)))
                    {
                        List<VideoSelectorItem> ls = oVideoSelector.Result.Data;

                        this.Addvideo(ls);
                    }

                }
            }
            catch (Exception ex)
            {
                Prilarix.Common.LogUnity.Instands.LogErrorEx(Prilarix.HuiChuan.Client.Language.ELsbV08Si.RCI7UiLdhuU(92074), ex);
            }

        }
        #endregion

        #region 添加各种创意对象
        /// <summary>
        /// Switching type rebuilds the panel from that type's list, so cards of the other types
        /// stay in their lists and are still submitted by GetValue.
        /// </summary>
        private void JwButton_Type_Selected(Prilarix.Common.KeyValueItem a)
        {
            try
            {
                // Selection events raised while RefrshTitle is writing the group box text are
                // dropped here.
                if (this.isBusy)
                {
                    return;
                }

                // The panel is cleared before EditType changes, so after this handler it only ever
                // holds cards of one type; Addimage and Addvideo rely on that when they number new
                // cards.
                this.StackPanel_Content.Children.Clear();
                int oType = this.JwGroupBox_Content.GetSelectedKey<int>();

                // The group box key is cast straight to the enum. A key that matches none of the
                // three cases leaves the panel empty.
                EditType = (EMaterialEditType)(oType);

                switch (EditType)
                {
                    case EMaterialEditType.ImageVideo:
                        {
                            // 视频
                            if (this.ImageList_Video != null && this.ImageList_Video.Count > 0)
                            {
                                foreach (var item in this.ImageList_Video)
                                {
                                    this.StackPanel_Content.Children.Add(item);
                                }
                            }

                            break;

                        }
                    case EMaterialEditType.SingeImage:
                        {
                            // 图片
                            if (this.ImageList_Signe != null && this.ImageList_Signe.Count > 0)
                            {
                                foreach (var item in this.ImageList_Signe)
                                {
                                    this.StackPanel_Content.Children.Add(item);
                                }
                            }
                            break;
                        }
                    case EMaterialEditType.ThreeImage:
                        {
                            if (this.ImageList_Three != null && this.ImageList_Three.Count > 0)
                            {
                                foreach (var item in this.ImageList_Three)
                                {
                                    this.StackPanel_Content.Children.Add(item);
                                }
                            }
                            break;
                        }
                }

            }
            catch (Exception ex)
            {
                Prilarix.Common.LogUnity.Instands.LogErrorEx(Prilarix.HuiChuan.Client.Language.ELsbV08Si.RCI7UiLdhuU(186458), ex);
            }

        }
        #endregion


        /// <summary>
        /// 重要：实现
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter() => this.GetValue();

        #region 结果值
        /// <summary>
        ///  结果
        /// </summary>
        public Result<Dictionary<SqlColumn, object>> Result { get; private set; }

        /// <summary>
        /// Validates the form in order (titles, card counts, common source) and returns at the
        /// first failure. On success it records a map of editor columns to values, with lists
        /// serialized as JSON strings.
        /// </summary>
        public Result<Dictionary<SqlColumn, object>> GetValue()
        {
            try
            {

                #region 判断标题
                // Between one and eight title lines are accepted; an empty box or a ninth line
                // fails.
                List<string> Titles = this.JwTextBoxRich_Titles.GetLinesText(true);
                if (Titles == null || Titles.Count == 0 || Titles.Count > 8)
                {
                    return this.Result.Fail(Prilarix.HuiChuan.Client.Language.ELsbV08Si.RCI7UiLdhuU(185286));
                }

                int len = 0;

                for (int i = 0; i < Titles.Count; i++)
                {
                    // Length is measured in bytes of Encoding.Default, not in characters. Under a
                    // code page with two bytes per Chinese character, a 5-character title counts
                    // 10 and passes, while a 4-character one counts 8 and fails with its 1-based
                    // line number.
                    len = System.Text.Encoding.Default.GetByteCount(Titles[i]);

                    // 检查长度，是否合格
                    if (len < 10 || len > 70)
                    {
                        return this.Result.Fail(string.Format(Prilarix.HuiChuan.Client.Language.ELsbV08Si.RCI7UiLdhuU(185312), i + 1));

                    }
                }

                #endregion

                #region 判断素材数量

                // Counts come from the per-type lists, not from the panel, so cards of types not
                // currently shown are included.
                int typeOneCount = _typeCount(this.ImageList_Video);
                int typeTwoCount = _typeCount(this.ImageList_Signe);
                int typeThreeCount = _typeCount(this.ImageList_Three);

                // At least one card of any type is required. The caps that follow are 10 videos,
                // 10 single images and 5 three-image groups.
                if (typeOneCount == 0 && typeTwoCount == 0 && typeThreeCount == 0)
                {
                    return this.Result.Fail(Prilarix.HuiChuan.Client.Language.ELsbV08Si.RCI7UiLdhuU(185364));
                }

                if (typeOneCount > 10)
                {
                    return this.Result.Fail(Prilarix.HuiChuan.Client.Language.ELsbV08Si.RCI7UiLdhuU(186516));
                }

                if (typeTwoCount > 10)
                {
                    return this.Result.Fail(Prilarix.HuiChuan.Client.Language.ELsbV08Si.RCI7UiLdhuU(186532));
                }

                if (typeThreeCount > 5)
                {
                    return this.Result.Fail(Prilarix.HuiChuan.Client.Language.ELsbV08Si.RCI7UiLdhuU(186548));
                }
                #endregion

                #region 通用标题
                // The common source text is stored as a single title component, limited to 1 to 20
                // bytes in the same encoding as the titles.
                var strCommonSourstrCommonSourcece = this.JwTextBox_CommonSource.Text;

                if (string.IsNullOrEmpty(strCommonSourstrCommonSourcece))
                {
                    return this.Result.Fail(Prilarix.HuiChuan.Client.Language.ELsbV08Si.RCI7UiLdhuU(31710));
                }


                len = System.Text.Encoding.Default.GetByteCount(strCommonSourstrCommonSourcece);

                // 检查长度，是否合格
                if (len < 1 || len > 20)
                {
                    return this.Result.Fail(Prilarix.HuiChuan.Client.Language.ELsbV08Si.RCI7UiLdhuU(186564));

                }
                #endregion

                // A fresh dictionary is built on each call. Optional columns that are not written
                // here stay absent rather than being set to empty values.
                Dictionary<SqlColumn, object> datas = new Dictionary<SqlColumn, object>();

                #region 视频信息
                if (typeOneCount > 0)
                {

                    // The count is written before the cards are read, so it includes any card
                    // whose DataContext is not an ImageItem and is therefore skipped below.
                    datas[Prilarix.Data.V3.HuiChuan.ProceduralIdeaEditor.VideosCount] = typeOneCount;

                    List<QuaveNor.Feed.Lanmenia.Model.ProceduralIdeaModel.Procedural_VideoEditor> oPic = new List<QuaveNor.Feed.Lanmenia.Model.ProceduralIdeaModel.Procedural_VideoEditor>();

                    // Each video card becomes one editor entry that carries its account, video id,
                    // cover images, URL and style.
                    foreach (var item in this.ImageList_Video)
                    {
                        var pre = item.DataContext as ModuleIdeaContentNew.ImageItem;

                        if (pre != null)
                        {
                            // Style follows the shape set in Addvideo. A 1920x1080 video was given
                            // HGSLJZ and maps to the horizontal value here, while 1080x1920 and
                            // square 1080x1080 videos were given SSJZ and map to the vertical
                            // value.
                            var oVideo = new QuaveNor.Feed.Lanmenia.Model.ProceduralIdeaModel.Procedural_VideoEditor()
                            {

                                AccId = pre.VideoUri == null ? 0 : pre.VideoUri.AccountId.Value,
                                VideoId = pre.videoId.ToString(),
                                PicUrl = pre.Image1,
                                VideoPicUrl = pre.Image2,
                                VideoUrl = pre.VideoUri == null ? null :  pre.VideoUri.Uri,
                                VideoStyle = pre.Style == EIdeaStyle.SSJZ ? ((int)Prilarix.Data.V3.HuiChuan.ENEditorVideoStyle._1_16_9竖版智能).ToString() : ((int)Prilarix.Data.V3.HuiChuan.ENEditorVideoStyle._16_9智能横版).ToString(),
                            };

                            // URLs that start with either prefix from the two text lookups go to
                            // VideoOnlineUrl; any other URL goes to VideoUrl.
                            if (pre.VideoUri != null && !string.IsNullOrEmpty(pre.VideoUri))
                            {
                                if (pre.VideoUri.Uri.StartsWith(Prilarix.HuiChuan.Client.Language.ELsbV08Si.RCI7UiLdhuU(186608))
                                    || pre.VideoUri.Uri.StartsWith(Prilarix.HuiChuan.Client.Language.ELsbV08Si.RCI7UiLdhuU(31898)))
                                {
                                    oVideo.VideoOnlineUrl = pre.VideoUri;
                                }
                                else
                                {
                                    oVideo.VideoUrl = pre.VideoUri;


                                }
                            }
                            else
                            {
                                oVideo.VideoUrl = pre.VideoUri;
                            }
                            oPic.Add(oVideo);
                        }

                    }

                    // The entries are stored as one JSON array string under VideoContent.
                    datas[Prilarix.Data.V3.HuiChuan.ProceduralIdeaEditor.VideoContent] = MyJson.SerializeObject(oPic);

                    VideoIdeaManagement volidea = new VideoIdeaManagement();

                    volidea.SetDic(this.ImageList_Video);
                }

                #endregion

                #region 单图信息
                if (typeTwoCount > 0)
                {

                    // Single-image content is a JSON array of image addresses taken from each
                    // card's Tag.
                    datas[Prilarix.Data.V3.HuiChuan.ProceduralIdeaEditor.PicsCount] = typeTwoCount;

                    List<string> oPic = new List<string>();


                    // Cards whose Tag is not an ImageSelectorItem contribute no address.
                    foreach (var item in this.ImageList_Signe)
                    {
                        var pre = item.Tag as ImageSelectorItem;

                        if (pre != null)
                        {
                            oPic.Add(pre.Image);
                        }
                    }

                    datas[Prilarix.Data.V3.HuiChuan.ProceduralIdeaEditor.PicContent] = MyJson.SerializeObject(oPic);

                }

                #endregion

                #region 三发信息
                if (typeThreeCount > 0)
                {

                    datas[Prilarix.Data.V3.HuiChuan.ProceduralIdeaEditor.ThreePicsCount] = typeThreeCount;

                    List<List<string>> oPic = new List<List<string>>();


                    // Three-image content is a JSON array of three-address arrays, one per card,
                    // in card order.
                    foreach (var item in this.ImageList_Three)
                    {
                        var pre = item.Tag as List<ImageSelectorItem>;

                        // Only Tags holding exactly three selector items produce a group.
                        if (pre != null && pre.Count == 3)
                        {
                            var vk = new List<string>();

                            vk.Add(pre[0].Image);
                            vk.Add(pre[1].Image);
                            vk.Add(pre[2].Image);

                            oPic.Add(vk);
                        }
                    }

                    datas[Prilarix.Data.V3.HuiChuan.ProceduralIdeaEditor.ThreePicContent] = MyJson.SerializeObject(oPic);

                }
                #endregion
                // Titles are stored as a JSON array of the validated lines.
                datas[Prilarix.Data.V3.HuiChuan.ProceduralIdeaEditor.TitleContent] = MyJson.SerializeObject(Titles);
                // The common source is serialized twice. The inner Procedural_Titles object
                // becomes a JSON string in the component's content field, and the whole component
                // is then serialized as the column value.
                datas[Prilarix.Data.V3.HuiChuan.ProceduralIdeaEditor.CommonSource] = MyJson.SerializeObject(new QuaveNor.BelnoDex.ComponentType()
                {
                    operateType = 1,
                    styleType = (int)Prilarix.Data.V3.HuiChuan.ENEditorComponentType.TitleNormal,
                    content = MyJson.SerializeObject( new QuaveNor.Feed.Lanmenia.Model.ProceduralIdeaModel.Procedural_Titles
                    {
                        c_text = strCommonSourstrCommonSourcece
                    }) 
                });

                // The click monitor URL is written only when the box has text, so an empty box
                // leaves the column out.
                if (!string.IsNullOrEmpty(this.JwTextBox_ClickUrl.Text))
                {
                    datas[Prilarix.Data.V3.HuiChuan.ProceduralIdeaEditor.ClickMonitorUrl] = this.JwTextBox_ClickUrl.Text;
                }

                // Show mode comes from the second group box key. Every new idea is saved with
                // Pause set to ENEditorSwitch.关.
                datas[Prilarix.Data.V3.HuiChuan.ProceduralIdeaEditor.ShowMode] = this.JwGroupBox_ShowMode.GetSelectedKey<int>();
                datas[Prilarix.Data.V3.HuiChuan.ProceduralIdeaEditor.Pause] = (int)ENEditorSwitch.关;

                // Labels and industries are stored as two separate JSON values. Without a
                // confirmed tag choice, both columns are absent.
                if (this.oTag != null)
                {
                    datas[Prilarix.Data.V3.HuiChuan.ProceduralIdeaEditor.Label] = MyJson.SerializeObject(this.oTag.Label);
                    datas[Prilarix.Data.V3.HuiChuan.ProceduralIdeaEditor.Industry] = MyJson.SerializeObject(this.oTag.Industry);
                }


                return this.Result.Success(datas);
            }
            catch (Exception ex)
            {
                Prilarix.Common.LogUnity.Instands.LogErrorEx(Prilarix.HuiChuan.Client.Language.ELsbV08Si.RCI7UiLdhuU(22122), ex);

                return this.Result.Fail(ex.Message);
            }
        }

        public void SetValue(Dictionary<SqlColumn, object> data)
        {
        }

        /// <summary>
        /// 获取账户
        /// </summary>
        private List<long> GetAccIds()
        {
            // The selected tree items are read with the arguments 0 and true, and each item
            // contributes its AccId.
            var ls = this.MyTreeMaterial.MyTreeMaterial.GetSelectedDatas(0, true);

            List<long> AccIdList = new List<long>();

            if (ls != null && ls.Count > 0)
            {
                // One entry is kept per selected item, with no de-duplication. Nothing selected
                // yields an empty list, never null.
                AccIdList = ls.Select((a) => a.AccId).ToList();
            }

            return AccIdList;
        }
        #endregion
        #region 添加创意
        /// <summary>
        /// Turns a selector result into cards of the current image type, adds them to the panel and
        /// to the type's list, then refreshes the counts.
        /// </summary>
        private void Addimage(List<ImageSelectorItem> selectitem)
        {
            try
            {
                var AccIdList = this.GetAccIds();


                // The panel holds only the current type's cards, so numbering continues from them.
                // With 2 cards shown and 3 images picked, the new single-image Ids are 3, 4 and 5.
                int index = this.StackPanel_Content.Children.Count + 1;
                if ((this.EditType == EMaterialEditType.SingeImage))
                {
                    // 单图

                    if (this.ImageList_Signe == null)
                    {
                        this.ImageList_Signe = new List<ImageSingle>();
                    }

                    // Each selected image becomes its own card, and the selector item is kept in
                    // Tag for GetValue.
                    for (int i = 0; i < selectitem.Count; i++)
                    {

                     
                        ImageSingle vk = new ImageSingle(AccIdList, new ModuleIdeaContentNew.ImageItem()
                        {
                            Image1 = selectitem[i].Image,
                            Id = i + index
                        });

                        // Allowed sizes come from the single-image entry of the edit-type map,
                        // whatever the current EditType is.
                        vk.SetSizes(Prilarix.HuiChuan.Bll.BMaterialImage.dEditType2EMaterialTypes[EMaterialEditType.SingeImage]);
                        vk.Tag = selectitem[i];

                        vk.DeleteEvent += Vk_DeleteEvent;
                        this.StackPanel_Content.Children.Add(vk);
                        this.ImageList_Signe.Add(vk);
                    }
                }
                else
                {
                    // 三发图

                    if (this.ImageList_Three == null)
                    {
                        this.ImageList_Three = new List<ImageThree>();
                    }

                    int len = 0;
                    // Reads the selection three items at a time, so the count must be a multiple
                    // of three. With 1 card shown and 6 images picked, this builds two cards with
                    // Ids 2 and 3.
                    while (len < selectitem.Count)
                    {
                        ImageThree vk = new ImageThree(AccIdList, new ModuleIdeaContentNew.ImageItem()
                        {
                            Id = index,
                            Image1 = selectitem[len].Image,
                            Image2 = selectitem[len + 1].Image,
                            Image3 = selectitem[len + 2].Image
                        });

                        // The three source items are stored as a list in Tag; GetValue reads it
                        // back and needs exactly three items.
                        vk.Tag = new List<ImageSelectorItem>() { selectitem[len], selectitem[len + 1], selectitem[len + 2] };

                        vk.DeleteEvent += Vk_DeleteEvent1;
                        this.StackPanel_Content.Children.Add(vk);
                        len = len + 3;
                        index = index + 1;
                        this.ImageList_Three.Add(vk);
                    }
                }

                this.RefrshTitle();
            }
            catch (Exception ex)
            {
                Prilarix.Common.LogUnity.Instands.LogErrorEx(Prilarix.HuiChuan.Client.Language.ELsbV08Si.RCI7UiLdhuU(184212), ex);
            }

        }

        /// <summary>
        /// Removes a single-image card from the panel and its list, then renumbers the remaining
        /// cards 1, 2, 3 by panel position. Deleting the second of three cards makes the former
        /// third card number 2.
        /// </summary>
        private void Vk_DeleteEvent(IImageControl obj0)
        {
            try
            {
                var obj = obj0 as ImageSingle;
                if (obj == null)
                {
                    return;
                }

                this.StackPanel_Content.Children.Remove(obj);
                this.ImageList_Signe.Remove(obj);

                // Numbering follows the panel order, which matches the order the cards were added
                // because the panel holds only this type.
                for (int i = 0; i < this.StackPanel_Content.Children.Count; i++)
                {
                    var vl0 = this.StackPanel_Content.Children[i] as ImageSingle;


                    if (vl0 != null)
                    {
                        vl0.No = (i + 1);
                    }
                }
                this.RefrshTitle();
            }
            catch (Exception ex)
            {
                Prilarix.Common.LogUnity.Instands.LogErrorEx(Prilarix.HuiChuan.Client.Language.ELsbV08Si.RCI7UiLdhuU(184510), ex);
            }

        }

        private void Vk_DeleteEvent1(IImageControl obj0)
        {
            try
            {
                var obj = obj0 as ImageThree;
                if (obj == null)
                {
                    return;
                }
                this.StackPanel_Content.Children.Remove(obj);
                this.ImageList_Three.Remove(obj);

                for (int i = 0; i < this.StackPanel_Content.Children.Count; i++)
                {
                    var vl0 = this.StackPanel_Content.Children[i] as ImageThree;


                    if (vl0 != null)
                    {
                        vl0.No = (i + 1);
                    }
                }
                this.RefrshTitle();
            }
            catch (Exception ex)
            {
                Prilarix.Common.LogUnity.Instands.LogErrorEx(Prilarix.HuiChuan.Client.Language.ELsbV08Si.RCI7UiLdhuU(185190), ex);
            }

        }

        /// <summary>
        /// Turns picked videos into video cards, keeping each selector item in Tag, and adds them
        /// to the panel and the video list.
        /// </summary>
        private void Addvideo(List<VideoSelectorItem> selectitem)
        {
            try
            {
                if (this.ImageList_Video == null)
                {
                    this.ImageList_Video = new List<ImageVideoNew>();
                }

                var AccIdList = this.GetAccIds();
                // Index starts at the current card count and is incremented before each use, so
                // with 2 cards shown the new Ids start at 3.
                int index = this.StackPanel_Content.Children.Count;

                foreach (var item in selectitem)
                {
                    Interlocked.Increment(ref index);

                    var oItem = new ModuleIdeaContentNew.ImageItem()
                    {
                        Id = index,
                        videoId = item.VideoId,
                        Image1 = item.Image,
                        image1Name = item.VideoName,
                        Image2 = item.ThumbnailImagePath,
                        image2Name = item.VideoName,
                        VideoUri = item.VideoUri,
                        Style = item.Width > item.Height?EIdeaStyle.HGSLJZ : EIdeaStyle.SSJZ,
                    };

                    // Each card receives the current account list and the same video material
                    // types the selector was opened with.
                    ImageVideoNew vk = new ImageVideoNew(AccIdList, oItem, Prilarix.HuiChuan.Bll.BMaterialImage.GetVideoMaterialTypes(Prilarix.HuiChuan.Bll.BMaterialImage.dEditType2EMaterialTypes[EditType]), false);
                    vk.Tag = item;
                    vk.JwButton_Replace1.Content = Prilarix.HuiChuan.Client.Language.ELsbV08Si.RCI7UiLdhuU(25754);
                    
                    vk.DeleteEvent += Vk_DeleteEvent2;
                    this.StackPanel_Content.Children.Add(vk);

                    this.ImageList_Video.Add(vk);
                }
                this.RefrshTitle();
            }
            catch (Exception ex)
            {
                Prilarix.Common.LogUnity.Instands.LogErrorEx(Prilarix.HuiChuan.Client.Language.ELsbV08Si.RCI7UiLdhuU(184232), ex);
            }

        }
        /// <summary>
        /// 更新title
        /// </summary>
        private void RefrshTitle()
        {
            // Rewrites the group box header using the format for the current type, filled with the
            // video, single-image and three-image counts in that order.
            try
            {
                // Set before the header text changes and cleared in finally, so
                // JwButton_Type_Selected skips events raised by that change even when an exception
                // occurs.
                isBusy = true;
                int typeCount = this.StackPanel_Content.Children.Count;

                string title = "";

                var typeOneCount = _typeCount(this.ImageList_Video);
                var typeTwoCount = _typeCount(this.ImageList_Signe);
                var typeThreeCount = _typeCount(this.ImageList_Three);

                switch (EditType)
                {
                    case EMaterialEditType.ImageVideo:
                        title = string.Format(Prilarix.HuiChuan.Client.Language.ELsbV08Si.RCI7UiLdhuU(186622), typeOneCount, typeTwoCount, typeThreeCount);
                        break;
                    case EMaterialEditType.SingeImage:
                        title = string.Format(Prilarix.HuiChuan.Client.Language.ELsbV08Si.RCI7UiLdhuU(186686), typeOneCount, typeTwoCount, typeThreeCount);
                        break;
                    case EMaterialEditType.ThreeImage:
                        title = string.Format(Prilarix.HuiChuan.Client.Language.ELsbV08Si.RCI7UiLdhuU(186750), typeOneCount, typeTwoCount, typeThreeCount);
                        break;
                }

                // When EditType matches none of the three cases, the header is set to an empty
                // string.
                this.JwGroupBox_Content.ItemsText = title;
            }
            catch (Exception ex)
            {
                Prilarix.Common.LogUnity.Instands.LogErrorEx(Prilarix.HuiChuan.Client.Language.ELsbV08Si.RCI7UiLdhuU(184560), ex);
            }
            finally
            {
                isBusy = false;
            }

        }

        /// <summary>
        /// Returns 0 for a list that has never been created, so callers can treat a missing list as
        /// no cards.
        /// </summary>
        private int _typeCount<T>(List<T> list)
        {
            if (list != null)
            {
                return list.Count;
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// Removes a video card from the panel and the video list, renumbers the remaining video
        /// cards by panel position and refreshes the header counts.
        /// </summary>
        private void Vk_DeleteEvent2(IImageControl obj0)
        {
            try
            {
                var obj = obj0 as ImageVideoNew;
                if (obj == null)
                {
                    return;
                }
                this.StackPanel_Content.Children.Remove(obj);
                this.ImageList_Video.Remove(obj);

                for (int i = 0; i < this.StackPanel_Content.Children.Count; i++)
                {
                    var vl0 = this.StackPanel_Content.Children[i] as ImageVideoNew;


                    if (vl0 != null)
                    {
                        vl0.No = (i + 1);
                    }
                }
                this.RefrshTitle();
            }
            catch (Exception ex)
            {
                Prilarix.Common.LogUnity.Instands.LogErrorEx(Prilarix.HuiChuan.Client.Language.ELsbV08Si.RCI7UiLdhuU(185238), ex);
            }

        }
        #endregion
    }

}
