/*
 * Builds the lists of rule-group names to create for each account in a batch-create popup, in one
 * of two modes chosen by a tab control. In the template mode (tab key "0"), one name template is
 * expanded into tbn_Number names for every account passed to SetValue. In the custom mode,
 * PlanNameCustom supplies the names typed for each account. SetValue must run first: it fills
 * Datas for the template mode and AccountDic for the custom mode. The number box and the tab
 * switch both resize the popup, using Count and Type as shared state.
 */
using QuaveNor.Feed.Lanmenia;
using System;
using System.Collections.Generic;
using System.Windows;
using Prilarix.Control;
using Prilarix.Common;
using Prilarix.HuiChuan.Common;
using System.Text;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// BatchAddGroup.xaml 的交互逻辑
    /// </summary>
    public partial class BatchAddGroup : UserControlPopup, IResultFilter<List<BatchAddRuleGroupItem>>
    {
        /// <summary>
        /// Last value read from tbn_Number, cast to int; it sets the popup height in custom mode
        /// and is passed to PlanNameCustom.UpdateCount.
        /// </summary>
        int Count { get; set; } = 1;
        /// <summary>
        /// 批量创建类型 1:动态规则 0:自定义规则
        /// </summary>
        int Type { get; set; } = 1;
        /// <summary>
        /// 推广目的
        /// </summary>
        public EObjectiveType ObjectiveType { get; set; } = EObjectiveType.X1;
        /// <summary>
        /// Accounts from the last SetValue call, held by reference; the template mode creates one
        /// result item per entry, so an empty list yields an empty successful result.
        /// </summary>
        List<BatchAddRuleGroupItem> Datas { get; set; } = new List<BatchAddRuleGroupItem>();

        public Result<List<BatchAddRuleGroupItem>> Result { get; private set; } = new Result<List<BatchAddRuleGroupItem>>();

        /// <summary>
        /// Account id to account name, filled by SetValue; the custom mode reads it with the
        /// indexer, so an id from PlanNameCustom that SetValue never supplied throws
        /// KeyNotFoundException.
        /// </summary>
        Dictionary<long,string> AccountDic { get; set; } = new Dictionary<long, string>();

        public BatchAddGroup()
        {
            InitializeComponent();
            // Handlers are attached after InitializeComponent because the named controls exist
            // only once it has run.
            tbn_Number.ValueChanged += TbValue_TextChanged;
            JwGroupBox_NameType.Selected += JwGroupBox_NameType_Selected;
        }

        public override IResult ResultFilter()
        {
            // The popup's result is whatever GetValue returns, including its failure messages.
            return GetValue();
        }

        /// <summary>
        /// 获取值
        /// </summary>
        /// <returns></returns>
        public Result<List<BatchAddRuleGroupItem>> GetValue()
        {
            var num = tbn_Number.Value;
            var theMarketingDestination = ObjectiveType.ToDesc();
            var result = new List<BatchAddRuleGroupItem>();
            // Key "0" is the template tab; every other key falls to the custom-name branch.
            if (string.Equals(JwGroupBox_NameType.GetSelectedKey().ToString(), "0"))
            {
                var text = PlanNameDynamic.GetText();
                if (string.IsNullOrEmpty(text))
                {
                    return Result.Fail("规则名称不能为空");
                }
                // The marketing, date and time placeholders are replaced once, before the loops,
                // so all names share the same timestamp; only %number differs per name.
                text = text.Replace("%营销目的", theMarketingDestination);
                text = text.Replace("%日期", DateTime.Now.ToString("yyyy-MM-dd"));
                text = text.Replace("%时间", DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss"));

                foreach (var data in Datas)
                {
                    var item = new BatchAddRuleGroupItem()
                    {
                        AccountId = data.AccountId,
                        AccountName = data.AccountName,
                    };
                    item.GroupNames = new List<string>();
                    // With a template "计划%number" and a count of 3, each account gets "计划1", "计划2"
                    // and "计划3"; a template without %number gives the same name num times, and no
                    // duplicate check runs in this branch.
                    for (int i = 0; i < num; i++)
                    {
                        var nowText = text.Replace("%number", (i + 1).ToString());
                        nowText = StringHelper.ReplaceSpecialChar(nowText);
                        // The 50-byte limit counts bytes in the system default encoding after
                        // special characters are replaced, so multi-byte characters use up the
                        // limit faster than ASCII.
                        var byteLength = Encoding.Default.GetByteCount(nowText);
                        if (byteLength > 50)
                        {
                            // Any single name that is too long fails the whole batch; items built
                            // so far are discarded.
                            return Result.Fail($"创建计划失败:规则名称过长:{nowText}");
                        }
                        item.GroupNames.Add(nowText);
                    }
                    result.Add(item);
                }
            }
            else
            {
                // PlanNameCustom returns the names keyed by account id as a string, converted with
                // ToLong below.
                var dic = PlanNameCustom.GetText();
                Dictionary<long, Dictionary<string, bool>> repetitionDic = new Dictionary<long, Dictionary<string, bool>>();
                foreach (var item in dic)
                {
                    long key = item.Key.ToLong();
                    var dataItem = new BatchAddRuleGroupItem()
                    {
                        AccountId = key,
                        AccountName = AccountDic[key],
                    };
                    dataItem.GroupNames = new List<string>();
                    // A fresh set per account, so the same name may appear under different
                    // accounts but not twice under one.
                    repetitionDic[key] = new Dictionary<string, bool>();
                    foreach (var groupName in item.Value)
                    {
                        // The duplicate check runs before the empty check and compares the names
                        // as typed, before ReplaceSpecialChar.
                        if (repetitionDic[key].ContainsKey(groupName))
                        {
                            return Result.Fail($"名称：{groupName}重复");
                        }
                        repetitionDic[key][groupName] = true;
                        if (string.IsNullOrEmpty(groupName))
                        {
                            return Result.Fail($"规则名称不能为空");
                        }
                        var target = StringHelper.ReplaceSpecialChar(groupName);
                        var byteLength = Encoding.Default.GetByteCount(target);
                        if (byteLength > 50)
                        {
                            return Result.Fail($"创建计划失败:规则名称过长:{target}");
                        }
                        dataItem.GroupNames.Add(target);
                    }
                    result.Add(dataItem);
                }
            }
            // The confirm click is tracked only when every name has passed validation.
            Prilarix.HuiChuan.Common.TrackingManager.ClickAsync(Prilarix.HuiChuan.Common.ETrackCode.ClickClosed, 2003001, "batchAddGroup_confirm", "");
            return Result.Success(result);
        }

        public void SetValue(List<BatchAddRuleGroupItem> datas)
        {
            // The same account list feeds both modes: Datas for the template expansion, and the
            // key/value items and AccountDic for the custom editor.
            List<KeyValueItem> items = new List<KeyValueItem>();
            foreach (var data in datas)
            {
                items.Add(new KeyValueItem() { Key = data.AccountId.ToString(), Value = data.AccountName });
                AccountDic[data.AccountId] = data.AccountName;
            }
            Datas = datas;
            PlanNameCustom.UpdateItems(items);
        }

        /// <summary>
        /// 自动计划命名配置切换tab
        /// </summary>
        private void JwGroupBox_NameType_Selected(KeyValueItem item)
        {
            if (string.Equals(item.Key.ToString(), "0"))
            {
                // The template tab sets Type to 1 and always uses a fixed height of 150.
                Type = 1;
                this.Height = 150;
                PlanNameDynamic.Visibility = Visibility.Visible;
                PlanNameCustom.Visibility = Visibility.Collapsed;
            }
            else
            {
                // On entering custom mode, the count is read again so the height matches the rows
                // already requested.
                Count = (int)tbn_Number.Value;
                Type = 0;
                if (Count == 1)
                {
                    this.Height = 150;
                }
                else if (Count == 2)
                {
                    this.Height = 180;
                }
                else if (Count == 3)
                {
                    this.Height = 215;
                }
                else if (Count == 4)
                {
                    this.Height = 250;
                }
                else
                {
                    // Any count outside 1 to 4, including 0, uses the largest height of 300.
                    this.Height = 300;
                }
                PlanNameDynamic.Visibility = Visibility.Collapsed;
                PlanNameCustom.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// 数量输入框变更事件
        /// </summary>
        private void TbValue_TextChanged(object _, RoutedPropertyChangedEventArgs<string> e)
        {
            try
            {
                Count = (int)tbn_Number.Value;
                // The height follows the count only in custom mode; in template mode the count
                // changes only how many names are generated.
                if (Type == 0)
                {
                    if (Count == 1)
                    {
                        this.Height = 150;
                    }
                    else if (Count == 2)
                    {
                        this.Height = 180;
                    }
                    else if (Count == 3)
                    {
                        this.Height = 215;
                    }
                    else if (Count == 4)
                    {
                        this.Height = 250;
                    }
                    else
                    {
                        this.Height = 300;
                    }
                }
                // The custom editor is told the new count even while hidden, so switching tabs
                // later shows the right number of rows.
                PlanNameCustom.UpdateCount(Count);
            }
            catch (Exception ex)
            {
                // Exceptions from the value change are logged and swallowed, so a failure here
                // does not close the popup.
                Prilarix.HuiChuan.Client.Log.Logger.Error("自动计划命名规则数量输入框变更事件", ex);
            }
        }
    }
}
