/*
 * Copies Android app detail components from a source database index to a destination, either as a
 * plain batch copy or as a copy that also retires the source rows. Both methods read every detail
 * row whose ComponentID is in the given list from the source index and give each row a freshly
 * allocated component ID. For each row they queue three inserts: the detail row itself, a
 * ComponentList entry and an Add tag. When the owning account differs from the source account,
 * image paths are converted and the app, channel, library relation, level and binding fields are
 * reset before insertion. Commands are flushed through BCommandHelper.ExCommand in batches of
 * about ten thousand, with one third of the queued command count passed as the row count.
 * DeleteBatch also updates the source rows once all inserts have run, splitting them by EditorTag.
 */
using AppDetailData;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using QuaveNor.Ellanix;
using static QuaveNor.Ellanix.Account;
using System;
using System.Collections.Generic;
using System.Linq;
using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;

namespace Prilarix.HuiChuan.Bll
{
    using static Prilarix.Data.V3.HuiChuan;
    public partial class BComponentAndroidAppDetail
    {
        /// <summary>
        /// The account for the copies is aTargetAccount, compared with _SourceIndex.ID to decide
        /// whether cross-account rewriting is needed. _Index is only where the commands are
        /// executed. An empty CompAllDetailIDs list still builds and runs the select, and the
        /// trailing flush then runs with no commands and a count of zero.
        /// </summary>
        public static void BatchFuZhi(DBIndex _Index, DBIndex _SourceIndex, Progress aProgress, long aTargetAccount, List<long> CompAllDetailIDs)
        {
            Command _SelectCommand = ComponentAndroidAppDetailEditor.Select(ComponentAndroidAppDetailEditor.GetSqlColumns());

            var _SourceAccount = _SourceIndex.ID;
            // Filters ComponentID against the whole ID array, so one query against the source
            // index fetches all requested rows.
            _SelectCommand.WhereBuilder = ComponentAndroidAppDetailEditor.ComponentID == CompAllDetailIDs.ToArray();
            var _DataReader = _SelectCommand.ExecuteDataReader(_SourceIndex);

            List<Command> _FuzhiCommands = new List<Command>();

            foreach (var item in _DataReader.Read())
            {
                {
                    // A new ID is allocated for each source row, so every copy gets its own
                    // ComponentID under the target account. That same ID is reused for the detail,
                    // list and tag inserts below.
                    long _NewComponentID = AddMaterialID.GetAddID(aTargetAccount, ELocalMateriayType.ComponentIdea);

                    string Apppic = (string)item[ComponentAndroidAppDetailEditor.Apppic];
                    long Appid = (long)item[ComponentAndroidAppDetailEditor.Appid];
                    long Channelid = (long)item[ComponentAndroidAppDetailEditor.Channelid];
                    string MaterialLibRelations = (string)item[ComponentAndroidAppDetailEditor.MaterialLibRelations];

                    int ComponentLevel = (int)item[ComponentAndroidAppDetailEditor.ComponentLevel];
                    string ctccomponent = (string)item[ComponentAndroidAppDetailEditor.ComponentBindings];
                    string Pic1img = (string)item[ComponentAndroidAppDetailEditor.Pic1img];
                    string Pic2img = (string)item[ComponentAndroidAppDetailEditor.Pic2img];
                    string Pic3img = (string)item[ComponentAndroidAppDetailEditor.Pic3img];
                    string Pic4img = (string)item[ComponentAndroidAppDetailEditor.Pic4img];
                    string Pic5img = (string)item[ComponentAndroidAppDetailEditor.Pic5img];
                    string Pic6img = (string)item[ComponentAndroidAppDetailEditor.Pic6img];

                    // Same-account copies keep every read value, so the overrides below write back
                    // exactly what was read. Only a cross-account copy converts the seven image
                    // paths and clears the app, channel and library links.
                    if (aTargetAccount != _SourceAccount)
                    {


                        Apppic = BTag.ConvertImagePath(aTargetAccount, _SourceAccount, Apppic);
                        Appid = 0;
                        Channelid = 0;
                        MaterialLibRelations = null;
                        ComponentLevel = 1;
                        // Bindings are rebuilt from the target account. For example, target 500
                        // copied from source 300 gives "=10021,appid=500,showtype=true".
                        ctccomponent = "=10021,appid=" + aTargetAccount.ToString() + ",showtype=true";
                        Pic1img = BTag.ConvertImagePath(aTargetAccount, _SourceAccount, Pic1img);
                        Pic2img = BTag.ConvertImagePath(aTargetAccount, _SourceAccount, Pic2img);
                        Pic3img = BTag.ConvertImagePath(aTargetAccount, _SourceAccount, Pic3img);
                        Pic4img = BTag.ConvertImagePath(aTargetAccount, _SourceAccount, Pic4img);
                        Pic5img = BTag.ConvertImagePath(aTargetAccount, _SourceAccount, Pic5img);
                        Pic6img = BTag.ConvertImagePath(aTargetAccount, _SourceAccount, Pic6img);
                    }
                    // CustomDic holds the column values that BuildComponentParameters receives
                    // alongside the source row and new ID. It is filled the same way in both
                    // branches, so the same twelve columns are passed whether or not they were
                    // rewritten.
                    var CustomDic = new Dictionary<SqlColumn, object>();
                    CustomDic.Add(ComponentAndroidAppDetailEditor.Apppic, Apppic);
                    CustomDic.Add(ComponentAndroidAppDetailEditor.Appid, Appid);
                    CustomDic.Add(ComponentAndroidAppDetailEditor.Channelid, Channelid);
                    CustomDic.Add(ComponentAndroidAppDetailEditor.MaterialLibRelations, MaterialLibRelations);
                    CustomDic.Add(ComponentAndroidAppDetailEditor.ComponentLevel, ComponentLevel);
                    CustomDic.Add(ComponentAndroidAppDetailEditor.ComponentBindings, ctccomponent);
                    CustomDic.Add(ComponentAndroidAppDetailEditor.Pic1img, Pic1img);
                    CustomDic.Add(ComponentAndroidAppDetailEditor.Pic2img, Pic2img);
                    CustomDic.Add(ComponentAndroidAppDetailEditor.Pic3img, Pic3img);
                    CustomDic.Add(ComponentAndroidAppDetailEditor.Pic4img, Pic4img);
                    CustomDic.Add(ComponentAndroidAppDetailEditor.Pic5img, Pic5img);
                    CustomDic.Add(ComponentAndroidAppDetailEditor.Pic6img, Pic6img);
                    // The lambdas capture item and _NewComponentID, both declared per iteration,
                    // so each command's parameters come from its own row even if the factory runs
                    // after the loop has moved on.
                    _FuzhiCommands.Add(BCommandHelper.GetInsertCommand(ComponentAndroidAppDetailEditor, () => AppDetailQueries.BuildComponentParameters(item, _NewComponentID, null, CustomDic)));
                    _FuzhiCommands.Add(BCommandHelper.GetInsertCommand(ComponentList, () => BComponentList.GetParameter(_NewComponentID, 105010, aTargetAccount)));
                    // The copy's Add tag is built from the new component ID and passes the source
                    // row's LocalStatus string.
                    _FuzhiCommands.Add(BCommandHelper.GetInsertCommand(Tag, () => AppDetailQueries.BuildNewTagParameters(_NewComponentID, ETagType.Add, (string)item[ComponentAndroidAppDetailEditor.LocalStatus])));

                    //xeik_hzb_component_list insert 数量 一比一
                    //xeik_hzb_tag insert 数量 一比一
                    if (_FuzhiCommands.Count >= 10000)
                    {
                        // Commands are added three at a time, so the first flush happens at 10002
                        // commands, that is 3334 rows, and Count / 3 gives that row count exactly.
                        BCommandHelper.ExCommand(_Index, _FuzhiCommands, aProgress, DeleteLock, _FuzhiCommands.Count / 3);
                        _FuzhiCommands.Clear();
                    }
                }
            }
            // Flushes the remainder. For example, 5000 rows give one batch of 10002 commands and a
            // final one of 4998 commands for 1666 rows.
            BCommandHelper.ExCommand(_Index, _FuzhiCommands, aProgress, DeleteLock, _FuzhiCommands.Count / 3);
        }


        /// <summary>
        /// Unlike BatchFuZhi, the destination account is _Index.ID, so new IDs, image conversion
        /// and bindings all use the destination index's ID. This method checks for cancellation
        /// only here, before any read.
        /// </summary>
        public static void DeleteBatch(DBIndex _Index, DBIndex _SourceIndex, List<long> IDs, Progress aProgress)
        {
            // A null progress is allowed and simply skips the cancellation check.
            if (aProgress != null && aProgress.IsCancel)
            {
                return;
            }
            List<Command> _UpdateCommands = new List<Command>();


            Command _SelectCommand = ComponentAndroidAppDetailEditor.Select(ComponentAndroidAppDetailEditor.GetSqlColumns());

            var _SourceAccount = _SourceIndex.ID;
            _SelectCommand.WhereBuilder = ComponentAndroidAppDetailEditor.ComponentID == IDs.ToArray();
            var _DataReader = _SelectCommand.ExecuteDataReader(_SourceIndex);
            // _Insert_Cache_Paramss and list gather source rows whose EditorTag is not 1, and
            // _TagIDS gathers those whose EditorTag is 1. These lists are acted on only after
            // every insert batch has run.
            List<Parameters> _Insert_Cache_Paramss = new List<Parameters>();
            List<long> list = new List<long>();
            List<long> _TagIDS = new List<long>();
            foreach (var item in _DataReader.Read())
            {
                {
                    long _NewComponentID = AddMaterialID.GetAddID(_Index.ID, ELocalMateriayType.ComponentIdea);

                    string Apppic = (string)item[ComponentAndroidAppDetailEditor.Apppic];
                    long Appid = (long)item[ComponentAndroidAppDetailEditor.Appid];
                    long Channelid = (long)item[ComponentAndroidAppDetailEditor.Channelid];
                    string MaterialLibRelations = (string)item[ComponentAndroidAppDetailEditor.MaterialLibRelations];

                    int ComponentLevel = (int)item[ComponentAndroidAppDetailEditor.ComponentLevel];
                    string ctccomponent = (string)item[ComponentAndroidAppDetailEditor.ComponentBindings];
                    string Pic1img = (string)item[ComponentAndroidAppDetailEditor.Pic1img];
                    string Pic2img = (string)item[ComponentAndroidAppDetailEditor.Pic2img];
                    string Pic3img = (string)item[ComponentAndroidAppDetailEditor.Pic3img];
                    string Pic4img = (string)item[ComponentAndroidAppDetailEditor.Pic4img];
                    string Pic5img = (string)item[ComponentAndroidAppDetailEditor.Pic5img];
                    string Pic6img = (string)item[ComponentAndroidAppDetailEditor.Pic6img];

                    if (_Index.ID != _SourceAccount)
                    {

                        Apppic = BTag.ConvertImagePath(_Index.ID, _SourceAccount, Apppic);
                        Appid = 0;
                        Channelid = 0;
                        MaterialLibRelations = null;
                        ComponentLevel = 1;
                        ctccomponent = "=10021,appid=" + _Index.ID.ToString() + ",showtype=true";
                        Pic1img = BTag.ConvertImagePath(_Index.ID, _SourceAccount, Pic1img);
                        Pic2img = BTag.ConvertImagePath(_Index.ID, _SourceAccount, Pic2img);
                        Pic3img = BTag.ConvertImagePath(_Index.ID, _SourceAccount, Pic3img);
                        Pic4img = BTag.ConvertImagePath(_Index.ID, _SourceAccount, Pic4img);
                        Pic5img = BTag.ConvertImagePath(_Index.ID, _SourceAccount, Pic5img);
                        Pic6img = BTag.ConvertImagePath(_Index.ID, _SourceAccount, Pic6img);
                    }
                    var CustomDic = new Dictionary<SqlColumn, object>();
                    CustomDic.Add(ComponentAndroidAppDetailEditor.Apppic, Apppic);
                    CustomDic.Add(ComponentAndroidAppDetailEditor.Appid, Appid);
                    CustomDic.Add(ComponentAndroidAppDetailEditor.Channelid, Channelid);
                    CustomDic.Add(ComponentAndroidAppDetailEditor.MaterialLibRelations, MaterialLibRelations);
                    CustomDic.Add(ComponentAndroidAppDetailEditor.ComponentLevel, ComponentLevel);
                    CustomDic.Add(ComponentAndroidAppDetailEditor.ComponentBindings, ctccomponent);
                    CustomDic.Add(ComponentAndroidAppDetailEditor.Pic1img, Pic1img);
                    CustomDic.Add(ComponentAndroidAppDetailEditor.Pic2img, Pic2img);
                    CustomDic.Add(ComponentAndroidAppDetailEditor.Pic3img, Pic3img);
                    CustomDic.Add(ComponentAndroidAppDetailEditor.Pic4img, Pic4img);
                    CustomDic.Add(ComponentAndroidAppDetailEditor.Pic5img, Pic5img);
                    CustomDic.Add(ComponentAndroidAppDetailEditor.Pic6img, Pic6img);
                    // Same detail insert as in BatchFuZhi, except that an empty string is passed
                    // as the third argument instead of null.
                    _UpdateCommands.Add(BCommandHelper.GetInsertCommand(ComponentAndroidAppDetailEditor, () => AppDetailQueries.BuildComponentParameters(item, _NewComponentID, "", CustomDic)));

                    _UpdateCommands.Add(BCommandHelper.GetInsertCommand(ComponentList, () => BComponentList.GetParameter(_NewComponentID, 105010, _Index.ID)));
                    // Source IDs are split by EditorTag. Rows tagged 1 are later passed to
                    // DeleteByIds and BTag.DeleteTag. All others go to MarkIdsAsDeletedCopy, with
                    // one Delete tag each.
                    if ((int)item[ComponentAndroidAppDetailEditor.EditorTag] == 1)
                    {
                        _TagIDS.Add((long)item[ComponentAndroidAppDetailEditor.ComponentID]);
                    }
                    else
                    {
                        list.Add((long)item[ComponentAndroidAppDetailEditor.ComponentID]);
                        // The Delete tag uses the source ComponentID, not the new one, because it
                        // is inserted into the source index after the loop.
                        _Insert_Cache_Paramss.Add(AppDetailQueries.BuildNewTagParameters((long)item[ComponentAndroidAppDetailEditor.ComponentID], ETagType.Delete, (string)item[ComponentAndroidAppDetailEditor.LocalStatus]));
                    }

                    // Each row still contributes exactly three queued commands whatever its
                    // EditorTag, because the Delete tag parameters go to a separate list. The
                    // Count / 3 row count below relies on this.
                    _UpdateCommands.Add(BCommandHelper.GetInsertCommand(Tag, () => AppDetailQueries.BuildNewTagParameters(_NewComponentID, ETagType.Add, (string)item[ComponentAndroidAppDetailEditor.LocalStatus])));

                    //xeik_hzb_component_list insert 数量 一比一
                    //xeik_hzb_tag insert 数量 一比一
                    if (_UpdateCommands.Count >= 10000)
                    {
                        // Same 10002-command threshold as BatchFuZhi, but executed with
                        // LocalStatusKey instead of DeleteLock.
                        BCommandHelper.ExCommand(_Index, _UpdateCommands, aProgress, LocalStatusKey, _UpdateCommands.Count / 3);
                        _UpdateCommands.Clear();
                    }
                }
            }
            // The source index is changed only after this final flush returns. If any flush
            // throws, none of the source updates below run.
            BCommandHelper.ExCommand(_Index, _UpdateCommands, aProgress, LocalStatusKey, _UpdateCommands.Count / 3);
            if (list.Count > 0)
            {
                // Both lists were filled in the same order, so list[i] and
                // _Insert_Cache_Paramss[i] refer to the same source row.
                AppDetailQueries.MarkIdsAsDeletedCopy(_SourceIndex, list);
                BTag.InsertTag(_SourceIndex, _Insert_Cache_Paramss);
            }
            if (_TagIDS.Count > 0)
            {
                // Rows with EditorTag 1 get no Delete tag of their own. Their IDs go to
                // DeleteByIds and then to BTag.DeleteTag, with ComponentAndroidAppDetail as the
                // material type.
                AppDetailQueries.DeleteByIds(_SourceIndex, _TagIDS);
                BTag.DeleteTag(_SourceIndex, _TagIDS, ELocalMateriayType.ComponentAndroidAppDetail, true, null);
            }
        }
    }
}
