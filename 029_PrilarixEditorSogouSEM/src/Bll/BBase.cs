using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Editor.SogouSEM.Common;
using Prilarix.Editor.SogouSEM.Model;
using Sem = Prilarix.Data.V3.Sem;

namespace Prilarix.Editor.SogouSEM.Bll
{
    /// <summary>
    /// Written from its callers (029 BKeyword.WordEditParams): the values of an edited keyword row. A row marked Upd has its
    /// tag row set to Update with the row's local status, as the group and plan word edits do (BTag.InsertUpdateLocalStatus);
    /// a row marked None keeps its tag.
    /// </summary>
    internal static class BBase
    {
        /// <summary> The row's local status with the column check merged in. </summary>
        public static ParameterArray StructureXType(ValidResult aValid, LocalStatusModel.xType aType, DBIndex aIndex, string aId, DataReaderValue aLocalStatus)
        {
            var values = new ParameterArray();
            values.Add(Sem.KeywordEditor.LocalStatus, Valid.ValidCommon.GetLocalStatus(aValid, MyJson.Deserialize<List<LocalStatusModel>>((string)aLocalStatus), aValid.ColumnName), false);
            return StructureXType(values, aType, aIndex, aId, aLocalStatus);
        }

        /// <summary> The given values; for Upd the row's tag row is written as Update. </summary>
        public static ParameterArray StructureXType(ParameterArray aValues, LocalStatusModel.xType aType, DBIndex aIndex, string aId, DataReaderValue aLocalStatus)
        {
            if (aType == LocalStatusModel.xType.Upd)
                BTag.InsertUpdateLocalStatus(aIndex, long.Parse(aId), (string)aLocalStatus, ELocalMateriayType.Keyword).ExecuteNonQuery(aIndex);
            return aValues;
        }
    }
}
