using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Collections.Concurrent;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Common;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.ExControl;
using Diagnostics;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;
    // The add screen's entry point (AddNew, 033 calls it), moved word for word from BSEMSeniorPanorama.cs, which stays out (README).
    public partial class BSEMSeniorPanorama
    {
        /// <summary>
        /// 添加评估栏
        /// </summary>
        /// <param name="aParent"></param>
        /// <param name="aColumnDic"></param>
        /// <param name="_Progress"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Boolean AddNew(long AccId, Dictionary<long, List<long>> aParent, Dictionary<SqlColumn, object> aColumnDic, Progress _Progress)
        {
            try
            {
                Int32 _Count = 0;
                string aStrJson = SEMSeniorPanoramaValid.ValidColumns(aColumnDic, AccId);
                var dbIndex = DBKeyHelper.GetDBIndex(AccId);
                int execSum = 0;
                var param = BuildParameters(aColumnDic);
                List<Command> commandLis = new List<Command>();
                foreach (var key in aParent.Keys)
                {
                    foreach (var value in aParent[key])
                    {
                        // A new local id is drawn per (parent key, child id) pair, so each target
                        // ad group gets its own copy; the same child listed twice under a key gets
                        // two rows.
                        long _NewId = AddMaterialID.GetAddID(AccId, ELocalMateriayType.Idea);

                        List<Parameter> parameters = new List<Parameter>();
                        // The shared base parameters are copied into a fresh list each time,
                        // because the per-row id, tag, state and status are appended below and
                        // must not leak into the next row.
                        foreach (Parameter p in param.ToArray())
                        {
                            parameters.Add(p);
                        }
                        // When the column dictionary produces no parameters, nothing is inserted
                        // and execSum is not advanced, so an empty edit still returns true.
                        if (parameters != null && parameters.Count > 0)
                        {
                            parameters.Add(HuiChuan.SEMSeniorPanoramaEditor.IdeaId == _NewId);
                            parameters.Add(HuiChuan.SEMSeniorPanoramaEditor.EditorTag == (short)ETagType.Add);
                            parameters.Add(HuiChuan.SEMSeniorPanoramaEditor.State == (int)AddEditMStatus.AddEditMStatusWaitToAdd);
                            parameters.Add(HuiChuan.SEMSeniorPanoramaEditor.LocalStatus == aStrJson);

                            var addCommand = HuiChuan.SEMSeniorPanoramaEditor.Insert(parameters.ToArray());

                            // Only the title is passed on to the command helper; the description
                            // value is read but not used further.
                            string Ideatitle = "";
                            bool IdeatitleBln = false;
                            bool IdeatitleAdesctextBln = false;
                            foreach (KeyValuePair<SqlColumn, object> kv in aColumnDic)
                            {
                                if (kv.Key.Column.Name == HuiChuan.SEMSeniorPanoramaEditor.Title.Name)
                                {
                                    Ideatitle = kv.Value.ToString();
                                    IdeatitleBln = true;
                                }
                                if (kv.Key.Column.Name == HuiChuan.SEMSeniorPanoramaEditor.Desctext.Name)
                                {
                                    var testIdeadescText = kv.Value.ToString();
                                    IdeatitleAdesctextBln = true;
                                }
                                // Stops scanning once both title and description have been seen;
                                // the dictionary order decides how soon that happens.
                                if (IdeatitleAdesctextBln && IdeatitleBln)
                                    break;
                            }
                            // The helper's return value is summed and compared against execSum at
                            // the end, so the call is expected to report one per row it queued.
                            _Count += BCommandHelper.IdeaAdd(commandLis, _NewId, key, value, ETemplateType.SEMSeniorPanorama, Ideatitle, aStrJson, addCommand, CommandHost.PanoramaEditorQueries.InsertTagRow);

                            // Commands are flushed in chunks once the list passes the large-task
                            // threshold, keeping a single batch from growing with the number of
                            // target groups.
                            if (commandLis.Count > AppConfig.LargeTaskCount)
                            {
                                // The progress step is a third of the command count, so each added
                                // row is assumed to queue three commands; with 30 queued commands
                                // progress advances by 10.
                                BCommandHelper.ExCommand(dbIndex, commandLis, _Progress, CommandTitle, commandLis.Count / 3);
                                commandLis.Clear();
                            }
                            ++execSum;
                        }
                    }
                }
                // This final flush runs even when the list is empty, covering rows queued after
                // the last threshold flush.
                BCommandHelper.ExCommand(dbIndex, commandLis, _Progress, CommandTitle, commandLis.Count / 3);
                // True only when every queued row was counted by the helper; a mismatch or any
                // exception gives false.
                return _Count == execSum;
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120114), ex);
                return false;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ParameterArray BuildParameters(Dictionary<SqlColumn, object> a)
        {
            ParameterArray result = new ParameterArray();
            foreach (var item in a)
            {
                // Each column is converted by the tag helper into zero or more parameters added to
                // the same array, so the result can hold a different count than the dictionary.
                BTag.GetParameter(item.Key.Column, item.Value, ref result, false);
            }
            return result;
        }
    }
}
