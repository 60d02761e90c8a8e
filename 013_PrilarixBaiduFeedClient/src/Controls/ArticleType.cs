/*
 * Popup control for picking article types from a union box filled from the article-type
 * classification source. Each entry is shown with its desc text, and the All button passes level 0
 * to the box's level selection. ResultFilter returns the chosen items wrapped in a success result.
 */
using Prilarix.Common;
using QuaveNor.Feed.Baidu;
using BaiduFeedEnumManager = QuaveNor.BaiduFeedEnumManager;
using BaiduFeedClassifyEnum = QuaveNor.BaiduFeedClassifyEnum;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;


namespace Prilarix.Baidu.Feed.Client.Controls
{
    public partial class ArticleType : UserControlPopup, IResultFilter<List<KeyValueUnionItem>>
    {

        public ArticleType()
        {
            InitializeComponent();

            // Each source entry becomes an item keyed by its id field rather than by the
            // dictionary key, with its desc as the shown text.
            JwUnionBox.SetDataSource(BaiduFeedEnumManager.GetSource(BaiduFeedClassifyEnum.ArticleType).Select(x => new KeyValueUnionItem(x.Value.id, x.Value.desc)).ToList());

            this.JwButton_All.Click += new RoutedEventHandler(this_JwButton_All_Click);
        }


        void this_JwButton_All_Click(object sender, RoutedEventArgs e)
        {
            this.JwUnionBox.SetLevelSelected(0);
        }



        #region 自定义UserControlPopup

        Result<List<KeyValueUnionItem>> result = new Result<List<KeyValueUnionItem>>();
        public Result<List<KeyValueUnionItem>> Result
        {
            get { return result; }
            private set { result = value; }
        }

        public Result<List<KeyValueUnionItem>> GetValue()//获取所有文章类型种类
        {
            List<KeyValueUnionItem> _type = new List<KeyValueUnionItem>();
            // Items are read at level 0, and a null or empty selection still yields a success
            // holding an empty list, never null.
            List<KeyValueUnionItem> jwUnionBox = this.JwUnionBox.GetSelectedItems(0);
            if (jwUnionBox != null && jwUnionBox.Count > 0)
            {
                foreach (var item in jwUnionBox)
                {
                    _type.Add(item);
                }
            }
            // Success is called on the one Result instance held by this control, so every call
            // goes through that same object.
            return this.Result.Success(_type);
        }

        public void SetValue(List<KeyValueUnionItem> data)//设置所有文章类型种类
        {

        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }
        #endregion

    }
}
