/*
 * Collects two negative-word lists from a popup form, one general and one exact, each with its own
 * edit type, and returns them as a `NegativeWordsEditModel` when the popup asks for its result
 * through `ResultFilter`. `SetCurrentValue` pre-fills the two text boxes; `SetValue` leaves the
 * form unchanged.
 */
using Prilarix.Editor.SogouSEM.Model;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Prilarix.Editor.SogouSEM.Client.Controls
{
    /// <summary>
    /// ModuleNegative.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleNegative : UserControlPopup, IResultFilter<NegativeWordsEditModel>
    {
        /// <summary>
        /// Created once in the constructor and used by `GetValue` only to build its `Success`
        /// result.
        /// </summary>
        readonly Result<NegativeWordsEditModel> _Result;
        public Result<NegativeWordsEditModel> Result => _Result;
        public ModuleNegative()
        {
            _Result = new Result<NegativeWordsEditModel>();
            InitializeComponent();
        }

        /// <summary>
        /// Builds a new model on every call from the current state of the form. It always succeeds,
        /// because no check is made on the words.
        /// </summary>
        public Result<NegativeWordsEditModel> GetValue()
        {
            NegativeWordsEditModel _r = new NegativeWordsEditModel();
            _r.NegativeWords = new NegativeEditModel();
            // The selected key of each group box is read as an int and cast straight to
            // `EEditType`.
            _r.NegativeWords.vType = (EEditType)JwGroupBox_EditType.GetSelectedKey<int>();
            _r.NegativeWords.words = RichTextBox_NegativeList.GetLinesText(true);

            _r.ExactNegativeWords = new NegativeEditModel();
            _r.ExactNegativeWords.vType = (EEditType)JwGroupBox_ExactEditType.GetSelectedKey<int>();
            _r.ExactNegativeWords.words = RichTextBox_ExactNegativeList.GetLinesText(true);
            return Result.Success(_r);
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public void SetValue(NegativeWordsEditModel data)
        {
        }
        /// <summary>
        /// A null or empty list leaves the matching box as it is rather than clearing it. Otherwise
        /// the words are joined with "\r", so ["a","b"] becomes "a\rb".
        /// </summary>
        public void SetCurrentValue(List<string> aNegativeWords, List<string> aExactNegativeWords)
        {
            if (aNegativeWords != null && aNegativeWords.Count > 0)
            {
                RichTextBox_NegativeList.Text = string.Join("\r", aNegativeWords);
            }
            if (aExactNegativeWords != null && aExactNegativeWords.Count > 0)
            {
                RichTextBox_ExactNegativeList.Text = string.Join("\r", aExactNegativeWords);
            }
        }
    }
}
