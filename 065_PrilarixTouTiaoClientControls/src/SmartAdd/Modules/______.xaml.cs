/*
 * A WPF user control that collects batch-add rules: target accounts, landing type, marketing
 * purpose, campaign type, position catalog, media (inventory types) and union video type. User
 * picks in the group boxes go through Selecting handlers, which ask for confirmation, or through
 * SelectionChanged handlers. These handlers update private fields and raise the public change
 * events so a host can react. The group-type, position, media and union-video handlers call each
 * other in that order, and each step resets or recomputes the fields below it. GetValue packs the
 * fields into a ModuleBatchAddRule. SetValue and UnInit set the boxes from code with mIsModel
 * raised, so the guarded handlers skip dialogs and cascades.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

using Prilarix.Common;
using Prilarix.Control;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using static Prilarix.TouTiao.Client.Controls.Utils;
using QuaveNor.Toutiao;
using QuaveNor.Ellanix.V4;
using Prilarix.TouTiao.Client.Controls;

namespace Prilarix.TouTiao.Client.Controls.SmartAdd.Modules
{
    using Prilarix.TouTiao.Client.Controls.Models;
    /// <summary>
    /// 批量添加规则.xaml 的交互逻辑
    /// </summary>
    public partial class BatchAddRule : UserControl, IResultFilter<ModuleBatchAddRule>
    {
        /// <summary>
        /// Each event is raised when the matching field changes. In the Selecting handlers the
        /// event fires before the field is assigned, so a subscriber that reads this control back
        /// still sees the old value.
        /// </summary>
        public event Action<ELaunchRange> ELaunchRangeChangedEvent;
        public event Action<List<EInventoryType>> EInventoryTypeChangedEvent;
        public event Action<EBatchAddLanding> EBatchAddLandingTypeChangedEvent;
        public event Action<EMarketingPurpose> EMarketingPurposeChangedEvent;
        public event Action<ECampaignType> EGroupTypeChangedEvent;
        public event Action<EFlowVideoIdeaType?> EFlowVideoIdeaTypeChangedEvent;
        public event Action<EInventoryCatalog?> EInventoryCatalogChangedEvent;
        public event Action<long, string> AccountItemAddEvent;
        public event Action<long, string> AccountItemRemoveEvent;

        /// <summary>
        /// Recomputed by the media handler: First_FeedContent only for a single media key of 5,
        /// First_ALL otherwise.
        /// </summary>
        ELaunchRange mBatchAddDeliveryRange = ELaunchRange.First_ALL;
        ECampaignType mBatchAddGroupType;
        EBatchAddLanding mBatchAddLanding;
        EMarketingPurpose mBatchAddMarketingPurpose = EMarketingPurpose.EMarketingPurpose_2;
        /// <summary>
        /// Stays null until a position change clears it or the union-video handler sets it;
        /// GetValue passes null through as "not chosen".
        /// </summary>
        EFlowVideoIdeaType? mBatchAddUnionVideoType = null;

        /// <summary>
        /// 添加到版位
        /// </summary>
        List<EInventoryType> mBatchAddInventoryType = null;

        /// <summary>
        /// Set by the position handler from the selected key, and cleared to null when the group
        /// type changes.
        /// </summary>
        public EInventoryCatalog? mInventoryCatalog { get; set; }

        /// <summary>
        /// A one-shot flag: the group-type handler sets it just before calling the position
        /// handler, so that call skips the confirmation dialog; the position handler clears it
        /// again.
        /// </summary>
        bool mIsNotModifyInventoryCatalog = false;

        /// <summary>
        /// True while SetValue or UnInit set the boxes from code, so the Selecting handlers accept
        /// without prompting and the position handler returns at once.
        /// </summary>
        bool mIsModel = false;

        public BatchAddRule()
        {
            InitializeComponent();
            Init();
        }

        /// <summary>
        /// Only wires the group boxes here; the account combo box handlers are attached later in
        /// SetAccounts.
        /// </summary>
        private void Init()
        {
            try
            {
                JwGroupBox_LandingType.Selecting += BatchAddType_Selecting;
                JwGroupBox_LandingType.SelectionChanged += JwGroupBox_LandingType_SelectionChanged;
                JwGroupBox_YXLL.SelectionChanged += JwGroupBox_YXLL_SelectionChanged;
                JwGroupBox_YXLL.Selecting += JwGroupBox_YXLL_Selecting;
                JwGroupBox_GroupType.SelectionChanged += JwGroupBox_GroupType_SelectionChanged;
                JwGroupBox_GroupType.Selected += JwGroupBox_GroupType_Selected;
                JwGroupBox_GroupType.Selecting += JwGroupBox_GroupType_Selecting;
                JwGroupBox_Position.SelectionChanged += JwGroupBox_Position_SelectionChanged;
                JwGroupBox_Media.SelectionChanged += JwGroupBox_Media_SelectionChanged;
                JwGroupBox_UnionVideoType.SelectionChanged += JwGroupBox_UnionVideoType_SelectionChanged;
            }
            catch (Exception ex)
            {
                LOG.WriteLog(JwTikTokEnumHelper.GetDescription(TipCodes.UnkonwErr), ex);
            }
        }

        private void JwGroupBox_GroupType_Selected(Prilarix.Common.KeyValueItem obj)
        {
        }

        /// <summary>
        /// Decides whether a group-type change may proceed. Once confirmed, it also clears the
        /// catalog, inventory types and union video type, and raises a null-valued event for each,
        /// because those choices depend on the group type.
        /// </summary>
        private bool JwGroupBox_GroupType_Selecting(List<KeyValueItem> arg1, List<KeyValueItem> arg2)
        {
            try
            {
                if (mIsModel == true)
                {
                    return true;
                }
                // A null or empty second list ends the change with false, and no dialog is shown.
                if (arg2 == null || arg2.Count <= 0)
                {
                    return false;
                }
                if (JwMessageBox.Show(TipCodes.Confirm_SelectionChangeTip) != System.Windows.MessageBoxResult.Yes)
                {
                    return false;
                }

                // The new value is read from the first item of the first list; an unparsable key
                // is converted with 0 as the fallback.
                ECampaignType aValue = (ECampaignType)MyConvert.ToInt(arg1[0].Key, 0);
                EGroupTypeChangedEvent?.Invoke(aValue);
                mBatchAddGroupType = aValue;

                EInventoryCatalogChangedEvent?.Invoke(null);
                mInventoryCatalog = null;

                EInventoryTypeChangedEvent?.Invoke(null);
                mBatchAddInventoryType = null;

                EFlowVideoIdeaTypeChangedEvent?.Invoke(null);
                mBatchAddUnionVideoType = null;

                return true;
            }
            catch (Exception ex)
            {
                LOG.WriteLog(TipCodes.UnkonwErr, ex);
                return false;
            }
        }
        /// <summary>
        /// Shows the position box only for key 0 and hides the media and union-video boxes
        /// otherwise. It then runs the position handler directly so the catalog-dependent state is
        /// rebuilt without a dialog.
        /// </summary>
        private void JwGroupBox_GroupType_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            mBatchAddGroupType = (ECampaignType)JwGroupBox_GroupType.GetSelectedKey<int>();

            if (JwGroupBox_GroupType.GetSelectedKey<int>() == 0)//抖音类型0：抖音 选了抖音
            {
                JwGroupBox_Position.Visibility = System.Windows.Visibility.Visible;
                mIsNotModifyInventoryCatalog = true;
            }
            else
            {
                JwGroupBox_Position.Visibility = System.Windows.Visibility.Collapsed;
                JwGroupBox_Media.Visibility = System.Windows.Visibility.Collapsed;
                JwGroupBox_UnionVideoType.Visibility = System.Windows.Visibility.Collapsed;
                mIsNotModifyInventoryCatalog = true;
            }

            // This last assignment decides media visibility: it is hidden only for group key 1 and
            // overrides the value set in the branch above.
            JwGroupBox_Media.Visibility = JwGroupBox_GroupType.GetSelectedKey<int>() == 1 ? System.Windows.Visibility.Collapsed : System.Windows.Visibility.Visible;

            // Passing nulls works because the position handler reads only the controls and fields,
            // never its arguments.
            JwGroupBox_Position_SelectionChanged(null, null);
        }
        /// <summary>
        /// No confirmation here; the Selecting handler below has already asked and raised the
        /// event.
        /// </summary>
        private void JwGroupBox_YXLL_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            mBatchAddMarketingPurpose = (EMarketingPurpose)JwGroupBox_YXLL.GetSelectedKey<int>();
        }

        /// <summary>
        /// Same pattern as the group-type check: accept while mIsModel is set, reject on an empty
        /// second list or when the user does not answer Yes, otherwise raise the event and store
        /// the value.
        /// </summary>
        private bool JwGroupBox_YXLL_Selecting(List<KeyValueItem> arg1, List<KeyValueItem> arg2)
        {
            try
            {
                if (mIsModel == true)
                {
                    return true;
                }
                if (arg2 == null || arg2.Count <= 0)
                {
                    return false;
                }
                if (JwMessageBox.Show(TipCodes.Confirm_SelectionChangeTip) != System.Windows.MessageBoxResult.Yes)
                {
                    return false;
                }

                EMarketingPurpose aValue = (EMarketingPurpose)MyConvert.ToInt(arg1[0].Key, 0);
                EMarketingPurposeChangedEvent?.Invoke(aValue);
                mBatchAddMarketingPurpose = aValue;

                return true;
            }
            catch (Exception ex)
            {
                LOG.WriteLog(TipCodes.UnkonwErr, ex);
                return false;
            }
        }

        /// <summary>
        /// Only keeps the field in sync; GetValue reads the landing type straight from the box
        /// anyway.
        /// </summary>
        private void JwGroupBox_LandingType_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            mBatchAddLanding = (EBatchAddLanding)JwGroupBox_LandingType.GetSelectedKey<int>();
        }

        /// <summary>
        /// Confirmation gate for the landing-type box, following the same accept, reject and raise
        /// sequence as the other Selecting handlers.
        /// </summary>
        private bool BatchAddType_Selecting(List<KeyValueItem> arg1, List<KeyValueItem> arg2)
        {
            try
            {
                if (mIsModel == true)
                {
                    return true;
                }
                if (arg2 == null || arg2.Count <= 0)
                {
                    return false;
                }
                if (JwMessageBox.Show(TipCodes.Confirm_SelectionChangeTip) != System.Windows.MessageBoxResult.Yes)
                {
                    return false;
                }

                EBatchAddLanding aValue = (EBatchAddLanding)MyConvert.ToInt(arg1[0].Key, 0);
                EBatchAddLandingTypeChangedEvent?.Invoke(aValue);
                mBatchAddLanding = aValue;

                return true;
            }
            catch (Exception ex)
            {
                LOG.WriteLog(TipCodes.UnkonwErr, ex);
                return false;
            }
        }

        /// <summary>
        /// Handles a position change from the user or from the group-type handler, resets the
        /// inventory types and union video type, and then works out which lower boxes show.
        /// </summary>
        private void JwGroupBox_Position_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (mIsModel == true)
            {
                return;
            }
            // A direct user change asks first. If the user does not answer Yes, the method returns
            // before touching any field, and the flag stays false.
            if (mIsNotModifyInventoryCatalog == false)
            {
                if (JwMessageBox.Show(TipCodes.Confirm_SelectionChangeTip) != System.Windows.MessageBoxResult.Yes)
                {
                    return;
                }
            }
            // Cleared here so the next user-initiated position change prompts again.
            mIsNotModifyInventoryCatalog = false;

            EInventoryCatalog aLaunchRange = (EInventoryCatalog)JwGroupBox_Position.GetSelectedKey<int>();

            //选版为头条对应的是版位
            EInventoryCatalogChangedEvent?.Invoke(aLaunchRange);
            mInventoryCatalog = aLaunchRange;
            EInventoryTypeChangedEvent?.Invoke(null);
            mBatchAddInventoryType = null;
            EFlowVideoIdeaTypeChangedEvent?.Invoke(null);
            mBatchAddUnionVideoType = null;
            // Media shows only when both the position key and the group key are 0; for example,
            // group 0 with position 1 hides it.
            JwGroupBox_Media.Visibility = JwGroupBox_Position.GetSelectedKey<int>() == 0 && JwGroupBox_GroupType.GetSelectedKey<int>() == 0 ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;

            // With position 0, the delivery range returns to First_ALL. The media handler then
            // rebuilds the inventory types and range from whatever is still selected in the media
            // box.
            if (JwGroupBox_Position.GetSelectedKey<int>() == 0)
            {
                JwGroupBox_UnionVideoType.Visibility = System.Windows.Visibility.Collapsed;
                mBatchAddDeliveryRange = ELaunchRange.First_ALL;
                ELaunchRangeChangedEvent?.Invoke(mBatchAddDeliveryRange);

                mBatchAddInventoryType = null;
                EInventoryTypeChangedEvent?.Invoke(mBatchAddInventoryType);
                mBatchAddUnionVideoType = null;
                EFlowVideoIdeaTypeChangedEvent?.Invoke(mBatchAddUnionVideoType);
                JwGroupBox_Media_SelectionChanged(null, null);
            }
            else
            {
                mBatchAddUnionVideoType = null;
                EFlowVideoIdeaTypeChangedEvent?.Invoke(mBatchAddUnionVideoType);
                JwGroupBox_UnionVideoType.Visibility = System.Windows.Visibility.Collapsed;
            }
            mInventoryCatalog = (EInventoryCatalog)JwGroupBox_Position.GetSelectedKey<int>();
        }

        /// <summary>
        /// Derives the delivery range and union-video visibility from the media selection. Example:
        /// keys [5] with group 0 show the union-video box, set First_FeedContent and re-read the
        /// video type; keys [1,5] or [] set First_ALL and hide it.
        /// </summary>
        private void JwGroupBox_Media_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (JwGroupBox_Media.GetSelectedKeys<int>().Count == 1)
            {
                if (JwGroupBox_Media.GetSelectedKeys<int>()[0] == 5)
                {
                    // Even for key 5, the union-video box stays hidden unless the group key is 0;
                    // the union-video handler then stores Undefined.
                    JwGroupBox_UnionVideoType.Visibility = JwGroupBox_GroupType.GetSelectedKey<int>() == 0 ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                    mBatchAddDeliveryRange = ELaunchRange.First_FeedContent;
                    ELaunchRangeChangedEvent?.Invoke(mBatchAddDeliveryRange);
                    JwGroupBox_UnionVideoType_SelectionChanged(null, null);
                }
                else
                {
                    mBatchAddDeliveryRange = ELaunchRange.First_ALL;
                    ELaunchRangeChangedEvent?.Invoke(mBatchAddDeliveryRange);
                    JwGroupBox_UnionVideoType.Visibility = System.Windows.Visibility.Collapsed;
                }
            }
            else
            {
                mBatchAddDeliveryRange = ELaunchRange.First_ALL;
                ELaunchRangeChangedEvent?.Invoke(mBatchAddDeliveryRange);
                JwGroupBox_UnionVideoType.Visibility = System.Windows.Visibility.Collapsed;
            }

            // If GetSelectedKeys returns null, the inventory list becomes null because of the
            // null-conditional operator; otherwise each int key is cast to EInventoryType.
            mBatchAddInventoryType = JwGroupBox_Media.GetSelectedKeys<int>()?.Select(p => (EInventoryType)p).ToList();
            EInventoryTypeChangedEvent?.Invoke(mBatchAddInventoryType);
        }

        /// <summary>
        /// Stores the selected video type only while the box is visible; a hidden box yields
        /// Undefined rather than null, so the host can tell "hidden" apart from "never set".
        /// </summary>
        private void JwGroupBox_UnionVideoType_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (JwGroupBox_UnionVideoType.Visibility == System.Windows.Visibility.Visible)
            {
                mBatchAddUnionVideoType = (EFlowVideoIdeaType)JwGroupBox_UnionVideoType.GetSelectedKey<int>();
                EFlowVideoIdeaTypeChangedEvent?.Invoke(mBatchAddUnionVideoType);
            }
            else
            {
                mBatchAddUnionVideoType = EFlowVideoIdeaType.EFlowVideoIdeaType_Undefined;
                EFlowVideoIdeaTypeChangedEvent?.Invoke(mBatchAddUnionVideoType);
            }
        }

        /// <summary>
        /// Fills the account combo box from AppConfig.AccountList and preselects the given account
        /// ids. The keys are the Aid strings, so the dictionary keys are compared by their ToString
        /// form.
        /// </summary>
        public void SetAccounts(Dictionary<long, string> dicSelectedAccount)
        {
            try
            {
                var aList = new List<JwComboBoxItem>();
                foreach (var aLoopValue in AppConfig.AccountList)
                {
                    // Only accounts for which IsFilterAcc returns true are listed.
                    if (AppConfig.IsFilterAcc((int)aLoopValue.Plat, MyConvert.ToLong(aLoopValue.Aid,0)) == false)
                    {
                        continue;
                    }
                    aList.Add(new JwComboBoxItem() { Key = aLoopValue.Aid.ToString(), Value = aLoopValue.AName });
                }

                var aAccountKeys = new List<string>();
                JwComboBox_AccList.ItemsSource = aList;
                // A null dictionary leaves the key array empty, so SetSelectedByKey is called with
                // no keys.
                if (dicSelectedAccount != null)
                {
                    foreach (var aLoopValue in dicSelectedAccount)
                    {
                        aAccountKeys.Add(aLoopValue.Key.ToString());
                    }
                }
                JwComboBox_AccList.SetSelectedByKey(aAccountKeys.ToArray());

            }
            catch (Exception ex)
            {
                LOG.WriteLog(TipCodes.UnkonwErr, ex);
            }
            finally
            {
                // Attached in finally, after the preselection, so the handlers are subscribed even
                // when building the list throws.
                JwComboBox_AccList.Selected += JwComboBox_AccList_Selected;
                JwComboBox_AccList.Unselected += JwComboBox_AccList_Unselected;
            }
        }

        /// <summary>
        /// Converts the removed item's key to an account id, with 0 as the fallback, and forwards
        /// it with the display name.
        /// </summary>
        private void JwComboBox_AccList_Unselected(JwComboBoxItem obj)
        {
            if (obj == null)
            {
                return;
            }
            long aAid = MyConvert.ToLong(obj.Key, 0);

            AccountItemRemoveEvent?.Invoke(aAid, obj.Value);
        }
        /// <summary>
        /// Mirror of the unselect handler, raising AccountItemAddEvent for the newly selected
        /// account.
        /// </summary>
        private void JwComboBox_AccList_Selected(JwComboBoxItem obj)
        {
            if (obj == null)
            {
                return;
            }
            long aAid = MyConvert.ToLong(obj.Key, 0);

            AccountItemAddEvent?.Invoke(aAid, obj.Value);
        }

        public Result<ModuleBatchAddRule> Result { get;private set; } = new Models.Result<ModuleBatchAddRule>();
        /// <summary>
        /// Builds the rule from the current state. Fails with NotSelectAccount when no account is
        /// selected; otherwise it returns Success with the fields gathered as they stand.
        /// </summary>
        public Result<ModuleBatchAddRule> GetValue()
        {
            //选中的账户
            List<JwComboBoxItem> SeletedAccountList = JwComboBox_AccList.GetSelectedItems();
            if (SeletedAccountList == null || SeletedAccountList.Count == 0)
            {
                return Result.Fail(TipCodes.NotSelectAccount);
            }
            var aDicAccounts = new Dictionary<long, string>();
            foreach (var aLoopValue in SeletedAccountList)
            {
                var aAid = MyConvert.ToLong(aLoopValue.Key, 0);
                // The indexer means duplicate ids, including several keys that parse to the
                // fallback 0, collapse to one entry, with the last name winning.
                aDicAccounts[aAid] =  aLoopValue.Value;
            }

            var aValue = new ModuleBatchAddRule();
            aValue.DicAccounts = aDicAccounts;
            // Read from the control rather than mBatchAddLanding, so the box is the source here.
            aValue.BatchAddLanding = (EBatchAddLanding)JwGroupBox_LandingType.GetSelectedKey<int>();
            aValue.BatchAddMarketingPurpose = mBatchAddMarketingPurpose;
            aValue.BatchAddDeliveryRange = mBatchAddDeliveryRange;
            aValue.BatchAddUnionVideoType = mBatchAddUnionVideoType;
            aValue.BatchAddInventoryType = mBatchAddInventoryType;
            aValue.BatchAddInventoryCatalog = mInventoryCatalog;
            aValue.GroupType = mBatchAddGroupType;
            return Result.Success(aValue);
        }

        /// <summary>
        /// Pushes a saved rule into the controls with mIsModel raised, so the guarded handlers skip
        /// their dialogs and resets. A null rule is ignored.
        /// </summary>
        public void SetValue(ModuleBatchAddRule aData)
        {
            if (aData == null) { return; }
            mIsModel = true;
            // Accounts are only reselected when the rule has some; an empty dictionary leaves the
            // current account selection alone.
            if (aData.DicAccounts != null && aData.DicAccounts.Count > 0)
            {
                var aSelectedAccount = aData.DicAccounts.Keys.ToList().Select(p => p.ToString()).ToArray();
                JwComboBox_AccList.SetSelectedByKey(aSelectedAccount);
            }
            JwGroupBox_LandingType.SetSelectedByKey(new int[] { (int)aData.BatchAddLanding });
            JwGroupBox_YXLL.SetSelectedByKey(new int[] { (int)aData.BatchAddMarketingPurpose });
            // The position and media boxes keep their current selection when the rule holds null
            // for them.
            if (aData.BatchAddInventoryCatalog != null)
            {
                JwGroupBox_Position.SetSelectedByKey(new int[] { (int)aData.BatchAddInventoryCatalog.Value });
            }
            if (aData.BatchAddInventoryType != null)
            {
                JwGroupBox_Media.SetSelectedByKey(aData.BatchAddInventoryType.Select(p => (int)p)?.ToArray());
            }

            // A null union video type selects key 0.
            JwGroupBox_UnionVideoType.SetSelectedByKey(new int[] { aData.BatchAddUnionVideoType == null ? 0 : (int)aData.BatchAddUnionVideoType.Value });
            // Group type is set last, after the boxes that depend on it are filled.
            JwGroupBox_GroupType.SetSelectedByKey(new int[] { (int)aData.GroupType });
            // Lowered only at the end. An exception partway through would leave it true, and later
            // user changes would then go through without confirmation.
            mIsModel = false;
        }


        /// <summary>
        /// Sets the landing, marketing-purpose, position and union-video boxes back to key 0
        /// without prompts; group type, media and accounts keep their selection.
        /// </summary>
        internal void UnInit()
        {
            mIsModel = true;
            JwGroupBox_LandingType.SetSelectedByKey(new int[] { 0 });
            JwGroupBox_YXLL.SetSelectedByKey(new int[] { 0 });
            JwGroupBox_Position.SetSelectedByKey(new int[] { 0 });
            JwGroupBox_UnionVideoType.SetSelectedByKey(new int[] { 0 });
            mIsModel = false;
        }
    }
}
