/*
 * Lets the user build a keyword list for an account and hands it back as a Result. mList is the
 * backing store bound to JwSelectBox_Keyword: the manual and recommendation dialogs merge new
 * keywords into it, the clear button empties it, and deleting an item from the select box removes
 * the match from it. A group box choice with key 0 hides the keyword panel and means "no custom
 * keywords"; any other key shows the panel. SetValue restores a saved state, and GetValue reads
 * the selection back. The parameterless constructor leaves mAccId at 0 until getAccountId is
 * called, and that id is passed to both dialogs.
 */
using Prilarix.Baidu.Feed.Model;
using Prilarix.Common;
using Prilarix.Control;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// 关键词选择控件
    /// </summary>
    public partial class ModuleKeyword : UserControlPopup, IResultFilter<string[]>
    {

        private long mAccId;

        /// <summary>
        /// Each item uses the keyword text as both Key and Value, and the dialog paths match on Key
        /// to avoid duplicates.
        /// </summary>
        private List<KeyValueItem> mList = new List<KeyValueItem>();

        private readonly Result<string[]> mResult = new Result<string[]>();

        public ModuleKeyword(long aAccId)
        {
            mAccId = aAccId;
            InitializeComponent();
            InitEvents();
        }

        public ModuleKeyword()
        {
            InitializeComponent();
            InitEvents();
        }

        private void InitEvents()
        {
            // Starts hidden to match the key 0 state until the group box selection changes.
            StackPanel_Keyword.Visibility = Visibility.Collapsed;
            JwGroupBox_Keyword.SelectionChanged += JwGroupBox_Keyword_SelectionChanged;
            JwButton_Keyword_clect.Click += JwButton_Keyword_clect_Click;


            JwSelectBox_Keyword.DeleteItem += JwSelectBox_Keyword_DeleteItem;
            JwButton_Keyword_Manual.Click += JwButton_Keyword_Manual_Click;
            JwButton_Keyword_Recommend.Click += JwButton_Keyword_Recommend_Click;
        }

        private void JwButton_Keyword_clect_Click(object sender, RoutedEventArgs e)
        {
            if (mList != null)
            {
                // Clears both the list and the displayed items so they stay in step.
                mList.Clear();
                JwSelectBox_Keyword.ClearDataSource();
            }
        }

        private void JwButton_Keyword_Recommend_Click(object sender, RoutedEventArgs e)
        {
            KeywordRecommend lKeywordRecommend = new KeywordRecommend(mAccId);
            // Keywords are merged only when the dialog returns true.
            if (ShellWindow.PopupShowDialog("提示", lKeywordRecommend, Window.GetWindow(this)))
            {
                foreach (var item in lKeywordRecommend.Result.Data)
                {
                    // A linear search by key skips keywords already present, so {a,b} plus
                    // recommended {b,c} gives {a,b,c}.
                    if (mList.Find(c => c.Key == item) == null)
                    {
                        mList.Add(new KeyValueItem() { Key = item, Value = item });
                    }
                }
                // Rebinds the whole list so the select box shows the merged items.
                JwSelectBox_Keyword.SetDataSource(mList);
            }
            
        }

        private void JwButton_Keyword_Manual_Click(object sender, RoutedEventArgs e)
        {
            KeywordManual lKeywordManual = new KeywordManual(mAccId);
            if (ShellWindow.PopupShowDialog("提示", lKeywordManual, Window.GetWindow(this)))
            {
                foreach (var item in lKeywordManual.Result.Data)
                {
                    if (mList.Find(c => c.Key == item) == null)
                    {
                        mList.Add(new KeyValueItem() { Key = item, Value = item });
                    }
                }
                JwSelectBox_Keyword.SetDataSource(mList);
            }
        }


        private void JwSelectBox_Keyword_DeleteItem(JwSelectBox a, JwSelectBoxItem b)
        {
            // Keeps mList in step with the item removed from the select box, matched by key;
            // unknown keys are ignored.
            KeyValueItem lKvItem = mList.Find(c => c.Key == b.Key);
            if (lKvItem != null)
            {
                mList.Remove(lKvItem);
            }
        }

        private void JwGroupBox_Keyword_SelectionChanged(object arg1, System.Windows.Controls.SelectionChangedEventArgs arg2)
        {
            if (JwGroupBox_Keyword.GetSelectedKey<int>() == 0)
            {
                StackPanel_Keyword.Visibility = Visibility.Collapsed;
            }
            else
            {
                StackPanel_Keyword.Visibility = Visibility.Visible;
            }

        }

        public Result<string[]> Result
        {
            get { return mResult; }
        }



        public override IResult ResultFilter()
        {
            // Returns GetValue's result typed as IResult.
            return GetValue();
        }

        public void SetShow(int curNum)
        {
            // Shows the count passed by the caller, not the size of mList.
            SetDesc("已有" + curNum.ToString() + "个关键词");
        }
        public Result<string[]> GetValue()
        {


            // With key 0, succeeds with null data rather than an empty array.
            if (JwGroupBox_Keyword.GetSelectedKey<int>() == 0)
            {
                return Result.Success(null);
            }
            // Reads the keys from the select box, not from mList.
            string[] lKeywords = JwSelectBox_Keyword.GetItemsKeys<string>().ToArray();
            // Exactly 2000 keywords pass; 2001 fail with a message.
            if (lKeywords.Length > 2000)
            {
                return Result.Fail("自定义词包中关键词最多不能超过2000个！");
            }
            return Result.Success(lKeywords);
        }

        public void getAccountId(long accountid)
        {
            mAccId = accountid;
        }

        public void SetValue(string[] data)
        {
            mList.Clear();
            // Null, an empty array or a first element equal to the literal 无 all reset the control
            // to key 0 with an empty list.
            if (data == null || data.Length == 0 || data[0] == "无")
            {
                JwSelectBox_Keyword.SetDataSource(mList);
                JwGroupBox_Keyword.SetSelectedByKey<int>(new int[] { 0 });
            }
            else
            {
                // Unlike the dialog paths, this adds every element without checking for
                // duplicates.
                foreach (string lKeyword in data)
                {
                    KeyValueItem lFilesList = new KeyValueItem() { Key = lKeyword, Value = lKeyword };
                    mList.Add(lFilesList);
                }
                JwSelectBox_Keyword.SetDataSource(mList);
                JwGroupBox_Keyword.SetSelectedByKey<int>(new int[] { 1 });
            }
        }
        public int GetKeywordsExtend()
        {
            // IsChecked is nullable, so both null and false give 1 and only true gives 2.
            if (JwCheckBox_KeywordsExtend.IsChecked == true)
            {
                return 2;
            }
            else
            {
                return 1;
            }
        }
    }
}
