using System;
using System.Linq;
using Prilarix.Data.V3;

namespace Prilarix.Editor.BaiduSEM.Bll
{
    /// <summary> The material kind a shadow copy is made for (BKeyword.WordEdit). </summary>
    public enum LogShadowTypes
    {
        Word = 0,
    }

    /// <summary> The table kind a shadow copy is taken from (BKeyword.WordEdit). </summary>
    public enum EditorTypes
    {
        Editor = 0,
    }

    /// <summary>
    /// 后台操作备份: before a batch edit changes a row, the row is copied into the table's shadow
    /// table (Sem.KeywordEditorLogShadow), written from BKeyword.WordEdit's calls.
    /// </summary>
    public static class BLogShadow
    {
        private static readonly object mLock = new object();

        public static void WriteAllLock(DBIndex aIndex, Table aShadow, Table aSource, LogShadowTypes aType, EditorTypes aEditorType, long aId)
        {
            try
            {
                SqlColumn[] columns = aSource.GetColumns().Select(c => (SqlColumn)c).ToArray();
                Command select = aSource.Select(columns);
                select.WhereBuilder = aSource["Id"] == aId;
                lock (mLock)
                {
                    aShadow.InsertSelect(columns, select).ExecuteNonQuery(aIndex);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(aType + "|" + aEditorType + "|" + aId, ex);
            }
        }
    }
}
