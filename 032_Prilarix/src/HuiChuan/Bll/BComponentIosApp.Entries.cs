using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Diagnostics;
using Prilarix.Common;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Valid;
using QuaveNor;
using QuaveNor.Ellanix;
using QuaveNor.Feed.Lanmenia.Model;
using BComponentList = Prilarix.LanmeNia.Bll.BComponentList;

namespace Prilarix.HuiChuan.Bll
{
    // The add screen's entry point (AddNew, 033 calls it), moved word for word from BComponentIosApp.cs, which stays out (README).
    public partial class BComponentIosApp
    {
        /// <summary>
        /// 此接口为添加新的组件IOS应用素材
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="aColumnDic"></param>
        /// <returns></returns>
        public static bool AddNew(long accId, Dictionary<SqlColumn, object> aColumnDic)
        {
            // Adds one new component iOS app material. It returns true only when the editor row,
            // the ID list entry and the add tag were all written.
            try
            {
                //匹配数据库里的组素材库的最大ID
                long aComponentID = AddMaterialID.GetAddID(accId, ELocalMateriayType.ComponentIdea);

                //验证本地使用的字段
                string aLocalStatus = ComponentIosAppValid.ValidColumns(aColumnDic);

                DBIndex _Index = DBKeyHelper.GetDBIndex(accId);
                int _RecordIntNum = 0, iUpdateCount = 0;
                //本地参数设置
                ParameterArray _ParameterArray = BuildParameters(aColumnDic);
                //参数集合
                List<Parameter> aParameterList = new List<Parameter>();
                foreach (Parameter _item in _ParameterArray.ToArray())
                {
                    aParameterList.Add(_item);
                }

                // If no column produced a parameter, nothing is inserted and the call fails before
                // an ID is used.
                if (aParameterList == null || aParameterList.Count == 0)
                {
                    return false;
                }

                // A media ID column with a positive value also links the material to a library
                // entry, using LibType 3 at position 1. A value of zero, a negative value or one
                // that cannot be converted adds no link.
                var musicMedio = aColumnDic.Find(item => item.Key.Column.Name == Constan.MaterialMediaIdDisplay);

                if (musicMedio.Key != null && musicMedio.Value != null)
                {
                    var mediaId = MyConvert.ToLong(musicMedio.Value, 0);
                    if (mediaId > 0)
                    {
                        aParameterList.Add(Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor.MaterialLibRelations == (Value)(Array)new[] { new MaterialLibRelationVo() { LibType = 3, LibId = mediaId, IndexInMaterial = 1 } });
                    }
                }
                //ID
                aParameterList.Add(Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor.ComponentID == aComponentID);
                //主表为0，附属表为1
                aParameterList.Add(Data.V3.HuiChuan.ComponentIosAppEditor.EditorTag == (short)1);
                //创意素材状态：定义为5(修改)
                aParameterList.Add(Data.V3.HuiChuan.ComponentIosAppEditor.Status == 5);
                //本地状态
                aParameterList.Add(Data.V3.HuiChuan.ComponentIosAppEditor.LocalStatus == aLocalStatus);

                // The steps must run in this order: editor row, then ID list entry, then add tag.
                // A failure at any step returns false, and the earlier writes stay in place.
                if ((Data.V3.HuiChuan.ComponentIosAppEditor.Insert(aParameterList.ToArray()).ExecuteNonQuery(_Index)) < 0)
                {
                    return false;
                }

                //1. 将素材添加入素材ID列表
                if (BComponentList.Insert(_Index, aComponentID, 105052) < 0)
                {
                    return false;
                }

                //2. 添加新增标记
                if (BTag.InsertTag(_Index, aComponentID, 0, 0, ETagType.Add, ELocalMateriayType.ComponentIosApp, aLocalStatus) > 0)
                {
                    Interlocked.Increment(ref iUpdateCount);
                }
                // _RecordIntNum is always 1 here, so the result is true exactly when InsertTag
                // reports at least one row.
                _RecordIntNum++;

                return ((iUpdateCount == _RecordIntNum));
            }
            catch (Exception ex)
            {
                // Exceptions are logged and reported as a failed add.
                AppLogger.Logger.Error(Constan.OperateAddNewError, ex);
                return false;
            }
        }
        /// <summary>
        /// Turns each column/value pair into a parameter through BTag.GetParameter and collects
        /// them in dictionary order.
        /// </summary>
        private static ParameterArray BuildParameters(Dictionary<SqlColumn, object> data)
        {
            var _Parameter = new ParameterArray();
            foreach (var item in data)
            {
                BTag.GetParameter(item.Key.Column, item.Value, ref _Parameter);
            }

            return _Parameter;
        }
        /// <summary>
        /// Reads only the app fields and tags for one component. Returns null when there is no row
        /// or the query throws.
        /// </summary>
        public static DataReaderItem? GetIOSApps(long aAccID, long aIdeaID)
        {
            try
            {
                List<SqlColumn> _SelectedColumn = new List<SqlColumn>();
                _SelectedColumn.Add(Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor.Appid);
                _SelectedColumn.Add(Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor.Appname);
                _SelectedColumn.Add(Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor.Apppic);
                _SelectedColumn.Add(Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor.Appdownloadurl);
                _SelectedColumn.Add(Data.V3.HuiChuan.ComponentIosAppEditor.EditorTag);
                _SelectedColumn.Add(Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor.MaterialLibRelations);
                var _Command = Data.V3.HuiChuan.ComponentIosAppEditor.Select(_SelectedColumn.ToArray());
                _Command.WhereBuilder = Prilarix.Data.V3.HuiChuan.ComponentIosAppEditor.ComponentID == aIdeaID;
                var _Items = _Command.ExecuteDataReader(DBKeyHelper.GetDBIndex(aAccID));
                if (_Items == null || _Items.Count == 0)
                return null;
                // Only the first matching row is returned if several share the ComponentID.
                return _Items.Read().FirstOrDefault();
            }
            catch (Exception e)
            {
                Diagnostics.AppLogger.Logger.Error("获取细分化组件列表异常", e);
                return null;
            }
        }
    }
}
