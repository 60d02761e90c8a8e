using Prilarix.Common;
using static Prilarix.Data.V3.Sem;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Client.Common;
using Prilarix.Editor.BaiduSEM.Client.Controls.Modules;
using Prilarix.Editor.BaiduSEM.Client.Controls.Progress;
using Prilarix.Editor.BaiduSEM.Common;
using Prilarix.Editor.BaiduSEM.Helper;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.ExControl.AutoControls;
using QuaveNor;
using QuaveNor.Model;
using QuaveNor.SEM;
using QuaveNor.V3;
using QuaveNor.Ellanix.V4;
using static QuaveNor.Ellanix.V4.Account;
using log4net;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Threading;
using Prilarix.Editor.BaiduSEM.Client.Controls.CommandManager;
using TabEditModel = Prilarix.Editor.SogouSEM.Model.TabEditModel;

namespace Prilarix.Editor.BaiduSEM.Client.Controls.Edit
{
    /// <summary>
    /// 关键词编辑模块
    /// </summary>
    public partial class KeywordEdit : UserControl
    {
        #region 公共
        /// <summary>
        /// 隐藏内容
        /// </summary>
        private readonly string hideString = BaiduSEMResource.SelectManyData.ToJwString();

        #region 属性

        public Func<List<QuaveNor.Ellanix.V4.SelectedIndex<long>>> GetSelectedKey;
        /// <summary>
        /// 是否多账户
        /// </summary>
        private bool? isMuilty = false;

        /// <summary>
        /// Supplied by the host and invoked again inside each edit run, so writes act on the
        /// selection at the moment they run. Its mIndexs lists the accounts, and GetSelected holds
        /// the chosen rows. With IsExceptSelected set, GetDic instead holds ids to exclude per
        /// account.
        /// </summary>
        public Func<GetExSelectedModel> GetExSelectedKey;

        private Dictionary<string, SqlColumn> sqlColumns;

        /// <summary>
        /// 获取选中数据库连接信息
        /// </summary>
        public Func<List<AccItem>> getSelectAccount;

        /// <summary>
        /// 当前选中数量
        /// </summary>
        public Func<int> GetSelectedCount;

        /// <summary>
        /// 刷新当前列表函数
        /// </summary>
        public Action RefreshGrid;

        /// <summary>
        /// 更改推广目标（关键词身份）
        /// </summary>
        private Action<int> changeOccupationalIdentity;

        /// <summary>
        /// 是否初始化数据库条目
        /// </summary>
        private bool isCompleteInit = false;
        /// <summary>
        /// 是否可以编辑
        /// </summary>
        private bool isCanRaw = false;

        /// <summary>
        /// 选中的关键词Id
        /// </summary>
        private List<long> selectedIds = new List<long>();

        /// <summary>
        /// 选中的域名Name
        /// </summary>
        private List<string> selectedName = new List<string>();
        /// <summary>
        /// 用户的相应域名列表
        /// </summary>
        private Dictionary<string, Dictionary<long, string>> selectDomains;
        /// <summary>
        /// 选中的Item实体表
        /// </summary>
        private DataReaderItem? selectedItem;
        /// <summary>
        /// 延时任务
        /// </summary>
        private LIFOTaskTimer mltaskLIFOTimer;

        /// <summary>
        /// 同步锁
        /// </summary>
        private object myLock = MyGuid.NewGuid();
        #endregion

        #region 方法

        /// <summary>
        /// 构造函数
        /// </summary>
        public KeywordEdit()
        {
            // InitializeComponent has to run before Init, because Init subscribes to and
            // configures the named controls that the XAML creates.
            InitializeComponent();
            Init();
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        private void Init()
        {
            //点击模块空白处失去焦点
            MouseLeftButtonDown += Focus_MouseButtonDown;

            //获取编辑框-关键词失焦berfore回车事件
            this.TextBox_Word.LostFocus += TextBox_Word_MyLostFocus;
            // Enter in the keyword box commits through the same handler as losing focus;
            // KeywordDown calls it with null arguments, which it never reads.
            this.TextBox_Word.KeyDown += new KeyEventHandler(KeywordDown);

            //获取编辑框-访问网页失焦berfore回车事件
            this.TextBox_VisitUrl.LostFocus += TextBox_VisitUrl_MyLostFocus;
            // GetDBKey on both URL boxes is served by SelectAccountItems, so the PC and mobile
            // boxes offer the same account choices.
            this.TextBox_VisitUrl.GetDBKey += SelectAccountItems;
            this.TextBox_VisitUrl.KeyDown += new KeyEventHandler(VisityPCDown);//回车事件
            //获取批量编辑返回的值-无左侧访问页面
            this.TextBox_VisitUrl.ValueChanged += (key, dic) =>
            {
                try
                {
                    // A batch result is a map from account id to that account's URL. An empty map
                    // or empty key means nothing was chosen, so no progress dialog starts.
                    if (dic == null || dic.Count == 0 || string.IsNullOrEmpty(key)) return;
                    ControlHelper.GetName(key);
                    // Each account in the map gets its own URL through EditBatchMethod, unlike the
                    // single value that the lost-focus path sends to EditorMethod.
                    EditBatchMethod(KeywordEditor.PcDestinationUrl, dic);
                }
                catch (Exception ex)
                {
                    BaiduSEMLog.Error("批量修改访问网址", ex);
                }
            };
            //获取缓存的Domain列表
            this.TextBox_VisitUrl.GetDomains += (accId) =>
            {
                // The domain list for an account is looked up in DomainHelper; the mobile box
                // below uses the same lookup.
                return DomainHelper.GetDomainByAcc(accId);
            };
            //获取编辑框-搜索入口失焦berfore回车事件
            this.TextBox_MobileVisitUrl.GetDBKey += SelectAccountItems;
            this.TextBox_MobileVisitUrl.KeyDown += new KeyEventHandler(VisityMobileDown);
            //获取批量编辑返回的值-无左侧访问页面
            this.TextBox_MobileVisitUrl.ValueChanged += (key, dic) =>
            {
                try
                {
                    if (dic == null || dic.Count == 0 || string.IsNullOrEmpty(key)) return;
                    ControlHelper.GetName(key);
                    // Same batch path as the PC box, but it writes the mobile destination column.
                    EditBatchMethod(KeywordEditor.MobileDestinationUrl, dic);
                }
                catch (Exception ex)
                {
                    BaiduSEMLog.Error("批量修改访问网址", ex);
                }
            };
            //获取缓存的Domain列表
            this.TextBox_MobileVisitUrl.GetDomains += (accId) =>
            {
                return DomainHelper.GetDomainByAcc(accId);
            };

            //初始化标签默认显示
            this.ListBox_Default.ItemsSource = new List<MTabs>()
            {
                new MTabs(){ TabDesc = BaiduSEMResource.SelectManyData.ToJwString(),IsShowDesc =true}
            };
            // The overflow hint stays hidden until RendSet finds more than four tags on a single
            // bound row.
            this.JwTextBlock_Default.Visibility = Visibility.Collapsed;

            // The tag button does not pass through EditCheck; it opens a dialog and writes the
            // result as the Tabs column.
            this.Button_Tab.Click += JwButton_Click;
            //获取页面输出框鼠标点击失焦事件-new
            this.TextBox_MobileVisitUrl.LostFocus += TextBox_MobileVisitUrl_MyLostFocus;

            //获取页面输出框鼠标失焦事件
            this.TextBox_MiniProgramUrl.LostFocus += TextBox_MiniProgramUrl_MyLostFocus;

            //获取页面输出框回车事件
            this.TextBox_MiniProgramUrl.KeyDown += new KeyEventHandler(VisityMiniProgramDown);

            //获取集团勾选框事件
            this.CheckBox_IsGroupPrice.IsChecked = false;
            // The price checkboxes are reset before their handlers are attached, so these
            // assignments raise no edit.
            this.CheckBox_IsGroupPrice.Checked += JwCheckBox_IsGroupPrice_Checked;
            this.CheckBox_IsGroupPrice.Unchecked += JwCheckBox_IsGroupPrice_Unchecked;

            //获取PC勾选框事件
            this.CheckBox_IsPCGuidePrice.IsChecked = false;
            // The PC and mobile guide boxes share one Unchecked handler, which reopens the price
            // box for manual entry.
            this.CheckBox_IsPCGuidePrice.Checked += JwCheckBox_IsPCGuidePrice_Checked;
            this.CheckBox_IsPCGuidePrice.Unchecked += JwCheckBox_GuidePrice_Unchecked;

            //获取移动勾选框事件
            this.CheckBox_IsMobileGuidePrice.IsChecked = false;
            this.CheckBox_IsMobileGuidePrice.Checked += JwCheckBox_IsMobileGuidePrice_Checked;
            this.CheckBox_IsMobileGuidePrice.Unchecked += JwCheckBox_GuidePrice_Unchecked;

            //失去焦点事件-new
            this.TextBox_Price.LostFocus += TextBox_Price_MyLostFocus;

            //设置匹配与暂停数据源
            this.ComboBox_MatchType.SetDataSource(CommonDataSource.GetMatchTypeDataSource());
            // Each selection writes the chosen key through EditorMethod unless it equals the bound
            // row's value.
            this.ComboBox_MatchType.Selected += ComboBox_MatchType_SelectedItemChanged;
            this.ComboBox_Pause.SetDataSource(CommonDataSource.GetPauseDataSource());
            this.ComboBox_Pause.Selected += ComboBox_Pause_SelectedItemChanged;

            // LoadData queues selection changes on this timer, and the timer runs LoadRefreshData
            // with each queued TaskQueueState.
            mltaskLIFOTimer = new LIFOTaskTimer(LoadRefreshData);

            // Set last, so EditCheck rejects any edit raised while the controls are still being
            // wired.
            isCompleteInit = true;
        }

        /// <summary>
        /// 关键词回车
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void KeywordDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Keyboard.IsKeyDown reads the live key state rather than e.Key, so the handler
                // acts only while Return is actually held down.
                if (!Keyboard.IsKeyDown(Key.Return)) return;
                TextBox_Word_MyLostFocus(null, null);
            }
            catch (Exception ex)
            {
                BaiduSEMLog.Error("关键词回车", ex);
            }
        }
        /// <summary>
        /// 小程序网址回车
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void VisityMiniProgramDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Same Enter-to-commit pattern as KeywordDown, for the mini program URL box.
                if (!Keyboard.IsKeyDown(Key.Return)) return;
                TextBox_MiniProgramUrl_MyLostFocus(null, null);
            }
            catch (Exception ex)
            {
                BaiduSEMLog.Error("PC端回车", ex);
            }
        }
        private void VisityMobileDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Same Enter-to-commit pattern, for the mobile URL box.
                if (!Keyboard.IsKeyDown(Key.Return)) return;
                TextBox_MobileVisitUrl_MyLostFocus(null, null);
            }
            catch (Exception ex)
            {
                BaiduSEMLog.Error("移动端回车", ex);
            }
        }

        /// <summary>
        /// PC端回车
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void VisityPCDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Same Enter-to-commit pattern, for the PC URL box.
                if (!Keyboard.IsKeyDown(Key.Return)) return;
                TextBox_VisitUrl_MyLostFocus(null, null);
            }
            catch (Exception ex)
            {
                BaiduSEMLog.Error("PC端回车", ex);
            }
        }

        /// <summary>
        /// 匹配模式选取
        /// </summary>
        /// <param name="item"></param>
        private void ComboBox_MatchType_SelectedItemChanged(JwComboBoxItem item)
        {
            try
            {
                // EditCheck refuses during a load, before Init has finished, and with no selected
                // rows outside multi-account mode.
                if (!EditCheck()) return;
                // The key is read as a short and compared with the row's MatchType cast to int, so
                // a stored 2 and a picked 2 return without a write.
                var btn = this.ComboBox_MatchType.GetSelectedKey<short>();
                //修改值的时候如何未改变，则退出
                if (this.selectedItem != null && btn == (int)this.selectedItem.Value[KeywordEditor.MatchType]) return;
                // Reached in the mixed view, where selectedItem is null, or when the picked match
                // type differs from the bound row's.
                EditorMethod(KeywordEditor.MatchType, btn);
            }
            catch (Exception ex)
            {
                BaiduSEMLog.Error("匹配模式选取", ex);
            }
        }
        /// <summary>
        /// 暂停
        /// </summary>
        private void ComboBox_Pause_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Same check, compare and write sequence as ComboBox_Pause_SelectedItemChanged, with
            // the SelectionChanged signature.
            try
            {
                if (!EditCheck()) return;
                string pause = this.ComboBox_Pause.GetSelectedKey();
                if (this.selectedItem != null && pause == (string)this.selectedItem.Value[KeywordEditor.Pause]) return;
                this.EditorMethod(KeywordEditor.Pause, pause);
            }
            catch (Exception ex)
            {
                BaiduSEMLog.Error("暂停", ex);
            }
        }
        /// <summary>
        /// 暂停
        /// </summary>
        /// <param name="item"></param>
        private void ComboBox_Pause_SelectedItemChanged(JwComboBoxItem item)
        {
            try
            {
                if (!EditCheck()) return;
                string pause = this.ComboBox_Pause.GetSelectedKey();
                // The pause key is compared as a string. In the mixed view selectedItem is null,
                // so every pick is written to all selected rows.
                if (this.selectedItem != null && pause == (string)this.selectedItem.Value[KeywordEditor.Pause]) return;
                this.EditorMethod(KeywordEditor.Pause, pause);
            }
            catch (Exception ex)
            {
                BaiduSEMLog.Error("暂停", ex);
            }
        }
        /// <summary>
        /// 按钮点击事件-标签
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_Click(object sender, RoutedEventArgs e)
        {
            // Picks the single-account tag dialog or the multi-account one, by how many accounts
            // the selection covers, and writes the confirmed result as the Tabs column.
            try
            {
                //获取每个界面选中的内容
                var indexs = GetExSelectedKey?.Invoke();
                // && binds tighter than ||, so an empty GetSelected still continues when
                // IsExceptSelected is set.
                if (indexs.GetSelected == null || indexs.GetSelected.Count == 0 && !indexs.IsExceptSelected) return;
                //判断是否单账户选中状况
                if (indexs.mIndexs.Count == 1 || GetAccIdCount(indexs) == 1)
                {
                    //构建单账户弹窗
                    ModuleTab moduleTab = new ModuleTab(0, false);
                    // In exclusion mode there is no first selected entry, so the dialog opens for
                    // the first account in mIndexs; otherwise it opens for the account of the
                    // first selected entry.
                    if (indexs.GetSelected.Count == 0)
                    {
                        moduleTab = new ModuleTab(indexs.mIndexs[0].Index.ID, false);
                    }
                    else
                    {
                        moduleTab = new ModuleTab(indexs.GetSelected[0].accId, false);
                    }
                    //获取选中项目是否有已选标签
                    if (this.selectedItem != null)
                        moduleTab.SetGridselect(((string)this.selectedItem.Value[KeywordEditor.Tabs]).Deserialize<List<string>>());
                    else
                        moduleTab.SetMuiltyValue(indexs, 0);

                    // The dialog was seeded from the bound row's Tabs list when one row is shown,
                    // or from the whole selection otherwise. A write follows only when the dialog
                    // is confirmed.
                    if (ShellWindow.PopupShowDialog(BaiduSEMResource.BatchSet.ToJwString(), moduleTab, Window.GetWindow(this)))
                    {
                        // The single-account dialog yields one TabEditModel for every selected
                        // row; EditorMethod routes the Tabs column to BKeyword.UpdataTabsEditor.
                        TabEditModel result = new TabEditModel();
                        result = moduleTab.Result.Data;
                        EditorMethod(KeywordEditor.Tabs, result);
                    }
                }
                else
                {
                    //多账户
                    var objective = new ObjectiveAdd();
                    // The multi-account dialog is seeded with the selection and the bound row, and
                    // its result is a Dictionary<long, TabEditModel>.
                    objective.SetListViewSource(indexs, this.selectedItem, false);
                    if (ShellWindow.PopupShowDialog(BaiduSEMResource.BatchSet.ToJwString(), objective, Window.GetWindow(this)))
                    {
                        Dictionary<long, TabEditModel> result = new Dictionary<long, TabEditModel>();
                        result = objective.Result.Data;
                        // The whole dictionary goes to EditorMethod as one value, so every
                        // account's update receives the full map.
                        EditorMethod(KeywordEditor.Tabs, result);
                    }
                }
            }
            catch (Exception ex)
            {
                BaiduSEMLog.Error("按钮点击事件-标签", ex);
            }
        }

        /// <summary>
        /// 获取选中的账户数量
        /// </summary>
        /// <param name="indexs"></param>
        /// <returns></returns>
        private int GetAccIdCount(GetExSelectedModel indexs)
        {
            // In exclusion mode, each account is queried in parallel for any keyword outside its
            // excluded ids, and only accounts that return a row are counted. Otherwise the result
            // is the GetSelected count, which the caller compares with 1.
            try
            {
                if (indexs.IsExceptSelected)//排除选中
                {
                    // ConcurrentBag accepts Adds from the parallel loop's threads; List<T>.Add is
                    // not meant for concurrent callers.
                    ConcurrentBag<long> _AccId = new ConcurrentBag<long>();
                    Parallel.ForEach(indexs.mIndexs, acc =>
                    {
                        //构建排除ID处理
                        var where = acc.Where;
                        List<long> ids;
                        //判断账户是否存在的排除Id
                        if (indexs.GetDic.TryGetValue(acc.Index.ID, out ids))
                        {
                            // An account with excluded ids gets a KeywordId != ids condition,
                            // combined with the account's Where when it has one. Accounts absent
                            // from GetDic keep their own filter.
                            if (where != null)
                                where.And(KeywordEditor.KeywordId != ids.ToArray());
                            else
                                where = (KeywordEditor.KeywordId != ids.ToArray());
                        }
                        //修改数据库条件
                        var command = KeywordEditor.Select(KeywordEditor.KeywordId);
                        command.WhereBuilder = where;
                        // ExecuteScalar returns a matching KeywordId or null. For example, an
                        // account whose three keywords are all excluded gives null and is not
                        // counted.
                        var result = command.ExecuteScalar(acc.Index);
                        if (result != null)
                        {
                            _AccId.Add(acc.Index.ID);
                        }
                    }
                    );
                    return _AccId.Count;
                }
                else
                {
                    return indexs.GetSelected.Count;
                }
            }
            catch (Exception ex)
            {
                BaiduSEMLog.Error("获取选中的账户数量", ex);
                // On failure the result is 0, which is not 1, so the caller opens the
                // multi-account dialog unless mIndexs has exactly one entry.
                return 0;
            }

        }

        /// <summary>
        /// 小程序网址失去焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBox_MiniProgramUrl_MyLostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                // Commits the mini program URL on focus loss or Enter. A value equal to the bound
                // row's is skipped, so tabbing through the form writes nothing.
                if (!EditCheck()) return;
                //是否与当前值一致
                var text = this.TextBox_MiniProgramUrl.Text;
                // Only single-row mode has selectedItem. In the mixed view the box starts empty
                // under a watermark, so any text typed is written.
                if (this.selectedItem != null && text.Equals((string)this.selectedItem.Value[KeywordEditor.MiniProgramUrl])) return;
                // With more than one selected row, EditorMethod drops an empty string, so leaving
                // the box blank does not clear every row.
                EditorMethod(KeywordEditor.MiniProgramUrl, text);
            }
            catch (Exception ex)
            {
                BaiduSEMLog.Error("按钮点击事件-专业版网址", ex);
            }
        }

        /// <summary>
        /// 移动访问网址失去焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBox_MobileVisitUrl_MyLostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                // Commits the mobile destination URL, with the same unchanged-value skip as the
                // other URL boxes.
                if (!EditCheck()) return;
                //是否与当前值一致
                var text = this.TextBox_MobileVisitUrl.Text;
                if (this.selectedItem != null && text.Equals((string)this.selectedItem.Value[KeywordEditor.MobileDestinationUrl])) return;
                // An empty value is written only when at most one row is selected; see the count
                // check in EditorMethod.
                EditorMethod(KeywordEditor.MobileDestinationUrl, text);
            }
            catch (Exception ex)
            {
                BaiduSEMLog.Error("按钮点击事件-移动端比", ex);
            }
        }

        /// <summary>
        /// 按钮点击事件-移动端指引价格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwCheckBox_IsMobileGuidePrice_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Writes -2 to Price for the selection and clears the group box. The box is then
                // unticked again, so ticking acts as a one-off command rather than a kept state.
                if (!EditCheck()) return;
                decimal checkBoxPrice = -2;
                // If the group box was ticked, unticking it first runs
                // JwCheckBox_IsGroupPrice_Unchecked, which enables and empties the price box. The
                // next step disables it again for the write.
                this.CheckBox_IsGroupPrice.IsChecked = false;
                this.TextBox_Price.IsEnabled = false;
                // EditorMethod makes no comparison with stored values, so -2 is written even to
                // rows that already hold it.
                EditorMethod(KeywordEditor.Price, checkBoxPrice);
                // Resetting the tick raises JwCheckBox_GuidePrice_Unchecked, which re-enables
                // TextBox_Price, empties it and moves focus there.
                this.CheckBox_IsMobileGuidePrice.IsChecked = false;
            }
            catch (Exception ex)
            {
                BaiduSEMLog.Error("按钮点击事件-移动端指引价格", ex);
            }
        }

        /// <summary>
        /// 按钮点击事件-取消指引价格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwCheckBox_GuidePrice_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Empty text is the neutral state: TextBox_Price_MyLostFocus returns early on an
                // empty box, so focusing here and then leaving writes nothing.
                if (!EditCheck()) return;
                this.TextBox_Price.IsEnabled = true;
                this.TextBox_Price.Text = "";//为空不更改当前输出框出价
                this.TextBox_Price.Focus();
            }
            catch (Exception ex)
            {
                BaiduSEMLog.Error(ex);
            }
        }

        /// <summary>
        /// 按钮点击事件-取消集团
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwCheckBox_IsGroupPrice_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Same reset as the guide-price Unchecked handler; unticking the group box never
                // writes a price by itself.
                if (!EditCheck()) return;
                this.TextBox_Price.IsEnabled = true;
                this.TextBox_Price.Text = "";//为空不更改当前输出框出价
                this.TextBox_Price.Focus();
            }
            catch (Exception ex)
            {
                BaiduSEMLog.Error("按钮点击事件-集团", ex);
            }
        }

        /// <summary>
        /// 按钮点击事件-pc指引价格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwCheckBox_IsPCGuidePrice_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Same sequence as the mobile guide box, but it writes -1 to Price; resetting the
                // tick at the end re-enables and focuses the price box.
                if (!EditCheck()) return;
                decimal checkBoxPrice = -1;
                this.CheckBox_IsGroupPrice.IsChecked = false;
                this.TextBox_Price.IsEnabled = false;
                EditorMethod(KeywordEditor.Price, checkBoxPrice);
                this.CheckBox_IsPCGuidePrice.IsChecked = false;
            }
            catch (Exception ex)
            {
                BaiduSEMLog.Error("按钮点击事件-pc指引价格", ex);
            }
        }

        /// <summary>
        /// 按钮点击事件-集团
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwCheckBox_IsGroupPrice_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Group mode shows 0 in a disabled price box and writes 0 to Price for the
                // selection. RendSet later shows a stored 0 as a ticked group box.
                if (!EditCheck()) return;
                this.TextBox_Price.IsEnabled = false;
                this.TextBox_Price.Text = "0";
                EditorMethod(KeywordEditor.Price, 0);
            }
            catch (Exception ex)
            {
                BaiduSEMLog.Error("按钮点击事件-解除集团", ex);
            }
        }

        /// <summary>
        /// 关键词失去焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBox_Word_MyLostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                // RendSet makes this box read-only unless the row's Tag is 1. For other rows this
                // handler normally sees the bound text and returns at the comparison.
                if (!EditCheck()) return;
                //是否与当前值一致
                var text = this.TextBox_Word.Text;
                if (this.selectedItem != null && text.Equals((string)this.selectedItem.Value[KeywordEditor.Keyword])) return;
                EditorMethod(KeywordEditor.Keyword, text);

            }
            catch (Exception ex)
            {
                BaiduSEMLog.Error("按钮点击事件-专业版网址", ex);
            }

        }

        /// <summary>
        /// PC访问网址失去焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBox_VisitUrl_MyLostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                // Commits the PC destination URL, skipping a value equal to the bound row's.
                if (!EditCheck()) return;
                //是否与当前值一致
                var text = this.TextBox_VisitUrl.Text;
                if (this.selectedItem != null && text.Equals((string)this.selectedItem.Value[KeywordEditor.PcDestinationUrl])) return;
                EditorMethod(KeywordEditor.PcDestinationUrl, text);
            }
            catch (Exception ex)
            {
                BaiduSEMLog.Error("按钮点击事件-专业版网址", ex);
            }
        }

        /// <summary>
        /// 价格失去焦点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBox_Price_MyLostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                // Empty text means no change, which is the state the Unchecked handlers leave
                // behind.
                if (!EditCheck()) return;
                if (string.IsNullOrEmpty(this.TextBox_Price.Text)) return;
                // Rounded to two places through an F2 string and parsed back; for example "1.236"
                // gives 1.236, then "1.24", then 1.24, and that is what is compared and written.
                var vs = this.TextBox_Price.Text.ToDouble(0).ToString("F2").ToDouble(0);
                //是否与当前值一致
                if (this.selectedItem != null && vs == (double)this.selectedItem.Value[KeywordEditor.Price]) return;
                // Sent as a double, while the checkbox handlers pass a decimal or an int;
                // EditorMethod takes the value as object.
                EditorMethod(KeywordEditor.Price, vs);
            }
            catch (Exception ex)
            {
                BaiduSEMLog.Error("价格失去焦点", ex);
            }
        }

        /// <summary>
        /// 匹配模式选取
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComboBox_MatchType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Same logic as ComboBox_MatchType_SelectedItemChanged, with the standard
                // SelectionChanged signature.
                if (!EditCheck()) return;
                var btn = this.ComboBox_MatchType.GetSelectedKey<short>();
                //修改值的时候如何未改变，则退出
                if (this.selectedItem != null && btn == (int)this.selectedItem.Value[KeywordEditor.MatchType]) return;
                EditorMethod(KeywordEditor.MatchType, btn);
            }
            catch (Exception ex)
            {
                BaiduSEMLog.Error("匹配模式选取", ex);
            }

        }

        /// <summary>
        /// 模块获取焦点事件，为防止编辑框为未编辑状态下焦点一直存在该编辑框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Focus_MouseButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // Clicking the panel background moves logical focus to the nearest focusable
                // ancestor, so the edit box that had focus loses it and its LostFocus handler
                // commits.
                InvokeHelper.Invoke(new Action(() =>
                {
                    var pare = this.Parent as FrameworkElement;
                    // Walks up the Parent chain. If no ancestor is focusable the loop ends at
                    // null, and null is passed to SetFocusedElement, which clears focus in that
                    // scope.
                    while ((pare != null && !pare.Focusable))
                    {

                        pare = pare.Parent as FrameworkElement;

                    }
                    //当坐标会走至最上层，将焦点放入
                    FocusManager.SetFocusedElement(FocusManager.GetFocusScope(this), pare);
                }));
            }
            catch (Exception ex)
            {
                BaiduSEMLog.Error("字符对比", ex);
            }
        }

        #endregion

        #region 页数据
        public bool EditCheck()
        {
            // Gate at the top of each field and checkbox handler; the tag button and the batch URL
            // callbacks do not pass through it.
            try
            {
                // isCanRaw is false from LoadData until LoadRefreshData has bound the new rows.
                // Control changes raised in that window, such as RendSet ticking a checkbox or
                // selecting a combo item, return here.
                if (!this.isCanRaw) return false;
                if (!this.isCompleteInit) return false;
                //无选中行时，仅多账户可编辑
                if ((this.selectedName == null || this.selectedName.Count <= 0) && this.isMuilty != true) return false;
                // For example, a panel with no rows returns false when isMuilty is false or null,
                // and true once isMuilty is true.
                return true;
            }
            catch (Exception ex)
            {
                BaiduSEMLog.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// 获取选中账户
        /// </summary>
        /// <returns></returns>
        private List<AccItem> SelectAccountMetod()
        {
            try
            {
                // Null comes back both when no delegate is set and, through the catch, when the
                // delegate throws.
                return getSelectAccount?.Invoke();
            }
            catch (Exception ex)
            {
                BaiduSEMLog.Error("获取下拉菜单方法", ex);
            }

            return null;
        }

        /// <summary>
        /// 单体编辑框方法
        /// </summary>
        /// <param name="aColumn">数据库列</param>
        /// <param name="aValue">修改的数据</param>
        public void EditorMethod(Column aColumn, object aValue)
        {
            try
            {
                // Writes one value to one column for every selected keyword, one parallel update
                // per account inside a progress dialog. _EditPid collects, keyed by item.Index.ID,
                // the ids each update returns through _Pids.
                Dictionary<long, List<long>> _EditPid = new Dictionary<long, List<long>>();
                int? _MaxCount = GetSelectedCount?.Invoke();
                // null > 1 is false, so a null count behaves like one row. For example, with 3
                // rows selected and aValue "", nothing is written; with 1 row the empty string is
                // written.
                if (_MaxCount > 1 && string.IsNullOrEmpty(aValue.ToString())) return;
                string progessName = BaiduSEMResource.modify.ToJwString();
                var _Progress = new Prilarix.Common.Progress(progessName, null);
                GetExSelectedModel _Indexs = null;
                // _Indexs is set inside the delegate and checked after Run. If the delegate never
                // obtained a selection, it stays null and the refresh below is skipped.
                _Progress.Run(progessName, BaiduSEMResource.RedoData.ToJwString(), new Action<CustomProgress>(customprogress =>
                {
                    // The bar's range is the host's selected count; each account's update receives
                    // _Progress and reports against it.
                    customprogress.ReportProgress(0, _MaxCount.Value);
                    _Indexs = GetExSelectedKey?.Invoke();
                    // Same emptiness test as the tag button: exclusion mode continues even with an
                    // empty GetSelected.
                    if (_Indexs == null || (_Indexs.GetSelected.Count == 0 && !_Indexs.IsExceptSelected))
                    {
                        customprogress.SucReport();
                        return;
                    }
                    // One parallel iteration per entry in mIndexs. Each update receives the full
                    // _Indexs together with its own item.Index.ID.
                    Parallel.ForEach(_Indexs.mIndexs, item =>
                    {
                        List<long> _KeywordIds = new List<long>();
                        List<long> _Pids = new List<long>();
                        // The Tabs column is matched by lower-cased name and sent to
                        // UpdataTabsEditor, which takes the dialog results; every other column
                        // goes to UpdataEditor.
                        if (aColumn.Name.ToLower() == "tabs")
                        {
                            BKeyword.UpdataTabsEditor(item.Index.ID, aColumn, aValue, _Progress, _Indexs, out _KeywordIds, out _Pids);
                        }
                        else
                        {
                            BKeyword.UpdataEditor(item.Index.ID, aColumn, aValue, _Progress, _Indexs, out _KeywordIds, out _Pids);
                        }
                        // Dictionary is not built for concurrent writers, so each account's ids
                        // are stored under a lock; a later write for the same key replaces the
                        // earlier one.
                        lock (_EditPid)
                        {
                            _EditPid[item.Index.ID] = _Pids;
                        }
                    }
                    );
                    // A cancel skips the success report, and the same flag is checked again after
                    // Run, so nothing is refreshed.
                    if (_Progress.IsCancel) return;
                    customprogress.SucReport();
                }
                ), null, 100);
                if (_Progress.IsCancel) return;

                if (_Indexs == null) return;
                // Invoked only when RefreshMater is set, with the Keyword material type and the
                // per-account ids; an account whose update never ran has no entry.
                CommandManager.RestoreManager.RefreshMater?.Invoke(ELocalMateriayType.Keyword, _EditPid);
            }
            catch (Exception ex)
            {
                BaiduSEMLog.Error("单体编辑框方法", ex);
            }

            return;
        }

        /// <summary>
        /// 批量编辑框方法
        /// </summary>
        /// <param name="aColumn"></param>
        /// <param name="aDic"></param>
        public void EditBatchMethod(Column aColumn, Dictionary<long, string> aDic)
        {

            try
            {
                // Like EditorMethod, but each account takes its own value from aDic by
                // item.Index.ID, and every column, including Tabs, goes through UpdataEditor.
                int? _MaxCount = GetSelectedCount?.Invoke();
                Dictionary<long, List<long>> _EditPid = new Dictionary<long, List<long>>();
                string progessName = BaiduSEMResource.modify.ToJwString();
                var _Progress = new Prilarix.Common.Progress(progessName, null);
                GetExSelectedModel _Indexs = null;
                _Progress.Run(progessName, BaiduSEMResource.RedoData.ToJwString(), new Action<CustomProgress>(customprogress =>
                {
                    customprogress.ReportProgress(0, _MaxCount.Value);
                    _Indexs = GetExSelectedKey?.Invoke();
                    if (_Indexs == null || (_Indexs.GetSelected.Count == 0 && !_Indexs.IsExceptSelected))
                    {
                        return;
                    }
                    Parallel.ForEach(_Indexs.mIndexs, item =>
                    {
                        List<long> _KeywordIds = new List<long>();
                        List<long> _Pids = new List<long>();
                        //如果不是当前账户的Id
                        if (!aDic.ContainsKey(item.Index.ID))
                        {
                            // An account with no entry in aDic is left untouched and gets no key
                            // in _EditPid.
                            return;
                        }
                        // Checked per account, so a cancel stops accounts not yet started while
                        // updates already running finish.
                        if (_Progress.IsCancel) return;
                        BKeyword.UpdataEditor(item.Index.ID, aColumn, aDic[item.Index.ID], _Progress, _Indexs, out _KeywordIds, out _Pids);
                        lock (_EditPid)
                        {
                            _EditPid[item.Index.ID] = _Pids;
                        }
                    }
                    );
                    if (_Progress.IsCancel) return;
                    customprogress.SucReport();
                }
                    ), null, 100);
                if (_Progress.IsCancel) return;

                // RefreshMater receives the ids gathered above, which are empty when no account
                // matched aDic.
                CommandManager.RestoreManager.RefreshMater?.Invoke(ELocalMateriayType.Keyword, _EditPid);
            }
            catch (Exception ex)
            {
                BaiduSEMLog.Error("批量编辑框方法", ex);
            }
        }

        /// <summary>
        /// 刷新界面数据
        /// </summary>
        /// <param name="obj"></param>
        public void LoadData(List<string> obj, bool? aIsMuilty)
        {
            try
            {

                // Editing is disabled at once, before the queued load runs, so no edit is written
                // against the previous row while the new one is loading.
                this.isCanRaw = false;
                // obj holds one string per selected row in the form accountId_keywordId, for
                // example "12_345". isMuilty is set before the task is queued, and LoadRefreshData
                // and EditCheck read it.
                this.isMuilty = aIsMuilty;
                //多任务-日志界面
                this.mltaskLIFOTimer.AddTask(new TaskQueueState() { TaskParam = new object[] { obj } });
            }
            catch (Exception ex)
            {
                BaiduSEMLog.Error("刷新界面数据", ex);
            }

        }

        /// <summary>
        /// 刷新数据库数据
        /// </summary>
        /// <param name="task"></param>
        private void LoadRefreshData(TaskQueueState task)
        {
            try
            {
                // The panel is cleared first. Then no rows with isMuilty null leaves it empty,
                // several rows or multi-account mode show the mixed view, and one row is bound
                // through BindingData.
                if (task == null || task.TaskCancel || task.TaskParam == null) { return; }
                List<string> obj = task.TaskParam[0] as List<string>;
                //清空缓存行数据
                this.SetBusinessCHeck();
                //任务取消
                if (task.TaskCancel) { return; }
                // Emptied before the branch, so EditCheck sees no selection until the new rows are
                // added.
                this.selectedName.Clear();
                // Only a null isMuilty leads to the empty panel; false or true carries on to the
                // branch below.
                if (!this.isMuilty.HasValue && (obj == null || obj.Count == 0))
                {
                    lock (this.myLock)
                    {
                        this.SetBusinessCHeck();
                        this.selectedItem = null;//没有选中任何，将当前ID与已选中Row置为null
                        // Editing is re-enabled, yet EditCheck still refuses, because selectedName
                        // is empty and isMuilty is not true.
                        this.isCanRaw = true;
                    }
                    return;
                }
                //更改页面已选中Id(已改行数据)，加锁，防止编辑时对象改变
                lock (this.myLock)
                {
                    // myLock is held around each selection swap and its binding, so two queued
                    // loads do not interleave their updates to selectedName and selectedItem.
                    this.selectedName.AddRange(obj);

                    // For example, ["1_10", "1_11"] shows the mixed view, while ["1_10"] with
                    // isMuilty false binds account 1, keyword 10.
                    if (this.selectedName.Count > 1 || this.isMuilty == true)//如果选中多行，或者多账户情况下，展示多选数据
                    {
                        this.SetMuiltySelected();
                    }
                    else //选中单行，复原行数据
                    {
                        var strs = this.selectedName[0].Split('_');
                        // An entry that does not split into exactly two parts binds nothing, and
                        // the cleared panel stays.
                        if (strs != null && strs.Length == 2)
                        {
                            this.BindingData(strs[0].ToLong(0), strs[1].ToLong(0));
                        }
                    }
                    // Re-enabled only after binding, so the control changes made while binding
                    // fall inside the window where EditCheck refuses.
                    this.isCanRaw = true;
                }

            }
            catch (Exception ex)
            {
                BaiduSEMLog.Error("刷新数据库数据", ex);
            }

        }

        /// <summary>
        /// 绑定选中行数据
        /// </summary>
        private void BindingData(long aAccId, long aKeywordId)
        {
            try
            {
                //修改默认显示
                this.selectedItem = BKeyword.GetSelectedItem(aAccId, aKeywordId);
                if (!this.selectedItem.HasValue)
                    this.SetBusinessCHeck();
                else
                    this.RendSet(this.selectedItem.Value, aAccId);

            }
            catch (Exception ex)
            {
                BaiduSEMLog.Error("绑定数据", ex);
            }
        }



        /// <summary>
        /// 渲染数据
        /// </summary>
        /// <param name="item"></param>
        private void RendSet(DataReaderItem item, long accid)
        {
            try
            {
                // Fills every control from one row. The panel is cleared and the row's errors set
                // first, then the UI work runs through InvokeHelper.Invoke.
                this.SetBusinessCHeck();
                //展示错误信息
                this.SetErrorData(item);
                InvokeHelper.Invoke(new Action(() =>
                {
                    #region UI布局
                    #region 关键词编辑
                    this.TextBox_Word.Watermark = "";
                    this.TextBox_VisitUrl.Watermark = "";
                    this.TextBox_Price.Watermark = "";
                    // The keyword text is editable only when Tag is 1; any other value makes the
                    // box read-only.
                    if ((int)item[KeywordEditor.Tag] == 1) { this.TextBox_Word.IsReadOnly = false; }
                    else
                    {
                        this.TextBox_Word.IsReadOnly = true;
                    }
                    // A price equal to a guide price ticks that guide box, and both can tick. For
                    // example, price 1.50 with mobile guide 1.50 and PC guide 2.00 ticks only the
                    // mobile box.
                    double price = (double)item[KeywordEditor.Price];
                    double mPrice = (double)item[KeywordEditor.MPriceGuide];
                    double lprice = (double)item[KeywordEditor.LeftPriceGuide];
                    if (price == mPrice)
                    {
                        this.CheckBox_IsMobileGuidePrice.IsChecked = true;
                    }
                    if (price == lprice)
                    {
                        this.CheckBox_IsPCGuidePrice.IsChecked = true;
                    }
                    this.TextBox_Word.Text = (string)item[KeywordEditor.Keyword];
                    this.TextBox_VisitUrl.Text = (string)item[KeywordEditor.PcDestinationUrl];
                    var value = (double)item[KeywordEditor.Price];
                    // Exactly 0 is shown as group mode: the group box is ticked and the price box
                    // is disabled showing 0. Any other value appears with two decimals, for
                    // example 3.5 as 3.50.
                    if (value == 0)
                    {
                        this.CheckBox_IsGroupPrice.IsChecked = true;
                        this.TextBox_Price.Text = "0";
                        this.TextBox_Price.IsEnabled = false;
                    }
                    else
                    {
                        this.CheckBox_IsGroupPrice.IsChecked = false;
                        this.TextBox_Price.IsEnabled = true;
                        this.TextBox_Price.Text = value.ToString("F2");//格式化输出
                    }
                    int matchi = (int)item[KeywordEditor.MatchType];
                    // SetSelectedByKey receives the int's string form, for example 2 as "2".
                    this.ComboBox_MatchType.SetSelectedByKey(matchi.ToString());
                    int pausei = (int)item[KeywordEditor.Pause];
                    this.ComboBox_Pause.SetSelectedByKey(pausei.ToString());
                    this.TextBox_MobileVisitUrl.Text = (string)item[KeywordEditor.MobileDestinationUrl];
                    this.TextBox_MiniProgramUrl.Text = (string)item[KeywordEditor.MiniProgramUrl];
                    #endregion

                    // A guide price whose string form is empty disables its checkbox;
                    // SetBusinessCHeck re-enables both at the start of every load.
                    if (item[KeywordEditor.LeftPriceGuide].ToString().Equals(""))
                    {
                        this.CheckBox_IsPCGuidePrice.IsEnabled = false;
                    }

                    if (item[KeywordEditor.MPriceGuide].ToString().Equals(""))
                    {
                        this.CheckBox_IsMobileGuidePrice.IsEnabled = false;
                    }
                    // Status text comes from StatusManager for the row's status code with the PC
                    // device; an unknown code falls back to the NoSelected resource.
                    var status = StatusManager.GetStatus(Prilarix.Common.EPlatform.BaiduSem, EMaterialType.Keyword, (int)item[KeywordEditor.Status], EDevice.PC);
                    this.Label_Status.Content = status?.Name ?? BaiduSEMResource.NoSelected.ToJwString();
                    // Tabs holds a serialized int list. A single id of 0 shows the NoSelected
                    // label, and a single other id shows that tag's name and color. Any other
                    // count shows up to four colored chips without text.
                    var tabStr = ((string)item[KeywordEditor.Tabs]).Deserialize<List<int>>();
                    //展示行数据
                    this.JwTextBlock_Default.Visibility = Visibility.Collapsed;
                    if (tabStr != null)
                    {

                        if (tabStr.Count == 1)
                        {
                            if (tabStr[0] != 0)//不为空则加载页面数据
                            {
                                var tabone = BKeyword.GetSelectedTabsItem(accid, tabStr[0]);
                                // tabColor is converted by BrushConverter, so it must be in a form
                                // BrushConverter accepts, such as #RRGGBB or a named color.
                                BrushConverter bc = new BrushConverter();
                                this.ListBox_Default.ItemsSource = new List<MTabs>()
                                {
                                    new MTabs(){ TabDesc =(string)tabone.Value[TabsEditor.TabName], IsShowDesc =true,TabFill =(Brush)bc.ConvertFromString((string)tabone.Value[TabsEditor.tabColor])},
                                };
                            }
                            else
                            {
                                this.ListBox_Default.ItemsSource = new List<MTabs>()
                                {
                                    new MTabs(){ TabDesc = BaiduSEMResource.NoSelected.ToJwString(),IsShowDesc =true}
                                };
                            }
                        }
                        else
                        {
                            var listTabs = new List<MTabs>();
                            var reader = BKeyword.GetSelectTabItem(accid, tabStr);
                            var i = 0;
                            foreach (var tabItem in reader.Read())
                            {
                                // The check comes before the increment. Items are added while i is
                                // 0, 1, 2 and 3, and the fifth pass breaks at i = 4, so four chips
                                // at most.
                                if (i > 3) break;
                                i++;
                                BrushConverter bcc = new BrushConverter();

                                var tab = new MTabs()
                                {
                                    TabDesc = (string)tabItem[TabsEditor.TabName],
                                    IsShowDesc = false,
                                    TabFill = (Brush)bcc.ConvertFromString((string)tabItem[TabsEditor.tabColor])
                                };
                                listTabs.Add(tab);
                            }
                            // The hint appears when the reader reports more than the four chips
                            // shown.
                            this.JwTextBlock_Default.Visibility = reader.Count > 4 ? Visibility.Visible : Visibility.Collapsed;
                            this.ListBox_Default.ItemsSource = listTabs;

                        }
                    }
                    #endregion
                }));
            }
            catch (Exception ex)
            {
                BaiduSEMLog.Error("渲染数据", ex);
            }

        }

        /// <summary>
        /// 设置错误信息
        /// </summary>
        /// <param name="aItem">为空时清空错误信息</param>
        private void SetErrorData(DataReaderItem? aItem)
        {
            try
            {
                // One message is added for a non-zero RepeatTag and one for each entry in the
                // LocalStatus list, each resolved by ErrorManager. A null argument clears the
                // list.
                if (!aItem.HasValue)
                {
                    InvokeHelper.Invoke(new Action(() =>
                    {
                        this.Record_Error.ErrorSource = new List<string>();
                    }));
                    return;
                }
                var item = aItem.Value;
                var errors = new List<string>();
                //重复关键词
                if ((int)item[KeywordEditor.RepeatTag] != 0)
                {
                    errors.Add(ErrorManager.GetErrorMessage(Prilarix.Common.EPlatform.Baidu, (long)item[KeywordEditor.RepeatTag], ""));
                }
                //本地校验状态
                var localStatus = ((string)item[KeywordEditor.LocalStatus]).Deserialize<List<LocalStatusModel>>();
                if (localStatus != null && localStatus.Count > 0)
                {
                    foreach (var status in localStatus)
                    {
                        errors.Add(ErrorManager.GetErrorMessage(Prilarix.Common.EPlatform.Baidu, status.ErrorCode, ""));
                    }
                }
                InvokeHelper.Invoke(new Action(() =>
                {
                    // The list is replaced rather than appended, so each call shows only the given
                    // row's messages.
                    this.Record_Error.ErrorSource = errors;
                }));
            }
            catch (Exception ex)
            {
                BaiduSEMLog.Error("设置错误信息", ex);
            }
        }

        /// <summary>
        /// 设置繁忙状态
        /// </summary>
        private void SetBusinessCHeck()
        {
            try
            {
                //清空错误信息
                this.SetErrorData(null);

                InvokeHelper.Invoke(new Action(() =>
                {
                    this.TextBox_Word.Text = "";
                    this.TextBox_VisitUrl.Text = "";
                    this.TextBox_Price.Text = "";
                    this.TextBox_MiniProgramUrl.Text = "";
                    this.TextBox_MobileVisitUrl.Text = "";
                    this.CheckBox_IsGroupPrice.IsChecked = false;
                    this.CheckBox_IsMobileGuidePrice.IsChecked = false;
                    this.CheckBox_IsPCGuidePrice.IsChecked = false;
                    this.CheckBox_IsMobileGuidePrice.IsEnabled = true;
                    this.CheckBox_IsPCGuidePrice.IsEnabled = true;
                    this.ListBox_Default.ItemsSource = new List<MTabs>()
            {
                new MTabs(){ TabDesc = BaiduSEMResource.SelectManyData.ToJwString(),IsShowDesc =true}
            };
                    this.JwTextBlock_Default.Visibility = Visibility.Collapsed;
                    this.TextBox_Word.Watermark = "";
                    this.TextBox_Price.Watermark = "";
                    this.TextBox_MiniProgramUrl.Watermark = "";
                    this.TextBox_VisitUrl.Watermark = "";
                    this.TextBox_MobileVisitUrl.Watermark = "";
                    this.ComboBox_MatchType.SelectedItem = null;
                    this.ComboBox_Pause.SelectedItem = null;
                    this.Label_Status.Content = "";
                    // Only IsEnabled is reset here; IsReadOnly keeps whatever RendSet last set.
                    this.TextBox_Word.IsEnabled = true;
                }));
            }
            catch (Exception ex)
            {
                BaiduSEMLog.Error(ex);
            }
        }

        #region 查询多条数据
        /// <summary>
        /// 多选状态，查询选中数据的出价
        /// </summary>
        private void SetMuiltySelected()
        {
            try
            {
                //锁住标签显示，置为初始状态
                this.SetBusinessCHeck();

                //修改缓存行数据:提升并行计算速度
                var ondic = new Dictionary<long, List<long>>();
                // For example, ["1_10", "1_11", "2_7"] becomes {1: [10, 11], 2: [7]}, so one query
                // runs per account instead of one per row.
                foreach (var item in this.selectedName)
                {
                    var strs = item.Split('_');
                    if (!ondic.ContainsKey(strs[0].ToLong(0)))
                    {
                        ondic[strs[0].ToLong(0)] = new List<long>();
                    }
                    ondic[strs[0].ToLong(0)].Add(strs[1].ToLong(0));
                }
                var columns = new SqlColumn[]
                    {
                    KeywordEditor.MPriceGuide,//推荐出价-手机
                    KeywordEditor.LeftPriceGuide,//推荐出价-平台
                    KeywordEditor.Price//出价
                    };
                //移动指导价
                var Moprice = new List<double>();
                //PC指导价
                var Pcprice = new List<double>();
                //出价
                var _Price = new List<double>();
                foreach (var item in ondic)
                {
                    // Reads only the mobile guide, PC guide and price columns for this account's
                    // keyword ids.
                    var query = BKeyword.SelectList(0, item.Key, item.Value, columns);
                    foreach (var values in query.Read())
                    {
                        // Empty values are skipped, so a list can be shorter than the row count;
                        // the comparisons below pair values by position.
                        if (!string.IsNullOrEmpty((string)values[KeywordEditor.MPriceGuide]))
                        {
                            Moprice.Add((double)values[KeywordEditor.MPriceGuide]);
                        }
                        if (!string.IsNullOrEmpty((string)values[KeywordEditor.LeftPriceGuide]))
                        {
                            Pcprice.Add((double)values[KeywordEditor.LeftPriceGuide]);
                        }
                        if (!string.IsNullOrEmpty((string)values[KeywordEditor.Price]))
                        {
                            _Price.Add((double)values[KeywordEditor.Price]);
                        }
                    }
                }

                // selectedItem is cleared, so the handlers skip their value comparisons and every
                // edit in this view is written.
                this.selectedItem = null;
                this.SetErrorData(null);
                InvokeHelper.Invoke(new Action(() =>
                {
                    // flag2 follows the PC guide match, flag1 the mobile guide match and flag3 an
                    // all-zero price.
                    bool flag1 = true;
                    bool flag2 = true;
                    bool flag3 = true;
                    //修改为展示行协调页面状态，集团，移动指引价和pc指引价
                    if (_Price.Count == Pcprice.Count)
                    {
                        // Equal-length lists are compared position by position, and any difference
                        // clears flag2. For example, prices [1.0, 2.0] against PC guides [1.0,
                        // 2.0] tick the PC box.
                        for (var i = 0; i < _Price.Count; i++)
                        {
                            if (!_Price[i].Equals(Pcprice[i]))
                            {
                                flag2 = false;
                            }
                        }
                        if (flag2)
                        {
                            this.CheckBox_IsPCGuidePrice.IsChecked = true;
                        }
                    }
                    else
                    {
                        flag2 = false;
                    }
                    // The mobile comparison runs only when the PC comparison failed, so at most
                    // one guide box is ticked here, unlike in RendSet.
                    if (_Price.Count == Moprice.Count && !flag2)
                    {
                        for (var i = 0; i < _Price.Count; i++)
                        {
                            if (!_Price[i].Equals(Moprice[i]))
                            {
                                flag1 = false;
                            }
                        }
                        if (flag1)
                        {
                            this.CheckBox_IsMobileGuidePrice.IsChecked = true;
                        }
                    }
                    else
                    {
                        flag1 = false;
                    }
                    // Group mode is considered only when neither guide matched, and its box ticks
                    // when every collected price equals 0.
                    if (!flag1 && !flag2)
                    {
                        double max = 0;
                        for (var i = 0; i < _Price.Count; i++)
                        {
                            if (!_Price[i].Equals(max))
                            {
                                flag3 = false;
                            }
                        }
                        if (flag3)
                        {
                            this.CheckBox_IsGroupPrice.IsChecked = true;
                        }
                    }
                    // A guide box is disabled when no row had that guide price.
                    if (Pcprice.Count == 0)
                    {
                        this.CheckBox_IsPCGuidePrice.IsEnabled = false;
                    }
                    if (Moprice.Count == 0)
                    {
                        this.CheckBox_IsMobileGuidePrice.IsEnabled = false;
                    }
                    this.TextBox_Word.Text = "";
                    this.TextBox_VisitUrl.Text = "";
                    this.TextBox_Price.Text = "";
                    this.TextBox_MobileVisitUrl.Text = "";
                    this.TextBox_MiniProgramUrl.Text = "";
                    this.TextBox_Price.IsEnabled = true;
                    this.JwTextBlock_Default.Visibility = Visibility.Collapsed;
                    // hideString is the SelectManyData resource; it serves as the watermark in
                    // each text box and as the status text.
                    this.TextBox_Word.Watermark = hideString;
                    this.TextBox_Price.Watermark = hideString;
                    this.TextBox_VisitUrl.Watermark = hideString;
                    this.TextBox_MiniProgramUrl.Watermark = hideString;
                    this.TextBox_MobileVisitUrl.Watermark = hideString;
                    // The tag list shows the MultipleChoice label instead of any row's tags.
                    this.ListBox_Default.ItemsSource = new List<MTabs>()
            {
                new MTabs(){ TabDesc = BaiduSEMResource.MultipleChoice.ToJwString(),IsShowDesc =true}
            };
                    this.ComboBox_MatchType.SelectedItem = null;
                    this.ComboBox_Pause.SelectedItem = null;
                    this.Label_Status.Content = hideString;
                }));

            }
            catch (Exception ex)
            {
                BaiduSEMLog.Error(ex);
            }
        }
        #endregion

        #endregion
        #endregion

        /// <summary>
        /// 标签显示项
        /// </summary>
        private class MTabs
        {
            /// <summary>
            /// 标签颜色
            /// </summary>
            public Brush TabFill { get; set; }

            /// <summary>
            /// 标签描述
            /// </summary>
            public string TabDesc { get; set; }

            /// <summary>
            /// 是否显示描述
            /// </summary>
            public bool IsShowDesc { get; set; }
        }
    }
}
