/*
 * Lets the user choose whether to target fan crowd packages and, if so, which ones, and turns that
 * choice into an array of long ids. Selecting key 1 in the type group shows the package box. The
 * add button opens a multi-select popup filled from the fan group list for AccId and merges the
 * picks into Items by key. AccId follows the first argument of TargetEvent's condition change, so
 * it must be current before adding or restoring. GetValue reads the ids back from the box, and
 * SetValue rebuilds Items from saved ids, taking labels from the fetched list.
 */
using Prilarix.Common;
using Prilarix.Control;
using QuaveNor.Feed.Kuaishou;
using simpleDataGet = KuaiShouClient.Data.KuaiShouDataHelper;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// 粉丝群体
    /// </summary>
    public partial class ModuleFansStar : IResultFilter<long[]>
    {
        public long AccId { get; set; }

        /// <summary>
        /// Backing list for the package box. Every add or restore rebinds the whole list, and keys
        /// stay unique because each addition is checked by Key first.
        /// </summary>
        List<KeyValueItem> Items;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ModuleFansStar()
        {
            Items = new List<KeyValueItem>();
            // Result has only a getter and is assigned only here. GetValue builds its success and
            // failure values from it.
            Result = new Result<long[]>();

            InitializeComponent();
            Init();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void Init()
        {
            TargetEvent.ConditionChangedEvent += TargetEvent_ConditionChangedEvent;

            // The box starts hidden and only selecting type key 1 shows it.
            JwSelectBox_FansStar.Visibility = Visibility.Collapsed;
            JwGroupBox_Type.Selected += JwGroupBox_Type_Selected;
            JwSelectBox_FansStar.DeleteItem += JwSelectBox_FansStar_DeleteItem;
            JwButton_FansStar_Add.Click += JwButton_FansStar_AddClick;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void JwButton_FansStar_AddClick(object sender, RoutedEventArgs e)
        {
            ModuleSelectBox msb = new ModuleSelectBox()
            {
                Width = 360,
                Height = 400,
            };
            msb.SelectBox.SetStyle = JwSelectBoxStyleTag.ImageWithTextStyle1;
            msb.SelectBox.ShowCount = true;
            msb.SelectBox.ShowSearch = true;
            msb.SelectBox.SelectionMode = SelectionMode.Multiple;

            // The list depends on AccId, so a stale account id fills the popup with another
            // account's packages.
            msb.SetItemsSource(simpleDataGet.FetchFansUserGroup(AccId,ETargetTagType.m_tag_value_len),true);

            var result = ShellWindow.PopupShowDialog("选择粉丝种子包和达人", msb, System.Windows.Window.GetWindow(this));
            if (result)
            {
                foreach (var item in msb.Result.Data)
                {
                    // Skips items whose Key is already present. For example, if Items holds 5 and
                    // 7 and the popup returns 7 and 9, Items ends as 5, 7, 9.
                    if (Items.FindIndex(p => p.Key == item.Key) < 0)
                    {
                        Items.Add(item);
                    }
                }
                JwSelectBox_FansStar.SetDataSource(Items);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void JwSelectBox_FansStar_DeleteItem(JwSelectBox aSelectBox, JwSelectBoxItem aKvItem)
        {
            // Keeps Items in step with the box, so a deleted package is not shown again on the
            // next rebind and can be added again. An unknown key is ignored.
            KeyValueItem item = Items.Find(p => p.Key == aKvItem.Key);
            if (item != null)
            {
                Items.Remove(item);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void JwGroupBox_Type_Selected(KeyValueItem obj)
        {
            // Only key 1 shows the package list; any other key, including 0, hides it.
            if (obj.EqualsKey("1"))
            {
                JwSelectBox_FansStar.Visibility = Visibility.Visible;
            }
            else
            {
                JwSelectBox_FansStar.Visibility = Visibility.Collapsed;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void TargetEvent_ConditionChangedEvent(long arg1, EPlanType arg2, EScope arg3, EPlatType arg4, ESpeed arg5, EOcpxActionType arg6)
        {
            AccId = arg1;
        }
        public Result<long[]> Result
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<long[]> GetValue()
        {
            // Key 0 means no fan targeting and gives success with an empty array, whatever the box
            // holds.
            var _selected = JwGroupBox_Type.GetSelectedKey<int>();
            long[] _result = new long[] { };

            if (_selected == 0)
            {
                return Result.Success(_result);
            }

            // The ids come from the box's current items read as long, not from Items.
            _result = JwSelectBox_FansStar.GetItemsKeys<long>().ToArray();
            if (_result == null || _result.Length == 0)
            {
                return Result.Fail("选择【星桥DMP定向】时，必须选择定向星桥DMP人群包");
            }
            return Result.Success(_result);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetValue(long[] data)
        {
            // Null or empty input selects key 0 and returns without touching Items or the box.
            if (data == null || data.Length == 0)
            {
                JwGroupBox_Type.SetSelectedByKey(0);
                return;
            }
            // Fetched once to supply labels. An id not found here is shown by its own text; for
            // example, a missing id 123 gives both Key and Value "123".
            var _temp = simpleDataGet.FetchFansUserGroup(AccId, ETargetTagType.m_tag_value_len);
            Items.Clear();


            foreach (var item in data)
            {
                KeyValueItem kvItem = new KeyValueItem();
                kvItem.Key = item.ToString();

                var tmp1 = _temp.Find(c => c.Key == item.ToString());
                if (tmp1 != null)
                {
                    kvItem.Value = tmp1.Value;
                }
                else
                {
                    kvItem.Value = kvItem.Key;
                }
                Items.Add(kvItem);


            }
            // Selecting key 1 makes GetValue read the box, which is then bound to the rebuilt
            // list.
            JwGroupBox_Type.SetSelectedByKey(1);
            JwSelectBox_FansStar.SetDataSource(Items);
        }
    }
}
