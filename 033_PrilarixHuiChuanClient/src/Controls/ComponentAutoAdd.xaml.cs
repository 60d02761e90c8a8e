/*
 * Builds an input form at runtime from a JSON layout for one material type, then submits the
 * form's values once for each account chosen in a tree. On the first Loaded event the layout is
 * read as columns of control descriptors. Each descriptor becomes a concrete control placed in
 * Grid_Content, and its control id is mapped to a data key. Control callbacks keep a shared map of
 * per-account override values, and the account tree decides which accounts are targeted. GetValue,
 * reached through ResultFilter, collects the values by data key; the submit handler then calls
 * AddFunc for each account inside a progress dialog, applying that account's overrides first.
 */
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.ExControl;
using Prilarix.ExControl.AutoControls;
using Prilarix.ExControl.Controls.ExSelector;
using Prilarix.ExControl.Interface;
using Prilarix.ExControl.Models;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Controls.CommandManager;
using Prilarix.HuiChuan.Client.Controls.Edit;
using Prilarix.HuiChuan.Client.Controls.Modules;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using static QuaveNor.Ellanix.Account;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using EResultState = Prilarix.HuiChuan.Client.Controls.ResultState;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// ComponentAutoAdd.xaml 的交互逻辑
    /// </summary>
    public partial class ComponentAutoAdd : UserControlPopup, IResultFilter<Dictionary<string, object>>
    {
        /// <summary>
        /// JSON layout text returned by ControlHelper for MaterialType; it is kept after the form
        /// is built.
        /// </summary>
        string _JsonMaterialItem;
        /// <summary>
        /// Guard that lets ComponentAutoAdd_Loaded build the form only once. WPF raises Loaded
        /// again whenever the control is re-attached, and rebuilding would add duplicate columns
        /// and children to Grid_Content.
        /// </summary>
        bool IsLoaded = true;
        ELocalMateriayType MaterialType;
        /// <summary>
        /// Data key names gathered while the form is built, including the extra keys reported by
        /// the app selector controls.
        /// </summary>
        List<string> KeyList;
        /// <summary>
        /// Called once per account on submit with the account id, that account's tree data, the
        /// field values for that account and the selected tree type key; it returns true on
        /// success.
        /// </summary>
        Func<long, Dictionary<long, List<long>>, Dictionary<string, object>, int, bool> AddFunc;
        /// <summary>
        /// Per-account overrides: data key name, then account id, then the value that replaces the
        /// shared form value for that account. Created lazily by Control_ValueChanged.
        /// </summary>
        Dictionary<string, Dictionary<long, string>> _AccountDBKeyName;
        /// <summary>
        /// Maps a control id (Cid, also used as the control's Name) to its data key name. App
        /// selectors receive it by ref.
        /// </summary>
        Dictionary<string, string> JwCDataKeyName = new Dictionary<string, string>();
        public Func<List<long>> GetSelectedAccount;
        public Func<double, double, List<Size>> GetSize;
        /// <summary>
        /// Passed to the image selector through SetBytes when that control is created; set it
        /// before the form loads.
        /// </summary>
        public int mBytes = 100;
        public Func<long> GetSelectdVideaID;
        public Action<Dictionary<long, ModuleAndroidIOSAppItem>> SetSelecteApps;
        public Func<List<long>, Dictionary<long, Dictionary<string, object>>> GetApp;
        public Action<string> JwButtonClick;
        /// <summary>
        /// 投放客户端选择广告类型根据配置信息动态生成页面控件
        /// </summary>
        /// <param name="aType"></param>
        public ComponentAutoAdd(ELocalMateriayType aType, Func<long, Dictionary<long, List<long>>, Dictionary<string, object>, int, bool> aAddFunc)
        {
            InitializeComponent();
            MaterialType = aType;
            AddFunc = aAddFunc;
            // Init runs after MaterialType is assigned because it configures the tree with that
            // type.
            Init();
        }

        /// <summary>
        /// Loaded事件不要订阅过多，需要在一个事件中进行判断执行
        /// </summary>
        private void Init()
        {
            // Only one Loaded handler is attached; the once-only check lives inside it.
            Loaded += ComponentAutoAdd_Loaded;
            ClickSubmit += ComponentAutoAdd_ClickSubmit;
            JwGroupBox_ComponentAdd.Selected += JwGroupBox_ComponentAdd_Selected;
            MyTreeMaterial.MyTreeMaterial.SelectedChanged += MyTreeMaterial_SelectedChanged;
            // The tree starts in account mode until the group box selection changes it.
            MyTreeMaterial.SetComponentType(MaterialType, TreeType.Account);
        }

        private void JwGroupBox_ComponentAdd_Selected(KeyValueItem a)
        {
            try
            {
                // The selected key of the group box is read as an int and cast straight to
                // TreeType, so the keys must match TreeType values.
                var tType = JwGroupBox_ComponentAdd.GetSelectedKey<int>();
                MyTreeMaterial.SetComponentType(MaterialType, (TreeType)tType);
            }
            catch (Exception ex)
            {
                AppConfig.Loger.Error("下拉框选择改变异常", ex);
            }
        }

        private void ComponentAutoAdd_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Returns at once on every Loaded after the first successful or failed build
                // attempt that reached the end.
                if (!IsLoaded) { return; }
                _JsonMaterialItem = ControlHelper.GetSeniorControlAddModels(MaterialType);
                AddJwControl(_JsonMaterialItem);
                // Cleared only after AddJwControl returns, so an exception from
                // GetSeniorControlAddModels leaves the flag set and the next Loaded tries again.
                if (IsLoaded) { IsLoaded = false; }
            }
            catch (Exception ex)
            {
                AppConfig.Loger.Error("控件加载异常", ex);
            }
        }

        /// <summary>
        /// 投放
        /// </summary>
        /// <returns></returns>
        private IResult ComponentAutoAdd_ClickSubmit(UserControlPopup.ButtonType arg1, UserControlPopup arg2)
        {
            try
            {
                // Result holds the last outcome of collecting the form; a failed collection is
                // returned as is so its message is shown.
                if (Result.State != EResultState.Success)
                {
                    return Result;/* 根据数据结果提示 */
                }
                var aTreeResult = MyTreeMaterial.GetValue();
                if (aTreeResult.State != EResultState.Success || aTreeResult == null || aTreeResult.Data == null)
                {
                    return Result.Fail(aTreeResult.Fails);
                }
                // The selected tree type key is read once here and passed to every AddFunc call.
                var _Index = JwGroupBox_ComponentAdd.GetSelectedKey<int>();
                var _Datas = aTreeResult.Data;
                Dictionary<string, object> _Model = Result.Data;
                // One progress item per account id in the tree data. Each item runs the add
                // function and reports Success only when AddFunc returned true; a null AddFunc
                // counts as Fail.
                var aItemsResult = TaskListProgressHepler.OpenProgress(_Datas.Keys.ToList(), item =>
                {
                    return new Progress
                    {
                        StartRunFunction = (p, parent) =>
                        {
                            // A fresh dictionary per account, so one account's overrides never
                            // leak into another's. Example: form value "Region"="all" with
                            // overrides {"Region": {1001: "limited"}} gives account 1001 "limited"
                            // and all other accounts "all".
                            var _Data = new Dictionary<string, object>();
                            foreach (var _Key in _Model.Keys)
                            {
                                _Data[_Key] = _Model[_Key];
                                if (_AccountDBKeyName != null && _AccountDBKeyName.TryGetValue(_Key, out var aLimitItemName) && aLimitItemName != null)
                                {
                                    // An account with no entry in the override map keeps the
                                    // shared form value.
                                    if (aLimitItemName.TryGetValue(item, out var aLimitItemName2))//有限制
                                    {
                                        _Data[_Key] = aLimitItemName2;
                                    }
                                }
                            }
                            var aIsSuccess = AddFunc?.Invoke(item, _Datas[item], _Data, _Index);
                            return (aIsSuccess == true) ? ProgressState.Success : ProgressState.Fail;
                        }
                    };
                }, (MaterialType).GetAttachBinderData() + "投放中...");
                // The refresh and tracking calls run after the progress dialog whatever the
                // per-account outcome was.
                DeleteManager.Refresh?.Invoke(MaterialType, _Datas.Keys.ToList());
                TrackingManager.ClickAsync(ETrackCode.Code10, 1003001, "要素自动化投放完成", MaterialType.GetAttachBinderData());
                // The collected Result is returned unless the progress run as a whole reports
                // Fail.
                return (aItemsResult.State != EResultState.Fail) ? Result : aItemsResult;
            }
            catch (Exception ex)
            {
                AppConfig.Loger.Error("点击提交异常", ex);
                return Result.Fail("操作失败");
            }
        }
        /// <summary>
        /// 动态添加控件
        /// </summary>
        /// <param name="jsonText"></param>
        private void AddJwControl(string jsonText)
        {
            try
            {
                // The outer list is columns and each inner list is the controls stacked in that
                // column from the top row down.
                var batch = MyJson.Deserialize<List<List<JwCModel>>>(jsonText);/*反序列化json对象，以进行操作*/
                if (batch == null) { return; }/*判断列表是否为null，以防止出现意外情况导致报错*/
                KeyList = new List<string>();
                var maxCount = 0;
                // Example: columns holding 2, 3 and 1 controls get widths Star, Auto, Auto, and 2,
                // then 1, then 0 row definitions are added, giving 3 rows in total.
                for (int i = 0; i < batch.Count; i++)/*遍历列表(合并单元格的列表)*/
                {
                    if (i == 0)/*如果是第0列则添加star列宽*/
                    {
                        Grid_Content.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
                    }
                    else
                    {
                        Grid_Content.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
                    }
                    // Rows only grow, so the grid ends up with as many rows as the tallest column.
                    if (batch[i].Count > maxCount)/*如果该列的数量大于之前存储的列中的数量*/
                    {
                        for (int b = 0; b < (batch[i].Count - maxCount); b++)/*根据列表数量和之前最大数量的差值添加行控件*/
                        {
                            Grid_Content.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Auto) });
                        }
                        maxCount = batch[i].Count;/*替换最大行数*/
                    }
                    for (int j = 0; j < batch[i].Count; j++)/*遍历行列表*/
                    {
                        var resultControl = AddControl(batch[i][j]);/*根据行信息添加行控件*/
                        // Content types without a case in AddControl produce null and leave an
                        // empty cell.
                        if (resultControl == null) { continue; }/*如果返回值为null则跳过*/
                        Grid_Content.Children.Add(resultControl);/*添加控件*/
                        Grid.SetRow(resultControl, j);/*设置行*/
                        Grid.SetColumn(resultControl, i);/*设置列*/
                        // Only controls with a known data key get an entry in JwCDataKeyName;
                        // GetValue looks up every named child there, so a control without a key
                        // makes GetValue fail.
                        var keyName = ControlHelper.GetName(batch[i][j].Cid);/*根据控件标识获取数据键名*/
                        if (!string.IsNullOrEmpty(keyName))
                        {
                            JwCDataKeyName[batch[i][j].Cid] = keyName;
                            KeyList.Add(keyName);
                        }
                    }
                }
            }
            catch (Exception ex)
            {

                AppConfig.Loger.Error("添加投放控件异常", ex);
            }
        }

        /// <summary>
        /// 根据类型动态加载控件
        /// </summary>
        /// <param name="item"></param>
        UIElement AddControl(JwCModel item)
        {
            UIElement element = null;
            // Every case must set both element and customControl, or the control is dropped by the
            // null check at the end.
            IJwCustomControl customControl = null;/*自定义接口，用于获取控件的属性值和格式化*/
            switch (item.ContentType)
            {
                case EContentType.文本框:
                    {
                        var control = new ExAutoEditText();
                        {
                            element = control;
                            customControl = control;
                        }
                        break;
                    }
                case EContentType.域名框:
                    {
                        var control = new ExAutoUrlText();
                        // The URL control asks for the selected accounts through GetControlAccount
                        // and for domains through DomainHelper.
                        control.GetDBKey += GetControlAccount;
                        control.GetDomains += DomainHelper.GetDomainByAcc;

                        {
                            element = control;
                            // CommonValueChanged clears this key's per-account overrides, and
                            // ValueChanged stores new ones; both are routed through JwCDataKeyName
                            // using the control id.
                            control.CommonValueChanged = Control_CommonValueChanged;
                            control.ValueChanged = Control_ValueChanged;

                            customControl = control;
                        }
                        break;
                    }
                case EContentType.选择框:
                    {
                        ExAutoComboBox control = new ExAutoComboBox();
                        {
                            element = control;
                            customControl = control;
                        }
                        break;
                    }
                case EContentType.提示框:
                    {
                        var control = new ExAutoLabel();
                        {
                            element = control;
                            customControl = control;
                        }
                        break;
                    }
                case EContentType.图片素材:
                    {

                        var control = new ExAutoImageSelector()
                        {
                            ChangedAction = Control_CommonValueChanged,
                        };
                        // The image selector is fixed to one platform and to the global account
                        // list.
                        control.GetPlatform = () => { return EPlatform.抖音; };
                        control.GetAccs = () => { return AppConfig.AccountList; };
                        control.FilterImagesByAccountAndSize = ImageFilterHelper.FilterImagesByAccountAndSize;
                        control.GetVideoConvers = ImageFilterHelper.GetVideoConvers;
                        control.GetMaterialNameByPlat = ImageFilterHelper.GetMaterialNameByPlat;
                        control.IsImageCanShow = ImageFilterHelper.IsImageCanShow;
                        // The selected account ids are read from the tree each time they are
                        // requested, so they follow later changes to the tree.
                        control.GetSelectedAccount = () => { return MyTreeMaterial.MyTreeMaterial.GetSelectedDatas()?.Select(a => a.AccId).ToList(); };
                        control.GetSize = GetSize;
                        control.SetBytes(mBytes);
                        control.GetSelectdVideaID = GetSelectdVideaID;
                        {
                            element = control;
                            customControl = control;
                        }
                        break;
                    }
                case EContentType.应用包名:
                    {
                        var control = new AutoAndroidappSelectior();
                        control.GetApp = GetSelectedApp;
                        control.mSelecteAppsAction = SetSelecteApps;
                        control.ValueChanged = Control_CommonValueChanged;
                        control.GetSelectedAccID = () => { return MyTreeMaterial.MyTreeMaterial.GetSelectedDatas()?.Select(a => a.AccId).ToList(); };
                        control.GetDBKey += GetControlAccount;
                        control.GetDomains += DomainHelper.GetDomainByAcc;
                        element = control;
                        customControl = control;
                        // The app selectors receive the id-to-key map by ref and contribute their
                        // own keys to KeyList.
                        control.SetJwCDataKeyName(ref JwCDataKeyName);
                        KeyList.AddRange(control.GetAppKeys());
                        break;
                    }
                case EContentType.IOS应用包名:
                    {
                        var control = new AutoIosappSelectior();
                        control.GetApp = GetSelectedApp;
                        control.mSelecteAppsAction = SetSelecteApps;
                        control.ValueChanged = Control_CommonValueChanged;
                        control.GetSelectedAccID = () => { return MyTreeMaterial.MyTreeMaterial.GetSelectedDatas()?.Select(a => a.AccId).ToList(); };
                        control.GetDBKey += GetControlAccount;
                        control.GetDomains += DomainHelper.GetDomainByAcc;
                        element = control;
                        customControl = control;
                        control.SetJwCDataKeyName(ref JwCDataKeyName);
                        KeyList.AddRange(control.GetIosAppKeys());
                        break;
                    }

                case EContentType.按钮:
                    {
                        var control = new ExAutoButton()
                        {
                            ClickEvent = JwButtonClick,
                        };
                        {
                            element = control;
                            customControl = control;
                        }
                        break;
                    }
            }
            // Both references point at the same control when set; null means the content type had
            // no matching case.
            if (element == null || customControl == null) { return null; }
            // The control id becomes the element Name; GetValue later uses this Name to find the
            // data key.
            element.SetValue(FrameworkElement.NameProperty, item.Cid);
            customControl.SetTitle(item.Title);/*设置标题*/
            customControl.SetProperty(item.ContentPropertys);/*设置属性*/
            return element;
        }

        private Dictionary<long, Dictionary<string, object>> GetSelectedApp()
        {
            var selectedDatas = MyTreeMaterial.MyTreeMaterial.GetSelectedDatas();
            // With no accounts selected the app lookup is skipped and null is returned.
            if (selectedDatas == null || selectedDatas.Count == 0) { return null; }
            return GetApp?.Invoke(selectedDatas.Select(a => a.AccId).ToList());
        }

        private void MyTreeMaterial_SelectedChanged()
        {
            // Takes a new snapshot of the tree result on every selection change.
            MaterialTreeData = MyTreeMaterial.GetValue();
        }

        /// <summary>
        /// 描述用户作[选择应用地域]时是否地域屏蔽(限制)
        /// </summary>
        /// <param name="aDBKey"></param>
        /// <param name="aName"></param>
        private void Control_ValueChanged(string aDBKey, Dictionary<long, string> aName)
        {
            try
            {
                // Ignored when there is no key or no per-account values.
                if (string.IsNullOrEmpty(aDBKey) || aName == null) { return; }
                if (_AccountDBKeyName == null)
                {
                    _AccountDBKeyName = new Dictionary<string, Dictionary<long, string>>();
                }
                // aDBKey is a control id, translated to its data key; an unknown id throws
                // KeyNotFoundException, which is logged, and nothing is stored.
                _AccountDBKeyName[JwCDataKeyName[aDBKey]] = aName;
            }
            catch (Exception ex)
            {
                AppConfig.Loger.Error("控件限制属性值异常", ex);
            }
        }
        /// <summary>
        /// 描述用户作[作用账户发生变化]时是否地域屏蔽(限制)
        /// </summary>
        /// <param name="aDBKey"></param>
        /// <param name="aName"></param>
        private void Control_CommonValueChanged(string aDBKey, JwReturnData aName)
        {
            try
            {
                // Nothing to clear until some control has stored overrides.
                if (_AccountDBKeyName == null)
                {
                    return;
                }
                // Replaces the overrides with an empty map, so after a common value change every
                // account uses the shared form value for this key.
                _AccountDBKeyName[JwCDataKeyName[aDBKey]] = new Dictionary<long, string>();
            }
            catch (Exception ex)
            {
                AppConfig.Loger.Error("要素组件值发生变化", ex);
            }
        }

        private List<AccItem> GetControlAccount()
        {
            try
            {
                var selectedDatas = MyTreeMaterial.MyTreeMaterial.GetSelectedDatas();
                // No selection gives an empty list; only an exception gives null.
                if (selectedDatas == null || selectedDatas.Count == 0) { return new List<AccItem>(); }
                var list = new List<AccItem>();
                foreach (var item in selectedDatas)
                {
                    // Tree entries whose account id is not in AppConfig.AccountList are skipped.
                    var _Data = AppConfig.AccountList.Find(a => a.Aid == item.AccId);
                    if (_Data != null)
                    {
                        list.Add(_Data);
                    }
                }
                return list;
            }
            catch (Exception ex)
            {
                AppConfig.Loger.Error("加载账户异常", ex);
            }
            return null;
        }
        private Result<Dictionary<long, Dictionary<long, List<long>>>> MaterialTreeData { get; set; }
        public Result<Dictionary<string, object>> Result { get; private set; } = new Result<Dictionary<string, object>>();
        /// <summary>
        /// 获取控件值
        /// </summary>
        /// <returns></returns>
        public Result<Dictionary<string, object>> GetValue()
        {
            try
            {
                // Values are gathered in child order; a later child with the same data key
                // overwrites an earlier one.
                var data = new Dictionary<string, object>();
                for (int i = 0; i < Grid_Content.Children.Count; i++)
                {
                    // Children that are not IJwCustomControl, or that have no Name, are skipped.
                    if (Grid_Content.Children[i] is IJwCustomControl customControl)
                    {
                        var name = Grid_Content.Children[i].GetValue(FrameworkElement.NameProperty)?.ToString();
                        if (!string.IsNullOrEmpty(name))
                        {
                            var _Data = customControl.GetValue();
                            // The first control reporting an error stops collection and its
                            // message becomes the failure.
                            if (!string.IsNullOrEmpty(_Data.ErrorInfo)) { return Result.Fail(_Data.ErrorInfo); }
                            data[JwCDataKeyName[name]] = _Data.Value;
                            // For the control named AppsControl the whole returned object is
                            // stored instead of only its Value.
                            if (name == "AppsControl")
                            {
                                data[JwCDataKeyName[name]] = _Data;
                            }
                        }
                    }
                }
                // The success result carries the dictionary that the submit handler copies for
                // each account.
                return Result.Success(data);
            }
            catch (Exception ex)
            {
                AppConfig.Loger.Error("获取投放数据异常", ex);
                return Result.Fail(ex.Message);
            }
        }

        /// <summary>
        /// 可以为选中的要素类型控件赋值
        /// </summary>
        /// <param name="data">给投放组件赋值的值</param>
        public void SetValue(Dictionary<string, object> data)
        {
        }

        public override IResult ResultFilter()
        {
            // Form validation and collection happen through GetValue; the popup's submit handler
            // then checks Result.
            return GetValue();
        }
    }
}
