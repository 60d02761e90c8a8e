/*
 * Popup that picks a match setting from a group box whose integer keys pack two values: the tens
 * digit is matchType and the units digit is phraseType. GetValue splits the selected key, SetValue
 * rebuilds it to preselect an option, and ResultFilter returns GetValue's Result, which always
 * succeeds.
 */
using Prilarix.Control;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// ModuleMatchType.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleMatchType : UserControlPopup, IResultFilter<MatchTypeEditModel>
    {
        public ModuleMatchType()
        {
            InitializeComponent();
        }

        private readonly Result<MatchTypeEditModel> _Result = new Result<MatchTypeEditModel>();

        public Result<MatchTypeEditModel> Result
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _Result; }

        }
        public Result<MatchTypeEditModel> GetValue()
        {
            var re = this.JwGroupBox_MatchType.GetSelectedKey<int>();
            MatchTypeEditModel model = new MatchTypeEditModel();
            // Key 21 gives matchType 2 and phraseType 1.
            model.matchType = re / 10;
            model.phraseType = re % 10;
            return this.Result.Success(model);
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }


        public void SetValue(MatchTypeEditModel data)
        {
            // A null model leaves the current selection as it is.
            if (data == null) return;
            // This is the inverse of GetValue: matchType 2 and phraseType 1 become "21".
            // phraseType must stay within 0–9 for the key to split back the same way.
            string key = (data.matchType * 10 + data.phraseType).ToString();
            this.JwGroupBox_MatchType.SetSelectedByKey(new string[] { key });
        }
    }

    /// <summary>
    /// 保存匹配方式的弹窗对象
    /// </summary>
    public class MatchTypeEditModel
    {
        public int matchType { get; set; }
        public int phraseType { get; set; }
    }
}
