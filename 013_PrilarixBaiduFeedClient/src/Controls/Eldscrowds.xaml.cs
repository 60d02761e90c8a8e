/*
 * Shows a popup that fills a union box with the general classify items from the Baidu feed enum
 * source and hands the checked items back as a result. Each of the three buttons tells the box to
 * select by level 0, 1 or 2. GetValue, which ResultFilter calls, copies the box's selected items
 * into the shared Result.
 */
using System.Collections.Generic;
using System.Windows;
using Prilarix.Common;
using QuaveNor;
using QuaveNor.Feed.Baidu;
using QuaveNor.Feed.Baidu.Model;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// Eldscrowds.xaml 的交互逻辑
    /// </summary>
    public partial class Eldscrowds : UserControlPopup, IResultFilter<List<KeyValueUnionItem>>
    {
        public Result<List<KeyValueUnionItem>> Result { get; private set; }=new Result<List<KeyValueUnionItem>>();
        public long AccId { get;  set; }
        public Eldscrowds(long aAccId)
        {

            // AccId is set before InitControl runs, because InitControl passes it to GetSource;
            // named XAML elements exist only after InitializeComponent.
            AccId = aAccId;
            InitializeComponent();
            InitControl();
        }
        private void InitControl()
        {
            try
            {
                this.MyJwUnionBox.SetDataSource(this.GetSource(AccId));
                this.JwButton_All_0.Click += JwButton_ClickA0;
                this.JwButton_All_1.Click += JwButton_ClickA1;
                this.JwButton_All_2.Click += JwButton_ClickA2;
            }
            catch (System.Exception ex)
            {
                // Setup errors are logged and not rethrown, so the popup still opens, possibly
                // with an empty box or unwired buttons.
                LogHelper.Log.Error(BusinessCowBard.GetStr(BusinessCowBardLan.jj_Bug), ex);
            }
        }

        private List<KeyValueUnionItem> GetSource(long a)
        {
            List<KeyValueUnionItem> rtn = new List<KeyValueUnionItem>();
            //通用内容
            Dictionary<int, ClassifyItem> ht = BaiduFeedEnumManager.GetSource(BaiduFeedClassifyEnum.百度预估与品类通用内容);

            foreach (var item in ht)
            {
                KeyValueUnionItem item_rtn = new KeyValueUnionItem();
                // Keys become strings so that Parent can point at another item's Key.
                item_rtn.Key = item.Key.ToString();
                item_rtn.Value = item.Value.desc;
                // Only items above level 1 get a Parent: key 12 at level 2 with pId 3 gives Key
                // "12", Parent "3", while level-1 items stay roots.
                if (item.Value.level > 1)
                {
                    item_rtn.Parent = item.Value.pId.ToString();
                }
                rtn.Add(item_rtn);
            }
            return rtn;
        }

        private void JwButton_ClickA2(object sender, RoutedEventArgs e)
        {
            
            this.MyJwUnionBox.SetLevelSelected(2);
        }

        private void JwButton_ClickA1(object sender, RoutedEventArgs e)
        {
            this.MyJwUnionBox.SetLevelSelected(1);
        }

        private void JwButton_ClickA0(object sender, RoutedEventArgs e)
        {
            this.MyJwUnionBox.SetLevelSelected(0);
        }

        #region IFilterResult
        public Result<List<KeyValueUnionItem>> GetValue()
        {
            List<KeyValueUnionItem> rtn =new List<KeyValueUnionItem>();
            List<KeyValueUnionItem> all = this.MyJwUnionBox.GetSelectedItems(-1);
            // A null or empty selection yields an empty list, never null.
            if (all != null && all.Count > 0)
            {
                foreach (KeyValueUnionItem item in all)
                {
                    rtn.Add(item);
                }
            }
            return this.Result.Success(rtn);
        }

        public void SetValue(List<KeyValueUnionItem> data)
        {
           
        }

        public override IResult ResultFilter()
        {
           return  GetValue();
        }
        #endregion
    }
}
