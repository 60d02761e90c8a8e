/*
 * Drives a three-way delivery-type picker: key 0 for smart inventory, key 1 for a multi-select
 * media list and any other key for a single-select scene list, showing only the sub-list that
 * matches the chosen key. Each selection change builds a TargetEventDelivery and passes it to
 * DeliveryTypeEvent.ConditionChanged, so listeners elsewhere can react at once. GetValue reads the
 * current selections into a ModelDeliveryType, and SetValue sets the controls from one.
 * IFilterInitSetValue resets them to key 0, no media chosen and scene key 1.
 */
using System.Collections.Generic;
using System.Linq;
using Prilarix.Control;
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;

namespace Prilarix.TouTiao.Client.Controls.Modules
{
    /// <summary>
    /// ModuleDeliveryType.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleDeliveryType : UserControlPopup, IResultFilter<ModelDeliveryType>
    {

        /// <summary>
        /// Holder whose Success method wraps the model built by GetValue; the Result property
        /// exposes it.
        /// </summary>
        Result<ModelDeliveryType> _Result = new Result<ModelDeliveryType>();

        public ModuleDeliveryType()
        {
            InitializeComponent();
            Init();
        }

        private void Init()
        {
            // Both sub-lists start hidden, which matches the smart-inventory choice, until the
            // delivery-type handler shows one of them.
            JwGroupBox_Media.Visibility = System.Windows.Visibility.Collapsed;
            JwGroupBox_Scene.Visibility = System.Windows.Visibility.Collapsed;
            //模块UI

            JwGroupBox_DeliveryType.SelectionChanged += JwGroupBox_DeliveryType_SelectionChanged;
            JwGroupBox_Media.SelectionChanged += JwGroupBox_Media_SelectionChanged;
            JwGroupBox_Scene.SelectionChanged += JwGroupBox_Scene_SelectionChanged;
        }

        private void JwGroupBox_Scene_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // A scene change always reports type 2 with no inventory list and the selected key
            // cast straight to ESceneInventory, so key 1 becomes (ESceneInventory)1.
            var Scene = JwGroupBox_Scene.GetSelectedKey<int>();

            DeliveryTypeEvent.ConditionChanged(new TargetEventDelivery()
            {
                SmartInventory = 0,
                InventoryType = null,
                SceneInventory = (ESceneInventory)Scene,
                type = 2
            });
        }

        private void JwGroupBox_Media_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            List<int> selectedKeys = JwGroupBox_Media.GetSelectedKeys<int>();
            // An empty or null selection still raises an event with type 1, but its InventoryType
            // is null rather than an empty list, so listeners can tell that no media is chosen.
            if (selectedKeys != null && selectedKeys.Count > 0)
            {

                DeliveryTypeEvent.ConditionChanged(new TargetEventDelivery()
                {
                    SmartInventory = 0,
                    InventoryType = selectedKeys.Select(a => (EInventoryType)a).ToList(),
                    SceneInventory = null,
                    type = 1
                });
            }
            else
            {
                DeliveryTypeEvent.ConditionChanged(new TargetEventDelivery()
                {
                    SmartInventory = 0,
                    InventoryType = null,
                    SceneInventory = null,
                    type = 1
                });
            }
        }

        private void JwGroupBox_DeliveryType_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Example: key 1 shows the media list, selects all of its items and copies their keys
            // into tmp, so the event carries every media type. Key 0 hides both lists and sends
            // SmartInventory 1 with an empty tmp. Any other key shows the scene list and selects
            // scene key 1.
            int type = JwGroupBox_DeliveryType.GetSelectedKey<int>();
            var tmp = new List<EInventoryType>();
            if (type == 0)
            {
                JwGroupBox_Media.Visibility = System.Windows.Visibility.Collapsed;
                JwGroupBox_Scene.Visibility = System.Windows.Visibility.Collapsed;
            }
            else if (type == 1)
            {
                JwGroupBox_Media.Visibility = System.Windows.Visibility.Visible;
                JwGroupBox_Scene.Visibility = System.Windows.Visibility.Collapsed;
                JwGroupBox_Media.SelectAll();
                foreach (var item in JwGroupBox_Media.GetSelectedKeys<int>())
                {
                    tmp.Add((EInventoryType)item);
                }
            }
            else
            {
                JwGroupBox_Media.Visibility = System.Windows.Visibility.Collapsed;
                JwGroupBox_Scene.Visibility = System.Windows.Visibility.Visible;
                JwGroupBox_Scene.SetSelectedByKey(1);
            }

            // This event always carries ESceneInventory.First and the tmp list, whatever the key;
            // SmartInventory is 1 only for key 0.
            DeliveryTypeEvent.ConditionChanged(new TargetEventDelivery()
            {
                SmartInventory = type == 0 ? 1 : 0,
                InventoryType = tmp,
                SceneInventory = ESceneInventory.First,
                type = type
            });
        }

        public Result<ModelDeliveryType> Result { get => _Result; private set => _Result = value; }

        public override IResult ResultFilter()
        {
            // Returns the same Result as GetValue, typed as IResult for the UserControlPopup
            // override.
            return GetValue();
        }

        public Result<ModelDeliveryType> GetValue()
        {
            ModelDeliveryType model = new ModelDeliveryType();
            int type = JwGroupBox_DeliveryType.GetSelectedKey<int>();
            // For key 0 and for the scene branch the media list is not read; a fixed list of five
            // inventory types is sent instead.
            if (type == 0)
            {
                //如果选择的是智能流量
                model.SmartInventory = 1;
                //把媒体、场景设置成默认值
                model.InventoryType = new List<EInventoryType>()
                {
                    //无限制
                    EInventoryType.INVENTORY_NO_LIMITATION,
                    //应用
                    EInventoryType.INVENTORY_APP,
                    //图片问答
                    EInventoryType.INVENTORY_MOMENT,
                    //穿山甲内容
                    EInventoryType.INVENTORY_UNION_APP,
                    //西瓜视频
                    EInventoryType.INVENTORY_VIDEO,
                };
                model.type = (type);
            }
            else if (1 == type)
            {
                //如果选择的是今日头条

                model.SmartInventory = 0;
                model.type = (type);
                // Only this branch reads the media selection into the model; each key is cast
                // directly to EInventoryType and added to the model's existing InventoryType list.
                foreach (var item in JwGroupBox_Media.GetSelectedKeys<int>())
                {
                    model.InventoryType.Add((EInventoryType)item);
                }
            }
            else
            {
                //如果选择的是START 场景流量包
                model.SmartInventory = 0;
                model.type = type;
                var keyV = JwGroupBox_Scene.GetSelectedKey<int>();
                // Scene keys are mapped by explicit branches: 0 gives Search, 1 gives First, and
                // every other key falls through to Detial.
                if (keyV == 0)
                {
                    model.SceneInventory = ESceneInventory.Search;

                }
                else if (1 == keyV)//信息流场景》》首次、中间都在默认值
                {
                    model.SceneInventory = ESceneInventory.First;
                }
                else
                {
                    model.SceneInventory = ESceneInventory.Detial;
                }
                //媒体传 "INVENTORY_NO_LIMITATION", "INVENTORY_APP", "INVENTORY_MOMENT", "INVENTORY_UNION_APP", "INVENTORY_VIDEO",
                model.InventoryType = new List<EInventoryType>()
                {
                    //无限制
                    EInventoryType.INVENTORY_NO_LIMITATION,
                    //应用
                    EInventoryType.INVENTORY_APP,
                    //图片问答
                    EInventoryType.INVENTORY_MOMENT,
                    //穿山甲内容
                    EInventoryType.INVENTORY_UNION_APP,
                    //西瓜视频
                    EInventoryType.INVENTORY_VIDEO,
                };
            }


            return Result.Success(model);
        }

        public void SetValue(ModelDeliveryType data)
        {
            // A null model leaves the controls as they are.
            if (data == null)
            {
                return;
            }


            // The checks run in a fixed order: smart inventory, then scene, then media. The first
            // match wins and returns, so a model with SmartInventory 1 ignores its scene and media
            // fields.
            if (data.SmartInventory == 1)
            {
                //如果是智能
                JwGroupBox_DeliveryType.SetSelectedByKey(0);

                return;
            }

            if (data.SceneInventory != null)
            {

                //信息流场景投放类型
                JwGroupBox_Scene.Visibility = System.Windows.Visibility.Visible;
                JwGroupBox_Media.Visibility = System.Windows.Visibility.Collapsed;
                JwGroupBox_DeliveryType.SetSelectedByKey(2);


                // The scene is selected by the enum's integer value, whereas GetValue maps scene
                // keys through explicit branches.
                JwGroupBox_Scene.SetSelectedByKey((int)data.SceneInventory);
                return;
            }

            // A model with no smart flag, no scene and an empty or null media list changes
            // nothing.
            if (data.InventoryType != null && data.InventoryType.Count > 0)
            {
                //信息流投放类型
                JwGroupBox_Media.Visibility = System.Windows.Visibility.Visible;
                JwGroupBox_Scene.Visibility = System.Windows.Visibility.Collapsed;
                JwGroupBox_DeliveryType.SetSelectedByKey(1);

                List<int> keys = new List<int>();
                foreach (var item in data.InventoryType)
                {
                    keys.Add((int)item);
                }
                // The stored media keys are applied after the delivery-type key is set. If that
                // key change raises SelectionChanged, its handler selects every media item first.
                JwGroupBox_Media.SetSelectedByKey(keys.ToArray());
            }
        }

        //塞进对象前初始化
        internal void IFilterInitSetValue()
        {
            // Restores the defaults used before a model is pushed in: delivery key 0, no media
            // chosen, and scene key 1, the same scene key the delivery handler picks.
            JwGroupBox_DeliveryType.SetSelectedByKey(0);
            JwGroupBox_Media.SetSelectedNone();
            JwGroupBox_Scene.SetSelectedByKey(1);
        }
    }
}
