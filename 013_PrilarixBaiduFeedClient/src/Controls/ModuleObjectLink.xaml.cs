/*
 * A popup control that lets the user pick one of two link sources and returns the links as a
 * ModuleObjectLinkItem. Selecting key 0 or 1 in the group box shows either StackPanel_Own or the
 * AddItemCustom_BribevikLink list, then raises SelectedEvent. The list's select button opens a
 * single-selection ModuleSitePage dialog built from the stored account id and subject. Count, item
 * and clear updates are sent to both sub-controls together, and ResultFilter validates through
 * GetValue.
 */
using Prilarix.Baidu.Feed.Client.Controls.Common;
using Prilarix.Baidu.Feed.Client.Controls.Common.AddName;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Baidufeed;
using Prilarix.Data.V3.Ellanix;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using EResultState = Prilarix.Baidu.Feed.Client.Controls.ResultState;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    public partial class ModuleObjectLink : UserControlPopup, IResultFilter<ModuleObjectLinkItem>
    {
        public long AccId { get; set; }
        public int SubJect { get; set; }
        /// <summary>
        /// This event is invoked without a null check on every group box selection, so a handler
        /// must be attached before the user picks an option.
        /// </summary>
        public event Action<int>? SelectedEvent;
        public ModuleObjectLink()
        {
            InitializeComponent();
            InitEvent();
        }
        private void InitEvent()
        {
            JwGroupBox_ObjectLink.Selected += Control_Selected;
            AddItemCustom_BribevikLink.ItemSelectClickEvent += AddItemCustom_BribevikLink_ItemSelectClickEvent;
        }

        private List<KeyValueItem> AddItemCustom_BribevikLink_ItemSelectClickEvent(object arg)
        {
            // AccId and SubJect are read when the button is clicked, so they reflect the latest
            // SetAccountId and SetSubject calls.
            var view = new ModuleSitePage(AccId, DataGridSelectionMode.Single);
            view.IsShop(SubJect);
            if (ShellWindow.PopupShowDialog("落地页信息", view, Window.GetWindow(this)))
            {
                if (view.Result.State == EResultState.Success)
                {
                    // Each selected page becomes an item keyed by its PageId and shown by its
                    // PageName, with the page object attached.
                    return view.Result.Data!.Select(a => new KeyValueItem(a.PageId!.Value, a.PageName!, a)).ToList();
                }
            }
            // A cancelled dialog or a non-success result yields an empty list rather than null.
            return new List<KeyValueItem>();
        }

        private void Control_Selected(KeyValueItem obj)
        {
            switch (obj.Key)
            {
                case "0":
                    // Hidden, unlike Collapsed, keeps the layout space of the hidden control, so
                    // the popup keeps its size when the user switches options.
                    StackPanel_Own.Visibility = Visibility.Visible;
                    AddItemCustom_BribevikLink.Visibility = Visibility.Hidden;
                    break;
                case "1":
                    StackPanel_Own.Visibility = Visibility.Hidden;
                    AddItemCustom_BribevikLink.Visibility = Visibility.Visible;
                    break;
            }
            // The event is raised for every key, including keys other than 0 and 1, which leave
            // visibility unchanged.
            SelectedEvent!(MyConvert.ToInt(obj.Key));
        }
        /// <summary>
        /// 更新链接数
        /// </summary>
        /// <param name="aCount"></param>
        public void UpdateCount(int aCount)
        {
            AddNameCustom_ObjectLink.UpdateCount(aCount);
            AddItemCustom_BribevikLink.UpdateCount(aCount);
        }
        /// <summary>
        /// 更新单元列表
        /// </summary>
        /// <param name="aItems"></param>
        public void UpdateItems(List<KeyValueItem> aItems)
        {
            AddNameCustom_ObjectLink.UpdateItems(aItems);
            AddItemCustom_BribevikLink.UpdateItems(aItems);
        }
        /// <summary>
        /// 清空
        /// </summary>
        public void ClearItems()
        {
            AddNameCustom_ObjectLink.ClearItems();
            AddItemCustom_BribevikLink.ClearItems();
        }
        public void SetAccountId(long accountId)
        {
            AccId = accountId;
        }
        public void SetSubject(int subject)
        {
            SubJect = subject;
        }

        public Result<ModuleObjectLinkItem> Result { get; private set; } = new();

        public Result<ModuleObjectLinkItem> GetValue()
        {
            var selectType = JwGroupBox_ObjectLink.GetSelectedKey<int>();
            Result<Dictionary<object, List<KeyValueItem>>>? jzgResult = null;
            // Only option 1 validates the list control. A failure there is returned at once with
            // its fail messages.
            if (selectType == 1)
            {
                jzgResult = AddItemCustom_BribevikLink.GetValue();
                if (jzgResult.State != EResultState.Success)
                {
                    return Result.Fail(jzgResult.Fails);
                }
            }
            // LinkDic is always read from the name control. JfSiteDic stays null unless option 1
            // was selected and passed validation.
            return Result.Success(new ModuleObjectLinkItem()
            {
                LinkType = JwGroupBox_ObjectLink.GetSelectedKey<int>(),
                JfSiteDic = jzgResult?.Data,
                LinkDic = AddNameCustom_ObjectLink.GetText(),
            });
        }

        /// <summary>
        /// 根据数据设置控件显示
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(ModuleObjectLinkItem data)
        {
            if (data == null) return;
            try
            {
                JwGroupBox_ObjectLink.SetSelectedByKey(data.LinkType);
                if (data.LinkType == 0)//第三方
                {
                    AddNameCustom_ObjectLink.UpdateItems(data.Value);
                    // Only Key and Value are copied here, so any other data on the original items
                    // does not reach the second control.
                    AddItemCustom_BribevikLink.UpdateItems(data.Value.Select(a => new KeyValueItem()
                    {
                        Key = a.Key,
                        Value = a.Value
                    }).ToList());
                }
                else
                {
                    AddItemCustom_BribevikLink.UpdateItems(data.Value);
                    AddNameCustom_ObjectLink.UpdateItems(data.Value.Select(a => new KeyValueItem()
                    {
                        Key = a.Key,
                        Value = a.Value
                    }).ToList());
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so the group box selection may already have
                // changed when a later step throws.
                LogService.Error("修改单元：", ex);
            }
        }

        public override IResult ResultFilter()
        {
            // Filtering is the same as GetValue, so a failed list validation also fails the popup
            // result.
            return GetValue();
        }
    }
}
