/*
 * Backs a popup for picking an industry from a three-level tree. On construction it loads the tree
 * for the given account, first from the local database and, if that yields nothing, from the
 * remote industry tool call. Both sources are flattened into key/value items whose Parent links
 * each level to the one above. The union box holds the tree and the user's selection. GetValue,
 * which ResultFilter forwards to, reads the selected key back as an integer id and builds a
 * description by walking parent links up to the root; SetValue pre-selects an item by id.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.TouTiao;
using QuaveNor;
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using Prilarix.TouTiao.Helper;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using QuaveNor.Model;
using Tools = QuaveNor.Toutiao.Tools;
using DataReaderResult = System.Collections.Generic.IEnumerable<Prilarix.Data.V3.DataReaderItem>;

namespace Prilarix.TouTiao.Client.Controls.Target.Control.IdeaType
{
    /// <summary>
    /// Value returned from the popup: the selected industry's numeric id and the joined path of
    /// names from the top level down to it.
    /// </summary>
    public class ThirdIndustryIdData
    {
        public string IndustryDesc { get; set; }

        public int IndustryId { get; set; }
    }

    /// <summary>
    /// ThirdIndustryId.xaml 的交互逻辑
    /// </summary>
    public partial class ThirdIndustryId : UserControlPopup, IResultFilter<ThirdIndustryIdData>
    {
        public long AccId { get; set; }

        /// <summary>
        /// Used as the factory for the success and failure results that GetValue returns.
        /// </summary>
        public Result<ThirdIndustryIdData> Result  { get;  private set; }

        public ThirdIndustryId(long aAccId)
        {
            Result = new Result<ThirdIndustryIdData>();
            // AccId is set before init runs because init loads the industry list for this account,
            // and InitializeComponent comes before init so that MyJwUnionBox exists.
            AccId = aAccId;
            InitializeComponent();
            init();

        }

        void init()
        {
            try
            {
                List<KeyValueUnionItem> items = getIndustry(AccId);
                MyJwUnionBox.SetDataSource(items);
            }
            catch (Exception ex)
            {
                // A load failure is only logged, so construction still completes, just without
                // data in the box.
                SystemEnvironment.Instance.Error(LanguageConfig.Pngホホリ丫Mptbtl, ex);
            }
        }

        private List<KeyValueUnionItem> getIndustry(long AccId)
        {
            List<KeyValueUnionItem> items = fromCache(AccId);
            // The web call is made only when the cache returns no rows, so an empty local table
            // leads to a remote fetch each time the popup is built.
            if (items == null || items.Count == 0)
                items = fromWeb(AccId);
            
            return items;

        }
        /// <summary>
        /// 从本地数据库读取
        /// </summary>
        /// <param name="AccId"></param>
        /// <returns></returns>
        private List<KeyValueUnionItem> fromCache(long AccId)
        {
            List<KeyValueUnionItem> items = new List<KeyValueUnionItem>();
            // Reads all rows of the industry table from the database that DBKeyHelper picks for
            // the account id.
            DataReaderResult dataReaderResult = MaterialToolsIndustry.Select(MaterialToolsIndustry.Level, MaterialToolsIndustry.FirstIndustryId, MaterialToolsIndustry.SecondIndustryId, MaterialToolsIndustry.IndustryId, MaterialToolsIndustry.IndustryName).ExecuteDataReader(DBKeyHelper.GetDBIndex(AccId)).Read();
            foreach (DataReaderItem dr in dataReaderResult)
            {
                KeyValueUnionItem item = new KeyValueUnionItem();
                // Level 1 rows are roots with no parent, level 2 rows point to their first-level
                // id and level 3 rows to their second-level id. For example, a level 3 row with
                // SecondIndustryId 205 gets Parent "205". A level that is missing or non-numeric
                // reads as 0.
                if (MyConvert.ToInt(dr[MaterialToolsIndustry.Level], 0) == 1)
                {
                    item.Key = dr[MaterialToolsIndustry.IndustryId].ToString();
                    item.Value = dr[MaterialToolsIndustry.IndustryName].ToString();
                    item.Parent = null;
                }
                else if (MyConvert.ToInt(dr[MaterialToolsIndustry.Level], 0) == 2)
                {
                    item.Key = dr[MaterialToolsIndustry.IndustryId].ToString();
                    item.Value = dr[MaterialToolsIndustry.IndustryName].ToString();
                    item.Parent = dr[MaterialToolsIndustry.FirstIndustryId].ToString();
                }
                else if (MyConvert.ToInt(dr[MaterialToolsIndustry.Level], 0) == 3)
                {
                    item.Key = dr[MaterialToolsIndustry.IndustryId].ToString();
                    item.Value = dr[MaterialToolsIndustry.IndustryName].ToString();
                    item.Parent = dr[MaterialToolsIndustry.SecondIndustryId].ToString();
                }
                items.Add(item);
            }
            return items;
        }

        /// <summary>
        /// 从接口读取
        /// </summary>
        /// <param name="AccId"></param>
        /// <returns></returns>
        private List<KeyValueUnionItem>fromWeb(long AccId)
        {
            List<KeyValueUnionItem> items = new List<KeyValueUnionItem>();
            ReturnArray<ToolsAdIndustryGetItem> RArray = Tools.ListToolsIndustry(AccId, new ToolsAdIndustryGet()
            {
                Type = LanguageConfig.wqQFYCwtcP
            });
            // Any non-success status returns null, which getIndustry passes on to the box as is.
            if (RArray.Status != EStatus.Success)
                return null;
            // Applies the same level-to-parent mapping as fromCache, but to the items from the
            // API.
            foreach (var item in RArray.Datas)
            {
                KeyValueUnionItem ritem = new KeyValueUnionItem();
                if (MyConvert.ToInt(item.Level, 0) == 1)
                {
                    ritem.Key = item.IndustryId.ToString();
                    ritem.Value = item.IndustryName.ToString();
                    ritem.Parent = null;
                }
                else if (MyConvert.ToInt(item.Level, 0) == 2)
                {
                    ritem.Key = item.IndustryId.ToString();
                    ritem.Value = item.IndustryName.ToString();
                    ritem.Parent=item.FirstIndustryId.ToString();
                }
                else if (MyConvert.ToInt(item.Level, 0) == 3)
                {
                    ritem.Key = item.IndustryId.ToString();
                    ritem.Value = item.IndustryName.ToString();
                    ritem.Parent = item.SecondIndustryId.ToString();
                }
                items.Add(ritem);
            }
            return items;
        }

        public Result<ThirdIndustryIdData> GetValue()
        {
            ThirdIndustryIdData data = new ThirdIndustryIdData();
            JwUnionBoxItem select = MyJwUnionBox.GetSelectedItem();
            if (select != null)
            {
                // A non-numeric key becomes 0 through the ToInt default.
                data.IndustryId = MyConvert.ToInt(select.Key, 0);
                string industryDesc = select.Value;
                JwUnionBoxItem itemParent = this.MyJwUnionBox.GetItemByKey(select.Parent);
                // Walks up the parent chain, putting each ancestor's name and the LanguageConfig
                // separator in front of the text built so far. For a level 3 pick C under B under
                // A, this yields A+sep+B+sep+C.
                while (itemParent != null)
                {
                    industryDesc = itemParent.Value + LanguageConfig.ZLefxkoqPq + industryDesc;
                    if (itemParent.Parent == null)
                        break;
                    itemParent = this.MyJwUnionBox.GetItemByKey(itemParent.Parent);
                }
                data.IndustryDesc = industryDesc;
                return Result.Success(data);
            }
            // With nothing selected, the result is a failure that carries a LanguageConfig
            // message.
            return Result.Fail(LanguageConfig.YWGSLnuSeP);
        }

        public override IResult ResultFilter()
        {
            // Gives the popup host the same result that GetValue produces.
            return GetValue();
            
        }

        public void SetValue(ThirdIndustryIdData data)
        {
            if (data == null)
                return;
            // Selects by the id's string form, which matches the keys built from IndustryId in
            // fromCache and fromWeb. Null data leaves the current selection unchanged.
            MyJwUnionBox.SetSelectedKey(data.IndustryId.ToString());
        }
    }
}
