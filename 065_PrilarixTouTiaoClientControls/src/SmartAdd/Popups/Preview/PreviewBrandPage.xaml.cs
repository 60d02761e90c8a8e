/*
 * Lets the user choose whether a brand page is open and, if it is, pick a TikTok account linked to
 * the account id, then returns the choice as a ModelBrandPage. Building the control loads the
 * usable accounts into the combo box and hides the controls that depend on the open choice.
 * Changing the open choice shows either the account picker or a text panel, depending on whether
 * any accounts were loaded. GetValue reads the controls back into a model, and SetValue fills them
 * from a saved model.
 */
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using System.Collections.Generic;
using System.Windows;

namespace Prilarix.TouTiao.Client.Controls.SmartAdd.Popups.Preview
{
    /// <summary>
    /// 变式预览-创编一级版块
    /// </summary>
    public partial class PreviewBrandPage : UserControlPopup, IResultFilter<ModelBrandPage>
    {
        private long mAccId;
        private string TiktokId;
        /// <summary>
        /// Ids of the accounts offered in the combo box, filled by GetTiktokId. Whether it is empty
        /// decides if the picker or the text panel is shown.
        /// </summary>
        private List<string> TiktokIds = new List<string>();
        public Result<ModelBrandPage> Result { get; private set; } = new Result<ModelBrandPage>();

        public PreviewBrandPage(long aAccId)
        {
            mAccId = aAccId;
            InitializeComponent();
            Init();
        }

        private void Init()
        {
            JwGroupBox_IesCoreUserId.SelectionChanged += Event_Handler_Switch;
            GetTiktokId();
            StackPanel_Text.Visibility = Visibility.Hidden;
            JwCheckBox_IsFeedAndFavSee.Visibility = Visibility.Hidden;
            JwGroupBox_IesCoreUserIds.Visibility = Visibility.Hidden;
        }

        private void Event_Handler_Switch(object a, System.Windows.Controls.SelectionChangedEventArgs b)
        {
            // Key 0 means closed, so all three dependent controls are hidden.
            if(JwGroupBox_IesCoreUserId.GetSelectedKey<int>() == 0)
            {
                JwCheckBox_IsFeedAndFavSee.Visibility = Visibility.Hidden;
                StackPanel_Text.Visibility = Visibility.Hidden;
                JwGroupBox_IesCoreUserIds.Visibility = Visibility.Hidden;
            }
            else
            {
                JwCheckBox_IsFeedAndFavSee.Visibility = Visibility.Visible;
                // With at least one account the picker is shown; otherwise the text panel is shown
                // in its place.
                if (TiktokIds.Count > 0)
                {
                    JwGroupBox_IesCoreUserIds.Visibility = Visibility.Visible;
                    StackPanel_Text.Visibility = Visibility.Hidden;
                }
                else
                {
                    StackPanel_Text.Visibility = Visibility.Visible;
                    JwGroupBox_IesCoreUserIds.Visibility = Visibility.Hidden;
                }
            }
        }

        public string GetTiktokId()
        {
            // Queries the accounts for mAccId. The combo box is filled only when the response has
            // code 0, a success status and at least one entry.
            var aSdkReturn = Tools.ListToolsAccountSearch(mAccId, new QuaveNor.Model.ToolsIesAccountSearch { AccountId = mAccId });
            if(aSdkReturn.Code == 0 && aSdkReturn.Status == QuaveNor.EStatus.Success && aSdkReturn.Datas.Length > 0)
            {
                List<Control.JwComboBoxItem> items = new List<Control.JwComboBoxItem>();
                foreach(var lis in aSdkReturn.Datas)
                {
                    // Only entries with status "0" are offered. Each item uses the id as its key
                    // and shows "name(id)".
                    if (lis.Status == "0")
                    {
                        items.Add(new Control.JwComboBoxItem { Key = lis.AwemeId, Value = lis.AwemeName + "(" + lis.AwemeId + ")" });
                        TiktokIds.Add(lis.AwemeId);
                    }
                }
                // When no entry qualifies, the combo box keeps whatever source it already had.
                if (items.Count > 0)
                {
                    JwComboBox_IesCoreUser.SetDataSource(items);
                }
                return null;
            }
            return null;
        }

        public override Controls.Interface.IResult ResultFilter()
        {
            return GetValue();
        }

        /// <summary>
        /// 获取返回值
        /// </summary>
        /// <returns></returns>
        public Result<ModelBrandPage> GetValue()
        {
            ModelBrandPage model = new ModelBrandPage();
            model.IsOpen = JwGroupBox_IesCoreUserId.GetSelectedKey<int>();
            // Stored as 1 only when the box is checked; unchecked or indeterminate gives 0.
            model.IsFeedAndFavSee = JwCheckBox_IsFeedAndFavSee.IsChecked == true ? 1 : 0;
            if (JwComboBox_IesCoreUser.GetSelectedKey<string>() != null)
            {
                model.TiktokId = JwComboBox_IesCoreUser.GetSelectedKey<string>();
            }
            else
            {
                model.TiktokId = null;
            }
            // An open page (1) with no selected account fails with a message that no TikTok
            // account was chosen. A closed page succeeds even without an account.
            if(model.IsOpen == 1 && string.IsNullOrEmpty(model.TiktokId))
            {
                return Result.Fail("未选择抖音账号");
            }

            return Result.Success(model);
        }

        /// <summary>
        /// 设置回显数据
        /// </summary>
        /// <param name="aData"></param>
        public void SetValue(ModelBrandPage aData)
        {
            // A null model leaves every control as it is.
            if (aData == null)
            {
                return;
            }
            // Reloads the account list so TiktokIds reflects the loaded accounts before the
            // visibility check below.
            GetTiktokId();
            JwGroupBox_IesCoreUserId.SetSelectedByKey(aData.IsOpen);
            // Uses the same visibility rules as Event_Handler_Switch, keyed on the saved IsOpen
            // value.
            if(aData.IsOpen == 0)
            {
                JwCheckBox_IsFeedAndFavSee.Visibility = Visibility.Hidden;
                StackPanel_Text.Visibility = Visibility.Hidden;
            }
            else
            {
                JwCheckBox_IsFeedAndFavSee.Visibility = Visibility.Visible;
                if(TiktokIds.Count > 0)
                {
                    JwGroupBox_IesCoreUserIds.Visibility = Visibility.Visible;
                    StackPanel_Text.Visibility = Visibility.Hidden;
                }
                else
                {
                    StackPanel_Text.Visibility = Visibility.Visible;
                    JwGroupBox_IesCoreUserIds.Visibility = Visibility.Hidden;
                }
            }
            // Any non-zero value, not only 1, checks the box.
            if(aData.IsFeedAndFavSee == 0)
            {
                JwCheckBox_IsFeedAndFavSee.IsChecked = false;
            }
            else
            {
                JwCheckBox_IsFeedAndFavSee.IsChecked = true;
            }
        }
    }
}
