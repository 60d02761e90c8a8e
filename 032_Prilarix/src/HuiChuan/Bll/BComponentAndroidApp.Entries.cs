using Prilarix.Data.V3.Huichuan;

namespace Prilarix.HuiChuan.Bll
{
    using Prilarix.Common;
    using Prilarix.Data.V3;
    using static Prilarix.Data.V3.HuiChuan;
    using Prilarix.ExControl;
    using Prilarix.ExControl.Controls.ExWordEdit;
    using Prilarix.HuiChuan.Common;
    using Prilarix.HuiChuan.Helper;
    using Prilarix.HuiChuan.Model;
    using Prilarix.HuiChuan.Valid;
    using QuaveNor;
    using QuaveNor.Feed.Lanmenia.Model;
    using static QuaveNor.Ellanix.Account;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using Diagnostics;
    using System.Text;
    using System.Threading;
    using System.Threading.Tasks;
    using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;
    // The add screen's entry point (AddNew, 033 calls it), moved word for word from BComponentAndroidApp.cs, which stays out (README).
    public partial class BComponentAndroidApp
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool AddNew(long accId, Dictionary<SqlColumn, object> aColumnDic)
        {
            try
            {
                // The new id is asked for under the ComponentIdea material type, while the list
                // and tag steps below use ComponentAndroidApp.
                var _ID = AddMaterialID.GetAddID(accId, ELocalMateriayType.ComponentIdea);
                Dictionary<SqlColumn, object> _AssembleDic = new Dictionary<SqlColumn, object>();
                // Validation runs on the raw input. The same status text goes into the row and the
                // tag, so the two agree.
                var _LocalStatus = ComponentAndroidAppValid.ValidColumns(aColumnDic);
                var _Index = DBKeyHelper.GetDBIndex(accId);
                int _TotalCount = 0;
                int _SuccessCount = 0;
                var _Parameter = BuildParameters(aColumnDic);
                List<Parameter> _Parameters = new List<Parameter>();
                foreach (Parameter parameter in _Parameter.ToArray())
                {
                    _Parameters.Add(parameter);
                }
                // If no input column gave a parameter, nothing is inserted and the call fails.
                if (_Parameters == null || _Parameters.Count == 0)
                {
                    return false;
                }
                // A positive library id in MaterialLibRelations becomes a one-element relation
                // with LibType 2 and IndexInMaterial 1. Zero, a value that does not parse, or a
                // null value adds no relation.
                var valueItem = aColumnDic.Find(p => p.Key.Column.Name == "MaterialLibRelations");
                if (valueItem.Key != null && valueItem.Value != null)
                {
                    var id = valueItem.Value.ToLong(0);
                    if (id > 0)
                    {
                        var materialRelModel = new MaterialLibRelationVo() { LibType = 2, LibId = id, IndexInMaterial = 1 };
                        var materialRels = new MaterialLibRelationVo[] { materialRelModel };
                        _Parameters.Add(ComponentAndroidAppEditor.MaterialLibRelations == materialRels);
                    }
                }
                // The id, editor tag, draft status and local status are added after the caller's
                // columns, so each new row is stamped with these values whatever the caller
                // passed.
                _Parameters.Add(ComponentAndroidAppEditor.ComponentID == _ID);
                _Parameters.Add(ComponentAndroidAppEditor.EditorTag == (short)EditorType.BaiduManager);
                _Parameters.Add(ComponentAndroidAppEditor.Status == (int)ProcessStatus.LocalDraft);
                _Parameters.Add(ComponentAndroidAppEditor.LocalStatus == _LocalStatus);
                if (ComponentAndroidAppEditor.Insert(_Parameters.ToArray()).ExecuteNonQuery(_Index) < 0)
                {
                    return false;
                }
                if (BComponentList.Insert(_Index, _ID, 105050) < 0)
                {
                    return false;
                }
                if (BTag.InsertTag(_Index, _ID, 0, 0, ETagType.Add, ELocalMateriayType.ComponentAndroidApp, _LocalStatus, null) > 0)
                {
                    Interlocked.Increment(ref _SuccessCount);
                }
                _TotalCount++;
                // _TotalCount is always 1 here, so the result is true exactly when the tag insert
                // returned a positive count.
                return _SuccessCount == _TotalCount;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(StringResources.StringLookup.GetMessage(125334), ex);
                return false;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ParameterArray BuildParameters(Dictionary<SqlColumn, object> aColumnDic)
        {
            ParameterArray _Parameters = new ParameterArray();
            foreach (var _Item in aColumnDic)
            {
                BTag.GetParameter(_Item.Key.Column, _Item.Value, ref _Parameters, false);
            }
            return _Parameters;
        }
        /// <summary>
        /// 获取第一个应用
        /// </summary>
        /// <param name="aAccID"></param>
        /// <param name="aIdeaID"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReaderItem? GetAndroidApps(long aAccID, long aIdeaID)
        {
            try
            {
                List<SqlColumn> columns = new List<SqlColumn>()
                {
                    Prilarix.Data.V3.HuiChuan.ComponentAndroidAppEditor.Appid,
                    Prilarix.Data.V3.HuiChuan.ComponentAndroidAppEditor.Appname,
                    Prilarix.Data.V3.HuiChuan.ComponentAndroidAppEditor.Apppic,
                    Prilarix.Data.V3.HuiChuan.ComponentAndroidAppEditor.Appdownloadurl,
                    Prilarix.Data.V3.HuiChuan.ComponentAndroidAppEditor.Appversionname,
                    Prilarix.Data.V3.HuiChuan.ComponentAndroidAppEditor.Appdeveloper,
                    Prilarix.Data.V3.HuiChuan.ComponentAndroidAppEditor.Apppermission,
                    Prilarix.Data.V3.HuiChuan.ComponentAndroidAppEditor.Appprivacy,
                    Prilarix.Data.V3.HuiChuan.ComponentAndroidAppEditor.Apppackagename,
                    Prilarix.Data.V3.HuiChuan.ComponentAndroidAppEditor.EditorTag,
                    Prilarix.Data.V3.HuiChuan.ComponentAndroidAppEditor.MaterialLibRelations,
                };

                var _Command = Prilarix.Data.V3.HuiChuan.ComponentAndroidAppEditor.
                    Select(columns.ToArray());
                _Command.WhereBuilder =
                    Prilarix.Data.V3.HuiChuan.ComponentAndroidAppEditor.ComponentID ==
                            aIdeaID;
                var aReader = _Command.ExecuteDataReader(DBKeyHelper.GetDBIndex(aAccID));
                // A null reader or an empty reader both give null. Otherwise the first row is
                // returned when ComponentID matches more than one.
                if (aReader == null || aReader.Count <= 0)
                {
                    return null;
                }



                return aReader.Read().FirstOrDefault();
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error(nameof(BComponentAndroidApp), ex);
                return null;
            }
        }
    }
}
