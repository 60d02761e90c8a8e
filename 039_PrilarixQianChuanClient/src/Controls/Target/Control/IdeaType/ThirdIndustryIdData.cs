/*
 * Holds one industry entry as a description string plus three nullable long ids, named third,
 * second and first level; any id may be null when unset.
 */
namespace Prilarix.QianChuan.Client.Controls.Target.Control.IdeaType
{
    public class ThirdIndustryIdData
    {
        public string IndustryDesc
        {
            get;
            set;
        }
        public long? ThirdIndustryId
        {
            get;
            set;
        }
        public long? SecondIndustryId
        {
            get;
            set;
        }
        public long? FirstIndustryId
        {
            get;
            set;
        }
    }
}
