using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Baidu.Feed.Client.Common;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.SDKV3.Feed.Baidu;
using Prilarix.SDKV3.Feed.Baidu.Enum;
using StringHelper = Prilarix.Baidu.Feed.Client.Common.StringHelper;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    ///     新增链接封装
    /// </summary>
    public partial class ModuleLink : UserControlPopup, IResultFilter<KeyValueItem>
    {
        #region Members

        /// <summary>
        /// Defaults to INFO and is read only in SetValue, so changing it later does not reload the
        /// page list.
        /// </summary>
        private ESubjectType mESubjectType;
        private Result<KeyValueItem> mResult = new Result<KeyValueItem>();

        #endregion

        #region Constructors and Destructors

        public ModuleLink()
        {
            mESubjectType = ESubjectType.INFO;
            InitializeComponent();
            JwTextBox_Name.TextChanged += (a, b) =>
            {
                string text = JwTextBox_Name.Text.Trim();
                text = StringHelper.ReplaceSpecialChar(text);
                // The counter shows the byte count under the system default encoding, taken after
                // trimming and special-character replacement, so leading and trailing spaces are
                // not counted.
                int byteCount = System.Text.Encoding.Default.GetByteCount(text);
                JwLabelCount_Name.Number = byteCount;
            };

            JwPlanBox_EditType.Selected += (a) =>
            {
                // The visible panel follows the selected option's key being 0, as GetValue
                // branches on, so the two must stay paired.
                if (a.EqualsKey("0"))
                {
                    Grid_One.Visibility = System.Windows.Visibility.Visible;
                    Grid_Tow.Visibility = System.Windows.Visibility.Collapsed;
                }
                else
                {
                    Grid_One.Visibility = System.Windows.Visibility.Collapsed;
                    Grid_Tow.Visibility = System.Windows.Visibility.Visible;
                }
            };
        }

        #endregion

        #region Public Properties

        public Result<KeyValueItem> Result
        {
            get { return mResult; }
            private set { mResult = value; }
        }

        #endregion

        #region Public Methods and Operators

        public Result<KeyValueItem> GetValue()
        {
            KeyValueItem item = new KeyValueItem();

            // In text mode, Key and Value both get the trimmed text.
            if (JwPlanBox_EditType.GetSelectedKey<int>() == 0)
            {
                item.Value = JwTextBox_Name.Text.Trim();
                item.Key = JwTextBox_Name.Text.Trim();
            }
            else
            {
                // In page mode, if nothing is selected or the Tag is not a ModuleSitePageItem,
                // Value stays null and the empty check below fails.
                KeyValueItem selitem = JwComboBox_BribevikLink.GetSelectedKvItem();
                if (selitem != null && selitem.Tag != null)
                {
                    ModuleSitePageItem page = selitem.Tag as ModuleSitePageItem;
                    if (page != null)
                    {
                        item.Value = page?.OnlineUrl;
                        item.Key = page?.PageName;
                    }
                }
            }

            if (string.IsNullOrEmpty(item.Value))
                return Result.Fail("链接地址不能为空");

            if (!item.Value.StartsWith("http://") && !item.Value.StartsWith("https://"))
            {
                return Result.Fail("链接地址格式错误");
            }


            return Result.Success(item);
        }

        public void SetESubjectType(ESubjectType subject)
        {
            mESubjectType = subject;
        }

        public void SetValue(long accountId, string data, int total, string cBoxContent = "应用到全部已选单元链接")
        {
            JwLabelCount_Name.Total = total;
            JwCheckBox_url.Content = cBoxContent;
            // Each combo item is keyed by PageId (0 when null), shows PageName and carries the
            // page itself as Tag, which GetValue reads back.
            JwComboBox_BribevikLink.SetDataSource(DataHelper.GetSitePages(accountId, mESubjectType == ESubjectType.ENTERPRISE).Select(a => new JwComboBoxItem(new KeyValueItem(a.PageId ?? 0, a.PageName, a), null)));
            if (!string.IsNullOrEmpty(data))
            {
                string url = data;
                var endIndex = data.IndexOf('?');
                if (endIndex != -1)
                {
                    url = data.Substring(0, endIndex);
                }
                ModuleSitePageItem page = DataHelper.GetSitePage(accountId, url);
                if (page != null)
                {
                    JwPlanBox_EditType.SetSelectedByKey(1);
                    // Selects by the string form of PageId, matching the keys built above; a null
                    // id becomes "0".
                    JwComboBox_BribevikLink.SetSelectedByKey(page.PageId.GetValueOrDefault().ToString());
                    Grid_One.Visibility = System.Windows.Visibility.Collapsed;
                    Grid_Tow.Visibility = System.Windows.Visibility.Visible;
                    // Returning here leaves the text box untouched, so it keeps any earlier
                    // content.
                    return;
                }
            }


            // Reached when data is empty or no page matches; the raw data, query included, goes
            // into the text panel.
            Grid_One.Visibility = System.Windows.Visibility.Visible;
            Grid_Tow.Visibility = System.Windows.Visibility.Collapsed;

            JwTextBox_Name.Text = data;
            int byteCount = System.Text.Encoding.Default.GetByteCount(data ?? string.Empty);
            JwLabelCount_Name.Number = byteCount;
        }

        public void SetValue(string data)
        {
        }

        /// <summary>
        /// Submit validation delegates entirely to GetValue, so a failed link keeps the popup's
        /// result failed.
        /// </summary>
        public override IResult ResultFilter()
        {
            var result = this.GetValue();

            return result;
        }

        #endregion

        public void SetValue(KeyValueItem data)
        {
        }
    }
}
