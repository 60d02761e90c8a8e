using System;
using Prilarix.Common;
using Prilarix.KuaiShou.Client.Common;
using QuaveNor.Feed.Kuaishou;
using System.Windows.Controls;
using QuaveNor.Feed.Kuaishou.Model;
// The account's conversion look-up (KuaiShouDataHelper).
using BundleManager = KuaiShouClient.Data.KuaiShouDataHelper;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// Target.xaml 的交互逻辑
    /// </summary>
    public partial class ConvertTarget : UserControlPopup, IResultFilter<MConvert>
    {
        #region 属性

        /// <summary>
        /// 帐户ID
        /// </summary>
        private long AccId { get; }

        /// <summary>
        /// 广告计划类型
        /// </summary>
        private EPlanType PlanType { get; }

        private EPlatType PlatType { get; }

        /// <summary>
        /// 转化目标范围
        /// </summary>
        private EScope Scope { get; }

        /// <summary>
        /// 是否是批量添加
        /// </summary>
        private bool IsBatchAdd { get; }


        MConvert Convert { get; set; }


        public Result<MConvert> Result { get; private set; } = new Result<MConvert>();

        #endregion

        #region 方法

        public ConvertTarget(long aAccId,EPlanType aPlanType, EPlatType aPlat, EScope aScope, bool aIsBatchAdd = false)
        {
            this.AccId = aAccId;
            this.PlanType = aPlanType;
            this.PlatType = aPlat;
            this.Scope = aScope;
            this.IsBatchAdd = aIsBatchAdd;
            InitializeComponent();
            InitCtr();
        }

        /// <summary>
        /// Visibility and default selection depend on the constructor values, so this must run
        /// after InitializeComponent and after those properties are set.
        /// </summary>
        void InitCtr()
        {
            if (!IsBatchAdd)
            {
                JwGroupBoxItem_None.Visibility = System.Windows.Visibility.Collapsed;
            }

            //绑定事件
            JwGroupBox_Type.Selected += JwGroupBox_Type_Selected;

            if (PlanType == EPlanType.Web)
            {
                JwGroupBoxItem_JS.Visibility = System.Windows.Visibility.Collapsed;
                JwGroupBoxItem_Xpath.Visibility = System.Windows.Visibility.Collapsed;
                // For Web plans on AndroidV4 the SDK option is hidden and API becomes the default;
                // other platforms default to SDK.
                if (PlatType == EPlatType.AndroidV4)
                {
                    JwGroupBoxItem_SDK.Visibility = System.Windows.Visibility.Collapsed;
                    JwGroupBoxItem_API.IsSelected = true;
                }
                else
                {
                    JwGroupBoxItem_SDK.IsSelected = true;
                }
            }
            else
            {
                JwGroupBoxItem_API.Visibility = System.Windows.Visibility.Collapsed;
                JwGroupBoxItem_SDK.Visibility = System.Windows.Visibility.Collapsed;

                //默认选择JS
                JwGroupBoxItem_JS.IsSelected = true;
                // Ocpx scope hides Xpath, leaving JS as the only choice for non-Web plans.
                if (Scope == EScope.Ocpx)
                {
                    JwGroupBoxItem_Xpath.Visibility = System.Windows.Visibility.Collapsed;
                }
            }
        }

        void JwGroupBox_Type_Selected(Prilarix.Common.KeyValueItem obj)
        {
            try
            {
                EConvTargetType state = (EConvTargetType)JwGroupBox_Type.GetSelectedKey<int>();
                // Xpath has no conversion list; the combo is cleared so no earlier selection can
                // be returned.
                if (state != EConvTargetType.Xpath)
                {
                    var convDatas = BundleManager.GetConvertTargetElement( AccId, state);
                    JwComboBox_Convert.SetDataSource(convDatas);
                    // Re-selects the value passed to SetValue after the list is reloaded for the
                    // new type; if that id is not in the new list, nothing is selected.
                    if (Convert != null)
                        JwComboBox_Convert.SetSelectedByKey(Convert.ConvertId.ToString());
                }
                else
                    JwComboBox_Convert.ClearDataSource();
            }
            catch (Exception ex)
            {
                Exceptions.RTTrace.Error(_.Lx3FCRFh33(47864), ex);
            }
        }

        /// <summary>
        /// 获取ResultData
        /// </summary>
        public Result<MConvert> GetValue()
        {
            MConvert data = new MConvert();

            data.ConvTargetType = (EConvTargetType)JwGroupBox_Type.GetSelectedKey<int>();
            // For Xpath the result is a success carrying null, not a failure, so callers must
            // accept null data.
            if (data.ConvTargetType != EConvTargetType.Xpath)
            {
                var convert = JwComboBox_Convert.GetSelectedKeyValueItems();
                if (convert == null || convert.Count == 0)
                {
                    return Result.Fail(_.Lx3FCRFh33(47916));
                }
                // Only the first selected item is used; the key is parsed as an int and throws if
                // it is not numeric.
                data.ConvertId = System.Convert.ToInt32(convert[0].Key);
                data.ConvertName = convert[0].Value;
            }
            else
                data = null;

            return Result.Success(data);
        }

        /// <summary>
        /// 设置Result
        /// </summary>
        public void SetValue(MConvert data)
        {
            Convert = data;

            if (data != null)
            {
                // Selecting the type fires the Selected handler, which loads the list and then
                // picks Convert.ConvertId, so Convert is assigned first.
                JwGroupBox_Type.SetSelectedByKey((int)Convert.ConvTargetType);
            }
            else
            {
                // With no data, only batch add forces a default selection; otherwise the InitCtr
                // default stays.
                if (IsBatchAdd)
                    JwGroupBox_Type.SetSelectedByKey(_.Lx3FCRFh33(46));
            }
        }

        /// <summary>
        /// ResultData
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }
        #endregion
    }
}
