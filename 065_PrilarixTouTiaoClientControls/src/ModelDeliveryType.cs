/*
 * Holds inventory settings for delivery, with a static event that passes TargetEventDelivery
 * objects to listeners. The two classes have different SmartInventory defaults: 0 here and 1 in
 * TargetEventDelivery.
 */
using QuaveNor.Toutiao;
using System;
using System.Collections.Generic;

namespace Prilarix.TouTiao.Client.Controls
{
    public class ModelDeliveryType
    {
        public List<EInventoryType> InventoryType { get; set; } = new List<EInventoryType>();

        public int? SmartInventory { get; set; } = 0;

        public ESceneInventory? SceneInventory { get; set; }

        public int type { get; set; }

        public ModelDeliveryType GetCopy()
        {
            ModelDeliveryType model = new ModelDeliveryType();
            // If InventoryType is null, the copy keeps its own new empty list. Otherwise it gets a
            // separate list, so adding to the copy does not change the source. The type property
            // is not copied, so it stays 0.
            if (InventoryType != null)
            {
                model.InventoryType = new List<EInventoryType>(InventoryType);
            }
            model.SmartInventory = SmartInventory;
            model.SceneInventory = SceneInventory;
            return model;
        }
    }

    public class DeliveryTypeEvent
    {
        /// <summary>
        /// This event is static, so a handler stays attached until it is removed.
        /// </summary>
        public static event Action<TargetEventDelivery> ConditionDelivertTypeChangedEvent;

        public static void ConditionChanged(TargetEventDelivery arg)
        {
            // If no handler is attached, the call does nothing.
            ConditionDelivertTypeChangedEvent?.Invoke(arg);
        }
    }

    public class TargetEventDelivery
    {
        public List<EInventoryType> InventoryType { get; set; } = new List<EInventoryType>();

        public int? SmartInventory { get; set; } = 1;

        public ESceneInventory? SceneInventory { get; set; }

        public int type { get; set; }
    }
}
