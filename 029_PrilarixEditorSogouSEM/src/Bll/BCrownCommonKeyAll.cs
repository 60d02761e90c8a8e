/*
 * Bulk URL and parameter editing for CrownCommonKey rows, as part of the partial BCrownCommonKey
 * class. UrlEditRowValues rewrites the URL columns of one row into a ParameterArray and re-runs
 * validation, and GetValue reads back a Path value staged in such an array. GetColumns and
 * CopyAddData build column lists and insert a copied row together with its tag and advanced style
 * records. AddParameter walks the rows matched by BTag.GetExWhere for one account, rebuilds the PC
 * and mobile common-parameter slots on an in-memory model, and gathers the group and plan ids of
 * rows whose values changed. Errors are logged under DNFM.获取修改方式_失败 and are not rethrown.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.SEM;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.Editor.SogouSEM.Valid;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using QuaveNor;
using QuaveNor.v3;

namespace Prilarix.Editor.SogouSEM.Bll
{
    public partial class BCrownCommonKey
    {



        /// <summary>
        /// Stages URL edits for one row into pa and returns true only when at least one column
        /// value actually changed. Any exception is logged and yields false, which leaves pa
        /// holding whatever was added before the failure.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool UrlEditRowValues(long oId, DataReaderItem dr, URLEditModel aModel, ref ParameterArray pa)
        {
            try
            {
                bool flag = false;
                // Mirrors the row as a model so that edited values can be validated before
                // anything is written.
                Model.MCrownCommonKey oldMaterial = new Model.MCrownCommonKey(dr, Sem.CrownCommonKeyEditor.Id);
                foreach (SqlColumn item in aModel.Columns)
                {
                    Column column = item.Column;
                    string name = column.Name;
                    // The Path column goes through URLEditHelper.URLEdit, and every other column
                    // in aModel.Columns goes through URLEditHttp.
                    if (name.ToLower() == Sem.CrownCommonKeyEditor.Path)
                    {
                        if (aModel.IsSkipNull && string.IsNullOrEmpty((string)dr[name]))
                        {
                            continue;
                        }
                        URLEditResult url = URLEditHelper.URLEdit((string)dr[name], aModel);
                        // A failed edit and an edit that returns the unchanged value are both
                        // skipped, so untouched columns never reach pa.
                        if (!url.Result || url.NewValue.Equals((string)dr[name]))
                        {
                            continue;
                        }
                        flag = true;
                        pa.Add(column, url.NewValue, false);
                        oldMaterial.SetValue(column, url.NewValue);
                        continue;
                    }

                    if (aModel.IsSkipNull && string.IsNullOrEmpty((string)dr[name]))
                    {
                        continue;
                    }
                    URLEditResult url1 = URLEditHelper.URLEditHttp((string)dr[name], aModel);
                    if (!url1.Result || url1.NewValue.Equals((string)dr[name]))
                    {
                        continue;
                    }
                    flag = true;
                    pa.Add(column, url1.NewValue, false);
                    oldMaterial.SetValue(column, url1.NewValue);
                }
                // LocalStatus is recomputed only when something changed, so rows with no edits
                // keep their stored status.
                if (!flag)
                    return flag;
                // The validation result is serialized, read back as List<LocalStatusModel>, and
                // serialized again with nulls ignored, so the stored JSON has that list's shape.
                var localstatus = MyJson.SerializeObjectIgnoreNull(MyJson.Deserialize<List<LocalStatusModel>>(MyJson.SerializeObjectIgnoreNull(CrownCommonKeyValid.ValidModel(oldMaterial, oId))));
                pa.Add(Sem.CrownCommonKeyEditor.LocalStatus, localstatus, false);
                return flag;
            }
            catch (System.Exception ex)
            {
                log.Error(DNFM.获取修改方式_失败, ex);
                return false;
            }
        }

        /// <summary>
        /// Returns the value staged for the Path column in pa, or defaultValue when none is staged.
        /// Surrounding single quotes are trimmed, so "'abc'" becomes "abc". The strings "NULL",
        /// "Null" and "null" become empty, while other casings such as "nULL" are kept.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetValue(string defaultValue, ParameterArray pa)
        {
            string value = defaultValue;
            // Find returns the first parameter whose column name ends with the Path name, ignoring
            // case.
            Parameter p = pa.ToArray().Find(
                t => t.Column.Name.EndsWith(Sem.CrownCommonKeyEditor.Path, System.StringComparison.OrdinalIgnoreCase));
            if (p != null)
                value = p.Values[0].ToString().Trim('\'');
            if (value == null || value.Equals("NULL") || value.Equals("Null") || value.Equals("null"))
                value = string.Empty;
            return value;
        }

        /// <summary>
        /// Starts from n8lwfWmto4 and appends each column of _cols whose Column is not already
        /// present. If _cols holds the same Column twice, only the first is added because cList
        /// grows as it goes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static List<SqlColumn> GetColumns(List<SqlColumn> _cols)
        {
            List<SqlColumn> cList = new List<SqlColumn>();
            cList.AddRange(n8lwfWmto4);
            foreach (var item in _cols)
            {
                if (cList.Find(x => x.Column == item.Column) == null)
                    cList.Add(item);
            }
            return cList.Distinct().ToList();
        }

        /// <summary>
        /// Inserts a copy of row oId under a fresh id. Parameters in oricPa take precedence, and
        /// those copied from the original are added only for columns oricPa does not set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void CopyAddData(DBIndex _Index, ParameterArray oricPa, long oId, string oldname, long parentid, long groupid)
        {
            long id = Common.AddMaterialID.GetAddID(_Index.ID,ELocalMateriayType.Idea);
            Parameter[] orgParas = BCrownCommonKeyEditor.Copy(_Index, oId, id);
            List<Parameter> list = oricPa.ToArray().ToList();
            foreach (Parameter para in orgParas)
            {
                if (list.Find(t => t.Column == para.Column) == null)
                    list.Add(para);
            }
            // The row is inserted first, and then the tag (ETagType.Add) and the advanced style
            // entry are created for the same new id, groupid and parentid.
            Sem.CrownCommonKeyEditor.Insert(list.ToArray()).ExecuteNonQuery(_Index);
            BTag.InsertTag(_Index, id, groupid, parentid, ETagType.Add, ELocalMateriayType.CrownCommonKey, oldname, DNFM.导入Name);
            BAdvancedStylesList.Insert(_Index, id, groupid, parentid);
        }

        /// <summary>
        /// _result is set to the account's IsConv flag. Non-conversion accounts only have their
        /// matching row count added to aProgress. Conversion accounts have each matching row's
        /// common-parameter slots rebuilt, and oGroupIds and oPlanIds receive the distinct group
        /// and plan ids of rows with changed values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddParameter(Progress aProgress, long aAcc, GetExSelectedModel _model, int _count, MUrlParam urlParam, ref bool _result, out List<long> oGroupIds, out List<long> oPlanIds)
        {
            // The outputs start empty, so callers get empty lists when the method returns early or
            // fails.
            oGroupIds = new List<long>();
            oPlanIds = new List<long>();
            try
            {
                // Skips accounts that are not in the selection unless the selection is inverted.
                if ((aProgress != null && aProgress.IsCancel) || (!_model.GetDic.Keys.Contains(aAcc) && !_model.IsExceptSelected))
                    return;
                DBIndex _Index = DBKeyHelper.GetTableIndex(aAcc);
                bool isConv = BConvertReport.IsConv(aAcc);//true是转化率体系
                _result = isConv;
                if (!isConv)//是否是转化率体系
                {
                    Command countCommand = Sem.CrownCommonKeyEditor.Select(Sem.CrownCommonKeyEditor.Id);
                    countCommand.WhereBuilder = BTag.GetExWhere(aAcc, Sem.CrownCommonKeyEditor.Id, _model);
                    _count = countCommand.ExecuteCount(_Index);
                    // The progress value is read and written under TrIw5smrJc, so that concurrent
                    // callers adding their counts do not lose updates.
                    lock (TrIw5smrJc)
                    {
                        int value = Prilarix.Common.MyConvert.ToInt(aProgress.Value, 0);
                        value += _count;
                        aProgress.SetValue(value);
                    }
                    return;
                }
                if (aProgress != null && aProgress.IsCancel) return;
                // Uses the first allowed PC domain and the first allowed mobile domain as
                // defaults.
                string _DefaultUrl = AllowDomainFactory.GetPCAllowDomain(aAcc)[0];
                string _MobileDefaultUrl = AllowDomainFactory.GetMobileAllowDomain(aAcc)[0];
                string _PCPara = DefaultValueConfig.mPCPara;
                string _MOPara = DefaultValueConfig.mMPara;
                List<SqlColumn> _Column = new List<SqlColumn>();
                _Column = BCrownCommonKey.mAllColumns;
                _Column.AddRange(ExtraEditColumns);
                if (aProgress != null && aProgress.IsCancel) return;
                Command command = Sem.CrownCommonKeyEditor.Select(_Column.ToArray());
                // The inner join means only rows with an AdvancedStylesList entry of the same Id
                // are read.
                command.InnerJoin(Sem.AdvancedStylesList, new ColumnPair(Sem.CrownCommonKeyEditor.Id, Sem.AdvancedStylesList.Id));
                command.WhereBuilder = BTag.GetExWhere(aAcc, Sem.CrownCommonKeyEditor.Id, _model);
                int i = 0;
                List<Command> commands = new List<Command>();
                List<long> groupIds = new List<long>();
                List<long> planIds = new List<long>();
                // The callback builds a model per row, and any exception inside it is logged
                // before the callback returns true.
                command.ExecuteDataReader(_Index, (dr) =>
                {
                    bool _itemResult = true;
                    try
                    {
                        long oId = dr.Get<long>(Sem.CrownCommonKeyEditor.Id);
                        long oadcrid =(long)dr[Sem.AdvancedStylesList.TableAdvancedCreativeId];
                        bool flag = false; ;
                        using (ParameterArray pa = new ParameterArray())
                        {
                            Model.MCrownCommonKey oldMaterial = new Model.MCrownCommonKey(dr, Sem.CrownCommonKeyEditor.Id);

                            foreach (var item in urlParam.Info)
                            {
                                string param = item.ParaValue;
                                string path = dr.Get<string>(Sem.CrownCommonKeyEditor.Path);
                                // The advanced-creative data fetched with "1" and "0" supply the
                                // PC and mobile parameter strings, and DefaultValueConfig values
                                // are used when these are null or empty.
                                string jinP = Common.AdvancedStylesListHelper.GetData((long)dr[Sem.AdvancedStylesList.TableAdvancedCreativeId], "1", _Index.ID);
                                string jinM = Common.AdvancedStylesListHelper.GetData((long)dr[Sem.AdvancedStylesList.TableAdvancedCreativeId], "0", _Index.ID);
                                string _pcPara = !string.IsNullOrEmpty(jinP) ? (jinP) : _PCPara;
                                string _moPara = !string.IsNullOrEmpty(jinM) ? (jinM) : _MOPara;
                                // pa is still empty at this point, so GetValue yields the row's
                                // Path value, with null-like strings mapped to empty.
                                UrlNameValue vnp = QuaveNor.Api.BUrlParaFactory.GetNameValue(GetValue(path, pa), _DefaultUrl, _pcPara, _MobileDefaultUrl, _moPara);
                                long pathCrid = -1, landCrid = -1;
                                // If no match id is found, pathCrid and landCrid keep their
                                // initial -1.
                                QuaveNor.Extensions.TryGetCreativeMatchId(vnp.PcLan, out pathCrid, out landCrid);
                                JinYinJFormData jinYinJ = PlanConfigCollection.SelectTable[_Index.ID].GetCreativeMatchStrFun(GetValue(path, pa), oadcrid, pathCrid, landCrid);
                                // A ParaValue of "NULL" clears the slot at ParaIndex to "[]";
                                // otherwise the slot takes the CommonPara computed for this row.
                                oldMaterial.SetValue(BCrownCommonKey.GetCommonPara()[item.ParaIndex], param == "NULL" ? "[]" : jinYinJ.CommonPara);

                                continue;
                            }
                            if (urlParam.IsCover || urlParam.IsPCPath)
                            {
                                var old = urlParam.Info.Select(c => c.ParaName).ToList();
                                // Slot index maps to ParaName index+1. With Info names "1" and
                                // "3", slots 0 and 2 keep their values and the other 28 of the 30
                                // are cleared to "[]".
                                for (int index = 0; index < 30; index++)
                                {
                                    if (old.Contains((index + 1).ToString()))
                                        continue;
                                    oldMaterial.SetValue(BCrownCommonKey.GetCommonPara()[index], "[]");
                                    continue;
                                }
                            }

                            if (urlParam.IsCover || urlParam.IsMLinkPath)
                            {
                                // Applies the same clearing to the 30 mobile slots, using the
                                // MobileInfo names.
                                var old = urlParam.MobileInfo.Select(c => c.ParaName).ToList();
                                for (int index = 0; index < 30; index++)
                                {
                                    if (old.Contains((index + 1).ToString()))
                                        continue;
                                    oldMaterial.SetValue(BCrownCommonKey.GetMobileCommonPara()[index], "[]");
                                    continue;
                                }
                            }
                            flag = false;
                            // flag becomes true when the edited model differs from a fresh copy of
                            // the row. The check below then returns early when the two are equal.
                            flag = !oldMaterial.Equals(new Model.MCrownCommonKey(dr, Sem.CrownCommonKeyEditor.Id));
                            if (!flag)
                                return flag;
                            pa.Add(oldMaterial);
                            // Each model property is compared with the raw row value as strings. A
                            // null row value and an empty model value count as equal.
                            foreach (PropertyModel pModel in oldMaterial.Models)
                            {
                                object servObj = dr[pModel.Name];
                                object srcObj = oldMaterial[pModel.Name];
                                if (!(servObj == null && string.IsNullOrEmpty(Prilarix.Common.MyConvert.ToString(srcObj)))
                                    && Prilarix.Common.MyConvert.ToString(servObj) != Prilarix.Common.MyConvert.ToString(srcObj))
                                {
                                    if (!flag) //不相等
                                    {
                                        flag = true;
                                    }
                                    // Each group id and plan id is recorded once per list,
                                    // whichever property differed.
                                    if (!groupIds.Contains(Prilarix.Common.MyConvert.ToValue<long>(dr[Sem.CrownCommonKeyEditor.TableGroupId])))
                                        groupIds.Add(Prilarix.Common.MyConvert.ToValue<long>(dr[Sem.CrownCommonKeyEditor.TableGroupId]));
                                    if (!planIds.Contains(Prilarix.Common.MyConvert.ToValue<long>(dr[Sem.CrownCommonKeyEditor.TablePlanId])))
                                        planIds.Add(Prilarix.Common.MyConvert.ToValue<long>(dr[Sem.CrownCommonKeyEditor.TablePlanId]));
                                }
                            }
                        }
                        return flag;
                    }
                    catch (System.Exception ex)
                    {
                        log.Error(DNFM.获取修改方式_失败, ex);
                    }
                    return _itemResult;
                }, 10000);
                BTag.ExequteCommand(commands, _Index, 0);
                BTag.Report(aProgress, XkNwJ525Uu, ref i);
                // Distinct is applied again when the lists are copied into the outputs.
                oGroupIds = groupIds.Distinct().ToList();
                oPlanIds = planIds.Distinct().ToList();
            }
            catch (System.Exception ex)
            {
                log.Error(DNFM.获取修改方式_失败, ex);
            }
        }
    }
}
