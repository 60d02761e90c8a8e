/*
 * A popup control that collects an optimization target and a delivery scenario from two group
 * boxes into an EditDeliveryModel. Choosing some optimization targets rewrites the item text of
 * the delivery box. SetType can preselect a target, lock the target box and optionally preselect a
 * delivery. The result filter returns GetValue, which casts both selected integer keys to their
 * enums.
 */
using System;
using System.Windows.Controls;
using Prilarix.Common;
using QuaveNor.Feed.Lanmenia;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// ModuleDelivery.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleDelivery : UserControlPopup, IResultFilter<EditDeliveryModel>
    {
        public ModuleDelivery()
        {
            InitializeComponent();

            JwGroupBox_OptimizeTarget.Selected += OptimizeTarget_Selected;
        }

        private void OptimizeTarget_Selected(KeyValueItem item)
        {
            try
            {
                // The item key is converted to an int, falling back to 0, and then cast to the
                // enum. Targets not listed below leave the delivery text unchanged.
                var type = (EOptTarget)MyConvert.ToInt(item.Key, 0);

                switch (type)
                {
                    case EOptTarget.视频完播单价:
                        {
                            JwGroupBox_Delivery.ItemsText = "视频号";
                        }
                        break;
                    case EOptTarget.商品购买金额:
                        {
                            JwGroupBox_Delivery.ItemsText = "视频号";
                        }
                        break;
                    case EOptTarget.线索提单单价:
                        {
                            JwGroupBox_Delivery.ItemsText = "朋友圈广告";
                        }
                        break;
                }
            }
            catch (Exception e)
            {
                Log.Error($"error", e);
            }
        }

        public Result<EditDeliveryModel> Result { get; private set; } = new Result<EditDeliveryModel>();

        /// <summary>
        /// Neither key is range-checked or caught here, so a key outside an enum still yields a
        /// model holding that number, and an exception from reading a key reaches the caller.
        /// </summary>
        public Result<EditDeliveryModel> GetValue()
        {
            var data = new EditDeliveryModel();
            var delivery = JwGroupBox_Delivery.GetSelectedKey<int>();
            data.delivery = (EDelivery)delivery;

            var optTarget = JwGroupBox_OptimizeTarget.GetSelectedKey<int>();
            data.optTarget = (EOptTarget)optTarget;

            return Result.Success(data);
        }

        public void SetValue(EditDeliveryModel data)
        {
        }

        /// <summary>
        /// 设置 优化目标、投放场景
        /// </summary>
        public void SetType( EOptTarget? aModel,  EDelivery? aType = null)
        {
            // A null target leaves both boxes untouched and editable, even when a delivery value
            // is passed.
            if (aModel == null)
            {
                return;
            }

            this.JwGroupBox_OptimizeTarget.SetSelectedByKey((int)aModel);
            // Disabling the target box keeps the preselected target fixed for GetValue, while the
            // delivery box stays enabled.
            this.JwGroupBox_OptimizeTarget.IsEnabled = false;

            if (aType != null)
            {
                this.JwGroupBox_Delivery.SetSelectedByKey((int)aType);
            }
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }
    }

    /// <summary>
    /// Carries the two enum values that GetValue reads from the group boxes.
    /// </summary>
    public class EditDeliveryModel
    {
        /// <summary>
        /// 优化目标
        /// </summary>
        public EOptTarget optTarget { get; set; }

        /// <summary>
        /// 投放场景
        /// </summary>
        public EDelivery delivery { get; set; }
    }
}
