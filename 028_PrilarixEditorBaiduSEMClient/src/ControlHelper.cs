/*
 * Builds JSON descriptions of editor controls for advanced features; only the package plan editor
 * type produces one, and every other type gets null. The JSON is a list of control groups. The
 * first group holds the caller's controls, and a second pause/status group is appended when both
 * status columns are supplied. Each control id has the form "{content type}_{column name}", which
 * GetName splits back into the column name.
 */
using System;
using static Prilarix.Data.V3.Sem;
using System.Collections.Generic;
using System.Windows.Controls;

using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.ExControl.Models;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Client.Common;

namespace Prilarix.Editor.BaiduSEM.Client {
    public class ControlHelper {
        /// <summary>
        /// 获取高级功能的可用控件
        /// </summary>
        /// <param name="aType"></param>
        /// <returns></returns>
        public static string GetSeniorControlModels(ELocalMateriayType aType) {
            switch (aType) {
                case ELocalMateriayType.PackagePlanEditor://计划包编辑
                    return PackagePlanEditorControls();
                default:
                    break;
            }

            return null;
        }

        /// <summary>
        /// 高级计划包编辑所有控件列表
        /// </summary>
        /// <returns></returns>
        private static string PackagePlanEditorControls() {
            try {
                // One plan-name text control plus the pause and status columns, so the serialized
                // result has two groups.
                return JwCModels(new List<JwCModel> {
                    JwCModel(EContentType.PlanName, Prilarix.Data.V3.Sem.PlanEditor.PlanName,new Dictionary<string, string> { {"SelType","0"},{"Method","SetPlanName"},{"IsNegative","0"},{"IsUnit","0"}}) }, Prilarix.Data.V3.Sem.PlanEditor.Pause, Prilarix.Data.V3.Sem.PlanEditor.Status);
            } catch (Exception ex) {
                ClientLog.ErrorLog.Error("获取普通微件控件列表错误：", ex);
                return null;
            }
        }

        /// <summary>
        /// Drops everything up to and including the first underscore and keeps any later
        /// underscores. Example: "A_B_C" splits into three parts, skipIndex is 2, so "B_C" is
        /// returned. A name with no underscore comes back unchanged, and "A_" also comes back whole
        /// because nothing follows the underscore.
        /// </summary>
        public static string GetName(string aName) {
            var dicTemp = aName.Split('_');
            if (dicTemp == null || dicTemp.Length == 0) { return null; }
            if (dicTemp.Length == 1) {
                return aName;
            }
            var skipIndex = dicTemp[0].Length + 1;
            if (aName.Length <= skipIndex) { return aName; }
            return aName.Substring(skipIndex);
        }

        /// <summary>
        /// A non-empty d replaces the column's own title.
        /// </summary>
        private static JwCModel JwCModel(EContentType a, Column b, Dictionary<string, string> c = null, string d = "") {
            return new JwCModel {
                ContentType = a,
                Title = string.IsNullOrEmpty(d) ? b.Title : d,
                Cid = $"{a}_{b.Name}",
                ContentPropertys = c
            };
        }

        /// <summary>
        /// aList is always the first group, even when it is empty.
        /// </summary>
        private static string JwCModels(List<JwCModel> aList, SqlColumn aPauseMethodColumn=null, SqlColumn aStatusMethodColumn = null) {
            var aLists = new List<List<JwCModel>> { };
            aLists.Insert(0, aList);
            if (aPauseMethodColumn != null && aStatusMethodColumn != null) {
                var aStatusList = new List<JwCModel>();
                if (aPauseMethodColumn != null) {
                    aStatusList.Add(new JwCModel {
                        ContentType = EContentType.PauseRadioButton,
                        Title = aPauseMethodColumn.Title,
                        Cid = $"{EContentType.RadioButton}_{aPauseMethodColumn.Name}",
                        ContentPropertys = new Dictionary<string, string> { { "DataSource", MyJson.SerializeObject(CommonDataSource.GetPauseDataSource()) } }
                    });
                }
                if (aStatusMethodColumn != null) {
                    aStatusList.Add(new JwCModel {
                        ContentType = EContentType.Status,
                        Title = aStatusMethodColumn.Title,
                        Cid = $"{EContentType.RadioButton}_{aStatusMethodColumn.Name}",
                    });
                }
                aLists.Add(aStatusList);
            }
            
            return MyJson.SerializeObject(aLists);
        }
    }
}
