/*
 * Lets the user choose app interest targeting in one of three modes: none, app categories picked
 * from a tag list, or up to 10 apps found by name. The picks live in KeywordList and AppList,
 * which stay in step with the two select boxes; only one of the boxes is visible, depending on the
 * mode. GetValue reads the keys back out of the visible box and checks them. SetValue rebuilds the
 * lists from saved data and picks the mode. AccId, set through the condition-changed event, is the
 * account used for every tag and app lookup, so it should be current before SetValue or the add
 * dialogs run.
 */
using Prilarix.Common;
using Prilarix.Control;
using QuaveNor.Feed.Kuaishou;
using InterestAction = KuaiShouClient.Data.KuaiShouDataHelper;
using System;
using System.Collections.Generic;
using System.Windows;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// 应用兴趣
    /// </summary>
    public partial class ModuleAppInterest : UserControlPopup, IResultFilter<TargetAppInterestData>
    {
        /// <summary>
        /// 媒体账户Id
        /// </summary>
        public long AccId { get; set; }

        /// <summary>
        /// 关键词列表
        /// </summary>
        private List<KeyValueItem> KeywordList = new List<KeyValueItem>();

        /// <summary>
        /// App列表
        /// </summary>
        private List<KeyValueItem> AppList = new List<KeyValueItem>();

        /// <summary>
        /// 构造
        /// </summary>
        public ModuleAppInterest()
        {
            InitializeComponent();
            // Hooks up the handlers and hides both select boxes, which matches mode 0 until a type
            // is picked.
            Event();
        }

        /// <summary>
        /// 绑定事件
        /// </summary>
        private void Event()
        {
            //获取目标Id
            TargetEvent.ConditionChangedEvent += TargetEvent_ConditionChangedEvent;

            //默认不显示
            JwSelectBox_AppName.Visibility = Visibility.Collapsed;
            JwSelectBox_Category.Visibility = Visibility.Collapsed;

            //Event
            JwGroupBox_Type.Selected += _ModuleType_Selected;
            JwSelectBox_Category.DeleteItem += SelectBox_DeleteItem;
            JwButton_Category_Add.Click += JwButton_Category_Add_Click;

            JwSelectBox_AppName.DeleteItem += JwSelectBox_AppName_DeleteItem;
            JwButton_AppName_Add.Click += JwButton_AppName_Add_Click;
        }

        /// <summary>
        /// App名称 添加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_AppName_Add_Click(object sender, RoutedEventArgs e)
        {
            // Reuses the keyword picker in app-name search mode; its result items carry the app id
            // as Key and the name as Value.
            ModuleBehaviorKeyword windows = new ModuleBehaviorKeyword
            {
                Watermark = "输入添加App名称"
            };
            windows.InitList(AccId, EQueryType.BY_APP_NAME);
            if (ShellWindow.PopupShowDialog("添加App名称", windows, Window.GetWindow(this)))
            {
                foreach (var item in windows.Result.Data)
                {
                    // New apps are added only while fewer than 10 are held, and ones past the cap
                    // are skipped without a message. Apps already listed, matched by Key, are also
                    // skipped. For example, with 8 held and 4 new picks, only the first 2 are
                    // kept.
                    if (AppList.Count < 10)
                    {
                        if (AppList.FindIndex(p => p.Key == item.Key) < 0)
                        {
                            AppList.Add(item);
                        }
                    }
                }
                // The count label reflects AppList, including apps that were already there before
                // this dialog.
                Label_Count.Number = AppList.Count;
                JwSelectBox_AppName.SetDataSource(AppList);
            }
        }

        /// <summary>
        /// App名称  删除
        /// </summary>
        /// <param name="arg1"></param>
        /// <param name="arg2"></param>
        private void JwSelectBox_AppName_DeleteItem(JwSelectBox arg1, JwSelectBoxItem arg2)
        {
            var item = AppList.Find(p => p.Key == arg2.Key);
            if (item != null)
            {
                // Removing the entry from AppList lets the same app be added again later and keeps
                // the 10-app cap counting only what is shown.
                AppList.Remove(item);
                Label_Count.Number = AppList.Count;
            }
        }

        /// <summary>
        /// 关键词 添加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_Category_Add_Click(object sender, RoutedEventArgs e)
        {
            ModuleSelectBox module = new ModuleSelectBox
            {
                Width = 360,
                Height = 400
            };
            module.SelectBox.SetStyle = JwSelectBoxStyleTag.Text;
            module.SelectBox.ShowCount = true;
            module.SelectBox.ShowSearch = true;
            module.SelectBox.SelectionMode = System.Windows.Controls.SelectionMode.Multiple;
            // Offers the account's app tag list as a multi-select list with search and count.
            module.SetItemsSource(InterestAction.GetTag(AccId, ETargetTagType.APP_TAG), true);
            if (ShellWindow.PopupShowDialog("应用类目", module, Window.GetWindow(this)))
            {
                foreach (var item in module.Result.Data)
                {
                    // Duplicates are skipped by Key, but unlike app names, categories have no
                    // upper limit.
                    if (KeywordList.FindIndex(p => p.Key == item.Key) < 0)
                    {
                        KeywordList.Add(item);
                    }
                }
                JwSelectBox_Category.SetDataSource(KeywordList);
            }
        }

        /// <summary>
        /// 关键词 删除
        /// </summary>
        /// <param name="arg1"></param>
        /// <param name="arg2"></param>
        private void SelectBox_DeleteItem(JwSelectBox arg1, JwSelectBoxItem arg2)
        {
            var item = KeywordList.Find(p => p.Key == arg2.Key);
            if (item != null)
            {
                // Keeps KeywordList in step so a removed category can be picked again. The count
                // label is not touched here because it tracks only apps.
                KeywordList.Remove(item);
            }
        }

        /// <summary>
        /// 方式切换
        /// </summary>
        /// <param name="obj"></param>
        private void _ModuleType_Selected(KeyValueItem obj)
        {
            // Key "0" hides both boxes and key "1" shows categories. Any other key is treated as
            // app-name mode, matching the else branch in GetValue.
            if (obj.EqualsKey("0"))
            {
                JwSelectBox_AppName.Visibility = Visibility.Collapsed;
                JwSelectBox_Category.Visibility = Visibility.Collapsed;
            }
            else if (obj.EqualsKey("1"))
            {
                JwSelectBox_AppName.Visibility = Visibility.Collapsed;
                JwSelectBox_Category.Visibility = Visibility.Visible;
            }
            else
            {
                JwSelectBox_AppName.Visibility = Visibility.Visible;
                JwSelectBox_Category.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// 获取目标Id
        /// </summary>
        /// <param name="AccId"></param>
        /// <param name="PlanType"></param>
        /// <param name="Scope"></param>
        /// <param name="TargetType"></param>
        /// <param name="Speed"></param>
        /// <param name="PayType"></param>
        private void TargetEvent_ConditionChangedEvent(long AccId, EPlanType PlanType, EScope Scope, EPlatType TargetType, ESpeed Speed, EOcpxActionType PayType)
        {
            this.AccId = AccId;
        }

        /// <summary>
        /// 列表-对象
        /// </summary>
        private List<KeyValueItem> ToAppInfoList(string[] names)
        {
            List<KeyValueItem> data = new List<KeyValueItem>();
            foreach (var item in names)
            {
                // Runs one search per name and keeps only the first hit. Names with a failed call
                // or no results are dropped, so the output can be shorter than the input.
                var res = QuaveNor.Feed.Kuaishou.Tool.ListApp(AccId, item);
                if (res.IsOk() && res.Datas.Length > 0)
                {
                    data.Add(new KeyValueItem
                    {
                        Key = res.Datas[0].AppId.ToString(),
                        Value = res.Datas[0].AppName
                    });
                }
            }
            return data;
        }

        /// <summary>
        /// 返回。
        /// </summary>
        public Result<TargetAppInterestData> Result { get; } = new Result<TargetAppInterestData>();

        /// <summary>
        /// 返回。
        /// </summary>
        public override IResult ResultFilter()
        {
            // Delegates to GetValue, so the popup's result carries the same checks.
            return GetValue();
        }

        /// <summary>
        /// 返回。
        /// </summary>
        public Result<TargetAppInterestData> GetValue()
        {
            TargetAppInterestData data = new TargetAppInterestData();
            // The mode key read here as an int mirrors the "0"/"1"/other keys used in
            // _ModuleType_Selected.
            int selectKey = JwGroupBox_Type.GetSelectedKey<int>();
            if (selectKey == 0)
            {
                data.AppIds = new long[0];
                data.AppInterest = new long[0];
                // In mode 0 both arrays are set to empty arrays rather than left null, and no
                // checks apply.
                return Result.Success(data);
            }
            else if (selectKey == 1)
            {
                // The ids come from the select box's current items, not from KeywordList. AppIds
                // is not assigned in this branch.
                data.AppInterest = JwSelectBox_Category.GetItemsKeys<long>().ToArray();
                if (data.AppInterest == null || data.AppInterest.Length == 0)
                {
                    return Result.Fail("至少需要1个关键词");
                }
            }
            else
            {
                // In app mode only AppIds is filled, and AppInterest is left unassigned.
                data.AppIds = JwSelectBox_AppName.GetItemsKeys<long>().ToArray();
                if (data.AppIds == null || data.AppIds.Length == 0)
                {
                    return Result.Fail("至少需要1个关键词");
                }
                // Adding through the dialog is capped at 10, but SetValue does not cap, so loaded
                // data with more than 10 apps fails here until some are removed.
                if (data.AppIds.Length > 10)
                {
                    return Result.Fail("最多10个关键词");
                }
            }
            return Result.Success(data);
        }

        /// <summary>
        /// 赋值。
        /// </summary>
        public void SetValue(TargetAppInterestData data)
        {
            // Clearing first stops loaded data from merging with earlier picks.
            KeywordList.Clear();
            AppList.Clear();
            // Null data, or data with both arrays null or empty, selects mode 0 and leaves both
            // lists empty.
            if (data == null || ((data.AppIds == null || data.AppIds.Length == 0) && (data.AppInterest == null || data.AppInterest.Length == 0)))
            {
                JwGroupBox_Type.SetSelectedByKey(0);
                return;
            }
            // When both arrays are filled, categories win and AppIds is ignored.
            if (data.AppInterest != null && data.AppInterest.Length > 0)
            {
                JwGroupBox_Type.SetSelectedByKey(1);

                var dic = InterestAction.GetTag(AccId, ETargetTagType.APP_TAG);
                foreach (var item in data.AppInterest)
                {
                    KeyValueItem val = new KeyValueItem
                    {
                        Key = item.ToString()
                    };
                    // Each saved id is matched by its string form against the tag list. An unknown
                    // id is shown as its own number, so id 123 with no tag appears as "123".
                    var config = dic.Find(c => c.Key == item.ToString());
                    if (config != null)
                    {
                        val.Value = config.Value;
                    }
                    else
                    {
                        val.Value = val.Key;
                    }
                    KeywordList.Add(val);
                }

                JwSelectBox_Category.SetDataSource(KeywordList);
            }
            else
            {
                JwGroupBox_Type.SetSelectedByKey(2);

                // Apps are resolved by searching on the saved AppNames and then matched to AppIds
                // by id. An id with no matching search result is shown as its number.
                var appname = ToAppInfoList(data.AppNames);
                foreach (var item in data.AppIds)
                {
                    KeyValueItem val = new KeyValueItem
                    {
                        Key = item.ToString()
                    };
                    var result = appname.Find(c => c.Key == item.ToString());
                    if (result != null)
                    {
                        val.Value = result.Value;
                    }
                    else
                    {
                        val.Value = val.Key;
                    }
                    AppList.Add(val);
                }
                JwSelectBox_AppName.SetDataSource(AppList);
            }
        }
    }
}
