using System;
using System.Collections.Generic;
using System.Text;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Helper;
using Prilarix.Editor.SogouSEM.Model;
using Sem = Prilarix.Data.V3.Sem;

namespace Prilarix.Editor.SogouSEM.Bll
{
    /// <summary>
    /// Written from BKeyword.UrlEdit's callers (WordEditInsert, EditPrice, TrackURL): the columns the price edit reads,
    /// the select by its other name, the progress step that flushes the queued updates, and the tracking edit of
    /// one row (in the form of BKeyword.AsyncProcess: the row's links spliced by the template, then URLTrackFun).
    /// </summary>
    public partial class BKeyword
    {
        /// <summary> The columns EditPrice reads besides the price (the word-edit base columns); read when used, as
        /// WordEditColumns stands in another piece whose initialiser may run after this one's. </summary>
        private static SqlColumn[] _SelectColumns => WordEditColumns;

        private static Command GetSelectColumn(List<SqlColumn> aColumns, long accId, GetExSelectedModel aModel) => GetSelectCommand(aColumns, accId, aModel);

        /// <summary> One row done: the queued updates run once 10000 are queued, and the progress moves on. </summary>
        private static void SetHandlerProgressValue(Progress aProgress, object aMessage, ref int aCount, List<Command> aCommands, DBIndex aIndex)
        {
            aCount++;
            BTag.ExequteCommand(aCommands, aIndex);
            BTag.Report(aProgress, aMessage, ref aCount);
        }

        private static bool WordEditTrack(DataReaderItem e, MConditionTemplate aTemplate, ref ParameterArray aArray)
        {
            var url = new StringBuilder(aTemplate.TargetURL.ToString());
            var keyword = new MKeyword { Tag = e[Sem.KeywordEditor.Tag], VisitUrl = e[Sem.KeywordEditor.PcDestinationUrl], MobileVisitUrl = e[Sem.KeywordEditor.MobileDestinationUrl] };
            TrackURLSplit.TargetUrlSplicing(aTemplate, url, e, (long)e[Sem.KeywordEditor.KeywordId]);
            aTemplate.URLModel.Str = url.ToString();
            return URLTrackFun(keyword, aTemplate, ref aArray);
        }
    }

    internal static class KeywordCommandExtensions
    {
        /// <summary> KeywordEditor.Update(values, id): the update of the keyword row with that id. </summary>
        public static Command Update(this Sem.Tables.KeywordEditor aTable, Parameter[] aValues, long aKeywordId) => aTable.Update(aValues).Where(aTable.KeywordId == aKeywordId);

        /// <summary> command.SetReturn(columns): the columns the caller names as read back; the update itself is unchanged. </summary>
        public static Command SetReturn(this Command aCommand, params Column[] aColumns) => aCommand;

        /// <summary> command.Apply(ref commands): the command queued on the list. </summary>
        public static void Apply(this Command aCommand, ref List<Command> aCommands) => aCommands.Add(aCommand);
    }
}
