/*
 * Copies editor records into newly numbered ideas and rewrites a URL query so a value built from
 * an ad group id leads it. InsertIdeaWithTag writes its three inserts (editor row, tag, idea list
 * entry) at once against a database index. BuildInsertCommands only appends the same three inserts
 * to a caller's command list, to be run later. Both take a freshly allocated id and merge the
 * caller's parameters with the copied editor parameters. InjectAccountIntoUrl handles the URL
 * text, and BuildIdeaJoinCommand supplies a select joining editor rows to idea list rows.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Diagnostics;
using Prilarix.Common;
using EPlatform = Prilarix.Common.EPlatform;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.HuiChuan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using QuaveNor;
using QuaveNor.Ellanix;
using log4net;
using GetExSelectedModel = Prilarix.Editor.SogouSEM.Model.GetExSelectedModel;
using Per = QuaveNor.Ellanix.PermissionService; // IsOpenDataLink stands in PermissionService

namespace Prilarix.HuiChuan.Bll
{
    public partial class BSEMIdea
    {
        #region private


        /// <summary>
        /// 已经转义的
        /// </summary>
        private const string AlreadyReplace = "已经转义";

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetParameterValueOrDefault(string acolumn, ParameterArray para, Column aColumn)
        {
            string res = acolumn;
            // Only Columns[0] is matched and only Values[0] is read, so a parameter with several
            // columns matches on its first one alone; with no match the acolumn argument is
            // returned unchanged.
            Parameter? p = para.ToArray().Find(a => a.Columns[0].Equals(aColumn));
            if (p != null)
            {
                res = p.Values[0].ToString();
            }

            return res;
        }

        #region copy

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void InsertIdeaWithTag(DBIndex dbIndex, ParameterArray para, long oldeid, string oldParameter,
            string editortag, long groupid, long AccID, string newParameter)
        {
            // The new id is allocated against dbIndex.ID, and the old editor data is copied under
            // that id before any insert runs.
            long newEId = AddMaterialID.GetAddID(dbIndex.ID, ELocalMateriayType.Idea);

            //编辑器
            var ps = BSEMIdeaEditor.Copy(dbIndex, oldeid, newEId);
            List<Parameter> listPara = para.ToArray().ToList();

            foreach (var item in ps)
            {
                // The caller's parameters win: a copied parameter is added only when no
                // Parameter.Equals match is already in the list, so duplicates are dropped.
                if (listPara.Find(a => a.Equals(item)) == null)
                {
                    listPara.Add(item);
                }
            }

            // Each statement runs immediately and in sequence, so the editor row exists before its
            // tag and list entry are written.
            Table<SEMIdeaEditor>.Insert(listPara.ToArray()).ExecuteNonQuery(dbIndex);
            //Time
            BTag.InsertTag(dbIndex, newEId, AccID, groupid, ETagType.Add, ELocalMateriayType.SEMIdea, editortag,
                StringResources.StringLookup.GetMessage(25322));
            //idealist
            BSEMIdeaList.Insert(dbIndex, newEId, AccID, groupid, oldParameter, newParameter,0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void BuildInsertCommands(long AccID, List<Command> cmds, ParameterArray para, DataReaderItem item,
            string oldParameter,
            string newParameter, string editorTag)
        {
            // Here the id is allocated against AccID rather than a database index.
            long newEid = AddMaterialID.GetAddID(AccID, ELocalMateriayType.Idea);
            //编辑器
            Parameter[] ps = BSEMIdeaEditor.GetEditorInsertParameter(item, newEid, null, null);
            List<Parameter> listPara = para.ToArray().ToList();

            foreach (var temp in ps)
            {
                if (listPara.Find(a => a.Equals(temp)) == null)
                {
                    listPara.Add(temp);
                }
            }

            // Nothing runs here; the caller executes cmds, which receive the editor insert, then
            // the tag, then the list entry.
            cmds.Add(Table<SEMIdeaEditor>.Insert(listPara.ToArray()));
            //Time
            cmds.Add(BSEMIdeaEditor.InsertTagCommand(newEid, item, ETagType.Add, editorTag));
            //idealist
            cmds.Add(BSEMIdeaList.InsertCommand(newEid, item, oldParameter));
        }

        #endregion copy



        /// <summary>
        /// 转移链接，如果过滤掉{}中的内容 则无论有没有都需要转移
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string InjectAccountIntoUrl(string text, long adgroupid)
        {
            // The marker constant yields an empty string instead of a rebuilt URL.
            if (text.Equals(AlreadyReplace))
            {
                return "";
            }

            string msg = "";
            string aUrl = DefaultValueConfig.DefaultXLPara;
            string replaceStr = string.Empty;
            // The configured template is formatted with adgroupid; this value is inserted into
            // every rebuilt result.
            replaceStr = string.Format(aUrl, adgroupid);
            string oldAddUrl = text;
            string ionlyMark = string.Empty;
            // Everything from the marker message onward is cut off and kept in ionlyMark, then
            // appended back after rebuilding.
            if (oldAddUrl.Contains(StringResources.StringLookup.GetMessage(10418)))
            {
                int index = oldAddUrl.IndexOf(StringResources.StringLookup.GetMessage(10418));
                ionlyMark = oldAddUrl.Substring(index);
                oldAddUrl = oldAddUrl.Substring(0, index);
            }

            // The separator is searched for with the first message and, failing that, the second;
            // Substring(num1 + 1) later treats it as one character long.
            int num1 = oldAddUrl.IndexOf(StringResources.StringLookup.GetMessage(9854));
            if (num1 == -1)
            {
                num1 = oldAddUrl.IndexOf(StringResources.StringLookup.GetMessage(10280));
            }

            if (num1 == -1)
            {
                // With no separator, the first message and replaceStr are appended to the whole
                // URL.
                msg = oldAddUrl + StringResources.StringLookup.GetMessage(9854) + replaceStr;
                if (!string.IsNullOrEmpty(ionlyMark))
                {
                    msg += ionlyMark;
                }

                return msg;
            }

            string temp3 = oldAddUrl.Substring(num1 + 1);
            if (temp3.StartsWith(StringResources.StringLookup.GetMessage(69354)))
            {
                // A query that already starts with this prefix is returned as the original text,
                // untouched.
                return text;
            }

            if (string.IsNullOrEmpty(temp3))
            {
                msg = oldAddUrl + replaceStr;
                if (!string.IsNullOrEmpty(ionlyMark))
                {
                    msg += ionlyMark;
                }

                return msg;
            }

            string temp1 = oldAddUrl.Substring(0, num1 + 1);
            // Empty pieces and those starting with the excluded prefix are dropped; the rest are
            // rejoined, e.g. "a=1&&b=2" keeps "a=1" and "b=2".
            string[] temp2 = temp3.Split('&');
            string temp4 = string.Empty;
            for (int i = 0; i < temp2.Length; i++)
            {
                if (!temp2[i].StartsWith(StringResources.StringLookup.GetMessage(27176)) && !string.IsNullOrEmpty(temp2[i]))
                {
                    temp4 += temp2[i];
                    temp4 += StringResources.StringLookup.GetMessage(27186);
                }
            }

            if (temp4.Length > 0)
            {
                // This removes the final joiner added in the loop.
                int index = temp4.Length - 1;
                temp4 = temp4.Substring(0, index);
            }

            if (string.IsNullOrEmpty(temp4))
            {
                msg = temp1 + replaceStr;
                if (!string.IsNullOrEmpty(ionlyMark))
                {
                    msg += ionlyMark;
                }

                // When the rebuilt URL equals the input, control falls through to the general case
                // below instead of returning here.
                if (!text.Equals(msg))
                {
                    return msg;
                }
            }

            // The replacement goes first, followed by the kept query pieces.
            temp4 = replaceStr + StringResources.StringLookup.GetMessage(27186) + temp4;

            msg = temp1 + temp4;
            if (!string.IsNullOrEmpty(ionlyMark))
            {
                msg += ionlyMark;
            }

            return msg;
        }


        /// <summary>
        /// 获取SEMIDEA
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Command BuildIdeaJoinCommand()
        {
            Command cmd = Table<SEMIdeaEditor>.Select();
            // The inner join keeps only editor rows whose IdeaId has a matching IdeaList row.
            cmd.InnerJoin(Table<IdeaList>.Field, new ColumnPair(IdeaList.IdeaId, SEMIdeaEditor.IdeaId));
            return cmd;
        }

        #endregion private

        #region public


        #endregion public
    }
}
