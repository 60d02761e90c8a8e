/*
 * Popup control for choosing interests from a hierarchical union box. BindData turns the interest
 * classification source into flat items whose Parent links form the tree. InitUI loads those items
 * into the box and wires three buttons that pass levels 0, 1 and 2 to the box's level selection.
 * ResultFilter returns the items read with level -1, wrapped in a success result held by this
 * control.
 */
using Prilarix.Common;
using QuaveNor.Feed.Baidu;
using ClassifyItem = QuaveNor.ClassifyItem;
using BaiduFeedEnumManager = QuaveNor.BaiduFeedEnumManager;
using BaiduFeedClassifyEnum = QuaveNor.BaiduFeedClassifyEnum;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    public partial class Interest : UserControlPopup, IResultFilter<List<KeyValueUnionItem>>
    {
        private long m_accId = 0;
        public long AccId
        {
            get { return m_accId; }
            set { m_accId = value; }
        }

        public Interest(long aAccId)
        {
            // AccId must be set before InitUI runs, because InitUI hands it to BindData.
            AccId = aAccId;

            InitializeComponent();

            InitUI();
        }

        void InitUI()
        {
            try
            {
                // If loading the data throws, the catch reports it through Error and the three
                // button handlers below are never attached.
                this.MyJwUnionBox.SetDataSource(BindData(AccId));

                this.JwButton_All_0.Click += new RoutedEventHandler(this_JwButton_All_Click_0);
                this.JwButton_All_1.Click += new RoutedEventHandler(this_JwButton_All_Click_1);
                this.JwButton_All_2.Click += new RoutedEventHandler(this_JwButton_All_Click_2);

            }
            catch (Exception ex)
            {
                Error(MethodInfo.GetCurrentMethod(), ex);
            }
        }
        List<KeyValueUnionItem> BindData(long accId)
        {
            List<KeyValueUnionItem> items = new List<KeyValueUnionItem>();
            foreach (var item in BaiduFeedEnumManager.GetSource(BaiduFeedClassifyEnum.Interest))
            {
                KeyValueUnionItem subItem = new KeyValueUnionItem();
                // Items are keyed by the source's dictionary key as text, and parents refer to pId
                // as text, so the two must match for an item to hang under its parent.
                subItem.Key = item.Key.ToString();
                subItem.Value = item.Value.desc;
                // Only entries above level 1 get a Parent; for example a level-2 entry with pId 7
                // gets Parent "7", while level-1 entries stay roots with no parent.
                if (item.Value.level > 1)
                {
                    subItem.Parent = item.Value.pId.ToString();
                }
                items.Add(subItem);
            }
            return items;
        }

        void this_JwButton_All_Click_2(object sender, RoutedEventArgs e)
        {
            this.MyJwUnionBox.SetLevelSelected(2);
        }

        void this_JwButton_All_Click_1(object sender, RoutedEventArgs e)
        {
            this.MyJwUnionBox.SetLevelSelected(1);
        }

        void this_JwButton_All_Click_0(object sender, RoutedEventArgs e)
        {
            this.MyJwUnionBox.SetLevelSelected(0);
        }

        #region 自定义UserControlPopup

        Result<List<KeyValueUnionItem>> result = new Result<List<KeyValueUnionItem>>();
        public Result<List<KeyValueUnionItem>> Result
        {
            get { return result; }
            private set { result = value; }
        }

        public Result<List<KeyValueUnionItem>> GetValue()//获取所有兴趣
        {
            List<KeyValueUnionItem> _type = new List<KeyValueUnionItem>();
            // Level -1 is passed here, unlike the level 0 used by the article-type popup; a null
            // or empty selection gives an empty list in the success result.
            List<KeyValueUnionItem> jwUnionBox_0 = this.MyJwUnionBox.GetSelectedItems(-1);
            if (jwUnionBox_0 != null && jwUnionBox_0.Count > 0)
            {
                foreach (var item in jwUnionBox_0)
                {
                    _type.Add(item);
                }
            }
            return this.Result.Success(_type);
        }
        public void SetValue(List<KeyValueUnionItem> data)//设置所有兴趣
        {

        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }
        #endregion

    }
}
