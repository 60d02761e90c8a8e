/*
 * Holds one saved search template, made of an identifier, a name and a list of column conditions.
 * Setting UUID or TemplateName raises PropertyChanged so bound views refresh.
 */
using Prilarix.Data.V3;
using System;
using System.Collections.Generic;
using Prilarix.Common;

namespace Prilarix.LanmeNia.Client.Controls.AdvSearch
{
    /// <summary>
    /// 单个搜索模板的实体
    /// </summary>
    public class MAdvSearchTemplateItem:System.ComponentModel.INotifyPropertyChanged
    {
        private String _uuid;
        private String _templateName;
        private List<MAdvSearchColumnCondition> _conditions;

        /// <summary>
        /// 这个字段用于唯一标识一个搜索模板项
        /// </summary>
        public String UUID {get {return this._uuid;} set{ this._uuid = value; NotifyPropertyChanged("UUID"); }}
        /// <summary>
        /// 搜索模板名称
        /// </summary>
        public String TemplateName {get { return this._templateName; }set { this._templateName = value; NotifyPropertyChanged("TemplateName"); } }

        /// <summary>
        /// 搜索条件
        /// </summary>
        public List<MAdvSearchColumnCondition> Conditions 
        {
            get { return this._conditions; }
            // This setter raises no PropertyChanged, so bindings do not see a replaced list.
            set { this._conditions = value; }
        }

        public MAdvSearchTemplateItem()
        {
            // Written to the field directly, so construction raises no PropertyChanged.
            this._uuid = MyGuid.NewGuid();
        }
        public void InitTemplate(Column defaultColumn)
        {
            // Creates the list on first use and appends one condition with the given column and no
            // Filter; calling this twice leaves two conditions.
            if (this.Conditions == null) { this.Conditions = new List<MAdvSearchColumnCondition>(); }
            this.Conditions.Add(new MAdvSearchColumnCondition() { Column = defaultColumn });
        }


        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected void NotifyPropertyChanged(String info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
            }
        }
    }

}
