// The URL edit of BCrownCommonKeyAll.cs (UrlEdit), moved word for word from that piece,
// which stays out of the build; 030 UrlEditManager calls it.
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
        /// Rewrites URLs in the chosen columns. The Path column goes through URLEdit, and every
        /// other chosen column goes through URLEditHttp.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UrlEdit(Progress aProgress, long acc, GetExSelectedModel _model,URLEditModel aModel, out List<long> oPlanIds, out List<long> oGroupIds)
        {
            oPlanIds = new List<long>();
            oGroupIds = new List<long>();
            try
            {
                if ((aProgress != null && aProgress.IsCancel) || (!_model.GetDic.Keys.Contains(acc) && !_model.IsExceptSelected))
                    return;
                List<SqlColumn> cols = BCrownCommonKey.mAllColumns;
                cols.AddRange(ExtraEditColumns);
                DBIndex _Index = DBKeyHelper.GetTableIndex(acc);
                List<long> _ParentIds = new List<long>();
                if (aProgress != null && aProgress.IsCancel) return;
                List<long> PlanIds = new List<long>();
                List<long> GroupIds = new List<long>();
                List<Command> commands = new List<Command>();
                Command command = Sem.CrownCommonKeyEditor.Select(cols.ToArray());
                command.WhereBuilder = BTag.GetExWhere(acc, Sem.CrownCommonKeyEditor.Id, _model);
                int i = 0;
                command.ExecuteDataReader(_Index, (dr) =>
                {
                    bool _result = true;
                    try
                    {
                        long oId = dr.Get<long>(Sem.CrownCommonKeyEditor.Id);
                        bool flag = false;
                        using (ParameterArray pa = new ParameterArray())
                        {
                            Model.MCrownCommonKey oldMaterial = CreateMCrownCommonKey(dr, Sem.CrownCommonKeyEditor.Id);
                            foreach (SqlColumn Name in aModel.Columns)
                            {
                                var column = Name.Column;
                                string name = column.Name;
                                // Only a lower-cased column name equal to Path takes the URLEdit
                                // branch, so Path has to be the lower-case form of the column name
                                // for this test to match.
                                if (name.ToLower() == Sem.CrownCommonKeyEditor.Path.Name)
                                {
                                   if(aModel.IsSkipNull && string.IsNullOrEmpty((string)dr[name]))
                                    {
                                        continue;
                                    }
                                    URLEditResult url = URLEditHelper.URLEdit((string)dr[name], aModel);
                                    // An edit that leaves the value the same is treated as no
                                    // change. This stops rows from being rewritten and
                                    // re-validated for nothing.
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
                            if (!flag)
                                return flag;
                            var localstatus = MyJson.SerializeObjectIgnoreNull(MyJson.Deserialize<List<LocalStatusModel>>(MyJson.SerializeObjectIgnoreNull(CrownCommonKeyValid.ValidModel(oldMaterial, oId))));
                            pa.Add(Sem.CrownCommonKeyEditor.LocalStatus, localstatus, false);
                        }
                        return flag;
                    }
                    catch (System.Exception ex)
                    {
                        log.Error(DNFM.获取修改方式_失败, ex);
                    }
                    return _result;
                }, 10000);
                BTag.ExequteCommand(commands, _Index, 0);
                BTag.Report(aProgress, XkNwJ525Uu, ref i);
                // Distinct is applied here, unlike in the text edits, but both lists are always
                // empty because nothing adds to PlanIds or GroupIds.
                oPlanIds = PlanIds.Distinct().ToList();
                oGroupIds = GroupIds.Distinct().ToList();
            }
            catch (System.Exception ex)
            {
                log.Error(ex);
            }
        }
    }
}
