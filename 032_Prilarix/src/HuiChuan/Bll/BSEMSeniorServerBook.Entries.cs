using Diagnostics;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using QuaveNor;
using QuaveNor.Ellanix;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace Prilarix.HuiChuan.Bll
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;
    // The add screen's entry point (AddNew, 033 calls it), moved word for word from BSEMSeniorServerBook.cs, which stays out (README).
    public partial class BSEMSeniorServerBook
    {
        /// <summary>
        /// 新增一个创意
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool AddNew(long AccId, Dictionary<long/*PlanId*/, List<long>/*GroupIds*/> aParent, Dictionary<SqlColumn, object> aColumnDic, Progress _Progress)
        {
            try
            {
                int
                    _SuccessCount = 0;

                // Validation runs once. Its result becomes the LocalStatus of every inserted row.
                string
                    _Valid = SEMSeniorServerBookValid.ValidColumns(aColumnDic, AccId);

                DBIndex
                    _Index = DBKeyHelper.GetDBIndex(AccId);

                int
                    _Count = 0;

                var
                    _Parameter = BuildParameters(aColumnDic);

                List<Command>
                    _Commands = new();

                foreach (long _PId in aParent.Keys)
                {
                    foreach (long _GId in aParent[_PId])
                    {
                        // One new id is drawn per plan/group pair. The same column values are
                        // inserted once for every pair in aParent.
                        long
                            _IdeaId = AddMaterialID
                           .GetAddID(AccId, ELocalMateriayType.Idea);

                        List<Parameter>
                            _InsertParam = new();

                        foreach (var _NewItem in _Parameter
                                 .ToArray()
                                 )
                        {
                            _InsertParam.Add(_NewItem);
                        }

                        // If aColumnDic yields no parameters, nothing is inserted for this pair
                        // and _Count does not grow.
                        if (_InsertParam != null && _InsertParam.Count > 0)
                        {
                            _InsertParam.Add(HuiChuan.SEMSeniorServerBookEditor.IdeaId == _IdeaId);
                            _InsertParam.Add(HuiChuan.SEMSeniorServerBookEditor.EditorTag == (short)1);
                            // Every new row starts with EditorTag 1 and State 8.
                            _InsertParam.Add(HuiChuan.SEMSeniorServerBookEditor.State == 8);
                            _InsertParam.Add(HuiChuan.SEMSeniorServerBookEditor.LocalStatus == _Valid);

                            Command
                                _InsertCommand = HuiChuan.SEMSeniorServerBookEditor.Insert(_InsertParam.ToArray());

                            string _Title = "";
                            bool bool_Title = false;
                            bool bool_DescText = false;

                            // Takes Title from the input values. If no Title column is given, an
                            // empty title is passed to IdeaAdd.
                            foreach (var _item in aColumnDic)
                            {
                                if (_item.Key.Column.Name == HuiChuan.SEMSeniorServerBookEditor.Title.Name)
                                {
                                    _Title = _item.Value.ToString();
                                    bool_Title = true;
                                }
                                if (_item.Key.Column.Name == HuiChuan.SEMSeniorServerBookEditor.Desctext.Name)
                                {
                                    bool_DescText = true;
                                    var _X = _item.Value.ToString();
                                }
                                if (bool_Title && bool_DescText)
                                {
                                    break;
                                }
                            }

                            int
                                Index = BCommandHelper
                                .IdeaAdd(
                                   _Commands,
                                   _IdeaId,
                                   _PId,
                                   _GId,
                                   ETemplateType.SEMSeniorServerBook,
                                   _Title,
                                   _Valid,
                                   _InsertCommand,
                                   CommandFactories2.SemBookCommands
                                      .CreateTagInsert
                                   );

                            // Flushes once more than LargeTaskCount commands are queued. The
                            // progress count passed is a third of the batch, so 300 queued
                            // commands report 100.
                            if (_Commands.Count > AppConfig.LargeTaskCount)
                            {
                                BCommandHelper
                                  .ExCommand(
                                     _Index,
                                     _Commands,
                                     _Progress,
                                     CommandTitle,
                                     _Commands.Count / 3
                                     );
                                _Commands.Clear();
                            }

                            _SuccessCount += Index;

                            _Count++;
                        }
                    }

                }

                BCommandHelper
                        .ExCommand(
                           _Index,
                           _Commands,
                           _Progress,
                           CommandTitle,
                           _Commands.Count / 3
                        );
                // True only if the values returned by IdeaAdd add up to the number of rows queued.
                // An empty aParent gives 0 == 0, which is true.
                return _SuccessCount == _Count;
            }

            catch (Exception ex)
            {
                // Any exception, including one from a partial flush, is logged and reported as
                // false. Batches already executed stay written.
                AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(120114), ex);
                return false;
            }
        }
        /// <summary>
        /// 字段字典转化为列 值 键值对
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ParameterArray BuildParameters(Dictionary<SqlColumn, object> columnValues)
        {
            ParameterArray parameters = new();
            foreach (var _Column in columnValues)
            {
                // Each column is turned into parameters by BTag.GetParameter, which adds to the
                // same array by ref.
                BTag.GetParameter(
                   _Column.Key.Column,
                   _Column.Value,
                   ref parameters
                   );
            }
            return parameters;
        }
    }
}
