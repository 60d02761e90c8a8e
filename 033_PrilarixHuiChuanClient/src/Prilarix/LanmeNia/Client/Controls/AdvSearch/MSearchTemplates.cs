/*
 * Keeps the observable list of search templates and adds rules on top of it. Add fills in a
 * default numbered name and an empty condition list, GetTemplateByUuid finds a template by
 * identifier, and UpdateTemplateName refuses a name that another template already uses.
 * GetTemplateMaxSeq scans the current names to supply the next number for default names.
 */
using Prilarix.Common;
using Prilarix.Data;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Prilarix.LanmeNia.Client.Controls.AdvSearch
{
    /// <summary>
    /// 搜索模板集合
    /// </summary>
    public class MSearchTemplates:ObservableCollection<MAdvSearchTemplateItem>
    {
        /// <summary>
        /// This Add hides the base method rather than overriding it, so items added through a
        /// Collection&lt;T&gt; or interface reference skip these defaults. A null item is ignored
        /// without error.
        /// </summary>
        public void Add(MAdvSearchTemplateItem mTemplate)
        {
            if (mTemplate == null) { return; }
            var defaultName = "搜索模板" + this.GetTemplateMaxSeq().ToString();
            // Whitespace-only names count as missing and are replaced.
            if (mTemplate.TemplateName == null || mTemplate.TemplateName.Trim() == string.Empty) { mTemplate.TemplateName = defaultName; }
            if (mTemplate.Conditions == null)
            {
                mTemplate.Conditions = new List<MAdvSearchColumnCondition>();
            }
            base.Add(mTemplate);
        }

        public MAdvSearchTemplateItem GetTemplateByUuid(String uuid)
        {
            // Linear search that returns the first match, or null when no template has that UUID.
            foreach (var template in this)
            {
                if (template.UUID == uuid)
                {
                    return template;
                }
            }
            return null;
        }
        /// <summary>
        /// 用户修改了搜索模板的名称。
        /// </summary>
        /// <param name="template"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public bool UpdateTemplateName(MAdvSearchTemplateItem template, string name)
        {
            //验证是否存在相同的名称。
            foreach (var temp in this)
            {
                // The template is matched by UUID, not by reference, so it need not belong to this
                // collection. Names are compared exactly and case-sensitively, and on false the
                // name is left unchanged.
                if (temp.UUID == template.UUID) { continue; }//跳过这一次。
                if (temp.TemplateName == name)
                {
                    return false;//验证不通过。
                }
            }
            template.TemplateName = name;
            return true;
        }


        /// <summary>
        /// 查找按搜索模板名称的后面自动添加序号最大的。
        /// 例如：搜索模板2、搜索模板5、则返回6
        /// </summary>
        /// <returns></returns>
        private int GetTemplateMaxSeq()
        {
            int seq = 0;
            try
            {
                foreach (var template in this)
                {
                    if (template.TemplateName != null)
                    {
                        // Only the text after the first occurrence of the prefix is parsed, and
                        // all of it must be an integer: "搜索模板3a" or a bare "搜索模板" counts as 0.
                        int current = template.TemplateName.IndexOf("搜索模板");
                        if (current != -1)//如果存在这个名称。
                        {
                            var seqString = template.TemplateName.Substring(current + "搜索模板".Length, template.TemplateName.Length - (current + "搜索模板".Length));
                            int subInt = 0;
                            if (!int.TryParse(seqString, out subInt))
                            {
                                subInt = 0;
                            }
                            if (subInt > seq)
                            {
                                seq = subInt;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(SeraLog.SEARCH_WND_LOG, ex); 
                // An exception during the scan is logged and 1 is used as the number.
                return 1;
            }
            // With no numbered name the result is 1, and with only "搜索模板1" present it is 2.
            if (seq == 0) { seq = 1; } else { seq += 1; }
            return seq;
        }

    }
}
