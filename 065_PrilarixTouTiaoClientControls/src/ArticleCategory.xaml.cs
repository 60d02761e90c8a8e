/*
 * Shows a popup for picking article categories, filled with one entry per EArticleCategory value,
 * and returns the picked entries as its result. Each entry's Key is the enum's integer as a string
 * and its label comes from ToDesc(). The integers passed to the constructor preselect the entries
 * whose keys match. GetValue copies the current selection from MyJwUnionBox, and ResultFilter
 * hands that to the popup base class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.Control;
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;

namespace Prilarix.TouTiao.Client.Controls
{
    /// <summary>
    /// 文章分类
    /// </summary>
    public partial class ArticleCategory : UserControlPopup, IResultFilter<List<KeyValueUnionItem>>
    {
        Result<List<KeyValueUnionItem>> _Result;

        public Result<List<KeyValueUnionItem>> Result { get => _Result; private set => _Result = value; }

        public ArticleCategory(params int[] datas)
        {
            // The result holder is created before the XAML loads, so Result is not null even if
            // Init fails.
            _Result = new Result<List<KeyValueUnionItem>>();
            InitializeComponent();
            // Init needs MyJwUnionBox, so it can only run after InitializeComponent.
            Init(datas);
        }

        private void Init(params int[] datas)
        {
            try
            {
                this.MyJwUnionBox.SetDataSource(GetArticleCategoryList());
                // Keys are matched as strings, so datas {3, 7} selects the entries with keys "3"
                // and "7" built in GetArticleCategoryList.
                this.MyJwUnionBox.SetSelectedKeys(datas.Select(o => o.ToString()).ToArray());
                this.JwButton_All_0.Click += JwButton_All_0_Click;
            }
            catch (Exception ex)
            {
                // Setup errors are logged and not rethrown, so the popup still opens, possibly
                // with an empty or partly filled box.
                Prilarix.TouTiao.Log.Error("保存设置出现异常:", ex);
            }
        }

        private List<KeyValueUnionItem> GetArticleCategoryList()
        {
            List<KeyValueUnionItem> items = new List<KeyValueUnionItem>();
            foreach (EArticleCategory item in Enum.GetValues(typeof(EArticleCategory)))
            {
                // An enum value whose integer is 2 becomes Key "2", which is the form
                // SetSelectedKeys expects.
                items.Add(new KeyValueUnionItem() { Value = item.ToDesc(), Key = ((int)item).ToString() });
            }
            return items;
        }

        private void JwButton_All_0_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            this.MyJwUnionBox.SetLevelSelected(0);
        }

        /// <summary>
        /// 获取逻辑值
        /// </summary>
        public Result<List<KeyValueUnionItem>> GetValue()
        {
            List<KeyValueUnionItem> result = new List<KeyValueUnionItem>();
            // A null or empty selection skips the loop, so the call still succeeds with an empty
            // list.
            var items = MyJwUnionBox.GetSelectedItems(-1);
            if (items != null && items.Count > 0)
            {
                foreach (var item in items)
                {
                    result.Add(item);
                }
            }
            return Result.Success(result);
        }

        /// <summary>
        /// 设置界面值
        /// </summary>
        public void SetValue(List<KeyValueUnionItem> data)
        {

        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }
    }
}
