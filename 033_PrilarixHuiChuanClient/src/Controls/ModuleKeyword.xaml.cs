using Prilarix.Common;
using Prilarix.ExControl;
using System.Collections.Generic;
using System.Linq;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// 关键词定向: no part holds this client's keyword pack (013 has its own); the plainest form of
    /// what the targeting screens call. No words means no custom pack (null).
    /// </summary>
    public partial class ModuleKeyword : UserControlPopup, IResultFilter<string[]>
    {
        private long mAccId;

        public ModuleKeyword()
        {
            InitializeComponent();
        }

        public ModuleKeyword(long aAccId) : this()
        {
            SetAccid(aAccId);
        }

        public void SetAccid(long aAccId)
        {
            mAccId = aAccId;
        }

        public Result<string[]> Result { get; private set; } = new Result<string[]>();

        public Result<string[]> GetValue()
        {
            string[] keywords = JwSelectBox_Keyword.GetItemsKeys<string>().ToArray();
            if (keywords.Length == 0)
            {
                return Result.Success(null);
            }
            // The same limit as the other clients' keyword pack: 2000 words.
            if (keywords.Length > 2000)
            {
                return Result.Fail("自定义词包中关键词最多不能超过2000个！");
            }
            return Result.Success(keywords);
        }

        public void SetValue(string[] data)
        {
            var list = new List<KeyValueItem>();
            if (data != null && !(data.Length > 0 && data[0] == "无"))
            {
                list.AddRange(data.Select(a => new KeyValueItem { Key = a, Value = a }));
            }
            JwSelectBox_Keyword.SetDataSource(list);
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }
    }
}
