/*
 * Drives a side panel that edits the procedural creatives selected in a grid. LoadData queues the
 * selected "accountId_key" strings on a LIFOTaskTimer. The queued task then does one of three
 * things: clears the panel, fills it with hint text when several creatives are selected, or reads
 * the single record and shows its titles, source, material counts, mode, pause, logo, click URL
 * and tags. Edit handlers, several of them after comparing the new value with the loaded record,
 * pass the value to CommonEdit, foffenCommonEdit or MaterialEdit. Those run a BProceduralIdea
 * update for each account group from the host's GetSelectedKey inside a cancellable progress
 * window, then call RefreshGrid. EditCheck uses _isInit, _isbefore and the selection list to hold
 * edits back until events are wired and the queued load has finished.
 */
using EPlatform = Prilarix.Common.EPlatform;
using EIdeaStatus = QuaveNor.Feed.Lanmenia.EIdeaStatus;
using Prilarix.Control;
using Prilarix.Common;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Controls.Modules;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using Prilarix.Data.V3.Ellanix;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using QuaveNor.Ellanix.V4;
using LIFOTaskTimer = Prilarix.Editor.SogouSEM.Helper.LIFOTaskTimer;
using Prilarix.LanmeNia.Client.Controls.Modules;

namespace Prilarix.HuiChuan.Client.Controls.Edit
{
    /// <summary>
    /// ProceduralIdeaEdit.xaml 的交互逻辑
    /// </summary>
    public partial class ProceduralIdeaEdit : UserControl
    {
        /// <summary>
        /// Events are wired first. The logo image's delete button and order number are then hidden
        /// and its replace button relabelled, so the logo here can only be replaced through
        /// ShowLogoImage_ReplaceEvent.
        /// </summary>
        public ProceduralIdeaEdit()
        {
            InitializeComponent();
            initEvent();
            ShowLogoImage.Image_Delete.Visibility = System.Windows.Visibility.Collapsed;
            ShowLogoImage.JwButton_Replace.Content = ("替换");
            ShowLogoImage.OrderNum.Visibility = Visibility.Collapsed;
        }
        /// <summary>
        /// Industry and Label hold the tag values of the loaded record, deserialized in
        /// GetSelectOneItemDetail. Btn_Type_Click hands them back to the tag dialog as its starting
        /// value when the button reads "已设置".
        /// </summary>
        private List<int> Industry = new List<int>();
        private List<string> Label = new List<string>();
        /// <summary>
        /// Holds the account of the single selected record, or the shared account when several
        /// selected creatives all belong to one account, otherwise null. The material dialogs
        /// receive it, and the logo lookup turns null into 0 through GetValueOrDefault.
        /// </summary>
        private long? dbSelectedAccID = null;
        /// <summary>
        /// Written into the text boxes, status label and count buttons when several creatives are
        /// selected, in place of any one record's values.
        /// </summary>
        private readonly string dfthintmessage = ClientMessage.AllDataSourceOptionsHint;
        private Dictionary<string, (string, MyUriEx)> _VideoRepository = new Dictionary<string, (string, MyUriEx)>();
        /// <summary>
        /// 创意视频Md5-下载Md5
        /// </summary>
        private Dictionary<string, string> _VideoToDown = new Dictionary<string, string>();
        private Dictionary<string, VideoSelectorItem> _videoSource = new Dictionary<string, VideoSelectorItem>();
        VideoIdeaManagement _VideoIdeaManagement = new VideoIdeaManagement();
        /// <summary>
        /// Supplied by the host. GetSelectedKey returns the selection grouped by account (accId
        /// plus its keys), GetSelectedCount gives the total used as the progress maximum, and
        /// RefreshGrid reloads the grid after a save.
        /// </summary>
        public Func<List<SelectedIndex<long>>> GetSelectedKey;
        public Func<int> GetSelectedCount;
        public Action RefreshGrid;
        /// <summary>
        /// Set to false by LoadData and back to true only when the queued load has filled the
        /// panel. While it is false, EditCheck rejects edits, so a half-loaded panel is never
        /// written back.
        /// </summary>
        private bool _isbefore;
        /// <summary>
        /// Becomes true at the end of initEvent, after every handler and the task timer exist.
        /// </summary>
        private bool _isInit;
        /// <summary>
        /// Holds the selected "accountId_key" strings. A count above one marks a multi-selection,
        /// in which handlers skip empty values so a blank field does not overwrite every selected
        /// creative.
        /// </summary>
        private List<string> current_MaterialID = new List<string>();
        /// <summary>
        /// Holds the record of the single selected creative. It is null for an empty selection, a
        /// multi-selection or a missing record, and while it is null the "value unchanged"
        /// comparisons in the handlers are skipped.
        /// </summary>
        private DataReaderItem? _Item;
        private LIFOTaskTimer ltask_SubPlanNegativeWords;
        /// <summary>
        /// Snapshots of the shown title and source text taken at load. The title and source columns
        /// hold JSON while the boxes show only one extracted string, so the lost-focus handlers
        /// compare against these snapshots instead of the columns.
        /// </summary>
        private string _OldTextBoxTitle = "";
        private string _OldTextBoxSource = "";
        /// <summary>
        /// Held while Task_SubPlanNegativeWords rebuilds the selection list, dbSelectedAccID and
        /// _Item, and while the panel is filled from them.
        /// </summary>
        private object _Item_lock = MyGuid.NewGuid();

        #region 事件
        /// <summary>
        /// The Pause and Mode combos get fixed sources here. The Logo combo's source depends on the
        /// account, so GetSelectOneItem sets it on each single-record load.
        /// </summary>
        private void initEvent()
        {
            this.MouseLeftButtonDown += UserControl_MouseLeftButtonDown;
            this.TextBox_Title.LostFocus += textBox_Title_LostFocus;
            this.JwButton_More.Click += JwButton_More_Click;

            this.JwButton_Video.Click += JwButton_Video_Click;
            this.JwButton_ThreeCount.Click += JwButton_ThreeCount_Click;
            this.JwButton_Pic.Click += JwButton_Pic_Click;

            this.TextBox_Source.LostFocus += commonTextBox_LostFocus;
            this.Text_clickVerifyLink.LostFocus += Text_clickLink_LostFocus;

            this.ShowLogoImage.ReplaceEvent += ShowLogoImage_ReplaceEvent;
            ComboBox_Pause.SetDataSource(CommonDataSource.GetPauseDataSource());
            ComboBox_Pause.SelectionChanged += ComboBox_Pause_SelectionChanged;

            ComboBox_Mode.SetDataSource(CommonDataSource.GetShowModelDataSource());
            ComboBox_Mode.Selected += ComboBox_Mode_Selected;

            ComboBox_Logo.SelectionChanged += ComboBox_LogoSelected;

            Btn_Type.Click += Btn_Type_Click;

            // Each selection queued by LoadData is handed to Task_SubPlanNegativeWords through
            // this timer.
            this.ltask_SubPlanNegativeWords = new LIFOTaskTimer(Task_SubPlanNegativeWords);
            this._isInit = true;
        }

        private void Btn_Type_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (EditCheck() == false)
                {
                    return;
                }
                ModuleIdeaTagInterest mod = new ModuleIdeaTagInterest();
                mod.aSource.Visibility = System.Windows.Visibility.Collapsed;
                // The tag dialog loads options for the account of the first selected group only.
                // With a multi-account selection, the other accounts' options are not loaded.
                var selectIndex = this.GetSelectedKey?.Invoke();
                long accid = selectIndex[0].accId;
                mod.LoadInitData(accid);
                mod.Height = 440;
                mod.Width = 500;
                // GetSelectOneItemDetail writes "已设置" only when both the Industry and Label lists
                // deserialized to non-null values. Only then are the current values preloaded into
                // the dialog.
                if (Btn_Type.Content.Equals("已设置"))
                {
                    var aim = new IdeaTagItem()
                    {
                        Industry = Industry.ToArray(),
                        Label = Label.ToArray()
                    };
                    mod.SetValue(aim);
                }
                if (ShellWindow.PopupShowDialog("行业/人群标签设置", mod, Window.GetWindow(this)))
                {
                    var data = mod.Result.Data;
                    try
                    {
                        // Both lists are serialized to JSON so they can be compared with the
                        // stored JSON columns. The save is skipped only when both texts equal what
                        // is stored.
                        var ind = MyJson.SerializeObject(data.Industry);
                        var lab = MyJson.SerializeObject(data.Label);
                        if (_Item != null)
                        {
                            if (ind.Equals((string)_Item.Value[ProceduralIdeaEditor.Industry]))
                            {
                                if (lab.Equals((string)_Item.Value[ProceduralIdeaEditor.Label])) return;
                            }
                        }
                        // With several creatives selected, an empty industry result stops the
                        // save, so neither column is overwritten.
                        if (current_MaterialID != null && current_MaterialID.Count > 1)
                        {
                            if (string.IsNullOrEmpty(ind)) return;
                        }
                        // Two separate saves run here. Each opens its own progress window and
                        // refreshes the grid, with Industry written before Label.
                        foffenCommonEdit(ProceduralIdeaEditor.Industry, ind);
                        foffenCommonEdit(ProceduralIdeaEditor.Label, lab);
                    }
                    catch (Exception ex)
                    {
                        LogHelper.Error(ClientMessage.LargeControlInitFailureForSourceUrl, ex);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ClientMessage.LargeControlInitFailureForSourceUrl, ex);
            }
        }

        private void JwButton_Pic_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The editor opens with the stored picture JSON and the current account. It lists
                // accounts through GetSelectedAccountid. This handler does not call EditCheck.
                ModuleProceduralIdeaEditor mod = new ModuleProceduralIdeaEditor();
                string pics = "";
                if (_Item != null)
                {
                    pics = (string)_Item.Value[ProceduralIdeaEditor.PicContent];
                }
                mod.mSelectedAccFunc += GetSelectedAccountid;
                mod.SetContent(EMaterialEditType.pic, pics, dbSelectedAccID);
                if (ShellWindow.PopupShowDialog(ClientMessage.ModuelIdeaPic_DefaultName, mod, Window.GetWindow(this)))
                {
                    if (mod.Result == null || mod.Result.Data == null) return;
                    // CommonEdit picks its update method from the column's lower-cased name, so
                    // the picture column can be routed to UpdataPics instead of the generic
                    // UpdataEditor.
                    CommonEdit(ProceduralIdeaEditor.PicContent, mod.Result.Data.SingleMaterial);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ClientMessage.ModuelIdeaPic_UploadFileFailure_ErrorTitile, ex);
            }
        }

        /// <summary>
        /// 获取选中的客户id
        /// </summary>
        /// <returns></returns>
        private List<long> GetSelectedAccountid()
        {
            try
            {
                // Takes the account prefix of each "accountId_key" string, keeping the first
                // occurrence of each. For example, ["12_5","12_7","30_1"] gives [12,30], and a
                // prefix that does not parse becomes 0. The result is null for an empty selection
                // or on an exception.
                if (current_MaterialID == null || current_MaterialID.Count == 0) return null;
                List<long> temp = new List<long>();
                foreach (var item in current_MaterialID)
                {
                    var id = MyConvert.ToLong(item.Split('_')[0], 0);
                    if (temp.Contains(id)) continue;
                    temp.Add(id);
                }
                return temp;
            }
            catch (Exception ex)
            {
                LogHelper.Error("获取选中的客户id失败", ex);
                return null;
            }
        }


        private void JwButton_ThreeCount_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Follows the same flow as JwButton_Pic_Click, but for the three-picture column,
                // and saves ThreeMaterial instead of SingleMaterial.
                ModuleProceduralIdeaEditor mod = new ModuleProceduralIdeaEditor();
                string pics = "";
                if (_Item != null)
                {
                    pics = (string)_Item.Value[ProceduralIdeaEditor.ThreePicContent];
                }

                mod.SetContent(EMaterialEditType.threepic, pics, dbSelectedAccID);
                mod.mSelectedAccFunc += GetSelectedAccountid;
                if (ShellWindow.PopupShowDialog(ClientMessage.ModuleIdeaThree_Title, mod, Window.GetWindow(this)))
                {
                    if (mod.Result == null || mod.Result.Data == null) return;
                    CommonEdit(ProceduralIdeaEditor.ThreePicContent, mod.Result.Data.ThreeMaterial);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ClientMessage.ModuelIdeaThree_UploadFileFailure_ErrorTitile, ex);
            }
        }

        private void JwButton_Video_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Follows the same flow as JwButton_Pic_Click, but for the video column, with
                // SingleMaterial saved through CommonEdit.
                ModuleProceduralIdeaEditor mod = new ModuleProceduralIdeaEditor();
                string video = "";
                if (_Item != null)
                {
                    video = (string)_Item.Value[ProceduralIdeaEditor.VideoContent];
                }
                mod.SetContent(EMaterialEditType.video, video, dbSelectedAccID);
                mod.mSelectedAccFunc += GetSelectedAccountid;
                if (ShellWindow.PopupShowDialog(ClientMessage.ModuleIdeaVideo_OldTitle, mod, Window.GetWindow(this)))
                {
                    if (mod.Result == null || mod.Result.Data == null) return;
                    CommonEdit(ProceduralIdeaEditor.VideoContent, mod.Result.Data.SingleMaterial);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ClientMessage.ModuleIdeaVideo_OldTitle, ex);
            }
        }

        private void JwButton_More_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The title dialog gets the selection size, the stored title JSON and the host's
                // count delegate. It returns a title list plus an optional MatchCount, which
                // MaterialEdit uses to share the titles across the selection.
                ProceduralTitlesEdit mod = new ProceduralTitlesEdit();
                mod.mGetSelectedCount += GetSelectedCount;
                string titles = "";
                if (_Item != null)
                {
                    titles = (string)_Item.Value[ProceduralIdeaEditor.TitleContent];
                }
                mod.SetValue(current_MaterialID.Count, titles);
                if (ShellWindow.PopupShowDialog("标题设置", mod, Window.GetWindow(this)))
                {
                    // A dialog that closes with OK but no data only shows a warning, and nothing
                    // is saved.
                    if (mod.Result.Data == null)
                    {
                        MessageHelper.ShowWarning("标题内容不能为空", "提示", false);
                        return;
                    }
                    // For a single record, the count label and title box are updated before the
                    // save. This reads Contents[0], so an empty Contents list throws here, and the
                    // outer catch logs it.
                    if (_Item != null)
                    {
                        this.JwLabel_Count.Content = mod.Result.Data.Contents.Count;
                        TextBox_Title.Text = mod.Result.Data.Contents[0];
                    }
                    MaterialEdit(ProceduralIdeaEditor.TitleContent, mod.Result.Data);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("标题设置失败", ex);
            }
        }

        private void ShowLogoImage_ReplaceEvent(int obj)
        {//选择上传的Logo
            try
            {
                // The upload dialog returns the chosen materials. The first one's MD5 is resolved
                // to a logo of the current account by BIdea.GetlogoContent.
                UploadLogoToAcc mod = new UploadLogoToAcc() { Width = 500, Height = 400 };
                for (int i = 0; i < mod.MySelectMaterial.MyStackPanel.Children.Count; i++)
                {
                    (mod.MySelectMaterial.MyStackPanel.Children[1] as Label).Content = ClientMessage.ShowLogoImage_UploadProgressTips;
                }
                if (ShellWindow.PopupShowDialog(ClientMessage.ShowLogoImage_DefaultName, mod, Window.GetWindow(this)))
                {
                    // GetValue()[0] needs at least one chosen material. Otherwise the index
                    // throws, and the outer catch logs it.
                    string key = mod.MySelectMaterial.GetValue()[0].MaterialMd5;
                    var logoKey = BIdea.GetlogoContent(dbSelectedAccID.GetValueOrDefault(), key);
                    try
                    {
                        // EditCheck is tested only after the upload dialog, so the dialog can open
                        // during a pending load, but nothing is saved then.
                        if (EditCheck() == false)
                        {
                            return;
                        }
                        string logo = logoKey.LogoId.ToString();
                        if (_Item != null)
                        {
                            // For a single record, the method returns without saving when
                            // BTag.CheckParaByType returns true for the new logo id and the stored
                            // LogoId.
                            if (BTag.CheckParaByType(DataType.String, logo, _Item.Value[ProceduralIdeaEditor.LogoId]))
                            {
                                return;
                            }
                        }

                        if (current_MaterialID != null && current_MaterialID.Count > 1)
                        {
                            if (string.IsNullOrEmpty(logo))
                            {
                                return;
                            }
                        }
                        foffenCommonEdit(ProceduralIdeaEditor.LogoId, logo);
                    }
                    catch (Exception ex)
                    {
                        LogHelper.Error(ClientMessage.LargeControlInitFailureForLogoid, ex);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(ClientMessage.ShowLogoImage_ReplaceChangeFail_ErroTitle, ex);
            }
        }

        private void ComboBox_Mode_Selected(JwComboBoxItem obj)
        {
            try
            {
                if (EditCheck() == false)
                {
                    return;
                }
                // Loading code changes the selection with SetSelectedByKey and SetSelectedNone.
                // Requiring the pointer over the combo keeps those changes from being written
                // back; only a selection made with the mouse is saved.
                if (ComboBox_Mode.IsMouseOver == false)
                {
                    return;
                }
                string mode = ComboBox_Mode.GetSelectedKey();
                if (string.IsNullOrEmpty(mode))
                {
                    return;
                }
                // For a single record, choosing the stored mode again does not start a save.
                if (_Item != null)
                {
                    if (mode == (string)_Item.Value[ProceduralIdeaEditor.ShowMode])
                    {
                        return;
                    }
                }
                foffenCommonEdit(ProceduralIdeaEditor.ShowMode, mode);
            }
            catch (Exception ex)
            {
                LogHelper.Error(ClientMessage.LargeControlInitFailureForShowModel, ex);
            }
        }

        private void ComboBox_LogoSelected(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (EditCheck() == false)
                {
                    return;
                }
                // Uses the same mouse-over gate as the Mode combo. Logo selections set while
                // GetSelectOneItemDetail restores the stored logo therefore do not trigger a save.
                if (this.ComboBox_Logo.IsMouseOver == false)
                {
                    return;
                }
                string logo = ComboBox_Logo.GetSelectedKey();
                if (string.IsNullOrEmpty(logo))
                {
                    return;
                }
                if (_Item != null)
                {
                    if (logo == (string)_Item.Value[ProceduralIdeaEditor.LogoId])
                    {
                        return;
                    }
                }
                foffenCommonEdit(ProceduralIdeaEditor.LogoId, logo);
            }
            catch (Exception ex)
            {
                LogHelper.Error(ClientMessage.LargeControlInitFailureForLogoid, ex);
            }
        }


        private void ComboBox_Pause_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (EditCheck() == false)
                {
                    return;
                }
                // Uses the same mouse-over gate. Pause then goes through CommonEdit, whose
                // column-name switch falls through to UpdataEditor for any column it does not
                // list.
                if (this.ComboBox_Pause.IsMouseOver == false)
                {
                    return;
                }
                string pause = ComboBox_Pause.GetSelectedKey();
                if (string.IsNullOrEmpty(pause))
                {
                    return;
                }
                if (_Item != null)
                {
                    if (pause == (string)_Item.Value[ProceduralIdeaEditor.Pause])
                    {
                        return;
                    }
                }
                CommonEdit(ProceduralIdeaEditor.Pause, pause);
            }
            catch (Exception ex)
            {
                LogHelper.Error(ClientMessage.LargeControlInitFailureForPauses, ex);
            }
        }

        /// <summary>
        /// 点击验证监测链接
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Text_clickLink_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                if (EditCheck() == false)
                {
                    return;
                }
                // For a single record, an unchanged URL is not saved. For a multi-selection, an
                // empty box is skipped so existing URLs are kept.
                string feedurl = Text_clickVerifyLink.Text;
                if (_Item != null)
                {
                    string oldfeedurl = _Item.Value[ProceduralIdeaEditor.ClickMonitorUrl].ToString() ?? "";
                    if (feedurl.Equals(oldfeedurl))
                    {
                        return;
                    }
                }
                if (_Item != null)
                {
                    BTag.CheckParaByType(DataType.String, feedurl, _Item.Value[ProceduralIdeaEditor.ClickMonitorUrl]);
                }
                if (current_MaterialID != null && current_MaterialID.Count > 1)
                {
                    if (string.IsNullOrEmpty(feedurl))
                    {
                        return;
                    }
                }
                foffenCommonEdit(ProceduralIdeaEditor.ClickMonitorUrl, feedurl);

            }
            catch (Exception ex)
            {
                LogHelper.Error("保存账户crm数据关联", ex);
            }
        }

        private void commonTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                if (EditCheck() == false)
                {
                    return;
                }
                // With several creatives selected, the box starts empty under the hint watermark,
                // and an empty value is skipped. Leaving the box blank keeps each record's source,
                // while typed text goes to all of them.
                string title = TextBox_Source.Text;

                if (_Item != null)
                {
                    if (_OldTextBoxSource.Equals(title))
                    {
                        return;
                    }
                }
                if (current_MaterialID != null && current_MaterialID.Count > 1)
                {
                    if (string.IsNullOrEmpty(title)) return;
                }
                CommonEdit(ProceduralIdeaEditor.CommonSource, title);
            }
            catch (Exception ex)
            {
                LogHelper.Error("单个来源修改失败", ex);
            }
        }


        private void textBox_Title_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                if (EditCheck() == false)
                {
                    return;
                }
                // Compares against the snapshot of the first stored title. Only an actual change
                // saves, and it goes through CommonEdit as a single string, where the title column
                // can be routed to UpdateSingleTitles.
                string title = TextBox_Title.Text;

                if (_Item != null)
                {
                    if (_OldTextBoxTitle.Equals(title))
                    {
                        return;
                    }
                }
                if (current_MaterialID != null && current_MaterialID.Count > 1)
                {
                    if (string.IsNullOrEmpty(title)) return;
                }
                CommonEdit(ProceduralIdeaEditor.TitleContent, title);
            }
            catch (Exception ex)
            {
                LogHelper.Error("标题修改失败", ex);
            }
        }
        /// <summary>
        /// 鼠标点击一次，将焦点移动到当前dataGridRow上
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserControl_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Walks up the logical parents to the nearest focusable FrameworkElement and makes
                // it the focused element of this control's focus scope. That can pull focus off a
                // text box and so fire its lost-focus save. A parent that is not a
                // FrameworkElement throws in the cast and is logged.
                FrameworkElement ele = (FrameworkElement)this.Parent;
                while (ele != null && ele.Focusable != true)
                {
                    ele = (FrameworkElement)ele.Parent;
                }

                // When no focusable ancestor exists, ele is null and null is passed as the focused
                // element.
                FocusManager.SetFocusedElement(FocusManager.GetFocusScope(this), ele);
            }
            catch (Exception ex)

            {
                LogHelper.Error("鼠标点击一次，将焦点移动到当前dataGridRow上失败", ex);
            }
        }




        private void CommonEdit(Column aColumn, object aValue)
        {
            try
            {
                // The total is read before the progress window opens. The later _MaxCount.Value
                // requires the host to have set GetSelectedCount.
                var _MaxCount = GetSelectedCount?.Invoke();
                string content = "修改设置进度";
                Progress _Progress = new Progress(content, null);
                List<SelectedIndex<long>> _Indexs = null;

                // The lambda reports 0 of the total, fetches the grouped selection and processes
                // the account groups in parallel. Every update call receives _Progress along with
                // the group's account id and keys.
                Common.WinProgress.CheckProcess(_Progress, content, ClientMessage.NoDataToPush, (customprogress) =>
                {
                    customprogress.ReportProgress(0, _MaxCount.Value);
                    _Indexs = this.GetSelectedKey?.Invoke();
                    if (_Indexs == null || _Indexs.Count == 0)
                    {
                        customprogress.Complete();
                        return;
                    }
                    //存储临时数据
                    Parallel.ForEach(_Indexs, (item) =>
                    {
                        // Cancellation is checked per group before its update starts. Groups
                        // already running are not interrupted.
                        if (_Progress.IsCancel == true)
                        {
                            return;
                        }
                        // The update method is chosen by the column's lower-cased name. Any column
                        // not listed here goes to the generic UpdataEditor.
                        switch (aColumn.Name.ToLower())
                        {
                            case FiledConst.Pics:
                                BProceduralIdea.UpdataPics(item.accId, item.keys, aColumn, aValue, _Progress);
                                break;
                            case FiledConst.ThreePics:
                                BProceduralIdea.UpdataThreePics(item.accId, item.keys, aColumn, aValue, _Progress);
                                break;
                            case FiledConst.Videos:
                                BProceduralIdea.UpdataVideos(item.accId, item.keys, aColumn, aValue, _Progress);
                                break;
                            case FiledConst.TitleContent:
                                BProceduralIdea.UpdateSingleTitles(item.accId, aColumn, item.keys, MyConvert.ToString(aValue), _Progress);
                                break;

                            case FiledConst.CommonSource://单个来源
                                BProceduralIdea.UpdateCommonSource(item.accId, aColumn, item.keys, MyConvert.ToString(aValue), _Progress);
                                break;
                            default:
                                BProceduralIdea.UpdataEditor(item.accId, item.keys, aColumn, aValue, _Progress);
                                break;
                        }
                    });
                    // A cancelled run leaves the lambda without calling Complete.
                    if (_Progress.IsCancel == true)
                    {
                        return;
                    }
                    customprogress.Complete();
                }, null, 100);

                // The grid is refreshed only when the run was not cancelled and the selection had
                // at least one group.
                if (_Progress.IsCancel == true)
                {
                    return;
                }
                if (_Indexs == null || _Indexs.Count == 0)
                {
                    return;
                }

                RefreshGrid?.Invoke();
            }
            catch (Exception ex)
            {
                LogHelper.Error("单个素材修改失败", ex);
            }
        }

        /// <summary>
        /// Uses the same progress, parallel and cancel frame as CommonEdit, but sends every column
        /// to UpdataEditor whatever its name. ShowMode, LogoId, ClickMonitorUrl, Industry and Label
        /// are saved through here.
        /// </summary>
        private void foffenCommonEdit(Column aColumn, object aValue)
        {
            try
            {
                var _MaxCount = GetSelectedCount?.Invoke();
                string content = "修改设置进度";
                Progress _Progress = new Progress(content, null);
                List<SelectedIndex<long>> _Indexs = null;

                Common.WinProgress.CheckProcess(_Progress, content, ClientMessage.NoDataToPush, (customprogress) =>
                {
                    customprogress.ReportProgress(0, _MaxCount.Value);
                    _Indexs = this.GetSelectedKey?.Invoke();
                    if (_Indexs == null || _Indexs.Count == 0)
                    {
                        return;
                    }
                    //存储临时数据
                    Parallel.ForEach(_Indexs, (item) =>
                    {
                        if (_Progress.IsCancel == true)
                        {
                            return;
                        }
                        BProceduralIdea.UpdataEditor(item.accId, item.keys, aColumn, aValue, _Progress);
                    });
                    if (_Progress.IsCancel == true)
                    {
                        return;
                    }
                    customprogress.Complete();
                }, null, 100);

                if (_Progress.IsCancel == true)
                {
                    return;
                }
                if (_Indexs == null || _Indexs.Count == 0)
                {
                    return;
                }

                RefreshGrid?.Invoke();
            }
            catch (Exception ex)
            {
                LogHelper.Error("单个素材修改失败", ex);
            }
        }

        /// <summary>
        /// Splits a title list across the selected groups. Without MatchCount, each group gets the
        /// whole list. With MatchCount, each group takes a consecutive slice of keys.Count ×
        /// MatchCount titles from a shared running index, handed out in the order threads reach the
        /// lock.
        /// </summary>
        private void MaterialEdit(Column aColumn, ProceduralTitleEditModel aValue)
        {
            try
            {
                var _MaxCount = GetSelectedCount?.Invoke();
                string content = "修改设置进度";
                Progress _Progress = new Progress(content, null);
                List<SelectedIndex<long>> _Indexs = null;

                Common.WinProgress.CheckProcess(_Progress, content, ClientMessage.NoDataToPush, (customprogress) =>
                {
                    customprogress.ReportProgress(0, _MaxCount.Value);
                    _Indexs = this.GetSelectedKey?.Invoke();
                    if (_Indexs == null || _Indexs.Count == 0)
                    {
                        return;
                    }
                    int index = 0;
                    Parallel.ForEach(_Indexs, (item) =>
                    {
                        if (_Progress.IsCancel == true)
                        {
                            return;
                        }
                        List<string> live = new List<string>();

                        // The read of index and its advance must happen together, so two groups
                        // running in parallel never receive overlapping slices.
                        lock ("index")
                        {
                            if (aValue.MatchCount == null)
                            {
                                live = aValue.Contents.ToList();
                            }
                            else
                            {
                                // Example: with MatchCount 2, a group with 3 keys that arrives
                                // first takes Contents[0..5] and moves index to 6. A following
                                // group with 2 keys then takes Contents[6..9].
                                for (int j = index, len = index + item.keys.Count * aValue.MatchCount.Value; j < len; j++)
                                {
                                    live.Add(aValue.Contents[j]);
                                }
                                index += item.keys.Count * aValue.MatchCount.Value;
                            }
                        }
                        // The slice and MatchCount are passed on, so the update can assign the
                        // titles to the group's keys.
                        BProceduralIdea.UpdataMaterial(item.accId, aColumn, item.keys, live, aValue.MatchCount, _Progress);
                    });

                    if (_Progress.IsCancel == true)
                    {
                        return;
                    }

                    customprogress.Complete();
                }, null, 100);
                if (_Progress.IsCancel == true)
                {
                    return;
                }
                if (_Indexs == null || _Indexs.Count == 0)
                {
                    return;
                }
                RefreshGrid?.Invoke();
            }
            catch (Exception ex)
            {
                LogHelper.Error("单个素材修改失败", ex);
            }
        }

        #region 验证计划选项
        public bool EditCheck()
        {
            try
            {
                // Blocks every edit until initEvent has run and the last queued load has finished,
                // and while nothing is selected. Failures count as "not editable".
                if (this._isInit == false || this._isbefore == false || current_MaterialID == null || current_MaterialID.Count <= 0)
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
                return false;
            }
        }
        #endregion
        #endregion

        #region 加载选中的数据
        public void LoadData(List<string> obj)
        {
            // Clearing _isbefore here blocks edits at once. The actual loading happens later, when
            // the timer runs the queued task with this list.
            this._isbefore = false;
            this.ltask_SubPlanNegativeWords.AddTask(new TaskQueueState()
            {
                TaskParam = new object[] { obj }
            });
        }
        /// <summary>
        /// 选中方案修改
        /// </summary>
        /// <param name="a"></param>
        private void Task_SubPlanNegativeWords(TaskQueueState a)
        {
            try
            {
                // A cancelled or parameterless task changes nothing, so the panel keeps whatever
                // was loaded before.
                if (a == null || a.TaskCancel || a.TaskParam == null)
                {
                    return;
                }
                var obj = a.TaskParam[0] as List<string>;

                if (a.TaskCancel)
                {
                    return;
                }
                this.current_MaterialID.Clear();
                if (obj == null || obj.Count == 0)
                {
                    // An empty selection clears the panel and _Item, then reopens the flag.
                    // EditCheck still refuses edits because the selection list is empty.
                    lock (_Item_lock)
                    {

                        ClearData();
                        _Item = null;
                        this._isbefore = true;
                    }
                    return;

                }
                lock (_Item_lock)
                {
                    this.current_MaterialID.AddRange(obj);
                    // For several creatives, no single record is loaded. The panel switches to
                    // hint text, and _Item becomes null inside SetComponentDataSource.
                    if (this.current_MaterialID.Count > 1)
                    {
                        // Several creatives keep an account id only when they all share one account.
                        var accIds = this.current_MaterialID.Select(x => x.Split('_')[0]).Distinct().ToList();
                        dbSelectedAccID = accIds.Count == 1 ? MyConvert.ToLong(accIds[0]) : null;
                        SetComponentDataSource();
                    }
                    else
                    {
                        // A single key such as "12_345" splits into account 12 and creative 345.
                        // The account becomes dbSelectedAccID, and that record is loaded into the
                        // panel.
                        var dkeys = obj[0].Split('_');
                        var accid = MyConvert.ToLong(dkeys[0]);
                        var key = MyConvert.ToLong(dkeys[1]);
                        if (dkeys != null && dkeys.Length == 2)
                        {
                            dbSelectedAccID = MyConvert.ToLong(dkeys[0]);
                            GetSelectOneItem(MyConvert.ToLong(dkeys[0]), MyConvert.ToLong(dkeys[1]));
                        }
                    }
                    // Reopening edits after the panel has been filled, and while the lock is still
                    // held, keeps a handler from comparing against a half-set _Item.
                    this._isbefore = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("选中方案修改修改", ex);
            }
        }
        /// <summary>
        /// 设置客户下面的logo数据源
        /// </summary>
        /// <param name="accid"></param>
        /// <param name="mmid"></param>
        private void GetSelectOneItem(long accid, long mmid)
        {
            try
            {
                // The record is read on the calling thread. The account's logo list is pushed to
                // the combo on the UI thread before _Item is replaced.
                var itemfirst = BProceduralIdea.GetSelectedItem(accid, mmid);
                InvokeHelper.Invoke(delegate ()
                {
                    this.ComboBox_Logo.SetDataSource(CommonDataSource.GetLogosDataSource(accid));
                });
                this._Item = itemfirst;
                // A missing record clears the panel. _Item then stays null, so later edits skip
                // the unchanged-value checks.
                if (itemfirst == null)
                {
                    ClearData();
                }
                else
                {
                    GetSelectOneItemDetail(itemfirst.Value, accid);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("设置客户下logo数据源" + ClientMessage.DB_ErrorTips + ClientMessage.ErrorLogHintMessage, ex);
            }
        }
        /// <summary>
        /// 获取选中素材修改项
        /// </summary>
        /// <param name="source"></param>
        private void GetSelectOneItemDetail(DataReaderItem source, long accid)
        {
            try
            {
                var item = ProceduralIdeaEditor.EditorTag;
                SetRecordErrorTips(source);

                InvokeHelper.Invoke(delegate ()
                {
                    // A stored mode of 0 is shown as mode 1. Other values are shown as stored.
                    int mode = (int)source[ProceduralIdeaEditor.ShowMode] == 0 ? 1 : (int)source[ProceduralIdeaEditor.ShowMode];
                    ComboBox_Mode.SetSelectedByKey(new string[] { mode.ToString() });
                    int pause = (int)source[ProceduralIdeaEditor.Pause];
                    ComboBox_Pause.SetSelectedByKey(new string[] { pause.ToString() });
                    TextBox_Title.Watermark = "";
                    TextBox_Source.Watermark = "";
                    // The title column holds a JSON list. The box shows its first entry and the
                    // label shows the count, so ["a","b","c"] gives "a" and 3, and a null or empty
                    // list gives "" and 0.
                    var list1 = MyJson.Deserialize<List<string>>((string)source[ProceduralIdeaEditor.TitleContent]);
                    if (list1 != null && list1.Count > 0)
                    {
                        TextBox_Title.Text = list1[0];
                        this.JwLabel_Count.Content = list1.Count;
                    }
                    else
                    {
                        TextBox_Title.Text = "";
                        this.JwLabel_Count.Content = 0;
                    }
                    this._OldTextBoxTitle = TextBox_Title.Text;

                    // The button captions show how many single pictures, three-picture sets and
                    // videos the record holds. Clicking a button opens the matching material
                    // editor.
                    var picscount = (int)source[ProceduralIdeaEditor.PicsCount];
                    JwButton_Pic.Content = string.Format("{0}", picscount);

                    picscount = (int)source[ProceduralIdeaEditor.ThreePicsCount];
                    JwButton_ThreeCount.Content = string.Format("{0}", picscount);

                    picscount = (int)source[ProceduralIdeaEditor.VideosCount];
                    JwButton_Video.Content = string.Format("{0}", picscount);

                    // The source column is nested JSON: a ComponentTypes object whose Content is
                    // itself JSON of a Procedural_Titles entry, and its c_text is what the box
                    // shows.
                    var second = MyJson.Deserialize<ComponentTypes>((string)source[ProceduralIdeaEditor.CommonSource]);
                    if (second != null)
                    {
                        var first = MyJson.Deserialize<QuaveNor.Feed.Lanmenia.Model.ProceduralIdeaModel.Procedural_Titles>(second.Content);
                        TextBox_Source.Text = (first == null ? "" : first.c_text);
                    }
                    else
                    {
                        TextBox_Source.Text = "";
                    }
                    this._OldTextBoxSource = this.TextBox_Source.Text;
                    int? state = null;
                    if (state == null)
                    {
                        Label_Status.Content = ClientMessage.NoSubmit;
                    }
                    else
                    {
                        Label_Status.Content = ((EIdeaStatus)state.Value).ToDesc();
                    }

                    // The logo is resolved on a separate thread, and its results are marshalled
                    // back to the UI. The rest of the panel fills without waiting for the logo
                    // lookup.
                    Prilarix.Common.ThreadHelper.NewThread(() =>
                    {
                        // Without a stored LogoId, the logo is looked up by account and plan
                        // through BIdeaPubEdit.SelectLogoId.
                        var logo = (long?)source[ProceduralIdeaEditor.LogoId];
                        long? logoident = null;
                        if (logo == null)
                        {

                            logoident = BIdeaPubEdit.SelectLogoId(accid, (long)source[ProceduralIdeaEditor.PlanId], null);
                        }
                        else
                        {
                            logoident = MyConvert.ToLong(logo);
                        }
                        string logoimageUrl = BIdea.GetlogoUrl(accid, logoident.GetValueOrDefault());
                        // An empty URL only blanks the image and leaves the Logo combo's selection
                        // untouched.
                        if (logoimageUrl == "")
                        {
                            this.Dispatcher.Invoke(() =>
                            {
                                this.ShowLogoImage.ImageSource = "";
                            });
                            return;
                        }
                        var logoImage = BIdea.GetImageFileItem(accid, logoimageUrl);
                        InvokeHelper.Invoke(() =>
                        {
                            this.ComboBox_Logo.SetSelectedByKey(new string[] { logoident?.ToString() });
                            this.ShowLogoImage.ImageSource = logoImage.FileFullFile;
                        });

                    }, "");

                    this.Text_clickVerifyLink.Text = (string)source[ProceduralIdeaEditor.ClickMonitorUrl] ?? "";

                    // Industry and Label are replaced by the deserialized lists, either of which
                    // may be null. Both must be non-null for the button to read "已设置".
                    Industry = MyJson.Deserialize<List<int>>((string)source[ProceduralIdeaEditor.Industry]);
                    Label = MyJson.Deserialize<List<string>>((string)source[ProceduralIdeaEditor.Label]);
                    if (Industry != null && Label != null)
                    {
                        this.Btn_Type.Content = "已设置";
                    }
                    else
                    {
                        this.Btn_Type.Content = "";
                    }
                });
            }
            catch (Exception ex)
            {
                LogHelper.Error("选中单方案数据更改失败" + ClientMessage.DB_ErrorTips + ClientMessage.ErrorLogHintMessage, ex);
            }
        }

        /// <summary>
        /// 显示素材的错误信息
        /// </summary>
        /// <param name="source"></param>
        private void SetRecordErrorTips(DataReaderItem? source)
        {
            try
            {
                // A null record stands for "no single record", and the error list is emptied.
                if (source == null)
                {
                    InvokeHelper.Invoke(delegate ()
                    {
                        Record_Error.ErrorSource = new List<string>();
                    });
                    return;
                }
                var record = source.Value;
                List<string> errors = new List<string>();
                // The local status column holds a JSON list of statuses. Each status's error code
                // is turned into a message for the Huichuan platform, so a missing or empty list
                // shows no errors.
                var statuses = MyJson.Deserialize<List<Prilarix.HuiChuan.Common.LocalStatusModel>>((string)record[ProceduralIdeaEditor.LocalStatus]);
                if (statuses != null && statuses.Count > 0)
                {
                    foreach (var status in statuses)
                    {
                        errors.Add(ErrorManager.GetErrorMessage(EPlatform.Huichuan, status.ErrorCode, ""));
                    }
                }
                InvokeHelper.Invoke(delegate ()
                {
                    Record_Error.ErrorSource = errors;
                });
            }
            catch (Exception ex)
            {
                LogHelper.Error("设置错误提示失败", ex);
            }
        }

        private void ClearData()
        {
            try
            {
                // Resets the panel for an empty selection or a missing record, with empty
                // watermarks and zero counts. The click URL box and the logo image are not reset
                // here.
                SetRecordErrorTips(null);
                InvokeHelper.Invoke(delegate ()
                {
                    TextBox_Title.Text = "";
                    TextBox_Source.Text = "";
                    TextBox_Title.Watermark = "";
                    TextBox_Source.Watermark = "";
                    ComboBox_Pause.SelectedItem = null;
                    ComboBox_Mode.SelectedItem = null;
                    ComboBox_Logo.SelectedItem = null;
                    Label_Status.Content = "";
                    this.JwLabel_Count.Content = "0";
                    JwButton_Video.Content = "0";
                    JwButton_ThreeCount.Content = "0";
                    JwButton_Pic.Content = "0";
                });
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }
        #endregion

        private void SetComponentDataSource()
        {
            try
            {
                // Sets the multi-selection view: _Item is dropped and every field is blanked with
                // the hint text as watermark or caption. The count label shows "0", while the
                // material buttons show the hint.
                _Item = null;
                SetRecordErrorTips(null);
                InvokeHelper.Invoke(delegate ()
                {
                    TextBox_Title.Text = "";
                    TextBox_Source.Text = "";
                    Text_clickVerifyLink.Text = "";
                    TextBox_Title.Watermark = dfthintmessage;
                    TextBox_Source.Watermark = dfthintmessage;
                    ComboBox_Pause.SetSelectedNone();
                    ComboBox_Mode.SetSelectedNone();
                    ComboBox_Logo.SetSelectedNone();
                    this.ShowLogoImage.ImageSource = "";
                    Label_Status.Content = dfthintmessage;
                    this.JwLabel_Count.Content = "0";
                    JwButton_Video.Content = dfthintmessage;
                    JwButton_ThreeCount.Content = dfthintmessage;
                    JwButton_Pic.Content = dfthintmessage;
                });
            }
            catch (Exception ex)
            {
                LogHelper.Error(ex);
            }
        }
    }
}
