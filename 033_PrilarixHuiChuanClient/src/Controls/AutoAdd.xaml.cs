/*
 * A popup builds a grid of input controls for one material type from a JSON layout, collects their
 * values, and on submit calls a caller-supplied add function once for each account selected in the
 * material tree, behind a progress dialog. Each control is named by its Cid, and dicIdForTitle
 * maps that Cid to the key used in the value dictionary. URL text boxes and the image selector
 * report per-account content into dicImage, and submit prefers that content over the plain control
 * value. Submit reads Result, the same object GetValue reports success or failure through, and it
 * stops when its State is non-zero.
 */
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.ExControl;
using Prilarix.ExControl.AutoControls;
using Prilarix.ExControl.Interface;
using Prilarix.ExControl.Models;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Controls.Edit;
using Prilarix.HuiChuan.Client.Controls.Modules;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using static QuaveNor.Ellanix.Account;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// AutoAdd.xaml 的交互逻辑
    /// </summary>
    public partial class AutoAdd : UserControlPopup, IResultFilter<Dictionary<string, object>>
    {
        #region 模块内容
        /// <summary>
        /// 模块JSON
        /// </summary>
        string mAddMoudle;

        /// <summary>
        /// 是否需要加载
        /// </summary>
        bool mIsLoad = true;

        /// <summary>
        /// 类型
        /// </summary>
        ELocalMateriayType mType;

        /// <summary>
        /// 标签类型
        /// </summary>
        List<string> mLabelTypes;

        /// <summary>
        /// 添加函数
        /// </summary>
        Func<long, Dictionary<long, List<long>>, Dictionary<string, object>, Progress, bool> mAddFunc;

        /// <summary>
        /// 素材模块
        /// </summary>
        Dictionary<string, Dictionary<long, string>> dicImage;

        /// <summary>
        /// ID 对 Title
        /// </summary>
        Dictionary<string, string> dicIdForTitle = new Dictionary<string, string>();

        /// <summary>
        /// 获取选中的账户
        /// </summary>
        public Func<List<long>> GetSelectedAccount;

        /// <summary>
        /// 获取尺寸
        /// </summary>
        public Func<double, double, List<System.Windows.Size>> GetSize;

        /// <summary>
        /// 大小限制
        /// </summary>
        public int mBytes = 100;

        /// <summary>
        /// 获取选中的视频ID
        /// </summary>
        public Func<long> GetSelectdVideaID;

        /// <summary>
        /// 选中App
        /// </summary>
        public Action<Dictionary<long, ModuleAndroidIOSAppItem>> SelecteApps;

        /// <summary>
        /// 获取App
        /// </summary>
        public Func<List<long>, Dictionary<long, Dictionary<string, object>>> GetApp;

        /// <summary>
        /// aType chooses both the tree material type and the layout JSON; aAddFunc receives, for
        /// each account, the account id, that account's tree selection, the merged values and the
        /// progress dialog.
        /// </summary>
        public AutoAdd(ELocalMateriayType aType
            , Func<long, Dictionary<long, List<long>>, Dictionary<string, object>, Progress, bool> aAddFunc)
        {
            // InitializeComponent has to run first because InitMe uses MyTreeMaterial, which the
            // XAML creates.
            InitializeComponent();
            mType = aType;
            mAddFunc = aAddFunc;
            InitMe();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        void InitMe()
        {
            // The layout is built on Loaded rather than here, so the public delegates (GetSize,
            // GetSelectdVideaID, SelecteApps, GetApp) and mBytes can still be set after
            // construction, as long as that happens before the control is shown.
            Loaded += AutoAdd_Loaded;
            ClickSubmit += AutoAdd_ClickSubmit;
            //初始化模块树
            MyTreeMaterial.SetType(mType, TreeType.Plan);
        }

        /// <summary>
        /// 页面加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AutoAdd_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                // WPF raises Loaded each time the control enters the visual tree, and this flag
                // stops the grid from getting a second set of columns, rows and controls.
                if (!mIsLoad)
                    return;
                //初始化模块信息
                mAddMoudle = ControlHelper.GetSeniorControlAddModels(mType);
                // InitModule catches its own errors, so the flag below is cleared even when
                // parsing fails; if the layout lookup itself throws, the flag stays set and the
                // next Loaded tries again.
                InitModule(mAddMoudle);
                if (mIsLoad)
                    mIsLoad = false;
            }
            catch (Exception ex)
            {
                SystemLog.Error(StringTable.Get(21822), ex);
            }
        }

        #endregion

        #region 超级创建

        /// <summary>
        /// 确认事件
        /// </summary>
        /// <param name="buttonType"></param>
        /// <param name="control"></param>
        /// <returns></returns>
        private IResult AutoAdd_ClickSubmit(UserControlPopup.ButtonType buttonType, UserControlPopup control)
        {
            try
            {
                // A non-zero State means validation in GetValue failed, so the same failing Result
                // is returned and its message reaches the popup.
                if (Result.State != 0)
                    return Result;

                #region 统计

                TrackingManager.ClickAsync(ETrackCode.AutoAdd, 1003001, StringTable.Get(22284), mType.GetAttachBinderData());

                #endregion

                //获取树节点选中变更
                var treeResult = MyTreeMaterial.GetValue();
                // A failing tree result ends submit with the tree's own failure messages, and no
                // progress dialog is opened.
                if (treeResult.State != 0 || treeResult == null || treeResult.Data == null)
                {
                    return Result.Fail(treeResult.Fails);
                }

                //账号信息
                var data = treeResult.Data;
                //模块信息
                var model = Result.Data;
                // data maps each account id to a dictionary of long to list of long, and the total
                // counts every entry in those lists; for example {A: {1: [10, 11]}, B: {2: [20]}}
                // gives 3, which becomes the progress total.
                var _maxCount = 0;
                foreach (var kAll in data)
                {
                    foreach (var kPare in kAll.Value)
                    {
                        _maxCount += kPare.Value.Count;
                    }
                }
                // The account ids are taken once and used both for the add loop and for the
                // refresh after it.
                var AccountIds = data.Keys.ToList();

                var title = "超级创建 - " + mType.GetAttachBinderData();
                var _Progress = new Progress(title);
                _Progress.SetProgress(title, "超级创建 - " + mType.GetAttachBinderData() + StringTable.Get(22316), (pro) =>
                {
                    pro.ReportProgress(0, _maxCount);
                    _Progress.TotalValue = _maxCount;
                    _Progress.SetValue(0);
                    // When the dialog is cancelled at this point, the lambda returns without
                    // calling pro.Complete and without adding anything.
                    if (_Progress.IsCancel)
                        return;
                    //推广添加函数
                    Dictionary<string, object> dicNewModel = new Dictionary<string, object>();

                    #region 内容函数

                    // Every key from the validated values is copied, and a key whose dicImage
                    // entry holds content under id 0 takes that string instead; for example,
                    // model["X"] = obj with dicImage["X"] = {0: "abc"} gives "abc", while the
                    // empty dictionary left by NullChangedHuiChuanValue keeps obj.
                    foreach (var k in model.Keys)
                    {
                        dicNewModel[k] = model[k];
                        if (dicImage != null && dicImage.TryGetValue(k, out Dictionary<long, string> value) && value != null && value.TryGetValue(0, out string content))
                        {
                            dicNewModel[k] = content;
                        }
                    }
                    #endregion

                    // Accounts are processed in turn, and every call receives the same dicNewModel
                    // instance, so any change one call makes to it is seen by the next.
                    foreach (var kAll in AccountIds)
                    {
                        mAddFunc?.Invoke(kAll, data[kAll], dicNewModel, _Progress);
                    }
                    pro.Complete();
                });

                // The refresh is invoked only if a handler is attached, and it receives the
                // material type together with every account id that was submitted.
                CommandManager.DeleteManager.Refresh?.Invoke(mType, AccountIds);
                //具体模块在各自模块都实现了添加函数, 这里进行数据的弹出即可
                return Result;
            }
            catch (Exception ex)
            {
                SystemLog.Error(StringTable.Get(21886), ex);
                // The exception is logged in detail, while the popup is given a fixed failure
                // message instead of the exception text.
                return Result.Fail(StringTable.Get(21934));
            }
        }
        #endregion

        #region 加载
        /// <summary>
        /// 初始化模块
        /// </summary>
        /// <param name="AddModlue"></param>
        private void InitModule(string AddModlue)
        {
            try
            {
                //标题信息
                var allDatas = MyJson.Deserialize<List<List<JwCModel>>>(AddModlue);
                // The JSON is a list of columns, and each column lists its control descriptors
                // from top to bottom; a null result leaves the grid empty.
                if (allDatas == null)
                    return;
                // The label list is recreated here before any control is built, because the app
                // selectors append to it from inside InitContentModel.
                mLabelTypes = new List<string>();
                var max = 0;

                for (var i = 0; i < allDatas.Count; i++)
                {
                    // The first column is star-sized so it takes the remaining width, while every
                    // later column sizes to its content.
                    if (i == 0)
                    {
                        Grid_Content.ColumnDefinitions.Add(new System.Windows.Controls.ColumnDefinition() { Width = new System.Windows.GridLength(1, System.Windows.GridUnitType.Star) });
                    }
                    else
                    {
                        Grid_Content.ColumnDefinitions.Add(new System.Windows.Controls.ColumnDefinition() { Width = new System.Windows.GridLength(1, System.Windows.GridUnitType.Auto) });
                    }
                    // Rows are only added when a column is taller than any before it; for example,
                    // columns of 3, 5 and 2 descriptors add 3 rows, then 2 more, for 5 in all.
                    if (allDatas[i].Count > max)
                    {
                        for (int rowAdd = 0; rowAdd < allDatas[i].Count - max; rowAdd++)
                        {
                            Grid_Content.RowDefinitions.Add(new System.Windows.Controls.RowDefinition() { Height = new System.Windows.GridLength(1, System.Windows.GridUnitType.Auto) });
                        }
                        max = allDatas[i].Count;

                    }
                    for (var j = 0; j < allDatas[i].Count; j++)
                    {
                        var model = allDatas[i][j];
                        var modelControl = InitContentModel(model);
                        // An unsupported content type yields no control, so that cell is left
                        // empty.
                        if (modelControl == null)
                            continue;
                        Grid_Content.Children.Add(modelControl);
                        // The descriptor's index within its column becomes the row, and the
                        // column's index becomes the grid column.
                        System.Windows.Controls.Grid.SetRow(modelControl, j);
                        System.Windows.Controls.Grid.SetColumn(modelControl, i);
                        // A control whose Cid maps to no name is still placed in the grid, but it
                        // gets no dicIdForTitle entry and adds nothing to mLabelTypes.
                        var id = ControlHelper.GetName(allDatas[i][j].Cid);
                        if (string.IsNullOrEmpty(id))
                            continue;
                        dicIdForTitle[allDatas[i][j].Cid] = id;
                        mLabelTypes.Add(id);
                    }


                }
            }
            catch (Exception ex)
            {
                SystemLog.Error(StringTable.Get(21952), ex);
            }
        }

        /// <summary>
        /// 初始化内容控件
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        private System.Windows.UIElement InitContentModel(JwCModel model)
        {
            // The same new control is kept twice, once as a UIElement for the grid and once
            // through the interface that receives the title and properties.
            System.Windows.UIElement jwc = null;
            IJwCustomControl jwControl = null;
            switch (model.ContentType)
            {
                // 文本
                case EContentType.jwText:
                    {
                        var sjwc = new ExAutoEditText();
                        jwc = sjwc;
                        jwControl = sjwc;
                        break;
                    }
                // 输入框
                case EContentType.jwTextbox:
                    {
                        var sjwc = new ExAutoUrlText();
                        // The account and domain providers are attached with += so that the
                        // control can ask for the current tree selection at any time.
                        sjwc.GetDBKey += GetSelectAccount;
                        sjwc.GetDomains += DomainHelper.GetDomainByAcc;
                        jwc = sjwc;
                        // Clearing routes to NullChangedHuiChuanValue, which empties the dicImage
                        // entry; value changes route to ImageChangedHuiChuanValue, which stores
                        // the per-account content.
                        sjwc.CommonValueChanged = NullChangedHuiChuanValue;
                        sjwc.ValueChanged = ImageChangedHuiChuanValue;
                        jwControl = sjwc;
                        break;
                    }
                // 选择框
                case EContentType.jwCombox:
                    {
                        var sjwc = new ExAutoComboBox();
                        jwc = sjwc;
                        jwControl = sjwc;
                        break;
                    }
                // 标签
                case EContentType.jwLabel:
                    {
                        var sjwc = new ExAutoLabel();
                        jwc = sjwc;
                        jwControl = sjwc;
                        break;
                    }
                // 图片选择器
                case EContentType.jwImageSelector:
                    {
                        // A change on the selector resets its dicImage entry to empty, so on
                        // submit the key falls back to the selector's own value.
                        var sjwc = new ExAutoImageSelector() { ChangedAction = NullChangedHuiChuanValue };
                        sjwc.GetPlatform = () => EPlatform.Xiaolu;
                        sjwc.GetAccs = () => { return AppConfig.AccountList; };
                        sjwc.FilterImagesByAccountAndSize = ImageFilterHelper.QueryMaterial;
                        sjwc.GetVideoConvers = ImageFilterHelper.QueryVideoConvers;
                        sjwc.GetMaterialNameByPlat = ImageFilterHelper.GetMaterialNameByPlat;
                        sjwc.IsImageCanShow = ImageFilterHelper.CheckImageCanShow;
                        sjwc.SetSingleUpload(true);
                        // The owner's delegates and the byte limit are read here, during Loaded,
                        // so any assignment made after that point does not reach this selector.
                        sjwc.GetSelectedAccount = GetSelectdAccount;
                        sjwc.GetSize = GetSize;
                        sjwc.SetBytes(mBytes);
                        sjwc.GetSelectdVideaID = GetSelectdVideaID;
                        jwc = sjwc;
                        jwControl = sjwc;
                        break;
                    }
                // Android应用商店
                case EContentType.AndroidApp:
                    {
                        var sjwc = new AutoAndroidappSelectior();
                        sjwc.GetApp = GetSelectApps;
                        sjwc.mSelecteAppsAction = SelecteApps;
                        sjwc.ValueChanged = NullChangedHuiChuanValue;
                        sjwc.GetSelectedAccID = GetSelectdAccount2;
                        sjwc.GetDBKey += GetSelectAccount;
                        sjwc.GetDomains += DomainHelper.GetDomainByAcc;
                        jwc = sjwc;
                        jwControl = sjwc;
                        // dicIdForTitle is passed by ref, so the selector can add entries to the
                        // map or replace it; the entry for this Cid is written again by InitModule
                        // after this method returns.
                        sjwc.InitMaterialForTitle(ref dicIdForTitle);
                        // This relies on mLabelTypes having been created in InitModule before any
                        // control is built.
                        mLabelTypes.AddRange(sjwc.GetLables());
                        break;
                    }
                // IOS应用商店
                case EContentType.IosApp:
                    {
                        var sjwc = new AutoIosappSelectior();
                        sjwc.GetApp = GetSelectApps;
                        sjwc.mSelecteAppsAction = SelecteApps;
                        sjwc.ValueChanged = NullChangedHuiChuanValue;
                        sjwc.GetSelectedAccID = GetSelectdAccount3;
                        sjwc.GetDBKey += GetSelectAccount;
                        sjwc.GetDomains += DomainHelper.GetDomainByAcc;
                        jwc = sjwc;
                        jwControl = sjwc;
                        sjwc.InitMaterialForTitle(ref dicIdForTitle);
                        mLabelTypes.AddRange(sjwc.GetLables());
                        break;
                    }
            }
            // A null return tells InitModule to skip this descriptor.
            if (jwc == null || jwControl == null)
            {
                return null;
            }

            // Name is set to the Cid, and GetValue uses it to find each control's key in
            // dicIdForTitle.
            jwc.SetValue(System.Windows.FrameworkElement.NameProperty, model.Cid);
            jwControl.SetTitle(model.Title);
            jwControl.SetProperty(model.ContentPropertys);
            return jwc;
        }

        /// <summary>
        /// 获取选中的App
        /// </summary>
        /// <returns></returns>
        private Dictionary<long, Dictionary<string, object>> GetSelectApps()
        {
            // Returns null when nothing is selected in the tree or when the owner has not set
            // GetApp.
            var Selection = MyTreeMaterial.MyTreeMaterial.GetSelectedDatas(0, true);
            if (Selection == null || Selection.Count == 0)
                return null;
            return GetApp?.Invoke(Selection.Select(item => item.AccId).ToList());
        }

        /// <summary>
        /// 内容变更
        /// </summary>
        /// <param name="mLabel"></param>
        /// <param name="dictValue"></param>
        private void ImageChangedHuiChuanValue(string mLabel, Dictionary<long, string> dictValue)
        {
            try
            {
                // The content is stored under the id mapped from the label, and dicImage is
                // created on first use; a label missing from dicIdForTitle throws, and that
                // exception is caught and logged below.
                if (string.IsNullOrEmpty(mLabel) || dictValue == null)
                    return;
                if (dicImage == null)
                    dicImage = new Dictionary<string, Dictionary<long, string>>();
                dicImage[dicIdForTitle[mLabel]] = dictValue;
            }
            catch (Exception ex)
            {
                SystemLog.Error(StringTable.Get(21978), ex);
            }
        }

        /// <summary>
        /// 内容置空
        /// </summary>
        /// <param name="mLabel"></param>
        /// <param name="jwReturnData"></param>
        private void NullChangedHuiChuanValue(string mLabel, JwReturnData jwReturnData)
        {
            try
            {
                // Until something has been stored through ImageChangedHuiChuanValue there is
                // nothing to clear, so this call records nothing.
                if (dicImage == null)
                    return;
                // Storing an empty dictionary, rather than removing the key, makes submit use the
                // control's own value for this key.
                dicImage[dicIdForTitle[mLabel]] = new Dictionary<long, string>();
            }
            catch (Exception ex)
            {
                SystemLog.Error(StringTable.Get(22006), ex);
            }
        }

        /// <summary>
        /// 获取选中的账户ID
        /// </summary>
        /// <returns></returns>
        private List<AccItem> GetSelectAccount()
        {
            try
            {
                // An empty selection gives an empty list, tree ids missing from
                // AppConfig.AccountList are skipped, and an exception gives null.
                var treeValue = MyTreeMaterial.MyTreeMaterial.GetSelectedDatas(0, true);
                if (treeValue == null || treeValue.Count == 0)
                    return new List<AccItem>();
                var accItems = new List<AccItem>();
                foreach (var item in treeValue)
                {
                    if (AppConfig.AccountList.Find(a => a.Aid == item.AccId) is AccItem it)
                        accItems.Add(it);
                }

                return accItems;
            }
            catch (Exception ex)
            {
                SystemLog.Error(StringTable.Get(22034), ex);
                return null;
            }
        }
        #endregion

        #region IReult


        /// <summary>
        /// 结果
        /// </summary>
        public Result<Dictionary<string, object>> Result { get; private set; } = new Result<Dictionary<string, object>>();

        /// <summary>
        /// 获取模块的值
        /// </summary>
        public Result<Dictionary<string, object>> GetValue()
        {
            try
            {
                Dictionary<string, object> dicModel = new Dictionary<string, object>();
                // Children are visited in the order they were added, column by column from top to
                // bottom, and elements that do not implement the interface or have no name are
                // skipped.
                for (int i = 0; i < Grid_Content.Children.Count; i++)
                {
                    if (!(Grid_Content.Children[i] is IJwCustomControl modelControl))
                        continue;
                    var name = Grid_Content.Children[i].GetValue(System.Windows.FrameworkElement.NameProperty)?.ToString();
                    if (string.IsNullOrEmpty(name))
                        continue;
                    var model = modelControl.GetValue();
                    // The first control with an error or a null value stops collection, and the
                    // whole result becomes that failure.
                    if (!string.IsNullOrEmpty(model.ErrorInfo) || model.Value == null)
                    {
                        // For names that contain this table string, the message is formatted with
                        // the first digit found in the name, or '0' when the name has none; for
                        // example, a name of "xx2y3" gives '2'.
                        if (name.Contains(StringTable.Get(22326)))
                        {
                            var numStr = '0';
                            foreach (var a in name)
                            {
                                if (a >= '0' && a <= '9')
                                {
                                    numStr = a;
                                    break;
                                }
                            }
                            return Result.Fail(string.Format(StringTable.Get(22340), numStr));
                        }
                        return Result.Fail(model.ErrorInfo);
                    }
                    // Values are keyed by the mapped id rather than by the Cid, and for the one
                    // control named by this table string the whole return object is stored in
                    // place of its Value.
                    dicModel[dicIdForTitle[name]] = model.Value;
                    if (name == StringTable.Get(22362))
                        dicModel[dicIdForTitle[name]] = model;
                }

                return Result.Success(dicModel);
            }
            catch (Exception ex)
            {
                SystemLog.Error(StringTable.Get(22122), ex);
                return Result.Fail(ex.Message);
            }
        }

        /// <summary>
        /// 设置模块
        /// </summary>
        public void SetValue(Dictionary<string, object> data)
        {

        }

        /// <summary>
        /// 结果过滤器
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            // The popup filter is simply the collected values, so validation failures surface
            // through Result before submit.
            return GetValue();
        }
        #endregion

        /// <summary>
        /// Lists the ids of the selected tree entries for the image selector; a missing selection
        /// list gives null, and an empty selection gives an empty list.
        /// </summary>
        private List<long> GetSelectdAccount()
        {
            var Selection = MyTreeMaterial.MyTreeMaterial.GetSelectedDatas(0, true);
            if (Selection != null)
                return Selection.Select(item => item.AccId).ToList();
            return null;
        }



        /// <summary>
        /// Uses the same lookup as GetSelectdAccount, here for the Android app selector.
        /// </summary>
        private List<long> GetSelectdAccount2()
        {
            var Selection = MyTreeMaterial.MyTreeMaterial.GetSelectedDatas(0, true);
            if (Selection != null)
                return Selection.Select(item => item.AccId).ToList();
            return null;
        }

        /// <summary>
        /// Uses the same lookup again, here for the iOS app selector.
        /// </summary>
        private List<long> GetSelectdAccount3()
        {
            var Selection = MyTreeMaterial.MyTreeMaterial.GetSelectedDatas(0, true);
            if (Selection != null)
                return Selection.Select(item => item.AccId).ToList();
            return null;
        }
    }
}
