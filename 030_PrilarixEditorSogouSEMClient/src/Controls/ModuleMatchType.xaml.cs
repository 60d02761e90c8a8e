/*
 * Popup for choosing a keyword match type. Its group box key packs two values as decimal digits,
 * which are split on read and rebuilt on write.
 */
using Prilarix.Control;

using System.Windows;
using System.Windows.Controls;
using System.Data;
using System.ComponentModel;

namespace Prilarix.Editor.SogouSEM.Client.Controls
{        
    /// <summary>
    /// Both values come from one selected key; see GetValue for the split.
    /// </summary>
    public class MatchTypeEditModel
    {
        public int matchType { get; set; }
        public int phraseType { get; set; }
    }
    /// <summary>
    /// 请选择匹配类型
    /// </summary>
    public partial class ModuleMatchType : UserControlPopup, IResultFilter<MatchTypeEditModel>
    {
        private readonly Result<MatchTypeEditModel> result;      
        public ModuleMatchType()
        {
            this.result = new Result<MatchTypeEditModel>();
            InitializeComponent();
        }
        

        /// <summary>
        /// 结果函数
        /// </summary>
        /// <value>The result.</value>
        public Result<MatchTypeEditModel> Result => this.result;

        /// <summary>
        /// Gets the value.
        /// </summary>
        /// <returns>Result&lt;MatchTypeEditModel&gt;.</returns>
        public Result<MatchTypeEditModel> GetValue()
        {          
            int key= this.JwGroupBox_MatchType.GetSelectedKey<int>();

            var item = new MatchTypeEditModel();
            // The tens digit is the match type and the units digit the phrase type: key 21 gives
            // matchType 2 and phraseType 1.
            item.matchType = key / 10;
            item.phraseType = key % 10;

            return this.Result.Success(item);
        }
        /// <summary>
        /// 结果过滤
        /// </summary>
        /// <returns>IResult.</returns>
        public override IResult ResultFilter()
        {
            return this.GetValue();
        }
        /// <summary>
        /// Sets the value.
        /// </summary>
        /// <param name="data">The data.</param>
        public void SetValue(MatchTypeEditModel data)
        {
            if (data == null) return;

           
            // Inverse of GetValue: matchType 2 and phraseType 1 give key "21". A phraseType above
            // 9 would carry into the tens digit.
            string key = (data.matchType*10 +data.phraseType).ToString();
            this.JwGroupBox_MatchType.SetSelectedByKey(new string[] { key });

        }        
    }
}
