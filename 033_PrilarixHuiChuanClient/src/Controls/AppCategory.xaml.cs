using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Helper;
using static Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// The app category picker ModuleApp opens: the account's app categories (MaterialAppCategory,
    /// read as ModuleApp reads them); its result is the items ticked on every level.
    /// </summary>
    public partial class AppCategory : UserControlPopup, IResultFilter<List<KeyValueUnionItem>>
    {
        public Result<List<KeyValueUnionItem>> Result { get; private set; } = new Result<List<KeyValueUnionItem>>();

        public AppCategory(long aAccId)
        {
            InitializeComponent();
            List<KeyValueUnionItem> list = new List<KeyValueUnionItem>();
            var rows = MaterialAppCategory.Select(MaterialAppCategory.Id, MaterialAppCategory.Name, MaterialAppCategory.ParentId)
                .ExecuteDataReader(DBKeyHelper.GetDBIndex(aAccId)).Read();
            foreach (var reader in rows)
            {
                list.Add(new KeyValueUnionItem { Key = reader[MaterialAppCategory.Id].ToString(), Value = reader[MaterialAppCategory.Name].ToString(), Parent = reader[MaterialAppCategory.ParentId].ToString() });
            }
            MyJwUnionBox.SetDataSource(list);
        }

        public Result<List<KeyValueUnionItem>> GetValue()
        {
            return Result.Success(MyJwUnionBox.GetSelectedItems(-1));
        }

        public void SetValue(List<KeyValueUnionItem> data)
        {
            MyJwUnionBox.SetSelectedKeys(data.Select(c => c.Key).ToArray());
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }
    }
}
