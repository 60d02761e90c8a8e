/*
 * Holds a named condition template: a list of parameter items, a target URL being built, flags, a
 * section name and selection indexes, plus a URL edit model. Each condition item names a parameter
 * and its value, and has a type that pairs a column name with a spell type. Copy on the template
 * and on each item pulls values from another instance. It builds new lists and new item objects so
 * the copy can be edited separately, and it logs failures rather than throwing them.
 */
using Prilarix.Data.V3;
using Prilarix.ExControl;
using System;
using System.Collections.Generic;
using System.Text;

namespace Prilarix.HuiChuan.Common
{
    public class MConditionTemplate
    {
        private string _TanplateName;
        private List<MConditionItem> _Conditionitems;
        /// <summary>
        /// Kept as a StringBuilder so the URL can be built in place; the constructor starts it
        /// empty, and TargetURL hands out this same instance.
        /// </summary>
        private StringBuilder _TargetURL;
        private bool _IsTransCode;
        private string _Section;
        private int _TargeturlSelectedIndex;
        private int _TemplateSelectedIndex;
        private EURLEditOpt _URLOpt;
        private URLEditModel _URLModel;
        private bool _IsConv;
        private bool _SystemCheck;

        public bool SystemCheck
        {
            get { return _SystemCheck; }
            set { _SystemCheck = value; }
        }

        public URLEditModel URLModel
        {
            // Created on first read, so Copy can reach URLModel.Columns on any template without a
            // null check on the model itself.
            get
            {
                if (_URLModel == null)
                {
                    _URLModel = new URLEditModel();
                }
                return _URLModel;
            }
            set { _URLModel = value; }
        }
        public string Section
        {
            get { return _Section; }
            set { _Section = value; }
        }

        public int TargeturlSelectedIndex
        {
            get { return _TargeturlSelectedIndex; }
            set { _TargeturlSelectedIndex = value; }
        }

        public int TemplateSelectedIndex
        {
            get { return _TemplateSelectedIndex; }
            set { _TemplateSelectedIndex = value; }
        }

        public bool IsTransCode
        {
            get { return _IsTransCode; }
            set { _IsTransCode = value; }
        }
        public string TanplateName
        {
            get { return _TanplateName; }
            set { _TanplateName = value; }
        }
        public StringBuilder TargetURL
        {
            get { return _TargetURL; }
            set { _TargetURL = value; }
        }

        public bool IsConv
        {
            get { return _IsConv; }
            set { _IsConv = value; }
        }
        public List<MConditionItem> Conditionitems
        {
            // Created on first read, so the getter never returns null, even after the setter was
            // given null.
            get
            {
                if (_Conditionitems == null)
                {
                    _Conditionitems = new List<MConditionItem>();
                }
                return _Conditionitems;
            }
            set { _Conditionitems = value; }
        }

        /// <summary>
        /// Starts with an empty name and an empty URL builder; the condition list and URL model are
        /// left to their lazy getters.
        /// </summary>
        public MConditionTemplate()
        {
            _TanplateName = string.Empty;
            _TargetURL = new StringBuilder();
        }
        public void Copy(MConditionTemplate aValue)
        {
            try
            {
                // A null source leaves this template unchanged.
                if (aValue == null)
                {
                    return;
                }
                SystemCheck = aValue.SystemCheck;
                // A fresh model and column list are built, so adding or removing columns on this
                // template doesn't change the source's list.
                URLModel = new URLEditModel();
                URLModel.Columns = new List<SqlColumn>();
                if (aValue.URLModel.Columns != null)
                {
                    URLModel.Columns.AddRange(aValue.URLModel.Columns);
                }
                URLModel.URLOpt = aValue.URLModel.URLOpt;
                URLModel.Str = aValue.URLModel.Str;
                URLModel.IsSkipNull = aValue.URLModel.IsSkipNull;
                Section = aValue.Section;
                IsTransCode = aValue.IsTransCode;
                TanplateName = aValue.TanplateName;
                // Assigns the same StringBuilder, so both templates then share one target URL, and
                // appending through either shows in both.
                TargetURL = aValue.TargetURL;
                IsConv = aValue.IsConv;
                if (aValue.Conditionitems != null)
                {
                    Conditionitems = new List<MConditionItem>();
                    // Each item is copied into a new MConditionItem, so editing a copied item
                    // leaves the source item unchanged.
                    foreach (var app in aValue.Conditionitems)
                    {
                        var adapk = new MConditionItem();
                        adapk.Copy(app);
                        Conditionitems.Add(adapk);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged, not rethrown; fields assigned before the failure keep their
                // new values.
                Diagnostics.AppLogger.Logger.Error(HCString.OperateFailed, ex);
            }
        }
    }
    public class MConditionItem
    {
        private MConditionType _ParameterType;
        private string _ParameterName;
        private string _ParameterValue;

        public MConditionType ParameterType
        {
            get
            {
                // Created on first read, so callers never see a null ParameterType.
                if (_ParameterType == null)
                {
                    _ParameterType = new MConditionType();
                }
                return _ParameterType;
            }
            set { _ParameterType = value; }
        }

        public string ParameterName
        {
            get { return _ParameterName; }
            set { _ParameterName = value; }
        }

        public string ParameterValue
        {
            get { return _ParameterValue; }
            set { _ParameterValue = value; }
        }
        public void Copy(MConditionItem aValue)
        {
            try
            {
                if (aValue == null)
                {
                    return;
                }
                ParameterName = aValue.ParameterName;
                ParameterValue = aValue.ParameterValue;
                // A new type object is made before its two fields are copied, so the two items
                // never share one MConditionType; if the source type is missing, this one keeps
                // the NONE spell type.
                ParameterType = new MConditionType();
                if (aValue.ParameterType == null)
                {
                    return;
                }
                ParameterType.ColumnName = aValue.ParameterType.ColumnName;
                ParameterType.SpellType = aValue.ParameterType.SpellType;
            }
            catch (Exception ex)
            {
                Diagnostics.AppLogger.Logger.Error(HCString.OperateFailed, ex);
            }
        }
    }
    public class MConditionType
    {
        private string _ColumnName;
        //不要为空
        private ETrackSpellType _SpellType;
        public string ColumnName
        {
            get { return _ColumnName; }
            set { _ColumnName = value; }
        }
        public ETrackSpellType SpellType
        {
            get { return _SpellType; }
            set { _SpellType = value; }
        }

        public MConditionType()
        {
            // Copy relies on this default when the source has no type to copy.
            _SpellType = ETrackSpellType.NONE;
        }
    }
}
