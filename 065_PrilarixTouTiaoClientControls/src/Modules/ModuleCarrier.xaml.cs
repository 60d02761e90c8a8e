/*
 * A popup for choosing carrier targeting, either unrestricted or a set of carrier types. GetValue
 * reads the two group boxes into a list, where an empty list means unrestricted. SetValue does the
 * reverse: it selects key 0 for a null or empty list, and otherwise key 1 plus the matching
 * carrier keys. ResultFilter returns GetValue's result, and SetText writes a count into the
 * popup's description.
 */
using Prilarix.Common;
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Threading;

namespace Prilarix.TouTiao.Client.Controls.Modules
{
    /// <summary>
    /// ModuleCarrier.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleCarrier : UserControlPopup, IResultFilter<List<ECarrierType>>
    {
        public ModuleCarrier()
        {
            InitializeComponent();
            // Carrier list stays hidden until the "1" option is picked, and hidden again when "不限"
            // is picked.
            this.JwGroupBox_CarrierType.Visibility = Visibility.Collapsed;
            this.JwGroupBox_Carrier.Selected += (a) =>
            {
                if (a.EqualsKey("不限"))
                {
                    this.JwGroupBox_CarrierType.Visibility = Visibility.Collapsed;
                }
                else if (a.EqualsKey("1"))
                {
                    this.JwGroupBox_CarrierType.Visibility = Visibility.Visible;
                }
            };
        }

        #region
        public Result<List<ECarrierType>> Result { get; private set; } = new Result<List<ECarrierType>>();

        public Result<List<ECarrierType>> GetValue()
        {
            List<ECarrierType> types = new List<ECarrierType>();
            // Key 0 on the first box means unrestricted and yields an empty list. Any other key
            // makes every selected carrier key be cast to ECarrierType, so picking two carriers
            // gives a two-item list.
            if (this.JwGroupBox_Carrier.GetSelectedKey<int>() == 0)
            {
                types = new List<ECarrierType>();
            }
            else
            {
                foreach (int item in this.JwGroupBox_CarrierType.GetSelectedKeys<int>())
                {
                    //运营商选择
                    types.Add((ECarrierType)Prilarix.Common.MyConvert.ToInt(item, 0));
                }
            }

            // The list is always returned as a success, even when it is empty.
            return Result.Success(types);
        }

        public override IResult ResultFilter()
        {
            return this.GetValue();
        }

        public void SetValue(List<ECarrierType> data)
        {
            // Null and empty lists are both treated as unrestricted, so an empty list passed
            // through SetValue and then GetValue comes back empty.
            if (data == null || data.Count == 0)
            {
                //不限
                this.JwGroupBox_Carrier.SetSelectedByKey<int>(0);
                return;
            }
            //指定定向
            this.JwGroupBox_Carrier.SetSelectedByKey(1);
            // Shows the carrier list alongside the key-1 selection, matching what the Selected
            // handler does for a user's pick.
            this.JwGroupBox_CarrierType.Visibility = Visibility.Visible;
            // Each enum value becomes its int key, and all of them are selected at once.
            this.JwGroupBox_CarrierType.SetSelectedByKey<int>(data.Select((a) => a.ToInt(0)).ToArray());
        }

        internal void SetText(int curNum)
        {
            // The count is inserted into the sentence as it is, so a count of 5 gives
            // "当前已上传5个广告…".
            this.SetDesc("当前已上传" + curNum.ToString() + "个广告,再生成会超过100个广告数限制");
        }

        // The form 065 PlanControl calls with the selected plan count: hands on to SetText.
        public void SetShow(int curNum) => SetText(curNum);
        #endregion
    }
}
