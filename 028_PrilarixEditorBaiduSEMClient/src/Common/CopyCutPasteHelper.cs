using Prilarix.Editor.BaiduSEM.Model;
using Prilarix.Data.V3;
using System;
using System.Collections.Generic;
using CopyCutPasteModel = Prilarix.Editor.BaiduSEM.Client.Common.CopyCutPasteModel;

namespace Prilarix.Editor.BaiduSEM.Common
{
    /// <summary>
    /// The copy/cut state of the Baidu SEM client (CopyManager sets it, the screens' paste reads it),
    /// in the namespace its callers name; written from its callers in the form of the Sogou editor's
    /// CopyCutPasteHelper: one process-wide model, replaced on each copy, read back as a copy.
    /// </summary>
    public class CopyCutPasteHelper
    {
        static CopyCutPasteModel model = new CopyCutPasteModel();

        public static void SetData(CopyCutPasteType aType, ELocalMateriayType aDataType, List<SearchKey> aIndex)
        {
            model = new CopyCutPasteModel();
            model.EditType = aType;
            model.DataType = aDataType;
            model.Indexs.AddRange(aIndex);
            model.TimeStamp = Prilarix.Common.DateTimeHelper.GetTimestampMilliseconds(DateTime.Now);
        }

        public static CopyCutPasteModel GetModel()
        {
            CopyCutPasteModel copy = new CopyCutPasteModel();
            copy.DataType = model.DataType;
            copy.EditType = model.EditType;
            copy.Indexs.AddRange(model.Indexs);
            copy.TimeStamp = model.TimeStamp;
            return copy;
        }
    }
}
