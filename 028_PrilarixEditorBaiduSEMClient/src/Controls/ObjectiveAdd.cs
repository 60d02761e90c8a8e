/*
 * Lets the user set keyword-editor tab settings for each account in a popup and hands them back as
 * a dictionary keyed by account ID. SetListViewSource must run first: it stores the selection
 * source, the optional single record and the mode flag, and fills the bound list with one button
 * per matching account. Each button click opens a ModuleTab dialog for that account and stores the
 * confirmed result in mObjective. ResultFilter and GetValue then fail if any stored entry is null,
 * and otherwise return the whole dictionary.
 */
using System;
using static Prilarix.Data.V3.Sem;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Collections.ObjectModel;
using Prilarix.Control;
using static QuaveNor.Ellanix.V4.Account;
using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.Common;
using System.Windows.Threading;
using Prilarix.Data.V3;
using TabEditModel = Prilarix.Editor.SogouSEM.Model.TabEditModel;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// ObjectiveAdd.xaml 的交互逻辑
    /// </summary>
    public partial class ObjectiveAdd : UserControlPopup, IResultFilter<Dictionary<long, TabEditModel>>
    {
        /// <summary>
        /// Bound to JwListView_Account; each entry becomes a button whose Tag carries the account
        /// ID read back in JwButton_Click.
        /// </summary>
        public ObservableCollection<ButtonModel> mListViewSource = new ObservableCollection<ButtonModel>();
        /// <summary>
        /// Account ID to confirmed tab settings; entries appear only after a dialog is confirmed,
        /// and a later confirm for the same account replaces the earlier value.
        /// </summary>
        public Dictionary<long, TabEditModel> mObjective = new Dictionary<long, TabEditModel>();
        private GetExSelectedModel bririNiaFromResouce = new GetExSelectedModel();
        /// <summary>
        /// When set, every dialog is preset from this record's Tabs column instead of from the
        /// shared selection source.
        /// </summary>
        private DataReaderItem? mSingle = null;
        private List<AccItem> mAccountItems = new List<AccItem>();
        private bool mType = false;
        public ObjectiveAdd()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 设置账户列表
        /// </summary>
        public void SetAccountItems(List<AccItem> items)
        {
            // A null or empty list leaves the list view's source unchanged.
            if (items == null || items.Count <= 0) return;
            JwListView_Account.ItemsSource = mListViewSource;
        }

        private Result<Dictionary<long, TabEditModel>> mResult = new Result<Dictionary<long, TabEditModel>>();

        public Result<Dictionary<long, TabEditModel>> Result
        {
            get { return mResult; }
            private set { mResult = value; }
        }
        public override IResult ResultFilter()
        {
            return GetValue();
        }
        /// <summary>
        /// Account names are looked up only to build the failure text; an unknown ID yields an
        /// empty name. An empty mObjective succeeds with an empty dictionary, and the first null
        /// entry found stops the loop with a failure.
        /// </summary>
        public Result<Dictionary<long, TabEditModel>> GetValue()
        {
            try
            {
                foreach (var item in mObjective)
                {
                    AccItem items = AppConfig.AccountList.Find(i => MyConvert.ToLong(i.Aid) == item.Key);
                    string name = "";
                    if (items != null)
                        name = items.AName;
                    if (item.Value == null)
                    {
                        return this.Result.Fail(name + " 账户请先设置推广关键词属性");
                    }
                }
                return this.Result.Success(mObjective);
            }
            catch (Exception e)
            {
                LogHelper.Log.Error("返回发生错误。", e);
                return this.Result.Fail($"返回发生错误。");
            }
        }

        public void SetValue(Dictionary<long, TabEditModel> aDatas)
        {

        }
        private void JwButton_Click(object sender, RoutedEventArgs e)
        {
            var item = sender as JwButton;
            if (item == null) return;
            // A Tag that cannot be read as a number gives 0, and the click is ignored.
            var accid = item.Tag.ToLong(0);
            if (accid == 0)
            {
                return;
            }
            ModuleTab control = new ModuleTab(accid, mType);
            if (mSingle != null)
            {
                // The Tabs column is expected to hold a JSON array of strings, which becomes the
                // grid selection.
                control.SetGridselect(MyJson.Deserialize<List<string>>((string)mSingle.Value[Prilarix.Data.V3.Sem.KeywordEditor.Tabs]));
            }
            else
            {
                control.SetMuiltyValue(bririNiaFromResouce, accid);
            }
            // Only a confirmed dialog changes mObjective; cancelling keeps whatever was stored for
            // this account before.
            if (ShellWindow.PopupShowDialog("设置推广关键词", control, Window.GetWindow(this)))
            {
                TabEditModel items = new TabEditModel();
                items = control.Result.Data;
                if (!mObjective.ContainsKey(accid))
                {
                    mObjective[accid] = new TabEditModel();
                }
                mObjective[accid] = items;
            }
        }

        private ButtonModel CreateModel(AccItem item, string tip)
        {
            return new ButtonModel()
            {
                AccID = item.Aid.ToLong(0),
                AccName = item.AName,
                Tip = tip
            };
        }

        /// <summary>
        /// 清除掉所有内容
        /// </summary>
        public void ClearSource()
        {
            mListViewSource.Clear();
            mObjective.Clear();
        }

        /// <summary>
        /// The list is rebuilt from scratch, so earlier buttons are dropped, though mObjective
        /// keeps its entries.
        /// </summary>
        public void SetListViewSource(GetExSelectedModel aSource, DataReaderItem? isSingle, bool type)
        {
            try
            {
                mType = type;
                mSingle = isSingle;
                mListViewSource.Clear();
                bririNiaFromResouce = aSource;
                foreach (var item in aSource.mIndexs)
                {
                    // Indexes whose ID matches no configured account get no button; for example,
                    // three indexes with one unknown ID give two buttons.
                    AccItem accItem = AppConfig.AccountList.Find(i => i.Aid.ToLong(0) == item.Index.ID);
                    if (accItem != null)
                    {
                        ButtonModel data = new ButtonModel();
                        data.AccName = accItem.AName;
                        data.AccID = accItem.Aid.ToLong(0);
                        data.IsEnable = true;
                        mListViewSource.Add(data);
                    }
                }
                JwListView_Account.ItemsSource = mListViewSource;
            }
            catch(Exception ex)
            {
                // An exception stops the loop, so the list may keep only the buttons added before
                // it.
                LogHelper.Log.Error("选项集,填充列表菜单发生错误。", ex);
            }
        }

        /// <summary>
        /// 显示加载中。。。
        /// </summary>
        /// <param name="aValue"></param>
        private void ShowLoading(bool aValue)
        {
            // The visibility change is marshalled through InvokeHelper at Normal dispatcher
            // priority.
            InvokeHelper.Invoke(delegate
            {
                if (aValue)
                    Loading.Visibility = System.Windows.Visibility.Visible;
                else
                    Loading.Visibility = System.Windows.Visibility.Collapsed;
            }, null, true, System.Windows.Threading.DispatcherPriority.Normal);
        }

        /// <summary>
        /// Row model for one account button; each setter raises PropertyChanged with its own
        /// property name.
        /// </summary>
        public class ButtonModel : INotifyPropertyChanged
        {
            private long mAccID;
            /// <summary>
            /// 账户ID
            /// </summary>
            public long AccID
            {
                get { return mAccID; }
                set { mAccID = value; NotifyPropertyChanged("AccID"); }
            }

            private string mAccName;
            /// <summary>
            /// 账户名
            /// </summary>
            public string AccName
            {
                get { return mAccName; }
                set { mAccName = value; NotifyPropertyChanged("AccName"); }
            }
            private string mTip;

            public string Tip
            {
                get { return mTip; }
                set { mTip = value; NotifyPropertyChanged("Tip"); }
            }

            /// <summary>
            /// Computed on every read from AccName and AccID; for example, name A and ID 12 give
            /// 账户名：A(12).
            /// </summary>
            public string AccIDName
            {
                get
                {
                    return $"账户名：{AccName}({AccID})";
                }
            }
            private bool isEnable;

            public bool IsEnable
            {
                get { return isEnable; }
                set { isEnable = value; NotifyPropertyChanged("IsEnable"); }
            }


            public event PropertyChangedEventHandler PropertyChanged;

            private void NotifyPropertyChanged(String info)
            {
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs(info));
                }
            }

            /// <summary>
            /// The field is set directly, so construction raises no PropertyChanged event.
            /// </summary>
            public ButtonModel()
            {
                isEnable = true;
            }
        }
    }
}
