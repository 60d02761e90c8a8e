using System;

namespace Prilarix.Editor.BaiduSEM.Bll
{
    /// <summary>
    /// The change record of an edited group (BGroup.WordContent: the column, its old and new value, and where
    /// the change came from), written from those calls into the editor's log.
    /// </summary>
    public static class BChangeRecord
    {
        public static void GroupAdd(long aAccId, long aGroupId, string aColumnName, object aOldValue, object aNewValue, EnumData.ChangeSourceEnum aSource, bool aIsUpload)
        {
            LogHelper.Log.Info(string.Format("{0}|{1}|{2}|{3}|{4}|{5}|{6}|{7}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), aAccId, aGroupId, aColumnName, aOldValue, aNewValue, aSource, aIsUpload));
        }
    }
}
