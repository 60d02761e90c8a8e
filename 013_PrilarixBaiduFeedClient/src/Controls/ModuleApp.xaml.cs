/*
 * Edits an app-targeting value (TargetAppData) in a popup, with three modes picked by the key of
 * JwGroupBox_App: 0 for no restriction, 1 for app categories and 2 for named apps. Category picks
 * come from the AppCategory dialog into _DataList and the category tree. App picks come from the
 * AppName dialog into _DataList1 and the select box. GetValue reads the controls back into a
 * TargetAppData through the shared Result, and SetValue does the reverse. Both the category add
 * and SetValue widen category keys with their ancestor keys through GetKeys, checked against the
 * flat list GetData builds.
 */
using Prilarix.Common;
using Prilarix.Control;
using QuaveNor.Feed.Baidu;
using ClassifyItem = QuaveNor.ClassifyItem;
using BaiduFeedEnumManager = QuaveNor.BaiduFeedEnumManager;
using BaiduFeedClassifyEnum = QuaveNor.BaiduFeedClassifyEnum;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// ModuleApp.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleApp : UserControlPopup, IResultFilter<TargetAppData>
    {
        /// <summary>
        /// Account id passed to the AppCategory and AppName dialogs; it is set by the constructor,
        /// SetAccid or SetAccountId, so set it before the add buttons are used.
        /// </summary>
        private Int64 _AcId = 0;

        /// <summary>
        /// OS type, passed only to the AppName dialog.
        /// </summary>
        private Int32 _OsType = 0;

        /// <summary>
        /// Category entries behind JwUnionBoxSelectedTree_Category; each change is followed by
        /// SetDataSource so the tree shows this list.
        /// </summary>
        private List<KeyValueUnionItem> _DataList = new List<KeyValueUnionItem>();

        /// <summary>
        /// Apps picked by id and name behind JwSelectBox_Custom; the add handler keeps their keys
        /// unique.
        /// </summary>
        private List<KeyValueItem> _DataList1 = new List<KeyValueItem>();

        /// <summary>
        /// Chains to the parameterless constructor, so controls and handlers exist before the ids
        /// are stored.
        /// </summary>
        public ModuleApp(Int64 aAccId, Int32 aOsType)
            : this()
        {
            _AcId = aAccId;

            _OsType = aOsType;
        }

        public ModuleApp()
        {
            // Must run first, because the named controls used below are created here.
            this.InitializeComponent();

            this.JwGroupBox_App.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(JwGroupBox_App_SelectionChanged);

            this.JwUnionBoxSelectedTree_Category.Deleted += new Action<KeyValueUnionItem>(JwUnionBoxSelectedTree_App_Deleted);

            this.JwButton_Category_Add.Click += new System.Windows.RoutedEventHandler(JwButton_App_Add_Click);

            this.JwSelectBox_Custom.DeleteItem += new Action<JwSelectBox, JwSelectBoxItem>(JwSelectBox_DeleteItem);

            this.JwButton_Custom_Add.Click += new System.Windows.RoutedEventHandler(JwButton_Custom_Add_Click);
        }

        /// <summary>
        /// Removes the deleted entry, then its children and grandchildren in _DataList, matched by
        /// Parent equal to Key. Entries three or more levels below it are left in the list.
        /// </summary>
        private void JwUnionBoxSelectedTree_App_Deleted(KeyValueUnionItem a)
        {
            this._DataList.Remove(a);

            var __Childs = this._DataList.FindAll(_ => _.Parent == a.Key);

            List<KeyValueUnionItem> __ChildList = new List<KeyValueUnionItem>();

            foreach (var item in __Childs)
            {
                this._DataList.Remove(item);

                //删除子项目
                __ChildList.AddRange(this._DataList.FindAll(_ => _.Parent == item.Key));
            }

            foreach (var item in __ChildList)
            {
                this._DataList.Remove(item);
            }

            // The tree is rebuilt from the list so it matches what was removed.
            this.JwUnionBoxSelectedTree_Category.SetDataSource(_DataList);

        }

        public void SetAccid(Int64 aAcid)
        {
            this._AcId = aAcid;
        }

        /// <summary>
        /// Clears every picked app and pushes the empty list to the box.
        /// </summary>
        private void JwButton_Custom_Clect_Click(object a, RoutedEventArgs b)
        {
            this._DataList1.Clear();

            this.JwSelectBox_Custom.SetDataSource(_DataList1);
        }

        /// <summary>
        /// Clears every category entry and pushes the empty list to the tree.
        /// </summary>
        private void JwButton_Category_clect_Click(object a, RoutedEventArgs b)
        {
            this._DataList.Clear();

            this.JwUnionBoxSelectedTree_Category.SetDataSource(_DataList);
        }

        /// <summary>
        /// On confirm, the dialog's keys are widened with their ancestor keys by GetKeys and mapped
        /// back to full entries from GetData. For example, picking "12" whose parent is "3" (parent
        /// "0") appends the entries for "3" and "12".
        /// </summary>
        private void JwButton_App_Add_Click(object a, RoutedEventArgs b)
        {
            var __Content = new AppCategory(_AcId);

            if (ShellWindow.PopupShowDialog("应用分类", __Content, Window.GetWindow(this)))
            {

                List<KeyValueUnionItem> __Data = __Content.Result.Data;

                var __AllDataList = GetData();

                var __Data1 = GetKeys(__AllDataList, __Data.Select(_ => _.Key).ToList()).Select(_ => __AllDataList.Find(c => c.Key == _)).ToList();

                this._DataList.AddRange(__Data1);

                this.JwUnionBoxSelectedTree_Category.SetDataSource(_DataList);

            }
        }

        public void SetAccountId(Int64 accountId)
        {
            this._AcId = accountId;
        }

        /// <summary>
        /// Drops the entry with the same key from _DataList1, so the next SetDataSource after an
        /// add does not bring it back; the box itself is not refreshed here.
        /// </summary>
        private void JwSelectBox_DeleteItem(JwSelectBox a, JwSelectBoxItem b)
        {
            var aKvItem = b;

            var __DataItem = _DataList1.Find(c => c.Key == aKvItem.Key);

            if (__DataItem != null)
            {
                this._DataList1.Remove(__DataItem);
            }
        }

        /// <summary>
        /// Appends only returned apps whose id is not already a key, so picking the same app twice
        /// keeps one entry.
        /// </summary>
        private void JwButton_Custom_Add_Click(object a, RoutedEventArgs b)
        {
            var __Content = new AppName(_AcId, _OsType);

            if (ShellWindow.PopupShowDialog("应用分类", __Content, Window.GetWindow(this)))
            {
                foreach (var _Item in __Content.Result.Data)
                {
                    if (_DataList1.Find(c => c.Key == _Item.id) == null)
                    {
                        _DataList1.Add(new KeyValueItem()
                        {
                            Key = _Item.id,

                            Value = _Item.name
                        });
                    }
                }

                this.JwSelectBox_Custom.SetDataSource(_DataList1);
            }
        }

        /// <summary>
        /// Key 0 hides the whole panel, key 1 shows the category group, and any other key shows the
        /// custom group.
        /// </summary>
        private void JwGroupBox_App_SelectionChanged(object a, SelectionChangedEventArgs b)
        {
            var __Key = this.JwGroupBox_App.GetSelectedKey<Int32>();
            //不限制
            if (__Key == 0)
            {
                this.StackPanel_App.Visibility = System.Windows.Visibility.Collapsed;
            }
            else
            {
                this.StackPanel_App.Visibility = System.Windows.Visibility.Visible;

                //应用分类
                if (__Key == 1)
                {
                    this.JwGroupBox_Category.Visibility = System.Windows.Visibility.Visible;

                    this.JwGroupBox_Custom.Visibility = System.Windows.Visibility.Collapsed;
                }
                else
                {
                    this.JwGroupBox_Category.Visibility = System.Windows.Visibility.Collapsed;

                    this.JwGroupBox_Custom.Visibility = System.Windows.Visibility.Visible;
                }
            }
        }

        /// <summary>
        /// 获取分类数据
        /// </summary>
        /// <returns></returns>
        private List<KeyValueUnionItem> GetData()
        {

            // Flattens the AppType classification into tree entries with string keys and Parent
            // taken from pId. GetKeys treats a Parent of "0" as having no parent.
            List<KeyValueUnionItem> __List = new List<KeyValueUnionItem>();

            foreach (KeyValuePair<Int32, ClassifyItem> it in BaiduFeedEnumManager.GetSource(BaiduFeedClassifyEnum.AppType))
            {

                var kvUnionItem = new KeyValueUnionItem();

                kvUnionItem.Key = it.Key.ToString();

                kvUnionItem.Value = it.Value.desc;

                kvUnionItem.Parent = it.Value.pId.ToString();

                __List.Add(kvUnionItem);

            }

            return __List;
        }

        public Result<TargetAppData> Result
        {
            get
            {
                return this._result;
            }
        }

        /// <summary>
        /// Single Result instance: the Result property exposes it, and GetValue returns it through
        /// Fail or Success.
        /// </summary>
        private readonly Result<TargetAppData> _result = new Result<TargetAppData>();

        /// <summary>
        /// The popup's filter hook returns the GetValue result, so validation failures surface
        /// here.
        /// </summary>
        public override IResult ResultFilter()
        {
            return this.GetValue();
        }

        /// <summary>
        /// For example, 5 sets the description to "共计5项".
        /// </summary>
        public void SetShow(Int32 curNum)
        {
            this.SetDesc("共计" + curNum.ToString() + "项");
        }

        public Result<TargetAppData> GetValue()
        {
            Int32 __AppType = this.JwGroupBox_App.GetSelectedKey<Int32>();

            TargetAppData __Result = new TargetAppData();

            // Type stays "all" for key 0 or any key other than 1 and 2, and is returned without
            // IDList or Behavior.
            __Result.Type = "all";

            //应用分类
            if (__AppType == 1)
            {
                __Result.Type = "category";

                Int32 __Current = this.JwGroupBox_Category.GetSelectedKey<Int32>();

                // Behavior wraps the one key selected in the category group into a one-element
                // array.
                __Result.Behavior = new Int32[] { __Current };

                List<JwTreeViewItemV2> __AppTypeInfos1 = this.JwUnionBoxSelectedTree_Category.GetDataList((Int32)JwTreeViewItemDataType.PartItem);

                List<JwTreeViewItemV2> __AppTypeInfos2 = this.JwUnionBoxSelectedTree_Category.GetDataList((Int32)JwTreeViewItemDataType.AllItem);

                List<String> __IDList = new List<string>();

                var __ParentID = new HashSet<String>();

                // Every AllItem key is sent, and its Parent is remembered.
                if (__AppTypeInfos2 != null)
                {
                    foreach (var __AppTypeInfo in __AppTypeInfos2)
                    {
                        __IDList.Add(__AppTypeInfo.Key);

                        __ParentID.Add(__AppTypeInfo.Parent);
                    }
                }

                if (__AppTypeInfos1 != null)
                {
                    // A PartItem entry is kept only if no AllItem entry names it as Parent. For
                    // example, AllItem "12" with parent "3" plus PartItem "3" gives IDList ["12"].
                    var __AppTypeInfos3 = __AppTypeInfos1.FindAll(_ => !__ParentID.Contains(_.Key));

                    foreach (var __AppTypeInfo in __AppTypeInfos3)
                    {
                        __IDList.Add(__AppTypeInfo.Key);
                    }
                }

                __Result.IDList = __IDList.Select(_ => new KeyValueItem(_)).ToArray();

                // IDList is assigned before this check; on Fail only the error is returned.
                if (__IDList == null || __IDList.Count == 0)
                {
                    return this.Result.Fail("请至少选择一项！");
                }

                return this.Result.Success(__Result);
            }
            //指定应用
            else if (__AppType == 2)
            {
                __Result.Type = "app";

                Int32 __Current = this.JwGroupBox_Custom.GetSelectedKey<Int32>();

                __Result.Behavior = new Int32[] { __Current };

                List<String> __IDList = this.JwSelectBox_Custom.GetItemsKeys<String>();

                if (__IDList == null || __IDList.Count == 0)
                {
                    return this.Result.Fail("请至少选择一项！");
                }

                // The limit is checked before IDList is built, so 101 keys fail while 100 pass.
                if (__IDList.Count > 100)
                {
                    return this.Result.Fail("应用个数不能超过100个！");
                }

                __Result.IDList = __IDList.Select(_ => new KeyValueItem(_)).ToArray();

                return this.Result.Success(__Result);
            }

            return this.Result.Success(__Result);
        }

        /// <summary>
        /// Both lists are cleared first, so earlier picks do not mix with the loaded value.
        /// </summary>
        public void SetValue(TargetAppData data)
        {
            //重置数据源
            this._DataList.Clear();

            this._DataList1.Clear();

            // Null data or a null IDList selects mode 0 and returns before the SetDataSource calls
            // at the end.
            if (data == null || data.IDList == null)
            {
                this.JwGroupBox_App.SetSelectedByKey<Int32>(0);

                return;
            }

            // Type "all" or an empty IDList selects mode 0; the empty lists are then pushed to
            // both controls below.
            if (data == null || data.Type.Equals("all") || data.IDList == null || data.IDList.Length == 0)
            {
                this.JwGroupBox_App.SetSelectedByKey<Int32>(0);
            }
            else if (data.Type.Equals("category"))
            {
                var __AllDataList = GetData();

                //子项目也要选中
                var __Childs = GetKeys(__AllDataList, data.IDList.Select(_ => _.Key).ToList()).Select(_ => __AllDataList.Find(c => c.Key == _)).ToList();

                this._DataList.AddRange(__Childs);

                this.JwGroupBox_App.SetSelectedByKey<Int32>(1);

                this.JwGroupBox_Category.SetSelectedByKey<Int32>(data.Behavior);
            }
            else if (data.Type.Equals("app"))
            {
                // Copies each id and name pair so the box shows names without reopening the
                // dialog.
                this._DataList1.AddRange(data.IDList.Select(_ => new KeyValueItem(_.Key, _.Value)));

                this.JwGroupBox_App.SetSelectedByKey<Int32>(2);

                this.JwGroupBox_Custom.SetSelectedByKey<Int32>(data.Behavior);
            }

            // Both controls are refreshed, so the inactive mode shows an empty list.
            this.JwUnionBoxSelectedTree_Category.SetDataSource(_DataList);

            this.JwSelectBox_Custom.SetDataSource(_DataList1);
        }

        /// <summary>
        /// 子项目id单独拿出来
        /// </summary>
        /// <param name="datas"></param>
        /// <param name="keys"></param>
        /// <returns></returns>
        public List<String> GetKeys(List<KeyValueUnionItem> datas, List<String> keys)
        {
            var ChildKeys = new HashSet<String>();

            List<String> ParentsKey = datas.FindAll(_ => keys.Contains(_.Key)).Select(_ => _.Parent).ToList();

            // If none of the keys is found in datas, an empty list is returned even though keys is
            // not empty.
            if (ParentsKey == null || ParentsKey.Count <= 0) { return ChildKeys.ToList(); }

            foreach (var _ in ParentsKey)
            {
                if (_ != "0")
                {
                    ChildKeys.Add(_);
                }
            }

            // When every parent is "0" the keys are roots, so they come back deduplicated and the
            // recursion ends.
            if (ChildKeys.Count <= 0) { return keys.Distinct().ToList(); }

            // Recurses on the parent keys to climb one level per call, so the depth matches the
            // tree depth.
            foreach (var _ in GetKeys(datas, ChildKeys.ToList()))
            {
                ChildKeys.Add(_);
            }

            foreach (var _ in keys)
            {
                ChildKeys.Add(_);
            }
            return ChildKeys.ToList();
        }

    }
}
