/*
 * Collects creative entries from a grid, checks them against the shared form fields, and submits
 * copies of them to each selected group and plan through a delegate passed to the constructor.
 * GetValue pulls the rows through GetAddIdeaDatas, turns them into MIdea objects according to the
 * first row's style, records video details for the video styles, validates the list and stores it
 * in Result. IdeaAddControl_Button, the ClickSubmit handler, needs a successful Result and the
 * mode that GetValue sets, so GetValue has to run first. It reads the group-to-plan selection from
 * the material tree and runs one progress step per top-level key, each passing the output of
 * DistributeIdeas to that delegate. JwButon_SubNext_Click instead opens a style-specific editor
 * and then a nested IdeaAddControl that shares the static ItemSource.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Control;
using Prilarix.Common;
using System.Windows;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Model.AddModel;
using Prilarix.HuiChuan.Client.Controls;
using Prilarix.HuiChuan.Bll;
using CsvHelper.Configuration;
using System.Windows.Documents;

using ResultState = Prilarix.HuiChuan.Client.Controls.ResultState;
using EShowMode = Prilarix.HuiChuan.Common.EShowMode;
using Prilarix.HuiChuan.Client.Controls.CommandManager;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using Prilarix.HuiChuan.Client.Controls.Modules;
using QuaveNor.Feed.Lanmenia.Model;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// IdeaAddControl.xaml 的交互逻辑
    /// </summary>
    public partial class IdeaAddControl : UserControlPopup,
        IResultFilter<List<MIdea>>

    {
        /// <summary>
        /// Within this file the delegate is never invoked here; it is only handed on to the nested
        /// controls created in JwButon_SubNext_Click.
        /// </summary>
        public Func<string> GetIdeaStyle = null;

        /// <summary>
        /// Supplies the grid rows. GetValue and JwButon_SubNext_Click rebuild ItemSource from it on
        /// every call and then read ItemSource[0], so it must return at least one row.
        /// </summary>
        public Func<List<IdeaGridItem>> GetAddIdeaDatas = null;
        /// <summary>
        /// Account ids are fetched on each use and passed to the editor model's SetAccount.
        /// </summary>
        public Func<List<long>> GetAccountDatas = null;
        /// <summary>
        /// GetValue sets this from the selected key of TextBox_DistributionMode, and
        /// IdeaAddControl_Button later passes it to DistributeIdeas. It therefore keeps whatever
        /// value the last GetValue call on this instance left.
        /// </summary>
        string mode = "";
        /// <summary>
        /// GetValue overwrites this for every style except BigImageTextBelow, which keeps the
        /// previous value, at first ImageInfo. IdeaAddControl_Button passes it to
        /// DeleteManager.Refresh.
        /// </summary>
        ELocalMateriayType eFileType = ELocalMateriayType.ImageInfo;
        /// <summary>
        /// Holds the items given to the constructor. GetValue matches their Image values against
        /// video paths to fill VideoLibData.
        /// </summary>
        List<VideoSelectorItem> videoItems = new List<VideoSelectorItem>();
        /// <summary>
        /// Because this field is static, all instances share it. The nested controls read it
        /// through GetItemSource and have it bound to their grid, so rebuilding or clearing it in
        /// one instance affects the others.
        /// </summary>
        private static ItemCollection<IdeaGridItem> ItemSource = new ItemCollection<IdeaGridItem>();
        /// <summary>
        /// Maps each video path to a pair of its cover path and the row's VideoUri. Entries build
        /// up across GetValue calls, and the first entry for a path is kept.
        /// </summary>
        private Dictionary<string, (string, MyUriEx)> UrlData = new Dictionary<string, (string, MyUriEx)>();
        /// <summary>
        /// Maps a video path to the FullFile of the stored video record found by the video's MD5.
        /// </summary>
        private Dictionary<string, string> VideoData = new Dictionary<string, string>();
        /// <summary>
        /// Maps a video path to the first constructor-supplied selector item whose Image equals
        /// that path.
        /// </summary>
        private Dictionary<string, VideoSelectorItem> VideoLibData = new Dictionary<string, VideoSelectorItem>();
        /// <summary>
        /// Computes video MD5 values and writes the three video dictionaries in GetValue.
        /// </summary>
        VideoIdeaManagement _idea = new VideoIdeaManagement();

        /// <summary>
        /// 第一步验证处理
        /// </summary>
        private Func<long, IEnumerable<MIdea>, bool> FFunc;

        /// <summary>
        /// aFunc is called once per top-level key of the material tree selection with that key's
        /// distributed ideas. Only a return value of true counts as success. Load runs after
        /// InitializeComponent because it uses controls declared in XAML.
        /// </summary>
        public IdeaAddControl(Func<long, IEnumerable<MIdea>, bool> aFunc, List<VideoSelectorItem> selectorItems = null)
        {
            InitializeComponent();
            if (selectorItems != null)
                videoItems.AddRange(selectorItems);
            FFunc = aFunc;
            Load();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void Load()
        {
            // The selected keys of these two combo boxes are later read as int and cast to
            // EShowMode and EPause in GetValue.
            ComboBox_Pause.SetDataSource(CommonDataSource.GetPauseDataSource());
            ComboBox_ShowMdoe.SetDataSource(CommonDataSource.GetShowModelDataSource());

            // Makes the popup's submit action go through IdeaAddControl_Button.
            ClickSubmit += IdeaAddControl_Button;
            // The tree's GetValue result is indexed by long keys, and each value is used as a
            // group id to plan id list map in DistributeIdeas.
            MyTreeMaterial.SetType(ELocalMateriayType.ImageInfo, TreeType.Plan);
        }

        /// <summary>
        /// 确定
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        private IResult IdeaAddControl_Button(ButtonType a, UserControlPopup b)
        {
            try
            {
                // The check relies on the Result left by the last GetValue call. A failed or
                // never-filled Result is returned unchanged, and nothing is submitted.
                if (Result.State != ResultState.Success)
                    return Result;

                var model = MyTreeMaterial.GetValue();
                if (model.State != ResultState.Success || model == null || model.Data == null)
                    return Result.Fail(model.Fails);
                var _Datas = model.Data;
                var _Models = Result.Data;
                // Builds one Progress per top-level key of the tree selection. Each one calls
                // FFunc with the ideas distributed over that key's groups and plans.
                var Children = _Datas.Keys.ToList().Countinue(item => new Progress
                {
                    StartRunFunction = (p, parent) =>
                    {
                        try
                        {
                            // With a null FFunc, vt is null and the step fails. Example in the
                            // default mode: a key whose map is {1: [10, 11]} with two ideas gives
                            // four copies, and FFunc enumerates them.
                            var vt = FFunc?.Invoke(item, DistributeIdeas(_Datas[item], _Models, mode));
                            // vt is a nullable bool, so only an explicit true marks the step as
                            // successful.
                            if (vt != null && (bool)vt == true)
                                return ProgressState.Success;
                            return ProgressState.Fail;
                        }
                        catch { throw; }
                    },
                }, "");
                // Runs after all progress steps, whether they succeeded or not, with every
                // top-level key of the selection.
                CommandManager.DeleteManager.Refresh?.Invoke(eFileType, _Datas.Keys.ToList());
                // On success the caller gets the validated ideas in Result rather than the
                // progress result. On failure it gets the progress result.
                if (Children.State == ResultState.Success)
                    return Result;
                return Children;
            }
            catch(Exception e)
            {
                // Any exception in the steps above, including one rethrown from a progress
                // function, ends up here and is logged. The caller gets a failed Result.
                MyLog.Instance.Error("创意添加按钮",e);
                return Result.Fail("选中完成未知错误");
            }
           
        }


        /// <summary>
        /// Rebuilds the shared rows, converts them for the editor and closes this popup. Only the
        /// first row's style decides which editor opens. The editor's results then replace the
        /// rows, and a nested IdeaAddControl is shown for them.
        /// </summary>
        private void JwButon_SubNext_Click(object sender, RoutedEventArgs e)
        {
            ItemSource = new ItemCollection<IdeaGridItem>(GetAddIdeaDatas?.Invoke());

            List<ModuleIdeaContentValue> Contents = AddIdeaControlData(ItemSource);
            Close(true);
            // A style that has no case here closes the popup and opens nothing.
            switch (ItemSource[0].Style)
            {
                case EIdeaStyle.BigImageTextBelow:
                    Idea_BigPicControl bigControl = new Idea_BigPicControl();
                    ModuleIdeaContentNew bigModel = bigControl.MakeModel();
                    // SetSourceContent returns a width and a height through out parameters. The
                    // Gen label shows their product, so 3 and 4 display as "12".
                    bigModel.SetSourceContent(Contents, out int oneWidth, out int oneHeight);
                    bigModel.SetAccount(GetAccountDatas?.Invoke());
                    bigModel.JwGroupBox_Style.Visibility = Visibility.Collapsed;
                    bigModel.JwLabelBlock_Material.RightText = oneWidth.ToString();
                    bigModel.JwLabelBlock_Material.RightText = oneHeight.ToString();
                    bigModel.JwLabelBlock_Gen.RightText = (oneWidth * oneHeight).ToString();
                    // If the editor dialog returns false, the method stops here. The shared rows
                    // then hold the data just rebuilt from GetAddIdeaDatas.
                    if (ShellWindow.PopupShowDialog("大图原生", bigModel, Window.GetWindow(bigControl)) == false)
                        break;
                    // The shared static collection is emptied before it is refilled from the
                    // editor's output. If the output is null, the method returns and leaves the
                    // collection empty.
                    ItemSource.Clear();
                    var bigList = bigModel.Result.Data;
                    if (bigList == null) return;
                    foreach (var item in bigList)
                    {
                        // Copies the editor's content into a grid row and keeps the content object
                        // itself as IdeaContent.
                        IdeaGridItem gg = new IdeaGridItem
                        {
                            IdeaContent = item,
                            IdeaTitle = item.Title,
                            HalfTitle = item.HalfTitle,
                            Source = item.Source,
                            Description = item.Description,
                            Image1 = item.Image1,
                            Image2 = item.Image2,
                            Image3 = item.Image3,
                            Style = item.Style,
                            VideoUri = item.VideoUri,
                            Image1Name = item.Image1Name,
                            Image2Name = item.Image2Name,
                            Image3Name = item.Image3Name,
                            VideoName = item.VideoName,
                        };
                        ItemSource.Add(gg);
                    }
                    // The nested control submits through BIdea.Add and has its own Submit and
                    // Cancel buttons hidden.
                    IdeaAddControl aControl = new IdeaAddControl(BIdea.Add);
                    aControl.SetButton(ButtonType.Submit, Visibility.Collapsed);
                    aControl.SetButton(ButtonType.Cancel, Visibility.Collapsed);
                    // GetItemSource hands the nested control the same static collection, so its
                    // GetValue reads the edited rows. Using += on a null delegate field simply
                    // assigns it.
                    aControl.GetAddIdeaDatas += GetItemSource;
                    aControl.GetAccountDatas += GetAccountDatas;
                    aControl.GetIdeaStyle += GetIdeaStyle;
                    // The grid is bound to the same collection that GetItemSource returns.
                    aControl.DataGrid_Idea.ItemsSource = ItemSource;

                    // The parent window is looked up from the editor control built in this case.
                    ShellWindow.PopupShowDialog("大图原生", aControl, Window.GetWindow(bigControl));
                    break;
                // Same flow as the big-image case, with the small-image editor and BSmallPic.Add
                // for submission.
                case EIdeaStyle.SmallImageTextBelow:
                    Idea_SmallPicControl smallControl = new Idea_SmallPicControl();
                    ModuleIdeaContentNew smallModel = smallControl.MakeModel();
                    smallModel.SetSourceContent(Contents, out int smallWidth, out int smallHeight);
                    smallModel.SetAccount(GetAccountDatas?.Invoke());
                    smallModel.JwGroupBox_Style.Visibility = Visibility.Collapsed;
                    smallModel.JwLabelBlock_Material.RightText = smallWidth.ToString();
                    smallModel.JwLabelBlock_Material.RightText = smallHeight.ToString();
                    smallModel.JwLabelBlock_Gen.RightText = (smallWidth * smallHeight).ToString();
                    if (ShellWindow.PopupShowDialog("小图原生", smallModel, Window.GetWindow(smallControl)) == false)
                        break;
                    ItemSource.Clear();
                    var smallList = smallModel.Result.Data;
                    if (smallList == null) return;
                    foreach (var item in smallList)
                    {
                        IdeaGridItem gg = new IdeaGridItem
                        {
                            IdeaContent = item,
                            IdeaTitle = item.Title,
                            HalfTitle = item.HalfTitle,
                            Source = item.Source,
                            Description = item.Description,
                            Image1 = item.Image1,
                            Image2 = item.Image2,
                            Image3 = item.Image3,
                            Style = item.Style,
                            VideoUri = item.VideoUri,
                            Image1Name = item.Image1Name,
                            Image2Name = item.Image2Name,
                            Image3Name = item.Image3Name,
                            VideoName = item.VideoName,
                        };
                        ItemSource.Add(gg);
                    }
                    // The nested control for this style submits through BSmallPic.Add.
                    IdeaAddControl aCtrl = new IdeaAddControl(BSmallPic.Add);
                    aCtrl.SetButton(ButtonType.Submit, Visibility.Collapsed);
                    aCtrl.SetButton(ButtonType.Cancel, Visibility.Collapsed);
                    aCtrl.GetAddIdeaDatas += GetItemSource;
                    aCtrl.GetAccountDatas += GetAccountDatas;
                    aCtrl.GetIdeaStyle += GetIdeaStyle;
                    aCtrl.DataGrid_Idea.ItemsSource = ItemSource;

                    ShellWindow.PopupShowDialog("小图原生", aCtrl, Window.GetWindow(smallControl));
                    break;

                // Same flow, with the three-picture editor. The rows keep Image1 to Image3.
                case EIdeaStyle.ThreePicTextBelow:
                    Idea_ThreePicControl threeControl = new Idea_ThreePicControl();
                    ModuleIdeaContentNew threeModel = threeControl.MakeModel();
                    threeModel.SetSourceContent(Contents, out int threeWidth, out int threeHeight);
                    threeModel.SetAccount(GetAccountDatas?.Invoke());
                    threeModel.JwGroupBox_Style.Visibility = Visibility.Collapsed;
                    threeModel.JwLabelBlock_Material.RightText = threeWidth.ToString();
                    threeModel.JwLabelBlock_Material.RightText = threeHeight.ToString();
                    threeModel.JwLabelBlock_Gen.RightText = (threeWidth * threeHeight).ToString();
                    if (ShellWindow.PopupShowDialog("三图原生", threeModel, Window.GetWindow(threeControl)) == false)
                        break;
                    ItemSource.Clear();
                    var threeList = threeModel.Result.Data;
                    if (threeList == null) return;
                    foreach (var item in threeList)
                    {
                        IdeaGridItem gg = new IdeaGridItem
                        {
                            IdeaContent = item,
                            IdeaTitle = item.Title,
                            HalfTitle = item.HalfTitle,
                            Source = item.Source,
                            Description = item.Description,
                            Image1 = item.Image1,
                            Image2 = item.Image2,
                            Image3 = item.Image3,
                            Style = item.Style,
                            VideoUri = item.VideoUri,
                            Image1Name = item.Image1Name,
                            Image2Name = item.Image2Name,
                            Image3Name = item.Image3Name,
                            VideoName = item.VideoName,
                        };
                        ItemSource.Add(gg);
                    }
                    // The nested control for this style submits through BThreePic.Add.
                    IdeaAddControl aCtrl2 = new IdeaAddControl(BThreePic.Add);
                    aCtrl2.SetButton(ButtonType.Submit, Visibility.Collapsed);
                    aCtrl2.SetButton(ButtonType.Cancel, Visibility.Collapsed);
                    aCtrl2.GetAddIdeaDatas += GetItemSource;
                    aCtrl2.GetAccountDatas += GetAccountDatas;
                    aCtrl2.GetIdeaStyle += GetIdeaStyle;
                    aCtrl2.DataGrid_Idea.ItemsSource = ItemSource;

                    ShellWindow.PopupShowDialog("三图原生", aCtrl2, Window.GetWindow(threeControl));
                    break;
                // In this case the account is set and the style box hidden before
                // SetSourceContent, the reverse of the order in the first three cases.
                case EIdeaStyle.VerImageTextBelow:
                    Idea_VerPicControl verControl = new Idea_VerPicControl();
                    ModuleIdeaContentNew verModel = verControl.MakeModel();
                    verModel.SetAccount(GetAccountDatas?.Invoke());
                    verModel.JwGroupBox_Style.Visibility = Visibility.Collapsed;
                    verModel.SetSourceContent(Contents, out int verWidth, out int verHeight);
                    verModel.JwLabelBlock_Material.RightText = verWidth.ToString();
                    verModel.JwLabelBlock_Material.RightText = verHeight.ToString();
                    verModel.JwLabelBlock_Gen.RightText = (verWidth * verHeight).ToString();
                    if (ShellWindow.PopupShowDialog("视频原生大图竖版", verModel, Window.GetWindow(verControl)) == false)
                        break;
                    ItemSource.Clear();
                    var verList = verModel.Result.Data;
                    if (verList == null) return;
                    foreach (var item in verList)
                    {
                        IdeaGridItem gg = new IdeaGridItem
                        {
                            IdeaContent = item,
                            IdeaTitle = item.Title,
                            HalfTitle = item.HalfTitle,
                            Source = item.Source,
                            Description = item.Description,
                            Image1 = item.Image1,
                            Image2 = item.Image2,
                            Image3 = item.Image3,
                            Style = item.Style,
                            VideoUri = item.VideoUri,
                            Image1Name = item.Image1Name,
                            Image2Name = item.Image2Name,
                            Image3Name = item.Image3Name,
                            VideoName = item.VideoName,
                        };
                        ItemSource.Add(gg);
                    }
                    // The nested control for this style submits through BVerPic.Add.
                    IdeaAddControl aCtrl3 = new IdeaAddControl(BVerPic.Add);
                    aCtrl3.SetButton(ButtonType.Submit, Visibility.Collapsed);
                    aCtrl3.SetButton(ButtonType.Cancel, Visibility.Collapsed);
                    aCtrl3.GetAddIdeaDatas += GetItemSource;
                    aCtrl3.GetAccountDatas += GetAccountDatas;
                    aCtrl3.GetIdeaStyle += GetIdeaStyle;
                    aCtrl3.DataGrid_Idea.ItemsSource = ItemSource;

                    ShellWindow.PopupShowDialog("视频原生大图竖版", aCtrl3, Window.GetWindow(verControl));
                    break;
                // Same flow, with the horizontal-video editor.
                case EIdeaStyle.HorVideo:
                    Idea_HorVideoControl verHorControl = new Idea_HorVideoControl();
                    ModuleIdeaContentNew verHorModel = verHorControl.MakeModel();
                    verHorModel.SetAccount(GetAccountDatas?.Invoke());
                    verHorModel.JwGroupBox_Style.Visibility = Visibility.Collapsed;
                    verHorModel.SetSourceContent(Contents, out int verHorWidth, out int verHorHeight);
                    verHorModel.JwLabelBlock_Material.RightText = verHorWidth.ToString();
                    verHorModel.JwLabelBlock_Material.RightText = verHorHeight.ToString();
                    verHorModel.JwLabelBlock_Gen.RightText = (verHorWidth * verHorHeight).ToString();
                    if (ShellWindow.PopupShowDialog("视频原生横版", verHorModel, Window.GetWindow(verHorControl)) == false)
                        break;
                    ItemSource.Clear();
                    var verHorList = verHorModel.Result.Data;
                    if (verHorList == null) return;
                    foreach (var item in verHorList)
                    {
                        IdeaGridItem gg = new IdeaGridItem
                        {
                            IdeaContent = item,
                            IdeaTitle = item.Title,
                            HalfTitle = item.HalfTitle,
                            Source = item.Source,
                            Description = item.Description,
                            Image1 = item.Image1,
                            Image2 = item.Image2,
                            Image3 = item.Image3,
                            Style = item.Style,
                            VideoUri = item.VideoUri,
                            Image1Name = item.Image1Name,
                            Image2Name = item.Image2Name,
                            Image3Name = item.Image3Name,
                            VideoName = item.VideoName,
                        };
                        ItemSource.Add(gg);
                    }
                    // The nested control for this style submits through BIdeaHor.Add.
                    IdeaAddControl aHorControl = new IdeaAddControl(BIdeaHor.Add);
                    aHorControl.SetButton(ButtonType.Submit, Visibility.Collapsed);
                    aHorControl.SetButton(ButtonType.Cancel, Visibility.Collapsed);
                    aHorControl.GetAddIdeaDatas += GetItemSource;
                    aHorControl.GetAccountDatas += GetAccountDatas;
                    aHorControl.GetIdeaStyle += GetIdeaStyle;
                    aHorControl.DataGrid_Idea.ItemsSource = ItemSource;

                    ShellWindow.PopupShowDialog("视频原生横版", aHorControl, Window.GetWindow(verHorControl));
                    break;

                // Unlike the other cases, this one leaves the editor's style group box visible.
                case EIdeaStyle.VerVideo:
                    Idea_VerVideoControl verVedioControl = new Idea_VerVideoControl();
                    ModuleIdeaContentNew verVedioModel = verVedioControl.MakeModel();
                    verVedioModel.SetAccount(GetAccountDatas?.Invoke());

                    verVedioModel.SetSourceContent(Contents, out int verVedioWidth, out int verVedioHeight);
                    verVedioModel.JwLabelBlock_Material.RightText = verVedioWidth.ToString();
                    verVedioModel.JwLabelBlock_Material.RightText = verVedioHeight.ToString();
                    verVedioModel.JwLabelBlock_Gen.RightText = (verVedioWidth * verVedioHeight).ToString();
                    if (ShellWindow.PopupShowDialog("视频原生竖版", verVedioModel, Window.GetWindow(verVedioControl)) == false)
                        break;
                    ItemSource.Clear();
                    var verVedioList = verVedioModel.Result.Data;
                    if (verVedioList == null) return;
                    foreach (var item in verVedioList)
                    {
                        IdeaGridItem gg = new IdeaGridItem
                        {
                            IdeaContent = item,
                            IdeaTitle = item.Title,
                            HalfTitle = item.HalfTitle,
                            Source = item.Source,
                            Description = item.Description,
                            Image1 = item.Image1,
                            Image2 = item.Image2,
                            Image3 = item.Image3,
                            Style = item.Style,
                            VideoUri = item.VideoUri,
                            Image1Name = item.Image1Name,
                            Image2Name = item.Image2Name,
                            Image3Name = item.Image3Name,
                            VideoName = item.VideoName,
                        };
                        ItemSource.Add(gg);
                    }
                    // The nested control for this style also submits through BVerPic.Add.
                    IdeaAddControl aVedioControl = new IdeaAddControl(BVerPic.Add);
                    aVedioControl.SetButton(ButtonType.Submit, Visibility.Collapsed);
                    aVedioControl.SetButton(ButtonType.Cancel, Visibility.Collapsed);
                    aVedioControl.GetAddIdeaDatas += GetItemSource;
                    aVedioControl.GetAccountDatas += GetAccountDatas;
                    aVedioControl.GetIdeaStyle += GetIdeaStyle;
                    aVedioControl.DataGrid_Idea.ItemsSource = ItemSource;

                    ShellWindow.PopupShowDialog("视频原生竖版", aVedioControl, Window.GetWindow(verVedioControl));
                    break;
                // Same flow, with the top-view vertical video editor.
                case EIdeaStyle.TopViewVerVideo:
                    Idea_TopViewVerVideoControl verTopControl = new Idea_TopViewVerVideoControl();
                    ModuleIdeaContentNew verTopModel = verTopControl.MakeModel();
                    verTopModel.SetAccount(GetAccountDatas?.Invoke());
                    verTopModel.JwGroupBox_Style.Visibility = Visibility.Collapsed;
                    verTopModel.SetSourceContent(Contents, out int verTopWidth, out int verTopHeight);
                    verTopModel.JwLabelBlock_Material.RightText = verTopWidth.ToString();
                    verTopModel.JwLabelBlock_Material.RightText = verTopHeight.ToString();
                    verTopModel.JwLabelBlock_Gen.RightText = (verTopWidth * verTopHeight).ToString();
                    if (ShellWindow.PopupShowDialog("图文视频对话卡", verTopModel, Window.GetWindow(verTopControl)) == false)
                        break;
                    ItemSource.Clear();
                    var verTopList = verTopModel.Result.Data;
                    if (verTopList == null) return;
                    foreach (var item in verTopList)
                    {
                        IdeaGridItem gg = new IdeaGridItem
                        {
                            IdeaContent = item,
                            IdeaTitle = item.Title,
                            HalfTitle = item.HalfTitle,
                            Source = item.Source,
                            Description = item.Description,
                            Image1 = item.Image1,
                            Image2 = item.Image2,
                            Image3 = item.Image3,
                            Style = item.Style,
                            VideoUri = item.VideoUri,
                            Image1Name = item.Image1Name,
                            Image2Name = item.Image2Name,
                            Image3Name = item.Image3Name,
                            VideoName = item.VideoName,
                        };
                        ItemSource.Add(gg);
                    }
                    // The nested control for this style submits through BIdeaTopViewVerVideo.Add.
                    IdeaAddControl aTopControl = new IdeaAddControl(BIdeaTopViewVerVideo.Add);
                    aTopControl.SetButton(ButtonType.Submit, Visibility.Collapsed);
                    aTopControl.SetButton(ButtonType.Cancel, Visibility.Collapsed);
                    aTopControl.GetAddIdeaDatas += GetItemSource;
                    aTopControl.GetAccountDatas += GetAccountDatas;
                    aTopControl.GetIdeaStyle += GetIdeaStyle;
                    aTopControl.DataGrid_Idea.ItemsSource = ItemSource;

                    ShellWindow.PopupShowDialog("图文视频对话卡", aTopControl, Window.GetWindow(verTopControl));
                    break;
               
            }
        }

        /// <summary>
        /// 应用
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        private void JwButon_Submit_Click(object a, RoutedEventArgs b)
        {
            // GetValue runs first so that Result and mode are current when the submit handler
            // checks them. The popup closes unless the handler reports Fail.
            GetValue();
            if (IdeaAddControl_Button(ButtonType.Submit, this).State != ResultState.Fail)
                Close(true);
        }
        #region Result
        /// <summary>
        /// Holds the last outcome of GetValue. IdeaAddControl_Button checks its state and returns
        /// it.
        /// </summary>
        public Result<List<MIdea>> Result { get; private set; } = new Result<List<MIdea>>();
        /// <summary>
        /// Builds the idea list from the rows returned by GetAddIdeaDatas, not from the grid. For
        /// video styles it also records video details, then validates the list. Any failure is
        /// shown in ShowError and returned as a failed Result.
        /// </summary>
        public Result<List<MIdea>> GetValue()
        {
            var allItem = DataGrid_Idea.ItemsSource.FirstOrDefault();
            List<MIdea> Ideas = new List<MIdea>();
            // The mode must be set before the validation exits below, so a failed call still
            // updates it.
            mode = TextBox_DistributionMode.GetSelectedKey().ToString();
            List<List<string>> datas = new List<List<string>>();
            ItemSource = new ItemCollection<IdeaGridItem>(GetAddIdeaDatas?.Invoke());
            string pathBase = QuaveNor.Config.GetUserMaterialPath(Prilarix.Common.EPlatform.Jrrtt, QuaveNor.EForderType.Video);

            // Gathers each row's file paths in row order, so datas[i] matches ItemSource[i]. A
            // style without a case leaves datas empty, which produces an empty idea list.
            switch (ItemSource[0].Style)
            {
                case EIdeaStyle.BigImageTextBelow:
                    foreach (var item in ItemSource)
                    {
                        datas.Add(new List<string> { item.Image1 });
                    }
                    break;
                case EIdeaStyle.SmallImageTextBelow:
                    foreach (var item in ItemSource)
                    {
                        datas.Add(new List<string> { item.Image1 });
                    }
                    // Each style sets the material type that IdeaAddControl_Button later passes to
                    // DeleteManager.Refresh.
                    eFileType = ELocalMateriayType.Video720;
                    break;
                case EIdeaStyle.VerImageTextBelow:
                    foreach (var item in ItemSource)
                    {
                        datas.Add(new List<string> { item.Image1 });
                    }
                    eFileType = ELocalMateriayType.Video728;
                    break;
                case EIdeaStyle.ThreePicTextBelow:
                    foreach (var item in ItemSource)
                    {
                        datas.Add(new List<string> { item.Image1, item.Image2, item.Image3 });
                    }
                    eFileType = ELocalMateriayType.Video691;
                    break;
                // For the video styles the row's Image1 is the video and Image2 the cover. The
                // ideas built below swap them, so the cover goes into MIdea.Image1.
                case EIdeaStyle.VerVideo:
                    foreach (var item in ItemSource)
                    {
                        datas.Add(new List<string> { item.Image1, item.Image2 });
                    }
                    eFileType = ELocalMateriayType.Video718;
                    break;
                case EIdeaStyle.HorVideo:
                    foreach (var item in ItemSource)
                    {
                        datas.Add(new List<string> { item.Image1, item.Image2 });
                    }
                    eFileType = ELocalMateriayType.Video717;
                    break;
                case EIdeaStyle.TopViewVerVideo:
                    foreach (var item in ItemSource)
                    {
                        datas.Add(new List<string> { item.Image1, item.Image2 });
                    }
                    eFileType = ELocalMateriayType.Video723;
                    break;
            }

          
            // 校验公共来源
            if (string.IsNullOrEmpty(TextBox_CommonSource.Text))
            {
                // The error is returned before any ideas are built or video details recorded.
                ShowError.Visibility = Visibility.Visible;
                ShowError.Text = "公共来源不能为空";
                return this.Result.Fail("公共来源不能为空");
            }

            // Only these three video styles build two-path ideas and record video details.
            if (ItemSource[0].Style == EIdeaStyle.HorVideo ||
                ItemSource[0].Style == EIdeaStyle.VerVideo||
                ItemSource[0].Style == EIdeaStyle.TopViewVerVideo)
            {
                IniFileHelper ini = new IniFileHelper(pathBase + "\\Video.ini");
                for (int i = 0; i < datas.Count; i++)
                {
                    // Every idea gets the same subtitle, common source, show mode and pause taken
                    // from the form. The style comes from the first row and defaults to 0 if the
                    // conversion to long fails.
                    Ideas.Add(new MIdea
                    {
                        Image1 = datas[i][1],//封面图片
                        Image2 = datas[i][0],//视频
                        IdeaTitle = ItemSource[i].IdeaTitle,
                        SubTitle = TextBox_subtitle.Text,
                        Source = ItemSource[i].Source,
                        CommonSource = TextBox_CommonSource.Text,
                        ShowMode = (EShowMode)ComboBox_ShowMdoe.GetSelectedKey<int>(),
                        Pause = (EPause)ComboBox_Pause.GetSelectedKey<int>(),
                        Style = ItemSource[0].Style.ToLong(0L),
                    });
                    //存储视频记录
                    if (UrlData.ContainsKey(datas[i][0]) == false)
                        UrlData.Add(datas[i][0], (datas[i][1], ItemSource[i].VideoUri));

                    // The stored video record is looked up by the account id from the row's
                    // VideoUri (0 if it can't be converted) and by the video file's MD5. Only a
                    // record that is found is added.
                    string md5 = _idea.GetVideoMD5(datas[i][0]);
                    VideoFileInfo ss = BIdea.GetVideoFileItem(ItemSource[i].VideoUri.AccountId.ToLong(0L), md5);
                    if (ss!=null && VideoData.ContainsKey(datas[i][0]) == false)
                        VideoData.Add(datas[i][0], ss.FullFile);
                    // Scans every selector item for each row. The first item whose Image equals
                    // the video path is stored.
                    foreach (var item in videoItems)
                    {
                        if (VideoLibData.ContainsKey(datas[i][0]) == false&&item.Image == datas[i][0])
                            VideoLibData.Add(datas[i][0], item);
                    }
                }
                // Writes the whole accumulated dictionaries once, after all rows, including
                // entries from earlier calls.
                _idea.Write(UrlData, VideoData, VideoLibData);
            }
            else if (ItemSource[0].Style == EIdeaStyle.ThreePicTextBelow)
            {
                for (int i = 0; i < datas.Count; i++)
                {
                    // Three-picture ideas keep the row's three paths in their original order.
                    Ideas.Add(new MIdea
                    {
                        Image1 = datas[i][0],//三图
                        Image2 = datas[i][1],//三图
                        Image3 = datas[i][2],//三图
                        IdeaTitle = ItemSource[i].IdeaTitle,
                        SubTitle = TextBox_subtitle.Text,
                        Source = ItemSource[i].Source,
                        CommonSource = TextBox_CommonSource.Text,
                        ShowMode = (EShowMode)ComboBox_ShowMdoe.GetSelectedKey<int>(),
                        Pause = (EPause)ComboBox_Pause.GetSelectedKey<int>(),
                        Style = ItemSource[0].Style.ToLong(0L)
                    });
                }
            }
            else
            {
                for (int i = 0; i < datas.Count; i++)
                {
                    // The other styles carry only the row's first image.
                    Ideas.Add(new MIdea
                    {
                        Image1 = datas[i][0],//封面图片
                        IdeaTitle = ItemSource[i].IdeaTitle,
                        SubTitle = TextBox_subtitle.Text,
                        Source = ItemSource[i].Source,
                        CommonSource = TextBox_CommonSource.Text,
                        ShowMode = (EShowMode)ComboBox_ShowMdoe.GetSelectedKey<int>(),
                        Pause = (EPause)ComboBox_Pause.GetSelectedKey<int>(),
                        Style = ItemSource[0].Style.ToLong(0L),
                    });
                }
            }
            // This local variable hides the Result property. A non-null value holds the validation
            // message, and this.Result receives the outcome.
            var Result = Valid.IdeaValid.ValidModel(Ideas);
            if (Result != null)
            {
                ShowError.Visibility = Visibility.Visible;
                ShowError.Text = Result.Message;
                return this.Result.Fail(Result.Message);
            }
            ShowError.Visibility = Visibility.Collapsed;
            // A successful call hides the error text and stores the ideas for the submit handler.
            return this.Result.Success(Ideas);
        }

        public void SetValue(List<MIdea> data)
        {
        }

        /// <summary>
        /// Filtering the result rebuilds and validates the ideas from scratch through GetValue.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }
        #endregion

        /// <summary>
        /// Expands the ideas over every group-plan pair in the map. Results are yielded lazily, so
        /// the work happens when FFunc enumerates them, and each result is a copy with GroupId and
        /// PlanId set. In "阶梯分配" mode the ideas are handed out round-robin over the pairs. In any
        /// other mode every pair gets every idea.
        /// </summary>
        private IEnumerable<MIdea> DistributeIdeas(Dictionary<long, List<long>> dictionary, List<MIdea> models,string mode)
        {
            if (mode == "阶梯分配")
            {
                // modelCount and dictionaryCount (the total number of pairs) decide which side
                // wraps around.
                int modelCount = models.Count, dictionaryCount = 0;
                int ladderIndex = 0;
                // Parallel flattened lists: entry k holds the group id and plan id of the k-th
                // pair, in dictionary order.
                List<long> longs = new List<long>();
                List<long> longs1 = new List<long>();
                foreach (var ditem in dictionary)
                {
                    foreach (var _3 in ditem.Value)
                    {
                        longs.Add(ditem.Key);
                        longs1.Add(_3);
                    }

                }

                foreach (var pitem in dictionary.Keys)
                    dictionaryCount += dictionary[pitem].Count;
                // With at least as many pairs as ideas, each pair gets one idea and the ideas
                // cycle. Ideas A and B over three pairs give A, B, A.
                if (modelCount <= dictionaryCount)
                {
                    foreach (var group in dictionary.Keys)
                    {
                        foreach (var plan in dictionary[group])
                        {
                            MIdea one = models[ladderIndex].Copy();
                            one.GroupId = group;
                            one.PlanId = plan;
                            // Wraps to the first idea after the last one has been used.
                            if (ladderIndex == models.Count - 1)
                            {
                                ladderIndex = 0;
                            }
                            else ladderIndex++;
                            yield return one;
                        }
                    }
                }
                else
                {
                    // With more ideas than pairs, each idea is used once and the pairs cycle.
                    // Ideas A, B, C over pairs (1,10) and (1,11) give A to 10, B to 11 and C to 10
                    // again.
                    for (int i = 0; i < models.Count; i++)
                    {
                        MIdea one = models[i].Copy();
                        one.GroupId = longs[ladderIndex];
                        one.PlanId = longs1[ladderIndex];
                        if (ladderIndex == dictionaryCount - 1)
                        {
                            ladderIndex = 0;
                        }
                        else ladderIndex++;
                        yield return one;
                    }
                }
            }
            else
            {
                // Default mode: the output is groups × plans × ideas. Two plans and three ideas
                // give six copies, and a map with no plans yields nothing.
                foreach (var group in dictionary.Keys)
                {
                    foreach (var plan in dictionary[group])
                    {
                        foreach (var model in models)
                        {
                            MIdea one = model.Copy();
                            one.GroupId = group;
                            one.PlanId = plan;

                            yield return one;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the static shared collection itself, not a copy, so the nested controls see
        /// later changes to it.
        /// </summary>
        private List<IdeaGridItem> GetItemSource()
        {
            return ItemSource;
        }


        /// <summary>
        /// 获取到的媒体数据转换为Model所需要类型
        /// </summary>
        /// <param name="_Media"></param>
        /// <returns></returns>
        private List<ModuleIdeaContentValue> AddIdeaControlData(List<IdeaGridItem> _Media)
        {
            try
            {
                List<ModuleIdeaContentValue> _ContentValues = new List<ModuleIdeaContentValue>();
                foreach (var item in _Media)
                {
                    _ContentValues.Add(new ModuleIdeaContentValue
                    {
                        Title = item.IdeaTitle,
                        VideoName = item.VideoName,
                        VideoUri = item.VideoUri,
                        Style = item.Style,
                        Image1 = item.Image1,
                        Image1Name = item.Image1Name,
                        Image2 = item.Image2,
                        Image2Name = item.Image2Name,
                        Image3 = item.Image3,
                        Image3Name = item.Image3Name,
                        HalfTitle = item.HalfTitle,
                        Source = item.Source,
                        Description = item.Description,
                        AttachCreative = item.AttachCreative,
                        exposureMonitorUrl =item.exposureMonitorUrl
                    });
                }
                return _ContentValues;
            }
            catch (Exception e)
            {
                MyLog.Instance.Error( e.Message);
                return null;
            }
        }
    }
}
