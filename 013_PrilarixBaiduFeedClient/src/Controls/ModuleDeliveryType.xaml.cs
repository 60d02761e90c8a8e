/*
 * Popup for the delivery mode that reports the selected mode key as a one-element integer array.
 * IsMultiple and DeepLinkOnly preset the choice from one or more selected MFastAdd items. For a
 * single item, its own string field decides the key, but only when its ftypes include
 * CeladonMobile. For several items, the choice depends only on whether all of them include
 * CeladonMobile. ResultFilter forwards to GetValue.
 */
using Prilarix.Data.V3.Baidufeed;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;


namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// 投放模式
    /// </summary>
    public partial class ModuleDeliveryType : UserControlPopup, IResultFilter<int[]>
    {

        public int Ftype;
        public ModuleDeliveryType()
        {
            InitializeComponent();
        }

        public Result<int[]> Result { get; private set; } = new Result<int[]>();

        public Result<int[]> GetValue()
        {
            // The selected key is placed in a list and returned as an array, so the result always
            // holds exactly one element.
            var result = new List<int>();
            var selectType = JwGroupBox_DeliveryType.GetSelectedKey<int>();
            result.Add(selectType);
            return this.Result.Success(result.ToArray());
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        /// <summary>
        /// Presets the delivery-mode group from the chosen items and selects key 0 or key 1. An
        /// empty list takes the multi-item branch, where a count of 0 equals the size of 0, so key
        /// 1 is selected.
        /// </summary>
        public void IsMultiple(List<MFastAdd> aSelectedItems)
        {
            var resultCount = aSelectedItems.Count;
            if (resultCount == 1)
            {
                // A deliverytype of "smartFeed" maps to key 1, and any other value maps to key 0.
                // This only takes effect when the item includes CeladonMobile, and otherwise key 0
                // is forced.
                int selectIndex = aSelectedItems[0].deliverytype == "smartFeed" ? 1 : 0;
                var list = aSelectedItems[0].ftypes.ToList();
                if (list.Contains(EFtype.CeladonMobile))
                {
                    JwGroupBox_DeliveryType.SetSelectedByKey(new[] { selectIndex });
                }
                else
                {
                    JwGroupBox_DeliveryType.SetSelectedByKey(new[] { 0 });
                }

            }
            else
            {
                // Counts how many items list CeladonMobile in their ftypes. For example, with
                // three items of which two have it, the count is 2, which differs from 3, so key 0
                // is selected.
                int index = 0;
                foreach (var info in aSelectedItems)
                {
                    var typeList = info.ftypes.ToList();
                    if (typeList.Contains(EFtype.CeladonMobile))
                    {
                        index++;
                    }

                }
                if (index == resultCount)
                {
                    JwGroupBox_DeliveryType.SetSelectedByKey(new[] { 1 });
                }
                else
                {
                    JwGroupBox_DeliveryType.SetSelectedByKey(new[] { 0 });
                }

            }

        }
        /// <summary>
        /// Works like IsMultiple, except that for a single item the DeepLinkOnly field, not
        /// deliverytype, is compared with "smartFeed". The multi-item rule is the same.
        /// </summary>
        public void DeepLinkOnly(List<MFastAdd> aSelectedItems)
        {
            var resultCount = aSelectedItems.Count;
            if (resultCount == 1)
            {
                int selectIndex = aSelectedItems[0].DeepLinkOnly == "smartFeed" ? 1 : 0;
                var list = aSelectedItems[0].ftypes.ToList();
                if (list.Contains(EFtype.CeladonMobile))
                {
                    JwGroupBox_DeliveryType.SetSelectedByKey(new[] { selectIndex });
                }
                else
                {
                    JwGroupBox_DeliveryType.SetSelectedByKey(new[] { 0 });
                }
            }
            else
            {
                int index = 0;
                foreach (var info in aSelectedItems)
                {
                    var typeList = info.ftypes.ToList();
                    if (typeList.Contains(EFtype.CeladonMobile))
                    {
                        index++;
                    }

                }
                if (index == resultCount)
                {
                    JwGroupBox_DeliveryType.SetSelectedByKey(new[] { 1 });
                }
                else
                {
                    JwGroupBox_DeliveryType.SetSelectedByKey(new[] { 0 });
                }

            }
        }

        public void SetValue(int[] data)
        {

        }
    }
}
