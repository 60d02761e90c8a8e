// The members 029 BKeyword.Dedupe (keyword de-duplication, delete and re-add, one-column edit) calls and no
// file held, written from its calls and the keyword pieces beside it.
using System.Collections.Generic;
using log4net;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Model;

namespace Prilarix.Editor.SogouSEM.Bll
{
    /// <summary> The log BKeyword.Dedupe writes its errors to: the editor's log. </summary>
    internal static class PSApplication
    {
        public static ILog Logger => LogHelper.Logger;
    }

    /// <summary> The local states BKeyword.Dedupe writes on keyword rows: a keyword added here, and one deleted and added again (choices: no value shown; Add is the add tag's number, ReAdd the next free one after the tags). </summary>
    internal static class ELocalStatus
    {
        public const short Add = (short)ETagType.Add;
        public const short ReAdd = 4;
    }

    /// <summary> The accounts of the client with the signed-in user, as BKeyword.Dedupe's re-add reads them. </summary>
    internal class MyModel
    {
        public static MyModel Instance { get; } = new MyModel();

        public AccountAndUser User => new AccountAndUser { UserId = QuaveNor.ConfigEvents.UserId };

        /// <summary> Every account of the client (AppConfig.AccountList) under the signed-in user; HaveWord 0: no account keeps its keywords apart (a choice, no value shown). </summary>
        public List<AccountAndUser> AllAccountAndUser => AppConfig.AccountList.ConvertAll(a => new AccountAndUser { Acc = a.AccountId, UserId = QuaveNor.ConfigEvents.UserId, HaveWord = 0 });

        internal class AccountAndUser
        {
            public long Acc { get; set; }
            public long UserId { get; set; }
            public int HaveWord { get; set; }
        }
    }

    public partial class BKeyword
    {
        /// <summary> The keyword editor columns the delete-and-re-add reads beside mAllColumn: the row's place, flags and tag. </summary>
        private static readonly List<SqlColumn> PWw0QR5Ie7 = new List<SqlColumn>
        {
            Sem.KeywordEditor.PlanId, Sem.KeywordEditor.GroupId, Sem.KeywordEditor.PcQuality, Sem.KeywordEditor.MobileQuality,
            Sem.KeywordEditor.PauseFromUrl, Sem.KeywordEditor.PauseFromMaterial, Sem.KeywordEditor.Tag
        };

        /// <summary> The read of the selected keywords of an account with the given columns (the keyword joined to its list row). </summary>
        private static Command GetCommand(List<SqlColumn> aColumns, long accId, GetExSelectedModel aModel)
        {
            var columns = new List<SqlColumn> { Sem.KeywordEditor.KeywordId, Sem.KeywordList.GroupId, Sem.KeywordList.PlanId, Sem.KeywordEditor.LocalStatus, Sem.KeywordEditor.Tag };
            columns.AddRange(aColumns.FindAll(c => columns.Find(x => x.Name == c.Name && x.Column?.Table == c.Column?.Table) == null));
            var command = BKeywordEditor.GetJoinCommand(columns);
            command.WhereBuilder = BTag.GetExWhere(accId, Sem.KeywordEditor.KeywordId, aModel);
            return command;
        }
    }

    internal static class KeywordRowForms
    {
        /// <summary>
        /// The insert of a keyword row as BKeyword.Dedupe writes it: its first three values, two flags and the rest of its
        /// values. No caller shows what the flags switch, so the row is inserted with all its values as given.
        /// </summary>
        public static Command Insert(this Table aTable, Parameter a1, Parameter a2, Parameter a3, bool aFlag1, bool aFlag2, params Parameter[] aRest)
        {
            var values = new List<Parameter> { a1, a2, a3 };
            values.AddRange(aRest);
            return aTable.Insert(values.ToArray());
        }

        /// <summary> The column set to a value of any type (BKeyword.Dedupe's edit of one column). </summary>
        public static Parameter Set(this Column aColumn, object aValue) => aColumn == new Value(aValue);

        /// <summary> The column set to the value, or to aDefault where the value is null. </summary>
        public static Parameter Set(this Column aColumn, object aValue, object aDefault) => aColumn == new Value(aValue ?? aDefault);
    }
}
