using Prilarix.Data.V3;
using Prilarix.ExControl;
using log4net;
using System;
using System.Collections.Generic;
using System.Text;

namespace Prilarix.Editor.BaiduSEM.Common
{
    /// <summary>
    /// 追踪URL模板: the tracking-URL template that the keyword Bll (TrackURL, URLEditHttp) and
    /// TrackURLSplit read; the Baidu counterpart of the Sogou editor's
    /// Prilarix.Editor.SogouSEM.Model.MConditionTemplate.
    /// </summary>
    public class MConditionTemplate
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(MConditionTemplate));

        private List<MConditionItem> conditionItems;
        private URLEditModel urlModel;

        public string TanplateName { get; set; } = string.Empty;

        public int SelectIndex { get; set; }

        public List<MConditionItem> Conditionitems
        {
            get
            {
                if (conditionItems == null)
                {
                    conditionItems = new List<MConditionItem>();
                }
                return conditionItems;
            }
            set => conditionItems = value;
        }

        public StringBuilder TargetURL { get; set; } = new StringBuilder();

        public bool IsTransCode { get; set; }

        public string Section { get; set; }

        public bool SystemCheck { get; set; }

        public URLEditModel URLModel
        {
            get
            {
                if (urlModel == null)
                {
                    urlModel = new URLEditModel();
                }
                return urlModel;
            }
            set => urlModel = value;
        }

        public bool IsConv { get; set; }

        public int UrlModelColumns { get; set; }

        /// <summary>
        /// Copies the template; the URL model's column list and the condition items are new
        /// objects, so editing the copy leaves the source alone.
        /// </summary>
        public void Copy(MConditionTemplate aValue)
        {
            try
            {
                if (aValue == null)
                {
                    return;
                }
                this.SystemCheck = aValue.SystemCheck;
                this.URLModel = new URLEditModel();
                this.URLModel.Columns = new List<SqlColumn>();
                if (aValue.URLModel.Columns != null)
                {
                    this.URLModel.Columns.AddRange(aValue.URLModel.Columns);
                }
                this.URLModel.URLOpt = aValue.URLModel.URLOpt;
                this.URLModel.Str = aValue.URLModel.Str;
                this.URLModel.IsSkipNull = aValue.URLModel.IsSkipNull;
                this.Section = aValue.Section;
                this.IsTransCode = aValue.IsTransCode;
                this.TanplateName = aValue.TanplateName;
                this.TargetURL = aValue.TargetURL;
                this.IsConv = aValue.IsConv;

                Conditionitems = new List<MConditionItem>();
                foreach (MConditionItem i in aValue.Conditionitems)
                {
                    MConditionItem conditionItem = new MConditionItem();
                    conditionItem.Copy(i);
                    Conditionitems.Add(conditionItem);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("MConditionTemplate.Copy:", ex);
            }
        }
    }

    /// <summary>
    /// 追踪URL的一个参数
    /// </summary>
    public class MConditionItem
    {
        private MConditionType parameterType;

        public MConditionType ParameterType
        {
            get
            {
                if (parameterType == null)
                {
                    parameterType = new MConditionType();
                }
                return parameterType;
            }
            set => parameterType = value;
        }

        public string ParameterName { get; set; }

        public string ParameterValue { get; set; }

        public void Copy(MConditionItem aValue)
        {
            if (aValue == null)
            {
                return;
            }
            this.ParameterName = aValue.ParameterName;
            this.ParameterValue = aValue.ParameterValue;
            this.ParameterType = new MConditionType
            {
                ColumnName = aValue.ParameterType.ColumnName,
                SpellType = aValue.ParameterType.SpellType
            };
        }
    }

    /// <summary>
    /// 参数取值的列与拼写方式
    /// </summary>
    public class MConditionType
    {
        public string ColumnName { get; set; }

        public ETrackSpellType SpellType { get; set; }

        public MConditionType()
        {
            this.SpellType = ETrackSpellType.NONE;
        }
    }
}
