/*
 * Holds the editing state of one multi-condition template: a name, a list of condition items that
 * each pair a parameter name and value with a column and splice type, a target URL buffer, a URL
 * edit model, and several selection and flag values. The list and object properties create their
 * value on first read, so callers can use them without null checks. Copy fills this template from
 * another one and builds new condition items through MConditionItem.Copy.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using log4net;
using System;
using System.Collections.Generic;
using System.Text;

namespace Prilarix.Editor.SogouSEM.Model
{
    /// <summary>
    /// 多条件编辑model
    /// </summary>
    public class MConditionTemplate
    {
        private string templateName = string.Empty;

        public string TanplateName { get => templateName; set => templateName = value; }
        private int selectIndex;

        public int SelectIndex { get => selectIndex; set => selectIndex = value; }
        private List<MConditionItem> conditionItems;

        /// <summary>
        /// Never returns null. A null backing list, including one assigned through the setter, is
        /// replaced by a new empty list on the next read.
        /// </summary>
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
        private StringBuilder targetUrl = new StringBuilder();

        public StringBuilder TargetURL { get => targetUrl; set => targetUrl = value; }
        private int targetUrlSelectedIndex;

        public int TargeturlSelectedIndex { get => targetUrlSelectedIndex; set => targetUrlSelectedIndex = value; }
        private int templateSelectedIndex;

        public int TemplateSelectedIndex { get => templateSelectedIndex; set => templateSelectedIndex = value; }
        private bool isTransCode;

        public bool IsTransCode { get => isTransCode; set => isTransCode = value; }
        private string section;

        public string Section { get => section; set => section = value; }
        //URL执行的操作
        private EURLEditOpt urlEditOpt;

        private URLEditModel urlModel;

        private bool systemCheck;

        public bool SystemCheck { get => systemCheck; set => systemCheck = value; }
        /// <summary>
        /// URL枚举对象
        /// </summary>
        public URLEditModel URLModel
        {
            // Like Conditionitems, this creates an empty URLEditModel on first read, so callers
            // never receive null from URLModel.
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
        private bool isConv;

        public bool IsConv { get => isConv; set => isConv = value; }
        private int urlModelColumns;

        public int UrlModelColumns { get => urlModelColumns; set => urlModelColumns = value; }

        /// <summary>
        /// 赋值使用
        /// </summary>
        /// <param name="aValue"></param>
        public void Copy(MConditionTemplate aValue)
        {
            // All the work runs inside one try block. An exception is logged and swallowed, so
            // this template may be left partly updated, keeping only the fields set before the
            // failure.
            try
            {
                // A null source leaves this template unchanged.
                if (aValue == null)
                {
                    return;
                }
                // Copy does not touch SelectIndex, TargeturlSelectedIndex, TemplateSelectedIndex
                // or UrlModelColumns, so they keep their current values.
                this.SystemCheck = aValue.SystemCheck;
                // The URL model is rebuilt rather than shared. A new model and a new column list
                // are created and the source's columns are added into that list, so adding or
                // removing columns on one template does not affect the other.
                this.URLModel = new URLEditModel();
                this.URLModel.Columns = new List<SqlColumn>();

                // The source's URLModel getter never yields null, but its Columns list may be
                // null. In that case the copy keeps an empty list.
                if(aValue.URLModel.Columns != null)
                {
                    this.URLModel.Columns.AddRange(aValue.URLModel.Columns);
                }
                this.URLModel.URLOpt = aValue.URLModel.URLOpt;
                this.URLModel.Str = aValue.URLModel.Str;
                this.URLModel.IsSkipNull = aValue.URLModel.IsSkipNull;
                this.Section = aValue.Section;
                IsTransCode = aValue.IsTransCode;
                this.TanplateName = aValue.TanplateName;
                // This assigns the same StringBuilder instance. After copying, both templates
                // share one buffer, and appending through either one changes the URL that both
                // see.
                this.TargetURL = aValue.TargetURL;
                this.IsConv = aValue.IsConv;

                // The current list is replaced, and each source item is copied into a new
                // MConditionItem. Later edits to the copied items therefore leave the source's
                // items untouched.
                if (aValue.Conditionitems != null)
                {
                    Conditionitems = new List<MConditionItem>();
                    foreach (MConditionItem i in aValue.Conditionitems)
                    {
                        MConditionItem conditionItem = new MConditionItem();
                        conditionItem.Copy(i);
                        Conditionitems.Add(conditionItem);

                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.AddErrorLog(SEMMessageBox.StrCommon.Ccl3Y3YFY4(15382), ex);
            }

        }
    }

    /// <summary>
    /// One condition: a parameter name and value plus an MConditionType that gives the column and
    /// splice type. ParameterType is created on first read, so it is never null for callers.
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
        private string parameterName;

        public string ParameterName { get => parameterName; set => parameterName = value; }
        private string parameterValue;


        public string ParameterValue { get => parameterValue; set => parameterValue = value; }
        /// <summary>
        /// 赋值使用
        /// </summary>
        /// <param name="aValue"></param>
        public void Copy(MConditionItem aValue)
        {
            try
            {
                if (aValue == null)
                {
                    return;
                }
                this.ParameterName = aValue.ParameterName;
                this.ParameterValue = aValue.ParameterValue;



                // A new MConditionType is assigned and then filled field by field, so the two
                // items never share one type object.
                this.ParameterType = new MConditionType();
                if (aValue.ParameterType == null)
                {
                    return;
                }

                this.ParameterType.ColumnName = aValue.ParameterType.ColumnName;
                this.ParameterType.SpellType = aValue.ParameterType.SpellType;
            }
            catch (Exception ex)
            {
                LogHelper.AddErrorLog(SEMMessageBox.StrCommon.Ccl3Y3YFY4(15382), ex);
            }

        }
    }

    /// <summary>
    /// 字段和拼接方式类
    /// </summary>
    public class MConditionType
    {
        private string columnName;

        public string ColumnName { get => columnName; set => columnName = value; }
        private ETrackSpellType spellType;

        public ETrackSpellType SpellType { get => spellType; set => spellType = value; }

        /// <summary>
        /// Fresh instances start with SpellType NONE and a null ColumnName. This includes those
        /// made by the lazy ParameterType getter and by Copy.
        /// </summary>
        public MConditionType()
        {
            this.SpellType = ETrackSpellType.NONE;
        }

    }
}
