/*
 * Edits how a promoted video links out, as one of three kinds chosen in a radio group. Key 1 is an
 * ad link typed into AddNameCustom_Link, key 2 a landing page picked in a popup, and key 3 a
 * landing page group without a link, also picked in a popup. The Selected handler shows only the
 * matching editor, and SetMode drops option 3 in alliance mode. Both picker popups are built with
 * AccId, so SetAccountId must run before they open. GetValue packages the selected kind and its
 * editor's data into an MGroupLinkItem and passes on the editor's failures. SetValue restores that
 * state and logs errors rather than throwing them.
 */
using Prilarix.Common;
// LogError: 013's extension. The view's landing page editors are 013's AddItemCustom, whose results
// (dicData) carry 013's states; the landing page popups' results carry this client's (EResultState).
using Prilarix.Baidu.Feed.Client;
using EResultState = Prilarix.KuaiShou.Client.Controls.ResultState;
using QuaveNor.Feed.Kuaishou;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// 推广视频
    /// </summary>
    public partial class ModuleGroupLink : IResultFilter<MGroupLinkItem>
    {

        /// <summary>
        /// The private setter is used only by the constructor. GetValue and ResultFilter build
        /// their results from this instance.
        /// </summary>
        public Result<MGroupLinkItem> Result
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get; [MethodImpl(MethodImplOptions.NoInlining)]
            private set;
        }

        public long AccId { get; set; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ModuleGroupLink()
        {
            Result = new Result<MGroupLinkItem>();

            InitializeComponent();
            Init();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void Init()
        {
            this.JwGroupBox_GroupLink.Selected += JwGroupBox_GroupLink_Selected;

            this.AddItemCustom_LandingPage.ItemSelectClickEvent += AddItemCustom_LandingPage_ItemSelectClickEvent;
            this.AddItemCustom_LandingPageGroup.ItemSelectClickEvent += AddItemCustom_LandingPageGroup_ItemSelectClickEvent;

        }

        /// <summary>
        /// Wraps the chosen group as a single item: Key is GroupId, Value is GroupName and Tag
        /// holds the whole result data. Returns an empty list, not null, when the dialog is
        /// cancelled or its result isn't Success.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        List<KeyValueItem> AddItemCustom_LandingPageGroup_ItemSelectClickEvent(object arg)
        {
            ModuleLandingPageGroup msb = new ModuleLandingPageGroup(AccId);
            var ret = ShellWindow.PopupShowDialog("自定义落地页无链接选择", msb, Window.GetWindow(this));
            // Both the dialog outcome and the module's own state must succeed. A confirmed dialog
            // with a failed state still yields the empty list.
            if (ret && msb.Result.State == EResultState.Success)
            {
                var retItem = new List<KeyValueItem> {
                    new KeyValueItem()
                    {
                        Key = msb.Result.Data.GroupId,
                        Value= msb.Result.Data.GroupName,
                        Tag = msb.Result.Data
                    }
                }; ;
                return retItem;
            }
            return new List<KeyValueItem>();
        }

        /// <summary>
        /// Follows the same pattern as the group picker, but Key is the page Id as a string and
        /// Value is its Url, so the editor lists URLs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        List<KeyValueItem> AddItemCustom_LandingPage_ItemSelectClickEvent(object arg)
        {
            ModuleLandingPage msb = new ModuleLandingPage(AccId);
            var ret = ShellWindow.PopupShowDialog("自定义落地页选择", msb, Window.GetWindow(this));
            if (ret && msb.Result.State == EResultState.Success)
            {
                var retItem = new List<KeyValueItem> {
                    new KeyValueItem()
                    {
                        Key = msb.Result.Data.Id.ToString(),
                        Value= msb.Result.Data.Url,
                        Tag = msb.Result.Data
                    }
                };;
                return retItem;
            }
            return new List<KeyValueItem>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void JwGroupBox_GroupLink_Selected(KeyValueItem obj)
        {
            // Each key shows exactly one of the three editors. A key outside 1 to 3 leaves
            // visibility as it was.
            if (obj.EqualsKey("1"))
            {
                StackPanel_Own.Visibility = Visibility.Visible;
                AddItemCustom_LandingPage.Visibility = Visibility.Collapsed;
                AddItemCustom_LandingPageGroup.Visibility = Visibility.Collapsed;
            }
            else if (obj.EqualsKey("2"))
            {
                StackPanel_Own.Visibility = Visibility.Collapsed;
                AddItemCustom_LandingPage.Visibility = Visibility.Visible;
                AddItemCustom_LandingPageGroup.Visibility = Visibility.Collapsed;
            }
            else if (obj.EqualsKey("3"))
            {
                StackPanel_Own.Visibility = Visibility.Collapsed;
                AddItemCustom_LandingPage.Visibility = Visibility.Collapsed;
                AddItemCustom_LandingPageGroup.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Forwards the count to all three editors, so they stay in step whichever one is visible.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateCount(int aCount)
        {
            this.AddNameCustom_Link.UpdateCount(aCount);

            AddItemCustom_LandingPage.UpdateCount(aCount);
            AddItemCustom_LandingPageGroup.UpdateCount(aCount);
        }

        /// <summary>
        /// Pushes the same items into all three editors.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateItems(List<KeyValueItem> aItems)
        {
            this.AddNameCustom_Link.UpdateItems(aItems);

            AddItemCustom_LandingPage.UpdateItems(aItems);
            AddItemCustom_LandingPageGroup.UpdateItems(aItems);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetAccountId(long accountId)
        {
            AccId = accountId;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetMode(bool isAlliance)
        {
            // Alliance mode offers only keys 1 and 2. The bracketed keys match those tested in the
            // Selected handler and in GetValue.
            if (isAlliance)
            {
                JwGroupBox_GroupLink.ItemsText = "[1]广告链接,[2]落地页链接";
            }
            else
            {
                JwGroupBox_GroupLink.ItemsText = "[1]广告链接,[2]落地页链接,[3]落地页无链接";

            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<MGroupLinkItem> GetValue()
        {
            // Stays null for key 1, where only the typed link text is read.
            Prilarix.Baidu.Feed.Client.Controls.Result<Dictionary<object, List<KeyValueItem>>> dicData = null;
            var selectType = JwGroupBox_GroupLink.GetSelectedKey<int>();
            // For keys 2 and 3 the editor's own validation decides, and its Fails are copied
            // unchanged into this control's failure.
            if (selectType == 2)
            {
                dicData = AddItemCustom_LandingPage.GetValue();
                if (dicData.State != Prilarix.Baidu.Feed.Client.Controls.ResultState.Success)
                {
                    return Result.Fail(dicData.Fails);
                }
            }
            if (selectType == 3)
            {
                dicData = AddItemCustom_LandingPageGroup.GetValue();
                if (dicData.State != Prilarix.Baidu.Feed.Client.Controls.ResultState.Success)
                {
                    return Result.Fail(dicData.Fails);
                }
            }
            // Only one of LandingPageDic and LinkDic is filled. For example, key 1 gives LinkType
            // 1, LinkDic from the text and LandingPageDic null. Key 2 gives LinkType 2, the page
            // editor's dictionary and LinkDic null.
            return Result.Success(new MGroupLinkItem
            {
                LinkType = selectType,
                LandingPageDic = selectType == 1 ? null : dicData.Data,
                LinkDic = selectType == 1 ? AddNameCustom_Link.GetText() : null,
            });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetValue(MGroupLinkItem data)
        {
            if (data == null)
            {
                return;
            }
            // Any exception while restoring is logged and swallowed, so a bad saved value can
            // leave the control only partly restored.
            try
            {
                JwGroupBox_GroupLink.SetSelectedByKey(data.LinkType);
                // The same saved Value feeds both the link text editor and the landing page
                // editor; the group editor isn't updated here.
                AddNameCustom_Link.UpdateItems(data.Value);
                AddItemCustom_LandingPage.UpdateItems(data.Value);
            } catch(Exception ex)
            {
                this.LogError("set f",ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IResult ResultFilter()
        {
            return GetValue();
        }
    }
}
