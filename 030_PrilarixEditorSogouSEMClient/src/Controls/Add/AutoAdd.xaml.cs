/*
 * Hosts a popup that builds input controls from a JSON template for one material type and submits
 * them in bulk to every account picked in a material tree. On first load the template becomes a
 * grid of custom controls, each named by its Cid, and Cid-to-field-name pairs are kept in
 * _Control_Name_Map. Submitting reads the controls through GetValue into a field-name dictionary.
 * It then overlays any values that control callbacks recorded in _ValueDic and calls the supplied
 * add function once per selected account inside a progress dialog that can be cancelled.
 */
using Prilarix.Common;
using Prilarix.Editor.SogouSEM.Client.Common;
using Prilarix.ExControl.AutoControls;
using Prilarix.ExControl.Interface;
using Prilarix.ExControl.Models;
using static QuaveNor.Ellanix.V4.Account;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Editor.SogouSEM.Client.Controls.CommandManager;
using Prilarix.Common.Extensions;
using Prilarix.Editor.SogouSEM.Client.Controls.Progress;
using EResultState = Prilarix.Editor.SogouSEM.Client.Controls.ResultState;

namespace Prilarix.Editor.SogouSEM.Client.Controls.Add
{
    /// <summary>
    /// AutoAdd.xaml 的交互逻辑
    /// </summary>
    public partial class AutoAdd : UserControlPopup, IResultFilter<Dictionary<string, object>>
    {
        /// <summary>
        /// Chosen at construction; it selects the template, configures the tree, and labels the
        /// tracking and progress text.
        /// </summary>
        private Model.ELocalMateriayType _Type;
        private List<string> _CidName;
        /// <summary>
        /// Per-account add operation; it receives an account id, that account's tree selection, the
        /// merged field values and the shared progress object.
        /// </summary>
        private Func<long, Dictionary<long, List<long>>, Dictionary<string, object>, Prilarix.Common.Progress, bool> _AddFunc;

        public Func<List<long>> GetSelectedAccount;
        /// <summary>
        /// These are handed to the picture selector when CreateControl builds it on first load, so
        /// they must be set before the control loads; later changes do not reach a selector that
        /// already exists.
        /// </summary>
        public Func<double, double, List<Size>> GetSize;
        public int mBytes = 100;
        public Func<long> GetSelectdVideaID;
        public Func<List<long>, Dictionary<long, Dictionary<string, object>>> GetApp;

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="aType"></param>
        public AutoAdd(Model.ELocalMateriayType aType, Func<long, Dictionary<long, List<long>>, Dictionary<string, object>, Prilarix.Common.Progress, bool> aAddFunc)
        {
            InitializeComponent();
            _Type = aType;

            _AddFunc = aAddFunc;
            // Init must run after InitializeComponent because it uses MyTreeMaterial, which the
            // XAML creates.
            Init();
        }

        private void Init()
        {
            this.Loaded += Page_Loaded;
            ClickSubmit += AutoAdd_ClickSubmit;
            MyTreeMaterial.SetType(_Type);
        }

        private string _JsonData;
        /// <summary>
        /// 初始化
        /// </summary>
        private bool _IsLoaded = true;
        /// <summary>
        /// _IsLoaded starts true and is cleared after the first pass, so a later Loaded event does
        /// not add a second set of grid columns, rows and controls.
        /// </summary>
        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!_IsLoaded)
                {
                    return;
                }

                _JsonData = ControlHelper.GetSeniorControlAddModels(_Type);
                BindModels(_JsonData);

                if (_IsLoaded)
                {
                    _IsLoaded = false;
                }
            }
            catch (Exception ex)
            {
                Logger.Error("加载创意投放页异常", ex);
            }
        }

        /// <summary>
        /// 执行按钮点击事件
        /// </summary>
        /// <param name="a"></param>
        private IResult AutoAdd_ClickSubmit(ButtonType a, UserControlPopup b)
        {
            try
            {
                // Submission goes on only when Result is in the Success state; any other state is
                // returned as is.
                if (Result.State != EResultState.Success)
                {
                    return Result;
                }

                TrackingManager.ClickAsync(ETrackCode.创意模块, 1003001, "创意一键添加", _Type.GetAttachBinderData());

                // The tree value maps each account id to a dictionary whose values are lists of
                // selected item ids; below, only the total count and the per-account entries are
                // used.
                Result<Dictionary<long, Dictionary<long, List<long>>>> aModel = MyTreeMaterial.GetValue();
                if (aModel.State != EResultState.Success || aModel == null || aModel.Data == null)
                {
                    return Result.Fail(aModel.Fails);
                }

                Dictionary<long, Dictionary<long, List<long>>> _Datas = aModel.Data;
                Dictionary<string, object> _Model = Result.Data;

                //模板已经校验过了，这边不用再校验了

                //获得最大添加数量
                int _maxCount = 0;
                //总数量为所有账户下该结构树下选中的数量
                foreach (KeyValuePair<long, Dictionary<long, List<long>>> kv in _Datas)
                {
                    // The total is the sum of all inner list lengths across accounts, e.g. account
                    // A {5:[10,11]} and account B {7:[20]} give 3; it becomes the progress
                    // maximum.
                    foreach (KeyValuePair<long, List<long>> v in kv.Value)
                    {
                        _maxCount += v.Value.Count;
                    }
                }


                //获取所有账户id
                List<long> AccountIds = _Datas.Keys.ToList();
                string head = "创意一键投放中" + _Type.GetAttachBinderData();
                Prilarix.Common.Progress _Progress = new Prilarix.Common.Progress(head);
                // The work runs inside this callback; one progress object is shared by every
                // _AddFunc call and carries the cancel flag that is checked before any work
                // starts.
                CustomProgress.Start(_Progress, head, "创意一键投放中" + _Type.GetAttachBinderData() + "请稍后...", (customProgress) =>
                {
                    customProgress.ReportProgress(0, _maxCount);
                    _Progress.TotalValue = _maxCount;
                    _Progress.SetValue(0);

                    //获取控件上的值
                    //创建数据的时候，如果取值的列没在创建的数据类里面，则直接忽略
                    if (_Progress.IsCancel)
                    {
                        // A cancel at this point skips every account and also skips
                        // ReportComplete.
                        return;
                    }

                    // Extends starts as a copy of the form values; for a field with a recorded
                    // dictionary in _ValueDic, the entry under key 0 replaces the form value, e.g.
                    // form value "a" with recorded {0:"b"} sends "b", while an empty recorded
                    // dictionary keeps "a".
                    Dictionary<string, object> Extends = new Dictionary<string, object>();

                    foreach (string k1 in _Model.Keys)
                    {
                        Extends[k1] = _Model[k1];
                        if (_ValueDic != null)
                        {
                            if (_ValueDic.TryGetValue(k1, out Dictionary<long, string> Extend) && Extend != null)
                            {
                                if (Extend.TryGetValue(0, out string extendData))
                                {
                                    Extends[k1] = extendData;
                                }
                            }
                        }
                    }

                    //校验完毕之后执行添加任务  
                    foreach (long accountId in AccountIds)
                    {
                        //执行接口
                        _AddFunc?.Invoke(accountId, _Datas[accountId], Extends, _Progress);
                    }
                    // Reported only after every account's add call has returned.
                    customProgress.ReportComplete();
                });

                // Runs after CustomProgress.Start returns, with the material type and every
                // account in the selection.
                CommandManager.DeleteManager.Refresh?.Invoke(_Type, AccountIds);
                return Result;
            }
            catch (Exception ex)
            {
                Logger.Error("执行表格添加异常", ex);
                return Result.Fail("执行表格添加异常");
            }
        }

        /// <summary>
        /// 绑定控件模型
        /// </summary>
        /// <param name="JsonData"></param>
        private void BindModels(string JsonData)
        {
            try
            {
                // The outer list index is the grid column and the inner index the row:
                // [[a,b,c],[d]] gives column 0 at star width holding a, b, c in rows 0 to 2, and
                // column 1 at auto width holding d in row 0.
                List<List<JwCModel>> jwcModels = MyJson.Deserialize<List<List<JwCModel>>>(JsonData);
                if (jwcModels == null)
                {
                    return;
                }

                _CidName = new List<string>();

                int MaxRow = 0;
                for (int y = 0; y < jwcModels.Count; y++)
                {
                    if (y == 0)
                        Grid_Content.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });
                    else
                        Grid_Content.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Auto) });

                    // Rows are added only for the amount by which this column is longer than every
                    // earlier one, so the grid ends with as many rows as the longest column.
                    if (jwcModels[y].Count > MaxRow)
                    {
                        for (int v = 0; v < jwcModels[y].Count - MaxRow; v++)
                        {
                            Grid_Content.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Auto) });
                        }
                        MaxRow = jwcModels[y].Count;
                    }//确定行数
                    for (int x = 0; x < jwcModels[y].Count; x++)
                    {
                        UIElement element = CreateControl(jwcModels[y][x]);
                        // Controls of unsupported types come back null; their cell stays empty and
                        // their Cid gets no name mapping.
                        if (element != null)
                        {
                            Grid_Content.Children.Add(element);
                            Grid.SetRow(element, x);
                            Grid.SetColumn(element, y);
                            string temp = ControlHelper.GetName(jwcModels[y][x].Cid);
                            // Only Cids with a non-empty name from ControlHelper.GetName enter
                            // _Control_Name_Map, which GetValue and the callbacks use to turn a
                            // Cid into a field key.
                            if (!string.IsNullOrEmpty(temp)) 
                            {
                                _Control_Name_Map[jwcModels[y][x].Cid] = temp;
                                _CidName.Add(temp);
                            }
                        }

                    }
                }



            }
            catch (Exception ex)
            {
                Logger.Error("渲染创意添加控件报错", ex);
            }
        }
        //0文本 1链接 2视频 3下拉框 4日期 5标签 6图片 7工具箱 8导航词
        private UIElement CreateControl(JwCModel model)
        {
            UIElement element = null;
            IJwCustomControl ijwcustom = null;
            // Only the text, URL text, combo box, label and picture types produce a control; every
            // other ContentType falls to default and returns null.
            switch (model.ContentType)
            {
                case Prilarix.ExControl.Models.EContentType.TextBox:
                    ExAutoEditText _TextBox = new ExAutoEditText();
                    element = _TextBox;
                    ijwcustom = _TextBox;
                    break;
                case Prilarix.ExControl.Models.EContentType.UrlTextBox:
                    ExAutoUrlText _UrlText = new ExAutoUrlText();
                    // The URL box gets the selected accounts from the tree and their domains from
                    // DomainHelper; its general change clears the recorded per-account values,
                    // while ValueChanged records new ones.
                    _UrlText.GetDBKey += GetAccsByMaterial;
                    _UrlText.GetDomains += DomainHelper.GetDomainByAcc;
                    element = _UrlText;
                    _UrlText.CommonValueChanged = UrlSelect_SelectedCallBack;
                    _UrlText.ValueChanged = ComboBox_ItemSelected;
                    ijwcustom = _UrlText;
                    break;

                case Prilarix.ExControl.Models.EContentType.ComboBox:
                    ExAutoComboBox _ComboBox = new ExAutoComboBox();
                    element = _ComboBox;
                    ijwcustom = _ComboBox;
                    break;
                case Prilarix.ExControl.Models.EContentType.Label:
                    ExAutoLabel _Label = new ExAutoLabel();
                    element = _Label;
                    ijwcustom = _Label;
                    break;
                case Prilarix.ExControl.Models.EContentType.Pic:
                    // The picture selector is limited to single upload and reads selected account
                    // ids from the tree, while GetSize, mBytes and GetSelectdVideaID are taken as
                    // they are at creation.
                    ExAutoImageSelector _ExImageSelector = new ExAutoImageSelector()
                    {
                        ChangedAction = UrlSelect_SelectedCallBack,
                        GetPlatform = () => EPlatform.搜狗SEM,
                        GetAccs = () => AppConfig.AccountList.ConvertAll<QuaveNor.Ellanix.Account.AccItem>(a => a),
                    };
                    _ExImageSelector.SetSingleUpload(true);
                    _ExImageSelector.GetSelectedAccount = GetSelectedAccountIds;
                    _ExImageSelector.GetSize = GetSize;
                    _ExImageSelector.SetBytes(mBytes);
                    _ExImageSelector.GetSelectdVideaID = GetSelectdVideaID;
                    element = _ExImageSelector;
                    ijwcustom = _ExImageSelector;
                    break;
                default:

                    break;

            }

            if (element == null || ijwcustom == null)
            {
                return null;
            }

            // The Name carries the Cid so that GetValue can read it back through NameProperty.
            element.SetValue(FrameworkElement.NameProperty, model.Cid);
            ijwcustom.SetTitle(model.Title);
            ijwcustom.SetProperty(model.ContentPropertys);
            return element;
        }

        /// <summary>
        /// Returns null when no tree item is selected or when GetApp is unset; otherwise it returns
        /// GetApp's result for the selected items' account ids.
        /// </summary>
        private Dictionary<long, Dictionary<string, object>> GetAccVMs()
        {
            List<Prilarix.ExControl.ExTreeMaterialItem> accs = MyTreeMaterial.MyTreeMaterial.GetSelectedDatas(0, true);
            if (accs == null || accs.Count == 0)
            {
                return null;
            }

            return GetApp?.Invoke(accs.Select(p => p.AccId).ToList());
        }

        /// <summary>
        /// 记录名称
        /// </summary>
        /// <param name="cid"></param>
        /// <param name="values"></param>
        private void ComboBox_ItemSelected(string cid, Dictionary<long, string> values)
        {
            try
            {
                if (string.IsNullOrEmpty(cid) || values == null)
                {
                    return;
                }

                // Created lazily here; until a combo selection happens it stays null, and
                // UrlSelect_SelectedCallBack does nothing.
                if (_ValueDic == null)
                {
                    _ValueDic = new Dictionary<string, Dictionary<long, string>>();
                }

                // Keyed by field name, not Cid; a Cid with no mapped name throws
                // KeyNotFoundException, which the catch logs, so nothing is recorded.
                _ValueDic[_Control_Name_Map[cid]] = values;

            }
            catch (Exception ex)
            {
                Logger.Error("一键投放-下拉框选项改变", ex);
            }
        }

        /// <summary>
        /// 记录名称
        /// </summary>
        /// <param name="cid"></param>
        /// <param name="reutrnData"></param>
        private void UrlSelect_SelectedCallBack(string cid, JwReturnData reutrnData)
        {
            try
            {
                if (_ValueDic == null)
                {
                    return;
                }


                // An empty dictionary makes the submit step fall back to the form value for this
                // field, since key 0 is no longer present.
                _ValueDic[_Control_Name_Map[cid]] = new Dictionary<long, string>();

            }
            catch (Exception ex)
            {
                Logger.Error("一键投放-链接改变回调事件", ex);
            }
        }


        /// <summary>
        /// Supplies the URL box's account list: each selected tree item is matched to
        /// AppConfig.AccountList by comparing Aid, converted to long, with AccId. Unmatched items
        /// are dropped and repeated AccIds give repeated entries. Returns an empty list when
        /// nothing is selected and null after an exception.
        /// </summary>
        private List<QuaveNor.Ellanix.Account.AccItem> GetAccsByMaterial()
        {
            try
            {
                List<Prilarix.ExControl.ExTreeMaterialItem> materials = MyTreeMaterial.MyTreeMaterial.GetSelectedDatas(0, true);
                if (materials == null || materials.Count == 0)
                {
                    return new List<QuaveNor.Ellanix.Account.AccItem>();
                }

                List<AccItem> list = new List<AccItem>();
                foreach (Prilarix.ExControl.ExTreeMaterialItem item in materials)
                {
                    AccItem acc = AppConfig.AccountList.Find(a => MyConvert.ToLong(a.Aid) == item.AccId);
                    if (acc != null)
                    {
                        list.Add(acc);
                    }
                }
                return list.ConvertAll<QuaveNor.Ellanix.Account.AccItem>(a => a);
            }
            catch (Exception ex)
            {
                Logger.Error("从计划树中获取账户异常", ex);
                return null;
            }

        }

        /// <summary>
        /// 获取选中的计划
        /// </summary>
        /// <returns></returns>
        private List<long> GetSelectedAccountIds()
        {
            // Returns null when the tree returns null; an empty selection gives an empty list.
            List<Prilarix.ExControl.ExTreeMaterialItem> list = MyTreeMaterial.MyTreeMaterial.GetSelectedDatas(0, true);
            if (list != null)
            {
                return list.Select(a => a.AccId).ToList();
            }
            return null;
        }


        /// <summary>
        /// Maps field name to per-account value strings; control callbacks fill it and the submit
        /// step reads its key 0 entry.
        /// </summary>
        private Dictionary<string, Dictionary<long, string>> _ValueDic;
        /// <summary>
        /// Maps Cid to field name; filled in BindModels.
        /// </summary>
        private Dictionary<string, string> _Control_Name_Map = new Dictionary<string, string>();

        #region 接口实现

        /// <summary>
        /// Holds the form values; the submit handler proceeds only from its Success state.
        /// </summary>
        public Result<Dictionary<string, object>> Result { get; private set; } = new Result<Dictionary<string, object>>();

        public Result<Dictionary<string, object>> GetValue()
        {
            try
            {
                //将ui上的值转换为键值对
                Dictionary<string, object> _Datas = new Dictionary<string, object>();
                // Only children that implement IJwCustomControl and have a non-empty Name are
                // read; the first control with an error or a null value stops the loop and fails
                // the whole result.
                foreach (var control in Grid_Content.Children)
                {
                    if (control is IJwCustomControl customControl)
                    {
                        string name = (control as UIElement).GetValue(FrameworkElement.NameProperty)?.ToString();

                        if (string.IsNullOrEmpty(name))
                        {
                            continue;
                        }
                        JwReturnData jwReturnData = customControl.GetValue();
                        if (!string.IsNullOrEmpty(jwReturnData.ErrorInfo) || jwReturnData.Value == null)
                        {
                            // For this message the row shown is the first digit character found in
                            // the control name, or '0' if the name has none.
                            if (name.Contains("行必填控件为空"))
                            {
                                char rows = '0';
                                foreach (char temp in name)
                                {
                                    if (temp >= '0' && temp <= '9')
                                    {
                                        rows = temp;
                                        break;
                                    }
                                }

                                return Result.Fail($"{rows}行必填控件为空");
                            }
                            else
                            {
                                return Result.Fail(jwReturnData.ErrorInfo);
                            }

                        }
                        _Datas[_Control_Name_Map[name]] = jwReturnData.Value;

                        // For this Cid the whole JwReturnData replaces the plain value under the
                        // same key.
                        if (name == "行组/标题分拆")
                        {
                            _Datas[_Control_Name_Map[name]] = jwReturnData;
                        }
                    }
                }



                return Result.Success(_Datas);
            }
            catch (Exception ex)
            {
                Logger.Error("获取创意一键添加模板界面数据异常", ex);
                return Result.Fail(ex.Message);
            }
        }

        /// <summary>
        /// 设置值
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(Dictionary<string, Object> data)
        {

        }

        /// <summary>
        /// Returns GetValue's outcome as the popup's filter result.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }


        #endregion
    }
}
