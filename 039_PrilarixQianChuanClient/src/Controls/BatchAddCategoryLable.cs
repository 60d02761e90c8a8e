/*
 * Holds a draft name, three nullable industry id levels, an id name and a tag list, and can copy
 * all of them into a new instance.
 */
using System.Collections.Generic;
namespace Prilarix.QianChuan.Client.Controls
{
    public class BatchAddCategoryLable
    {
        public string draftName
        {
            get;
            set;
        }
        /// <summary>
        /// Nullable, so an industry level that was never set stays null rather than zero.
        /// </summary>
        public long? FirstIndustryId
        {
            get;
            set;
        }
        public long? SecondIndustryId
        {
            get;
            set;
        }
        public long? ThirdIndustryId
        {
            get;
            set;
        }
        public string IdName
        {
            get;
            set;
        }
        public BatchAddCategoryLable Copy()
        {
            BatchAddCategoryLable copy = new BatchAddCategoryLable();
            copy.IdName = IdName;
            copy.draftName = draftName;
            copy.FirstIndustryId = FirstIndustryId;
            copy.SecondIndustryId = SecondIndustryId;
            copy.ThirdIndustryId = ThirdIndustryId;
            // A null tag list stays null on the copy; otherwise the copy shares the same list
            // reference, so tag changes through either instance appear in both.
            if (IdeaTag != null)
            {
                copy.IdeaTag = IdeaTag;
            }
            return copy;
        }
        public List<string> IdeaTag { get; set; }
    }
}
