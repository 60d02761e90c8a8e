/*
 * Lets the user pick one of an account's conversions, a conversion target and, optionally,
 * deep-conversion optimisation with its own target and bid, and turns those picks into a
 * KeyValueItem that carries a ConvertItemModel. SetContent loads the account's conversions into
 * the name combo. Each item is keyed by its id and tagged with two JSON int lists: target codes in
 * the tag's Key and deep codes in its Value. Choosing a name rebuilds the target combo from the
 * first list and shows the deep-optimisation group only when the second list is non-empty;
 * choosing "True" in that group fills the deep target combo. GetValue reads the chosen
 * conversion's row back from the database to build the result, and SetValue restores a stored
 * result into the controls. SetContent should run first, because GetValue uses the account id it
 * stores and SetValue searches the list it loads.
 */
using Prilarix.Baidu.Feed.Client.Controls;
using Prilarix.Baidu.Feed.Bll;
using Prilarix.Baidu.Feed.Client;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3.Baidufeed;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using QuaveNor.Feed.Baidu;
using Prilarix.SDKV3.Feed.Baidu;
using Prilarix.SDKV3.Feed.Baidu.Enum;
using BaiduFeedEnum = QuaveNor.BaiduFeedEnum;
using BaiduFeedEnumManager = QuaveNor.BaiduFeedEnumManager;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    using static Prilarix.Data.V3.BaiduFeed;
    /// <summary>
    /// 转化模块
    /// </summary>
    public partial class ModuleConvert : UserControlPopup, IResultFilter<KeyValueItem>
    {
        /// <summary>
        /// Set by SetContent and used by GetValue to pick the database to query; it stays 0 until
        /// SetContent runs.
        /// </summary>
        long _accountId;

        /// <summary>
        /// 投放类型
        /// </summary>
        public int _campaignType = 1;

        /// <summary>
        /// One combo item per conversion row of the current account, filled by SetContent and
        /// searched by SetValue to recover a conversion's target and deep code lists.
        /// </summary>
        List<JwComboBoxItem> _convTypeList = new List<JwComboBoxItem>();

        /// <summary>
        /// Target items for the currently chosen conversion. The selection handler and SetValue
        /// both clear and rebuild it, so it only holds codes of the last conversion handled.
        /// </summary>
        List<JwComboBoxItem> _convConvList = new List<JwComboBoxItem>();

        /// <summary>
        /// Columns GetValue reads for the chosen conversion: id and source go into the model, and
        /// the name goes into the display text.
        /// </summary>
        private static SqlColumn[] _fields_1 = new SqlColumn[] {
                GroupOcpcPackage.AppTransId,
                GroupOcpcPackage.TransFrom,
                GroupOcpcPackage.DeepTransTypes,
                GroupOcpcPackage.TransName
            };
        private static SqlColumn[] _fields_2 = new SqlColumn[] {
                GroupOcpcPackage.AppTransId,
                GroupOcpcPackage.TransName,
                GroupOcpcPackage.DeepTransTypes,
                GroupOcpcPackage.TransTypes
            };

        /// <summary>
        /// 初始化类
        /// </summary>
        public ModuleConvert()
        {
            // The handlers are attached after InitializeComponent because the combo and group box
            // only exist once the XAML is loaded.
            InitializeComponent();
            this.JwComboBox_ConvertName.SelectionChanged += JwComboBox_ConvertName_SelectionChanged;
            this.JwGroupBox_OptimizeDeepTrans.Selected += JwGroupBox_OptimizeDeepTrans_Selected;
        }

        /// <summary>
        /// Runs when the deep-optimisation choice changes, with the chosen option's key being
        /// "True" or "False", the same keys GetValue checks.
        /// </summary>
        private void JwGroupBox_OptimizeDeepTrans_Selected(KeyValueItem a)
        {
            try
            {
                // Turning deep optimisation off only hides the panel. The deep target and bid keep
                // their contents, but GetValue ignores them unless "True" is selected.
                if (a.EqualsKey("False"))
                {
                    this.Panel_DeepOcpc.Visibility = System.Windows.Visibility.Collapsed;
                }
                else
                {
                    if (_campaignType == 4)
                    {
                        //盲盒表单中没有设置出价控件
                        this.JwGroupBox_DeepBid.Visibility = System.Windows.Visibility.Collapsed;
                    }
                    else
                    {
                        this.JwGroupBox_DeepBid.Visibility = System.Windows.Visibility.Visible;
                    }
                    // The panel is shown before the deep target list is filled, and the list is
                    // rebuilt on every "True" selection, so it always matches the conversion
                    // chosen at that moment.
                    this.Panel_DeepOcpc.Visibility = System.Windows.Visibility.Visible;
                    //选择优化目标
                    var value = this.JwComboBox_ConvertName.GetSelectedItems()[0].Tag as KeyValueItem;
                    // For example, a Value of "[1,2]" gives the codes 1 and 2, and each becomes an
                    // item keyed "1" or "2" and labelled with its DeepTransType description.
                    var list = MyJson.Deserialize<List<int>>(value.Value);

                    List<JwComboBoxItem> deepList = new List<JwComboBoxItem>();
                    foreach (var item in list)
                    {
                        JwComboBoxItem comboBoxItem = new JwComboBoxItem();
                        comboBoxItem.Content = BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.DeepTransType, item);
                        comboBoxItem.Key = item.ToString();
                        // A code with no description yields empty content and is left out of the
                        // list.
                        if (!string.IsNullOrEmpty(comboBoxItem.Content.ToString()))
                        {
                            deepList.Add(comboBoxItem);
                        }
                    }
                    JwComboBox_DeepTarget.SetDataSource(deepList);
                }
            }
            catch (Exception ex)
            {
                Log.Error("选择深度优化时间", ex);
            }
        }

        /// <summary>
        /// Key of the conversion last handled. Selecting the same key again skips the rebuild, and
        /// SetValue sets it in advance so its own selection of that key is not rebuilt here as
        /// well.
        /// </summary>
        private string selectedValueKey = null;
        /// <summary>
        /// Rebuilds the target list and the deep-optimisation visibility whenever a different
        /// conversion name is chosen.
        /// </summary>
        private void JwComboBox_ConvertName_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            try
            {
                var items = JwComboBox_ConvertName.GetSelectedItems();
                // Nothing selected, or an item without a tag, leaves the target combo and the deep
                // controls as they were.
                if (items == null || items.Count == 0)
                {
                    return;
                }
                var item = items[0];
                if (item == null || item.Tag == null)
                {
                    return;
                }


                //相同直接返回
                if (item.Key.Equals(selectedValueKey))
                {
                    return;
                }
                //设置当前
                selectedValueKey = item.Key; 

                //查找所有转化路径和数组类型
                _convConvList.Clear();
                // Each new conversion starts with deep optimisation set to "False", so a deep
                // target chosen for the previous conversion is not carried over.
                JwGroupBox_OptimizeDeepTrans.SetSelectedByKey("False");
                var value = item.Tag as KeyValueItem;
                // The tag's Value holds the deep codes. An empty list, such as "[]", means the
                // conversion offers no deep optimisation, so the group and its panel are hidden.
                var intArry = MyJson.Deserialize<List<int>>(value.Value);

                ////是否启用深度转化出价
                if (intArry == null || intArry.Count == 0)
                {
                    this.JwGroupBox_OptimizeDeepTrans.Visibility = System.Windows.Visibility.Collapsed;
                    this.Panel_DeepOcpc.Visibility = System.Windows.Visibility.Collapsed;
                }
                else
                {
                    this.JwGroupBox_OptimizeDeepTrans.Visibility = System.Windows.Visibility.Visible;
                }

                // With no target codes the target combo is given the empty _convConvList, so no
                // target from a previous conversion stays selected.
                var convertTypeArray = MyJson.Deserialize<List<int>>(value.Key);
                if (convertTypeArray == null || convertTypeArray.Count == 0)
                {
                    JwComboBox_ConvertTarget.SetDataSource(_convConvList);
                    return;
                }
                // For example, a Key of "[3,10]" yields target items keyed "3" and "10", each with
                // its TransType description as Value. Items whose Content is empty are skipped.
                foreach (var itemConvert in convertTypeArray)
                {
                    var Data = new JwComboBoxItem();
                    Data.Tag = new KeyValueItem
                    {
                        Key = itemConvert.ToString(),
                        Value = itemConvert.ToString()
                    };
                    Data.Value = BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.TransType, itemConvert);
                    Data.Key = itemConvert.ToString();
                    if (!string.IsNullOrEmpty(Data.Content.ToString()))
                    {
                        _convConvList.Add(Data);
                    }
                }

                JwComboBox_ConvertTarget.SetDataSource(_convConvList);
            }
            catch (Exception ex)
            {
                Log.Error("选择转化对象", ex);
            }
        }

        /// <summary>
        /// Loads the account's conversions into the name combo and records the account id for
        /// GetValue. subjectType is passed through to the data source.
        /// </summary>
        internal void SetContent(long accountId, ESubjectType subjectType)
        {
            try
            {
                _accountId = accountId;

                //涉及赤兔通的问题，现象是不同账户的数据源一样
                _convTypeList.Clear();

                //根据SAAS用户转化𠱁失效，无转化数据
                var dataReader = BGroup.GetConvDataSource(accountId, subjectType);
                // No data source means the account has no usable conversions; the name combo is
                // given the empty list.
                if (dataReader == null)
                {
                    _convConvList.Clear();
                    JwComboBox_ConvertName.SetDataSource(_convTypeList);
                    return;
                }
                // Each row becomes one item: the id is the key, the name is the value, and the tag
                // holds the target code JSON as Key and the deep code JSON as Value.
                foreach (var item in dataReader.Read())
                {
                    var Data = new JwComboBoxItem();
                    Data.Tag = new KeyValueItem
                    {
                        Key = item[GroupOcpcPackage.TransTypes].ToString(),
                        Value = item[GroupOcpcPackage.DeepTransTypes].ToString()
                    };
                    Data.Value = item[GroupOcpcPackage.TransName].ToString();
                    Data.Key = item[GroupOcpcPackage.AppTransId].ToString();
                    _convTypeList.Add(Data);
                }

                JwComboBox_ConvertName.SetDataSource(_convTypeList);
            }
            catch (Exception ex)
            {
                Log.Error("中心三模块数据初始化", ex);
            }
        }

        /// <summary>
        /// The popup's result hook simply runs the same validation and building as GetValue.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        /// <summary>
        /// 转化结果
        /// </summary>
        public Result<KeyValueItem> Result { get; private set; } = new Result<KeyValueItem>();

        /// <summary>
        /// 获取数据
        /// </summary>
        /// <returns></returns>
        public Result<KeyValueItem> GetValue()
        {
            // Validation stops at the first missing choice, checking the conversion name first and
            // then the conversion target, and returns a failed result with a message.
            var appTranNames = JwComboBox_ConvertName.GetSelectedValues();
            if (appTranNames == null || appTranNames.Count == 0)
            {
                return Result.Fail("请选择转化名称");
            }

            //获取转化类型
            var command = GroupOcpcPackage._.Select(_fields_1);
            // The lookup is by conversion name, so several rows can come back. The id match on the
            // next lines picks the row belonging to the selected item.
            command.WhereBuilder = GroupOcpcPackage.TransName == appTranNames[0];
            // The database index is derived from _accountId, so GetValue reads from the account
            // that SetContent loaded.
            var dataReader = command.ExecuteDataReader(DBKeyHelper.GetTableIndex(9, _accountId));

            // Rows are looked up by conversion name and the one whose id matches the selected key
            // supplies the id and source; a missing row or an empty read falls
            // through to the default item and fails here.
            var selectedAppTransKey = JwComboBox_ConvertName.GetSelectedKey();
            var dataReaderItem = dataReader?.Read()?.FirstOrDefault(r => r[GroupOcpcPackage.AppTransId].ToString() == selectedAppTransKey) ?? default(DataReaderItem);
            if (dataReaderItem.Data == null)
            {
                return Result.Fail("获取数据失败");
            }

            //转化目标
            if (string.IsNullOrEmpty(this.JwComboBox_ConvertTarget.GetSelectedKey()))
            {
                return Result.Fail("请选择转化目标");
            }
            // The target key was built from an int code, so it converts back to the TransType
            // stored in the model.
            var conversionTarget = JwComboBox_ConvertTarget.GetSelectedKey<int>();


            ConvertItemModel model = new ConvertItemModel
            {
                AppTransID = dataReaderItem[GroupOcpcPackage.AppTransId],
                TransType = conversionTarget,
                TransForm = dataReaderItem[GroupOcpcPackage.TransFrom]
            };
            // The deep fields are filled only when the group is visible and set to "True".
            // Otherwise the model keeps its defaults: optimisation false, bid 0.4 and no deep
            // target.
            if (this.JwGroupBox_OptimizeDeepTrans.Visibility == System.Windows.Visibility.Visible)
            {
                if (this.JwGroupBox_OptimizeDeepTrans.GetSelectedKey().Equals("True"))
                {
                    model.optimizeDeepTrans = true;
                    // Both values are converted with 0 as the second argument, so an empty deep
                    // target or bid text becomes 0 rather than failing.
                    model.deepTransType = MyConvert.ToInt(JwComboBox_DeepTarget.GetSelectedKey(),0);
                    model.deepOcpcBid = MyConvert.ToDouble(JwTextBoxNumberDecimal_DeepBid.Text, 0);
                }
            }

            var itemModel = new KeyValueItem();
            itemModel.Key = dataReaderItem[GroupOcpcPackage.AppTransId].ToString();
            itemModel.Tag = model;
            // The display text joins the conversion name and the target's description with a
            // slash, for example "Name/description".
            itemModel.Value = string.Format("{0}/{1}", dataReaderItem[GroupOcpcPackage.TransName], BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.TransType, conversionTarget));

            return Result.Success(itemModel);
        }

        /// <summary>
        /// 设置转化模块值
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(KeyValueItem data)
        {
            if (data == null || string.IsNullOrEmpty(data.Key))
            {
                return;
            }
            //设置当前转化方式
            selectedValueKey = data.Key;

            // The target list is cleared here and rebuilt below, because the selection handler may
            // skip the rebuild once selectedValueKey already matches.
            _convConvList.Clear();

            //选择转化方式
            JwComboBox_ConvertName.SetSelectedByKey(data.Key.ToString());
            var valueItem = _convTypeList.Find(a => a.Key.ToString().Equals(data.Key.ToString()));
            if (valueItem == null)
            {
                return;
            }
            //获取可选转化对象
            var value = valueItem.Tag as KeyValueItem;
            var model = data.Tag as ConvertItemModel;
            if (model == null)
            {
                return;
            }
            var convertTypeArray = MyJson.Deserialize<List<int>>(value.Key);
            if (convertTypeArray != null && convertTypeArray.Count > 0)
            {
                foreach (var item in convertTypeArray)
                {
                    var comboboxItem = new JwComboBoxItem();
                    comboboxItem.Tag = new KeyValueItem
                    {
                        Key = item.ToString(),
                        Value = item.ToString()
                    };
                    comboboxItem.Value = BaiduFeedEnumManager.GetDescByCode(BaiduFeedEnum.TransType, item);
                    comboboxItem.Key = item.ToString();
                    if (!string.IsNullOrEmpty(comboboxItem.Content.ToString()))
                    {
                        _convConvList.Add(comboboxItem);
                    }
                }
                //设置转化目标
                JwComboBox_ConvertTarget.SetDataSource(_convConvList);
                // The stored TransType becomes the key, matching the keys built from the code list
                // above.
                JwComboBox_ConvertTarget.SetSelectedByKey(model.TransType.ToString());
            }


            var deepConvertTypeArray = MyJson.Deserialize<List<int>>(value.Value);

            if (deepConvertTypeArray == null || deepConvertTypeArray.Count == 0)
            {
                this.JwGroupBox_OptimizeDeepTrans.Visibility = System.Windows.Visibility.Collapsed;
                this.Panel_DeepOcpc.Visibility = System.Windows.Visibility.Collapsed;
                return;
            }
            this.JwGroupBox_OptimizeDeepTrans.Visibility = System.Windows.Visibility.Visible;
            // The group is reset to "False" before switching to "True". If SetSelectedByKey raises
            // Selected, the handler then fills the deep target combo from the selected conversion
            // before the stored deep target is selected below.
            JwGroupBox_OptimizeDeepTrans.SetSelectedByKey("False");

            //如果启用了深度优化出价
            if (model.optimizeDeepTrans)
            {
                if (_campaignType == 1)
                {
                    //盲盒/互动/全民任务 表单中没有设置出价控件
                    this.Panel_DeepOcpc.Visibility = System.Windows.Visibility.Visible;
                }
                JwGroupBox_OptimizeDeepTrans.SetSelectedByKey("True");
                // The bid is shown with two decimals, so the default 0.4 appears as "0.40".
                JwTextBoxNumberDecimal_DeepBid.Text = model.deepOcpcBid.ToString("F2");
                // The deep target is selected only when one was stored; a null deep target leaves
                // the combo's selection alone.
                if (model.deepTransType != null)
                {
                    JwComboBox_DeepTarget.SetSelectedByKey(model.deepTransType.ToString());
                }
            }
        }

        /// <summary>
        /// 设置投放类型
        /// </summary>
        /// <param name="campaignType"></param>
        public void SetCampaignType(int campaignType)
        {
            _campaignType = campaignType;
        }
    }

    /// <summary>
    /// Result payload built by GetValue and read back by SetValue: conversion id, source from the
    /// TransFrom column, target code, and the deep-optimisation flag, bid and target.
    /// </summary>
    public class ConvertItemModel
    {
        public long? AppTransID { get; set; } = null;
        public int TransForm { get; set; }
        public int TransType { get; set; }
        /// <summary>
        /// 启用深度优化转化出价
        /// </summary>
        public bool optimizeDeepTrans { get; set; } = false;
        /// <summary>
        /// 深度优化出价
        /// </summary>
        public double deepOcpcBid { get; set; } = 0.4;//转化出价
        /// <summary>
        /// 深度优化转化目标
        /// </summary>
        public int? deepTransType { get; set; } = null;
        
    }

}
