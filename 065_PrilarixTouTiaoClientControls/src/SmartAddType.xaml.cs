/*
 * Builds a ModuleSmartAddRule for smart add from radio buttons and group boxes in a popup. Three
 * SelectionChanged handlers, wired in the constructor, keep the visibility of the media box and
 * the union video type box in step with the position, type and media choices. GetValue then reads
 * the checked radios and the selected keys, and it uses the union video box's visibility to decide
 * whether that value is included. Because of this, the visibility set by the handlers is state
 * that the result depends on. ResultFilter returns GetValue's result to the popup base class.
 */
using System.Linq;
using Prilarix.Common;
using Prilarix.Control;
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using Newtonsoft.Json;
using ECampaignType = QuaveNor.Toutiao.ECampaignType;
using EFlowVideoIdeaType = QuaveNor.Toutiao.EFlowVideoIdeaType;
using EGoodsType = QuaveNor.Toutiao.EGoodsType;
using EInventoryCatalog = QuaveNor.Toutiao.EInventoryCatalog;
using EInventoryType = QuaveNor.Toutiao.EInventoryType;

namespace Prilarix.TouTiao.Client.Controls
{
    /// <summary>
    /// 智能扩按钮
    /// </summary>
    public partial class SmartAddType : UserControlPopup, IResultFilter<ModuleSmartAddRule>
    {
        Result<ModuleSmartAddRule> _Result;

        public Result<ModuleSmartAddRule> Result { get => _Result; private set => _Result = value; }

        public SmartAddType()
        {
            _Result = new Result<ModuleSmartAddRule>();
            InitializeComponent();
            // The handler named with _3 listens to the position box. It decides whether the media
            // box is shown.
            JwGroupBox_Position.SelectionChanged += JwGroupBox_3_SelectionChanged;
            JwGroupBox_Type.SelectionChanged += JwGroupBox_Campaign_SelectionChanged;
            JwGroupBox_Media.SelectionChanged += JwGroupBox_Media_SelectionChanged;
        }

        private void JwGroupBox_Media_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // The union video type box shows only when exactly one media key is selected and that
            // key is 5. Any other count or key hides it.
            if (JwGroupBox_Media.GetSelectedKeys<int>().Count==1)
            {
                if (JwGroupBox_Media.GetSelectedKeys<int>()[0]==5)
                {
                    JwGroupBox_UnionVideoType.Visibility = System.Windows.Visibility.Visible;
                }
                else
                {
                    JwGroupBox_UnionVideoType.Visibility = System.Windows.Visibility.Collapsed;
                }
            }
            else
            {
                JwGroupBox_UnionVideoType.Visibility = System.Windows.Visibility.Collapsed;
            }
        }

        private void JwGroupBox_Campaign_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (JwGroupBox_Type.GetSelectedKey<int>()==0)
            {
                // The position options are reset from this JSON key-to-label map each time the
                // type changes, and both branches assign the same map.
                JwGroupBox_Position.ItemsText = "{\"0\": \"换量\", \"1\": \"定向\", \"2\": \"效果聚合\"}";
            }
            else
            {
                JwGroupBox_Position.ItemsText = "{\"0\": \"换量\", \"1\": \"定向\", \"2\": \"效果聚合\"}";
            }
        }

        private void JwGroupBox_3_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Media is hidden when the position key is 0 or 2, or when the type key is 1. For
            // example, position 1 with type 0 shows it, and position 1 with type 1 hides it.
            JwGroupBox_Media.Visibility = JwGroupBox_Position.GetSelectedKey<int>()==0 || JwGroupBox_Type.GetSelectedKey<int>()==1 || JwGroupBox_Position.GetSelectedKey<int>()==2 ? System.Windows.Visibility.Collapsed : System.Windows.Visibility.Visible;
            // When media is hidden, the union video box is hidden as well, so GetValue leaves
            // SmartAddUnionVideoType as null.
            if (JwGroupBox_Media.Visibility==System.Windows.Visibility.Collapsed)
            {
                JwGroupBox_UnionVideoType.Visibility = System.Windows.Visibility.Collapsed;
            }
        }

        /// <summary>
        /// 获取逻辑值
        /// </summary>
        public Result<ModuleSmartAddRule> GetValue()
        {
            // Each call builds a new rule and caches nothing, so the result always reflects the
            // current state of the controls.
            ModuleSmartAddRule smartAddRule = new ModuleSmartAddRule();
            //智能加投目标
            if (RadioButton_ACKNOWLEDGE.IsChecked==true)
            {
                smartAddRule.SmartAddMarketingPurpose = EMarketingPurpose.ACKNOWLEDGE;
            }
            else if (RadioButton_INTENTION.IsChecked==true)
            {
                smartAddRule.SmartAddMarketingPurpose = EMarketingPurpose.INTENTION;
            }
            else
            {
                // When neither of the first two radios is checked, the purpose falls back to
                // CONVERSION.
                smartAddRule.SmartAddMarketingPurpose = EMarketingPurpose.CONVERSION;
            }
            //目标转化目标
            if (RadioButton_Link.IsChecked==true)
            {
                // If no landing radio is checked, SmartAddLanding is never assigned here.
                smartAddRule.SmartAddLanding = ESmartddLanding.LINK;
            }
            else if (RadioButton_Android.IsChecked==true)
            {
                smartAddRule.SmartAddLanding = ESmartddLanding.Android;
            }
            else if (RadioButton_IOS.IsChecked==true)
            {
                smartAddRule.SmartAddLanding = ESmartddLanding.IOS;
            }
            else if (RadioButton_Live.IsChecked==true)
            {
                smartAddRule.SmartAddLanding = ESmartddLanding.LIVE;
            }
            else if (RadioButton_Aweme.IsChecked==true)
            {
                smartAddRule.SmartAddLanding = ESmartddLanding.AWEME;
            }
            else if (RadioButton_Store.IsChecked==true)
            {
                smartAddRule.SmartAddLanding = ESmartddLanding.STORE;
            }
            else if (RadioButton_Shop.IsChecked==true)
            {
                smartAddRule.SmartAddLanding = ESmartddLanding.SHOP;
            }
            //推广类型
            smartAddRule.GroupType = (ECampaignType)(JwGroupBox_Type.GetSelectedKey<int>());
            //投放相关数量
            smartAddRule.DeliveryRelatedNum = (EGoodsType)(JwGroupBox_DeliveryRelatedNum.GetSelectedKey<int>());
            // Position keys map as follows: 0 gives EXCHANGE_VOLUME_COLLOCATION, 1 gives MANUAL
            // plus a media list, and 2 gives AD_STYLE_COLLOCATION. Any other key leaves the
            // catalog unassigned.
            if (JwGroupBox_Position.GetSelectedKey<int>()==0)
            {
                smartAddRule.SmartAddInventoryCatalog = EInventoryCatalog.EXCHANGE_VOLUME_COLLOCATION;
            }
            else if (JwGroupBox_Position.GetSelectedKey<int>()==1)
            {
                smartAddRule.SmartAddInventoryCatalog = EInventoryCatalog.MANUAL;
                // Media keys are cast straight to EInventoryType, so the box keys must equal the
                // enum's integer values. If the selection is null, the list is null.
                smartAddRule.SmartAddInventoryType = JwGroupBox_Media.GetSelectedKeys<int>()?.Select(o => (EInventoryType)o)?.ToList();
            }
            else if (JwGroupBox_Position.GetSelectedKey<int>()==2)
            {
                smartAddRule.SmartAddInventoryCatalog = EInventoryCatalog.AD_STYLE_COLLOCATION;
            }

            // Only a visible union video box contributes a value. Otherwise the nullable field is
            // set to null, even if the box still holds a selection.
            smartAddRule.SmartAddUnionVideoType = JwGroupBox_UnionVideoType.Visibility == System.Windows.Visibility.Visible ? (EFlowVideoIdeaType?)JwGroupBox_UnionVideoType.GetSelectedKey<int>() : null;
            return Result.Success(smartAddRule);
        }

        /// <summary>
        /// 设置界面值
        /// </summary>
        public void SetValue(ModuleSmartAddRule data)
        {

        }

        /// <summary>
        /// The base popup receives this rule through ResultFilter, which rebuilds it from the
        /// controls on each call.
        /// </summary>
        public override IResult ResultFilter()
        {
            return this.GetValue();
        }
    }
}
