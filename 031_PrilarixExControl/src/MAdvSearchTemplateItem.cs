/*
 * Holds one named advanced-search template: a UUID key, a display name and a list of column
 * conditions, and raises PropertyChanged when the UUID or the name changes.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using Prilarix.Common;
using Prilarix.Data.V3;

namespace Prilarix.ExControl
{
    public class MAdvSearchTemplateItem : INotifyPropertyChanged
    {
        // The names of its key and title, as a search box's value and display paths (028 RegionReport_PlanProvStatic).
        public const string Static_UUID = nameof(UUID);
        public const string Static_TemplateName = nameof(TemplateName);
        private string uuid;
        private string templateName;
        private List<MAdvSearchColumnCondition> conditions;

        public MAdvSearchTemplateItem()
        {
            // Every new item gets a fresh id before it is saved; an editor that copies a stored
            // UUID over it will replace that stored template.
            uuid = MyGuid.NewGuid();
        }

        public string UUID
        {
            get { return this.uuid; }
            set
            {
                this.uuid = value;
                NotifyPropertyChanged("UUID");
            }
        }

        public string TemplateName
        {
            get { return this.templateName; }
            set
            {
                this.templateName = value;
                NotifyPropertyChanged("TemplateName");
            }
        }

        public List<MAdvSearchColumnCondition> Conditions
        {
            get { return this.conditions; }
            // Replacing the list raises no notification, and the list stays null until it is set
            // or InitTemplate runs.
            set { this.conditions = value; }
        }

        /// <summary>
        /// Appends one condition with only its column set and no filter, creating the list first
        /// when it is null.
        /// </summary>
        public void InitTemplate(Column defaultColumn)
        {
            if (this.Conditions == null)
            {
                this.Conditions = new List<MAdvSearchColumnCondition>();
            }
            this.Conditions.Add(new MAdvSearchColumnCondition() { Column = defaultColumn });
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged = null;

        protected void NotifyPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        #endregion
    }
}
