// The URL edit of BCrownStyle.AddParameter.cs (UrlEdit and its row worker), moved word for word from that piece,
// which stays out of the build; 030 UrlEditManager calls it.
using Prilarix.Common;
using Prilarix.Data;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Common;
using System.Collections.Concurrent;
using Prilarix.Editor.SogouSEM.Model;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.Data.V3.Ellanix;

namespace Prilarix.Editor.SogouSEM.Bll
{
    public partial class BCrownStyle
    {
        #region 按单词编辑关联
        /// <summary>
        /// URL编辑
        /// </summary>
        /// <param name="aProgress">进度条</param>
        /// <param name="acc">账户acc</param>
        /// <param name="oPlanIds">删除或增加计划ids</param>
        /// <param name="oGroupIds">删除或增加组ids</param>
        public static void UrlEdit(Progress aProgress, long acc, GetExSelectedModel _model, URLEditModel aModel,
            out List<long> oPlanIds, out List<long> oGroupIds)
        {
            oPlanIds = new List<long>();
            oGroupIds = new List<long>();
            try
            {
                //进度条
                if (aProgress != null && aProgress.IsCancel) { return; }
                if (!_model.GetDic.Keys.Contains(acc) && !_model.IsExceptSelected) { return; }

                List<SqlColumn> Columns = new List<SqlColumn>(mAllColumns);
                Columns.AddRange(ExtraEditColumns);

                var _Index = DBKeyHelper.GetTableIndex(acc);

                //所有父Id的记录
                List<long> _ParentIds = new List<long>();

                List<long> PlanIds = new List<long>();
                List<long> GroupIds = new List<long>();

                //进度条
                if (aProgress != null && aProgress.IsCancel) { return; }
                List<Command> commands = new List<Command>();
                var tempcommand = Sem.CrownStyleEditor.Select(Columns.ToArray());
                tempcommand.WhereBuilder = BTag.GetExWhere(acc, Sem.CrownStyleEditor.Id, _model);

                int i = 0;
                tempcommand.ExecuteDataReader(_Index, (item) =>
                {
                    i++;
                    ParameterArray parameters = new ParameterArray();
                    if (CrownStyleEditorEditUrl(acc, item, aModel, ref parameters))
                    {
                        commands.Add(Sem.CrownStyleEditor.Update(parameters.ToArray()).Where(Sem.CrownStyleEditor.Id, item.GetInt64(Sem.CrownStyleEditor.Id.Name)));
                    }
                    return true;
                }, 10000, true);

                BTag.ExequteCommand(commands, _Index, 0);
                BTag.Report(aProgress, I1XiAI6aOo, ref i);

                // De-duplicated so that each plan and group is reported only once.
                oGroupIds = GroupIds.Distinct().ToList();
                oPlanIds = PlanIds.Distinct().ToList();
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("BCrownStyle.WordEditReplace", ex);
            }
        }

        /// <summary>
        /// Url编辑
        /// </summary>
        private static bool CrownStyleEditorEditUrl(long acc, DataReaderItem item, URLEditModel aModel, ref ParameterArray parameters)
        {
            bool ret = true;
            try
            {
                bool result = false;
                MCrownStyle column = ReadCrownStyle(item, Sem.CrownStyleEditor.Id);
                foreach (SqlColumn col in aModel.Columns)
                {
                    Prilarix.Data.V3.Column col_column = col.Column;
                    string colename = col_column.Name;
                    // The column whose name matches sNoHttp is edited without http handling; every
                    // other URL column goes through the http-aware edit.
                    if (colename.ToLower() == WordEditHelper.sNoHttp)
                    {
                        if (aModel.IsSkipNull && string.IsNullOrEmpty((string)item[colename])) { continue; }

                        URLEditResult urlEditResult = URLEditHelper.URLEdit((string)item[colename], aModel);
                        // A result equal to the stored value is treated as no change, so records
                        // that are already up to date are not rewritten or revalidated.
                        if (!urlEditResult.Result || (urlEditResult.NewValue.Equals((string)item[colename]))) { continue; }

                        result = result || ret;

                        parameters.Add(col_column, urlEditResult.NewValue);
                        ApplyColumnValue(column, col_column, urlEditResult.NewValue);
                    }
                    else
                    {
                        if (aModel.IsSkipNull && string.IsNullOrEmpty((string)item[colename])) { continue; }

                        URLEditResult urlEditResult = URLEditHelper.URLEditHttp((string)item[colename], aModel);
                        if (!urlEditResult.Result || (urlEditResult.NewValue.Equals((string)item[colename]))) { continue; }

                        result = result || ret;

                        parameters.Add(col_column, urlEditResult.NewValue);
                        ApplyColumnValue(column, col_column, urlEditResult.NewValue);
                    }
                }

                if (!result) { return result; }

                string json = MyJson.SerializeObjectIgnoreNull(MyJson.Deserialize<List<LocalStatusModel>>(MyJson.SerializeObjectIgnoreNull(Valid.CrownStyleValid.ValidModel(column, acc))));
                parameters.Add(Sem.CrownStyleEditor.LocalStatus, json);

                return result;
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("BCrownStyle.CrownStyleEditorEditUrl", ex);
                return false;
            }
        }
        #endregion
    }
}
