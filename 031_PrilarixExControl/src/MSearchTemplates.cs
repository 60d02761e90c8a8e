/*
 * Keeps the saved templates of one search as an observable list that AdvSearchManager loads. Its
 * own Add gives a template with a blank name a default name, built from a fixed prefix and the
 * next free number, and makes sure Conditions is not null. That Add hides the base method rather
 * than overriding it, so it runs only through a reference typed as MSearchTemplates.
 * UpdateTemplateName enforces unique names among the in-memory items.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Prilarix.Common;
using Prilarix.Data.V3;

namespace Prilarix.ExControl
{
    public class MSearchTemplates : ObservableCollection<MAdvSearchTemplateItem>
    {
        /// <summary> The search the templates belong to (030 KeywordControl's search bar sets it). </summary>
        public Enum SearchType { get; set; }

        /// <summary> The current user's templates of a search, stored under its name in the SEM database (as GetSearchTemplates). </summary>
        public static MSearchTemplates LoadBySearchType(Enum aSearchType)
        {
            // The enum's ToString result is used as the flag key, so it has to equal the flag
            // string the editor control saves under; a null aSearchType throws here.
            var templates = AdvSearchManager.GetSearchTemplates(aSearchType.ToString(), QuaveNor.Ellanix.V4.User.UserId, Prilarix.Data.V3.Sem.DataBase);
            templates.SearchType = aSearchType;
            return templates;
        }

        public new void Add(MAdvSearchTemplateItem mTemplate)
        {
            if (mTemplate == null)
            {
                return;
            }
            // The default name is computed even when the template already has a name and will not
            // use it.
            string s = "¸ß¼¶ËÑË÷" + GetDefaultTemplateNumber().ToString();

            if (mTemplate.TemplateName == null || mTemplate.TemplateName.Trim() == string.Empty)
            {
                mTemplate.TemplateName = s;
            }
            if (mTemplate.Conditions == null)
            {
                mTemplate.Conditions = new List<MAdvSearchColumnCondition>();
            }

            base.Add(mTemplate);
        }

        public MAdvSearchTemplateItem GetTemplateByUuid(string uuid)
        {
            // Returns the first item whose UUID matches, or null.
            foreach(MAdvSearchTemplateItem item in this)
            {
                if (item.UUID == uuid)
                {
                    return item;
                }
            }
            return null;
        }

        public bool UpdateTemplateName(MAdvSearchTemplateItem template, string name)
        {
            foreach(MAdvSearchTemplateItem item in this)
            {
                // Rejects a name held by another UUID; the template may keep its own current name.
                // Only the in-memory name changes, nothing is saved here.
                if (item.UUID != template.UUID && item.TemplateName == name)
                {
                    return false;
                }
            }

            template.TemplateName = name;
            return true;
        }

        /// <summary>
        /// Scans each name that contains the prefix, parses the text after its first occurrence as
        /// an integer, and returns the largest value plus one. For example, suffixes 2 and 5 give
        /// 6; no matching name, or only non-numeric suffixes, gives 1.
        /// </summary>
        private int GetDefaultTemplateNumber()
        {
            int num = 0;
            try
            {
                foreach (MAdvSearchTemplateItem item in this)
                {
                    if (item.TemplateName != null)
                    {
                        int index = item.TemplateName.IndexOf("¸ß¼¶ËÑË÷");
                        if (index != -1)
                        {
                            string mark = item.TemplateName.Substring(index + "¸ß¼¶ËÑË÷".Length, item.TemplateName.Length - (index + "¸ß¼¶ËÑË÷".Length));
                            int indexVal = 0;
                            
                            if (!int.TryParse(mark , out indexVal))
                            {
                                indexVal = 0;
                            }

                            if (indexVal > num)
                            {
                                num = indexVal;
                            }
                        }
                    }
                }

                if (num == 0)
                {
                    num = 1;
                }
                else
                {
                    num = num + 1;
                }

                return num;
            }
            catch (Exception exp)
            {
                // On any failure the numbering falls back to 1.
                DbLogger.Logger.Error("¸ß¼¶ËÑË÷-GetDefaultTemplateNumber-:", exp);
                return 1;
            }
        }
    }

    /// <summary> A template entry of a search bar by its id and name (030 KeywordControl's "新建筛选" entry, id 0). </summary>
    public class MSearchTemplate : MAdvSearchTemplateItem
    {
        /// <summary>
        /// Separate from UUID; nothing shown ties the two values together.
        /// </summary>
        public long ID { get; set; }

        public string Name
        {
            // Name reads and writes TemplateName, so setting it raises PropertyChanged for
            // TemplateName, not for Name.
            get => TemplateName;
            set => TemplateName = value;
        }
    }
}
