/*
 * Lets the user choose an object link either by typing it in a text editor (one value or a batch
 * of lines) or by picking site pages in an embedded selector, and returns the choice as a new item
 * of this type. Choosing an option in the group box shows one of the two editors and hides the
 * other. SetSubject stores the scene value and changes the option texts, and the SetValue
 * overloads pass account ids and an initial value or expected count to both editors. GetValue
 * reads the selected option, checks the matching editor and returns success or a failure with a
 * tip, and ResultFilter returns the same thing. SetSubject should run before SetValue, because
 * SetValue passes the stored _subject on to the site page selector.
 */
using Prilarix.Common;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using static lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// 对象链接弹窗界面
    /// </summary>
    public partial class ModuleObjectLinkSelectorItem : UserControlPopup, IResultFilter<ModuleObjectLinkSelectorItem>
    {
        /// <summary>
        /// 链接类型 0推广计划页面 1 落地页链接
        /// </summary>
        public int LinkType { get; set; }

        /// <summary>
        /// 对象链接值
        /// </summary>
        public KeyValueItem Value { get; set; }

        /// <summary>
        /// 链接值类型 0选择 1批量添加
        /// </summary>
        public int SelectType { get; set; }

        /// <summary>
        /// 链接选择方式
        /// </summary>
        public int SitePageType { get; set; }

        /// <summary>
        /// 账户Id
        /// </summary>
        public List<long> AccId { get; set; }

        /// <summary>
        /// Expected number of batch lines, set by SetValue(List&lt;long&gt;, object) and
        /// SetValue(int) and checked against the line count in the batch branch of GetValue.
        /// </summary>
        public int _Num { get; set; }

        /// <summary>
        /// 推广创编场景
        /// </summary>
        public int _subject { get; set; }


        /// <summary>
        /// 定义选择结果和值
        /// </summary>
        public Result<ModuleObjectLinkSelectorItem> Result { get; private set; }
        public ModuleObjectLinkSelectorItem()
        {
            // Created before anything else because GetValue builds its success and failure results
            // through this instance.
            Result = new Result<ModuleObjectLinkSelectorItem>();
            InitializeComponent();
            // Runs after InitializeComponent because it uses named elements from the XAML, which
            // exist only once the component is initialized.
            RegisterEvents();
        }

        /// <summary>
        /// 事件
        /// </summary>
        private void RegisterEvents()
        {
            JwGroupBox_ObjectLink.Selected += JwGroupBox_ObjectLink_Selected;
        }

        /// <summary>
        /// 点击事件
        /// </summary>
        /// <param name="obj"></param>
        private void JwGroupBox_ObjectLink_Selected(KeyValueItem obj)
        {
            // Pattern guards are used because the keys to compare against come from a method call,
            // and case labels accept only constants; any other key leaves both editors as they
            // are.
            switch (obj.Key)
            {
                case var _ when obj.Key == m2PHFy83bwN(5266):
                    JwTextBox_OjbectLink.Visibility = Visibility.Visible; ModuleSitePage_Selector.Visibility = Visibility.Collapsed; break;
                case var _ when obj.Key == m2PHFy83bwN(1128):
                    JwTextBox_OjbectLink.Visibility = Visibility.Collapsed; ModuleSitePage_Selector.Visibility = Visibility.Visible; break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 设置对象链接
        /// </summary>
        /// <param name="accountId">账户</param>
        /// <param name="value">对象链接</param>
        public void SetValue(long accountId, object value)
        {
            AccId = new List<long> { accountId };
            // The as cast gives null when value is not a string, so a non-string value clears the
            // text box instead of throwing.
            JwTextBox_OjbectLink.JwTextBox_Name.Text = value as string;
            ModuleSitePage_Selector.SetSubject(_subject);
            ModuleSitePage_Selector.SetValue(accountId, DataGridSelectionMode.Single, value);
        }


        /// <summary>
        /// 设置对象链接
        /// </summary>
        /// <param name="accountId">账户</param>
        /// <param name="value">对象链接</param>
        public void SetValue(List<long> accountId, object value)
        {
            AccId = accountId;
            // value must be a boxed int here, otherwise the cast throws InvalidCastException.
            _Num = (int)value;
            JwTextBox_OjbectLink.SetValue(null, (int)value);
            ModuleSitePage_Selector.SetSubject(_subject);
            ModuleSitePage_Selector.SetValue(accountId, DataGridSelectionMode.Single, value);
        }

        /// <summary>
        /// 设置提示
        /// </summary>
        /// <param name="tip"></param>
        public void SetTip(string tip)
        {
            JwTextBlock_Tip.Text = tip;
        }

        /// <summary>
        /// 设置subject
        /// </summary>
        /// <param name="subject">配置类型</param>
        public void SetSubject(int subject)
        {
            _subject = subject;
            // Subject 7 gets one set of option texts, and every other subject gets the other set.
            if (subject == 7)
            {
                JwGroupBox_ObjectLink.ItemsText = m2PHFy83bwN(44638);
            }
            else
            {
                JwGroupBox_ObjectLink.ItemsText = m2PHFy83bwN(44660);
            }
        }

        /// <summary>
        /// 获取值
        /// </summary>
        /// <returns></returns>
        public Result<ModuleObjectLinkSelectorItem> GetValue()
        {
            // These locals hide the properties with the same names, so the returned item is built
            // from them and the properties of this instance stay unchanged.
            Int32 SelectType = 0;
            int SitePageType = 0;
            // Key 0 checks the text editor; any other key checks the site page selector.
            int LinkType = JwGroupBox_ObjectLink.GetSelectedKey<int>();
            KeyValueItem value = new KeyValueItem();
            List<KeyValueItem> lstValue = new List<KeyValueItem>();
            ResultState state = ResultState.Success;
            string tip = m2PHFy83bwN(53682);
            if (LinkType == 0)
            {
                Int32 SelectValue = MyConvert.ToInt(JwTextBox_OjbectLink.JwPlanBox_EditType.GetSelectedKey());
                // Edit type 0 is a single typed value, 2 returns at once, and any other key is
                // treated as a batch.
                if (MyConvert.ToInt(JwTextBox_OjbectLink.JwPlanBox_EditType.GetSelectedKey()) == 0)
                {
                    SelectType = 1;
                    value.Value = JwTextBox_OjbectLink.JwTextBox_Name.Text;
                    if (string.IsNullOrEmpty(value.Value))
                    {
                        state = ResultState.Fail;
                        tip = m2PHFy83bwN(53704);
                    }
                }
                else if (MyConvert.ToInt(JwTextBox_OjbectLink.JwPlanBox_EditType.GetSelectedKey()) == 2)
                {
                    // Skips all checks and returns an empty KeyValueItem with SelectType and
                    // SitePageType still 0.
                    return this.Result.Success(new ModuleObjectLinkSelectorItem { LinkType = LinkType, Value = value, SelectType = SelectType, SitePageType = SitePageType });
                }
                else
                {
                    SelectType = 2;
                    var PagePathValue = JwTextBox_OjbectLink.JwTextBox_NameBatch.GetLinesText(true);
                    if (PagePathValue.Count == 0 || PagePathValue == null)
                    {
                        state = ResultState.Fail;
                        tip = m2PHFy83bwN(53704);
                    }
                    // Runs after the emptiness check, so when both fail the count tip wins; for
                    // example, with _Num 3 and two lines the tip contains 3. With _Num 0 and no
                    // lines, only the first check fails.
                    if (_Num != PagePathValue.Count)
                    {
                        state = ResultState.Fail;
                        tip = m2PHFy83bwN(53726) + _Num.ToString() + m2PHFy83bwN(53748);
                    }
                    // The line list is stored even when a check fails, but it only reaches the
                    // caller on success.
                    value.Tag = PagePathValue;
                }

            }
            else
            {
                Result<List<ModuleSitePageItem>> SitePageValue = ModuleSitePage_Selector.GetValue();
                // Edit type 0 is single page mode, which keeps only the first returned page: its
                // id becomes the key, its name the value and the page itself the tag.
                if (MyConvert.ToInt(ModuleSitePage_Selector.JwGroupBox_EditType.GetSelectedKey()) == 0)
                {
                    SitePageType = 1;
                    if (SitePageValue.State == ResultState.Success && SitePageValue.Data != null && SitePageValue.Data.Count > 0)
                    {
                        value.Key = SitePageValue.Data[0].PageId.ToString();
                        value.Value = SitePageValue.Data[0].PageName;
                        value.Tag = SitePageValue.Data[0];
                    }
                    else
                    {
                        state = ResultState.Fail;
                        tip = m2PHFy83bwN(53754);
                    }
                }
                else
                {
                    // Any other edit type keeps the whole page list in Tag and leaves Key and
                    // Value empty.
                    SitePageType = 2;
                    if (SitePageValue.State == ResultState.Success && SitePageValue.Data != null && SitePageValue.Data.Count > 0)
                    {
                        value.Tag = SitePageValue.Data;
                    }
                    else
                    {

                        // A message from the selector is returned as is, in place of the generic
                        // tip.
                        if (SitePageValue.Fails[0].Message != null)
                        {
                            return this.Result.Fail(SitePageValue.Fails[0].Message);
                        }
                        state = ResultState.Fail;
                        tip = m2PHFy83bwN(53754);
                    }

                }
            }

            // Every branch that does not return early ends here, so state decides between success
            // and the tip gathered above.
            if (state == ResultState.Success)
            {
                return this.Result.Success(new ModuleObjectLinkSelectorItem { LinkType = LinkType, Value = value, SelectType = SelectType, SitePageType = SitePageType });
            }
            else
            {
                return this.Result.Fail(tip);
            }
        }

        /// <summary>
        /// 设置选择值
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(ModuleObjectLinkSelectorItem data)
        {

        }
        /// <summary>
        /// Updates only the expected count in both editors; account ids and subject stay as they
        /// were.
        /// </summary>
        public void SetValue(int num)
        {
            _Num = num;
            JwTextBox_OjbectLink.SetValue(null, num);
            ModuleSitePage_Selector.SetValue(num); ;
        }
        /// <summary>
        /// Overrides the base popup hook so that its result filter uses the same checks as
        /// GetValue.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }
    }
}
