/*
 * Lets the user pick a conversion package and its targets in a popup, and returns the choice as a
 * list of KeyValueItem results. Init loads the package names for one customer and subject type
 * into the name dropdown. Picking a name fills the target dropdown and shows or hides the
 * deep-conversion options, using JSON integer lists held in each item's Tag. GetValue reads either
 * the dropdowns or, in the line-by-line mode, one comma-separated line per group; it looks each
 * package up in the OCPC table and wraps it in a ConvertItemModel. SetValue pushes earlier results
 * back into the controls, and Init and Num must run before GetValue because the customer id picks
 * the database and the group count drives the line check.
 */
using Prilarix.Baidu.Feed.Bll;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Baidufeed;
using QuaveNor.Feed.Baidu;
using QuaveNor;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// ModuleConvertNew.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleConvertNew : UserControlPopup, IResultFilter<List<KeyValueItem>>
    {
        /// <summary>
        /// Customer id set by Init; GetConvertNames and both GetValue lookups depend on it, and the
        /// lookups pass it to DBKeyHelper.GetTableIndex to pick the database.
        /// </summary>
        private long _cusId;
        /// <summary>
        /// Set from the convTypes argument of Init. The deep toggle handler hides the deep bid box
        /// when it is 4, shows it when it is 1, and leaves it untouched for any other value.
        /// </summary>
        private int _groupLevel = 1;
        /// <summary>
        /// 分组数量
        /// </summary>
        private int _groupNum;
        /// <summary>
        /// The same instance is exposed through Result and is the one Fail and Success are called
        /// on in GetValue.
        /// </summary>
        private Result<List<KeyValueItem>> _result;
        /// <summary>
        /// 下拉框中的第一个选择出的组名
        /// </summary>
        private string _targetGroupName;
        /// <summary>
        /// 转化目标 
        /// </summary>
        private List<JwComboBoxItem> _transItem;
        /// <summary>
        /// 转化名称集合
        /// </summary>
        private List<JwComboBoxItem> _transName;
        /// <summary>
        /// Subject type from Init, cast to ESubjectType in GetConvertNames.
        /// </summary>
        private int _type;

        #region Constructor .ctor

        /// <summary>
        /// The lists and the result holder are created before InitializeComponent, and the handlers
        /// are attached only after it, so none of them run for events raised while the XAML loads.
        /// </summary>
        public ModuleConvertNew()
        {
            _transName = new List<JwComboBoxItem>();
            this._transItem = new List<JwComboBoxItem>();
            this._result = new Result<List<KeyValueItem>>();
            this.InitializeComponent();

            this.JwComboBox_ConvertName.SelectionChanged += JwComboBox_ConvertName_OnSelectionChanged;

            this.JwGroupBox_OptimizeDeepTrans.Selected += JwGroupBox_OptimizeDeepTrans_Selected;
            this.JwGroupBox_EditType.SelectionChanged += JwGroupBox_OptimizeDeepTab_SelectionChanged;
        }

        /// <summary>
        /// Switches between the two edit modes: key 1 shows the multi-line text box and its hint,
        /// any other key shows the name and target groups. GetValue later tells the modes apart by
        /// the text box visibility.
        /// </summary>
        private void JwGroupBox_OptimizeDeepTab_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (this.JwGroupBox_EditType.GetSelectedKey().ToInt(0) == 1)
            {
                this.JwLabel_CoverItem.Visibility = Visibility.Visible;
                // Example: with _groupNum 3 the hint asks for 3 lines; the count is read when the
                // tab changes, so Num must run before that for the hint to match.
                this.JwLabel_CoverItem.Content = "逐行填写覆盖为以下内容，每行" + this._groupNum + "行";
                this.JwGroupBox_CoverName.Visibility = Visibility.Collapsed;
                this.JwGroupBox_CoverTar.Visibility = Visibility.Collapsed;
                this.JwTextBox_Cover.Visibility = Visibility.Visible;
            }
            else
            {
                this.JwLabel_CoverItem.Visibility = Visibility.Collapsed;
                this.JwGroupBox_CoverName.Visibility = Visibility.Visible;
                this.JwGroupBox_CoverTar.Visibility = Visibility.Visible;
                this.JwTextBox_Cover.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Handles the deep-optimisation toggle: key "0" hides the deep panel, and any other key
        /// shows it and fills the deep target dropdown.
        /// </summary>
        private void JwGroupBox_OptimizeDeepTrans_Selected(KeyValueItem obj)
        {
            try
            {
                if (obj.EqualsKey("0"))
                {
                    this.Panel_DeepOcpc.Visibility = Visibility.Collapsed;
                }
                else
                {
                    if (this._groupLevel == 4)
                    {
                        this.JwGroupBox_DeepBid.Visibility = Visibility.Collapsed;
                    }

                    if (this._groupLevel == 1)
                    {
                        this.JwGroupBox_DeepBid.Visibility = Visibility.Visible;
                    }

                    this.Panel_DeepOcpc.Visibility = Visibility.Visible;
                    // Reads the deep type JSON from the Tag of the first selected name; with no
                    // name selected the index fails and the exception is only logged below.
                    var value = this.JwComboBox_ConvertName.GetSelectedItems()[0].Tag as KeyValueItem;
                    var deepTransTypes = value.Value;
                    var datas = new List<JwComboBoxItem>();
                    // Value holds a JSON integer list such as "[1,2]"; each code becomes an item
                    // whose text is its TransType description, and codes with an empty description
                    // are left out.
                    foreach (var item in MyJson.Deserialize<List<int>>(deepTransTypes))
                    {
                        var jwComboBoxItem = new JwComboBoxItem();
                        jwComboBoxItem.Content = BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.TransType, item);
                        jwComboBoxItem.Key = item.ToString();
                        if (!string.IsNullOrEmpty(jwComboBoxItem.Content.ToString()))
                        {
                            datas.Add(jwComboBoxItem);
                        }
                    }

                    this.JwComboBox_DeepTarget.SetDataSource(datas);
                }
            }
            catch (Exception ex)
            {
                LogHelper.logHelper.Error("优化深度转化配置 出错", ex);
            }
        }

        /// <summary>
        /// Reacts to a new name. It stores the key, resets the deep toggle to "0", shows the toggle
        /// only if the name has deep types, and rebuilds the target dropdown from the name's
        /// TransTypes list.
        /// </summary>
        private void JwComboBox_ConvertName_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                var value = this.JwComboBox_ConvertName.GetSelectedItems();
                if (value == null || value.Count == 0)
                {
                    return;
                }

                var item = value[0];
                if (item == null || item.Tag == null)
                {
                    return;
                }

                // Returning here keeps the targets and deep setting when the same name is selected
                // again, including right after SetValue has stored the key before selecting it.
                if (item.Key.Equals(this._targetGroupName))
                {
                    return;
                }

                this._targetGroupName = item.Key;
                this._transItem.Clear();
                // Resetting to "0" means a newly chosen name always starts with deep optimisation
                // off.
                this.JwGroupBox_OptimizeDeepTrans.SetSelectedByKey("0");
                var obj1 = item.Tag as KeyValueItem;
                var deepTransTypes = obj1.Value;
                // A null or empty list hides both the toggle and the deep panel, so GetValue will
                // not read deep settings for this name.
                var types = MyJson.Deserialize<List<int>>(deepTransTypes);
                if (types == null || types.Count == 0)
                {
                    this.JwGroupBox_OptimizeDeepTrans.Visibility = Visibility.Collapsed;
                    this.Panel_DeepOcpc.Visibility = Visibility.Collapsed;
                }
                else
                {
                    this.JwGroupBox_OptimizeDeepTrans.Visibility = Visibility.Visible;
                }

                var tran = MyJson.Deserialize<List<int>>(obj1.Key);
                if (tran == null || tran.Count == 0)
                {
                    // With no target codes the dropdown is bound to the just-cleared list, leaving
                    // it empty.
                    this.JwComboBox_ConvertTarget.SetDataSource(this._transItem);
                    return;
                }

                // Each target code is stored as its string key, with a KeyValueItem tag holding
                // the same string as both key and value.
                foreach (var data in tran)
                {
                    var item1 = new JwComboBoxItem();
                    item1.Tag = new KeyValueItem() { Key = data.ToString(), Value = data.ToString() };
                    item1.Value = BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.Trans, data);
                    item1.Key = data.ToString();
                    if (!string.IsNullOrEmpty(item1.Content.ToString()))
                    {
                        this._transItem.Add(item1);
                    }
                }

                this.JwComboBox_ConvertTarget.SetDataSource(this._transItem);
            }
            catch (Exception ex)
            {
                LogHelper.logHelper.Error("转化设置中的选择分组名称触发的函数 出错", ex);
            }
        }

        /// <summary>
        /// 要次操作的账户
        /// </summary>
        internal void Init(long cusId, int _type, int convTypes = 1)
        {
            // Stores the customer, subject type and level, then loads the names; any failure is
            // logged and leaves the dropdown as it was.
            try
            {
                this._groupLevel = convTypes;
                this._cusId = cusId;
                this._type = _type;
                // The same list is kept in _transName and bound as ItemsSource, so SetValue
                // searches exactly what the dropdown shows.
                this.JwComboBox_ConvertName.ItemsSource = this._transName =
                    GetConvertNames()?.Select(a => new JwComboBoxItem(a)).ToList();
            }
            catch (Exception ex)
            {
                LogHelper.logHelper.Error("转化设置加载转化名称 出错", ex);
            }
        }

        /// <summary>
        /// Hands the popup result to the caller by building it from the controls at this moment.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public Result<List<KeyValueItem>> Result
        {
            get => _result;
            private set => _result = value;
        }

        #endregion

        /// <summary>
        /// 获取数据
        /// </summary>
        public Result<List<KeyValueItem>> GetValue()
        {
            // In dropdown mode one package is read, and in line-by-line mode one package per text
            // line. The first failing check returns a failed result, so no partial list is
            // returned.
            var selectinfos = this.JwComboBox_ConvertName.GetSelectedValues();
            var filterlines = this.JwTextBox_Cover.GetLinesText(true);
            // Fails when there is no name list, or when no name is selected and no line is typed.
            if (selectinfos == null || (selectinfos.Count == 0 && filterlines.Count == 0) || filterlines == null)
            {
                return this.Result.Fail("请正确设置转化名称和转化类型");
            }

            List<KeyValueItem> result = new List<KeyValueItem>();
            var selectedType = new KeyValueItem();
            // A collapsed text box means the dropdown mode is active.
            if (this.JwTextBox_Cover.Visibility == Visibility.Collapsed)
            {
                var where = new WhereBuilder();
                where.And(BaiduFeed.GroupOcpcPackage.TransName == selectinfos[0]);
                var cmd = BaiduFeed.GroupOcpcPackage.Select(BaiduFeed.GroupOcpcPackage.AppTransId, BaiduFeed.GroupOcpcPackage.TransFrom,
                    BaiduFeed.GroupOcpcPackage.DeepTransTypes, BaiduFeed.GroupOcpcPackage.TransName);
                cmd.WhereBuilder = where;
                // The package is looked up by name in the customer's OCPC table; a name can match
                // several rows, hence the AppTransId filter below.
                var dbReader = cmd.ExecuteDataReader(dbIndex: DBKeyHelper.GetTableIndex(Prilarix.Data.TableType.百度OCPC, _cusId));
                // The row whose AppTransId matches the selected key is used. A default row with null
                // Data means no package matched.
                var device = dbReader?.Read()?.FirstOrDefault(r => r[BaiduFeed.GroupOcpcPackage.AppTransId].ToString() == this.JwComboBox_ConvertName.GetSelectedKey()) ?? default;
                if (device.Data == null)
                {
                    return this.Result.Fail("获取转化信息失败，请重试");
                }
                // A name without a chosen target is rejected before any model is built.
                if (string.IsNullOrEmpty(this.JwComboBox_ConvertTarget.GetSelectedKey()))
                {
                    return this.Result.Fail("转化目标填写不正确");
                }

                var convertTarget = this.JwComboBox_ConvertTarget.GetSelectedKey<int>();
                var obj = new ConvertItemModel()
                {
                    AppTransID = (long?)device[BaiduFeed.GroupOcpcPackage.AppTransId],
                    TransType = convertTarget,
                    TransForm = (int)device[BaiduFeed.GroupOcpcPackage.TransFrom]
                };
                if (JwGroupBox_OptimizeDeepTrans.Visibility == Visibility.Visible)
                {
                    var deepTransOptimizeType = (string)this.JwGroupBox_OptimizeDeepTrans.GetSelectedKey();
                    if (deepTransOptimizeType.Equals("1"))
                    {
                        obj.optimizeDeepTrans = true;
                        obj.deepTransType = JwComboBox_DeepTarget.GetSelectedKey().ToInt(0);
                        obj.deepOcpcBid = this.JwTextBoxNumberDecimal_DeepBid.Text.ToDouble(0);
                    }
                }
                // Key is the package's AppTransId, Tag is the model, and Value is the package name
                // followed by an opening bracket and the target description.
                selectedType.Key = device[BaiduFeed.GroupOcpcPackage.AppTransId].ToString();
                selectedType.Tag = obj;
                selectedType.Value = device[BaiduFeed.GroupOcpcPackage.TransName].ToString() + "(" +
                                     BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.Trans, convertTarget);
                result.Add(selectedType);
            }
            else
            {
                // Example: with _groupNum 3, exactly three lines are needed; two or four lines
                // fail with the same hint text.
                if (filterlines.Count != _groupNum)
                {
                    return this.Result.Fail("逐行填写覆盖为以下内容，每行" + this._groupNum + "行");
                }
                foreach (var item in filterlines)
                {
                    var where = new WhereBuilder();
                    selectedType = new KeyValueItem();
                    // Each line is split on commas into name, target code, then optionally "true",
                    // deep type and bid, for example "NameA,3,true,5,1.5".
                    var readyModify = item.Split(',');
                    where.And(BaiduFeed.GroupOcpcPackage.TransName == readyModify[0]);
                    var cmd = BaiduFeed.GroupOcpcPackage.Select(BaiduFeed.GroupOcpcPackage.AppTransId, BaiduFeed.GroupOcpcPackage.TransFrom,
                        BaiduFeed.GroupOcpcPackage.DeepTransTypes, BaiduFeed.GroupOcpcPackage.TransName);
                    cmd.WhereBuilder = where;
                    var dbReader =
                        cmd.ExecuteDataReader(dbIndex: DBKeyHelper.GetTableIndex(Prilarix.Data.TableType.百度OCPC, _cusId));
                    // Unlike the dropdown mode, the first row with this name is taken without
                    // checking AppTransId.
                    var device = dbReader?.Read()?.FirstOrDefault() ?? default;
                    if (device.Data == null)
                    {
                        return this.Result.Fail("获取转化信息失败，请重试");
                    }
                    if (readyModify.Length < 2 || string.IsNullOrEmpty(readyModify[1]))
                    {
                        return this.Result.Fail("转化目标填写不正确");
                    }
                    // For "NameA,3" this is 3; text that is not a number goes through ToInt(0).
                    var temp = readyModify[1].ToInt(0);

                    var obj = new ConvertItemModel()
                    {
                        AppTransID = (long?)device[BaiduFeed.GroupOcpcPackage.AppTransId],
                        TransType = temp,
                        TransForm = (int)device[BaiduFeed.GroupOcpcPackage.TransFrom]
                    };
                    // Only the exact lowercase text "true" turns on deep optimisation. When it
                    // does, fields 3 and 4 must be given and are read as the deep type and the bid.
                    if (readyModify.Length > 2 && readyModify[2] == "true")
                    {
                        if (readyModify.Length < 5)
                        {
                            return this.Result.Fail("转化目标填写不正确");
                        }
                        obj.optimizeDeepTrans = true;
                        obj.deepTransType = readyModify[3].ToInt(0);
                        obj.deepOcpcBid = readyModify[4].ToDouble(0);
                    }

                    selectedType.Key = device[BaiduFeed.GroupOcpcPackage.AppTransId].ToString();
                    selectedType.Tag = obj;
                    selectedType.Value = device[BaiduFeed.GroupOcpcPackage.TransName] + "(" +
                                         BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.Trans,temp);
                    result.Add(selectedType);
                }
            }

            return this.Result.Success(result);
        }

        /// <summary>
        /// Restores saved results into the controls. Each entry overwrites the same controls, so
        /// the last entry processed is what stays shown.
        /// </summary>
        public void SetValue(List<KeyValueItem> datas)
        {
            foreach (KeyValueItem data in datas)
            {
                // A null or empty entry ends the whole loop, not just that entry. So do an unknown
                // key, a tag that is not a ConvertItemModel, or a name without deep types.
                if (data == null || string.IsNullOrEmpty(data.Key))
                {
                    return;
                }
                // The key is stored before selecting, so if selecting raises SelectionChanged, the
                // handler sees the same key and does not reset what is restored here.
                this._targetGroupName = data.Key;
                this._transItem.Clear();
                JwComboBox_ConvertName.SetSelectedByKey(data.Key.ToString());
                // Finds the loaded name with this key to get the TransTypes and DeepTransTypes
                // JSON from its Tag.
                var value1 = this._transName.Find((JwComboBoxItem a) => a.Key.ToString().Equals(data.Key.ToString()));
                if (value1 == null)
                {
                    return;
                }
                var info = value1.Tag as KeyValueItem;
                var obj1 = data.Tag as ConvertItemModel;
                if (obj1 == null)
                {
                    return;
                }

                var transType = info.Key;
                var tran = MyJson.Deserialize<List<int>>(transType);
                if (tran != null && tran.Count > 0)
                {
                    foreach (var data1 in tran)
                    {
                        var item1 = new JwComboBoxItem();
                        item1.Tag = new KeyValueItem() { Key = data1.ToString(), Value = data1.ToString() };
                        item1.Value = BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.Trans, data1);
                        item1.Key = data1.ToString();
                        if (!string.IsNullOrEmpty(item1.Content.ToString()))
                        {
                            this._transItem.Add(item1);
                        }
                    }
                    this.JwComboBox_ConvertTarget.SetDataSource(this._transItem);
                    // The saved target is selected only after the rebuilt list has been bound.
                    this.JwComboBox_ConvertTarget.SetSelectedByKey(obj1.TransType.ToString());
                }

                var deepTransTypes = info.Value;
                var deepTransTypestemp = MyJson.Deserialize<List<int>>(deepTransTypes);
                if (deepTransTypestemp == null || deepTransTypestemp.Count == 0)
                {
                    this.JwGroupBox_OptimizeDeepTrans.Visibility = Visibility.Collapsed;
                    this.Panel_DeepOcpc.Visibility = Visibility.Collapsed;
                    return;
                }
                else
                {
                    this.JwGroupBox_OptimizeDeepTrans.Visibility = Visibility.Visible;
                    // Set to "0" first, then to "1" only when the saved model had deep
                    // optimisation on.
                    this.JwGroupBox_OptimizeDeepTrans.SetSelectedByKey("0");
                    if (obj1.optimizeDeepTrans)
                    {
                        this.Panel_DeepOcpc.Visibility = Visibility.Visible;
                        this.JwGroupBox_OptimizeDeepTrans.SetSelectedByKey("1");
                        // The bid is shown with two decimals, so 1.5 becomes "1.50".
                        this.JwTextBoxNumberDecimal_DeepBid.Text = obj1.deepOcpcBid.ToString("0.00");
                        if (obj1.deepTransType != null)
                            this.JwComboBox_DeepTarget.SetSelectedByKey(obj1.deepTransType.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// 获取APIOCPC转化名称
        /// </summary>
        private List<KeyValueItem> GetConvertNames()
        {
            // Turns each OCPC package row into a KeyValueItem: AppTransId as Key, TransName as
            // Value, and a Tag KeyValueItem holding the TransTypes and DeepTransTypes JSON. A null
            // reader gives an empty list.
            Prilarix.Data.V3.DataReader dserGroup = Bll.BGroup.GetConvDataSource(_cusId, (SDKV3.Feed.Baidu.Enum.ESubjectType)_type);
            List<KeyValueItem> trans = new List<KeyValueItem>();
            if (dserGroup == null) return trans;
            foreach (var item2 in dserGroup.Read())
            {
                var kv = new KeyValueItem();
                kv.Key = item2[BaiduFeed.GroupOcpcPackage.AppTransId].ToString();
                kv.Value = item2[BaiduFeed.GroupOcpcPackage.TransName].ToString();
                kv.Tag = new KeyValueItem()
                {
                    Key = item2[BaiduFeed.GroupOcpcPackage.TransTypes].ToString(),
                    Value = item2[BaiduFeed.GroupOcpcPackage.DeepTransTypes].ToString()
                };
                trans.Add(kv);
            }
            return trans;
        }

        /// <summary>
        /// Sets the group count used by the line-by-line mode; call it before switching tabs and
        /// before GetValue.
        /// </summary>
        public void Num(int _num)
        {
            _groupNum = _num;
        }
    }
}
