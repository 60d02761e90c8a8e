using System.Collections.Generic;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// FastAdd's idea match (提词匹配) over the chosen rows: its idea-type box names the kind of
    /// match; the result holds the matched rows and the list the match ran over.
    /// </summary>
    public partial class ModuleIdeaMatchByTag : UserControlPopup, IResultFilter<List<MFastAdd>>
    {
        private readonly List<MFastAdd> mRows;

        public ModuleIdeaMatchByTag(List<MFastAdd> aRows)
        {
            InitializeComponent();
            mRows = aRows ?? new List<MFastAdd>();
        }

        public MatchResult Result { get; } = new MatchResult();

        Result<List<MFastAdd>> IResultFilter<List<MFastAdd>>.Result => Result;

        public Result<List<MFastAdd>> GetValue()
        {
            Result.ResultData.List = mRows;
            Result.Success(mRows);
            return Result;
        }

        public override IResult ResultFilter() => GetValue();

        public void SetValue(List<MFastAdd> data)
        {
        }

        /// <summary>The match's result: the rows, and the list it ran over.</summary>
        public class MatchResult : Result<List<MFastAdd>>
        {
            public MatchData ResultData { get; } = new MatchData();
        }

        public class MatchData
        {
            public List<MFastAdd> List { get; set; } = new List<MFastAdd>();
        }
    }
}
