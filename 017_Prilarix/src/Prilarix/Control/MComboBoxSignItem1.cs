/*
 * Plain data pair of a display description and an EFilterSign value, with no change notification,
 * so a bound UI does not see later edits.
 */
namespace Prilarix.Control
{
    public class MComboBoxSignItem1
    {
        private string desc;
        private EFilterSign value;
        public string Desc
        {
            get
            {
                return desc;
            }
            set
            {
                desc = value;
            }
        }
        public EFilterSign Value
        {
            get
            {
                return this.value;
            }
            set
            {
                this.value = value;
            }
        }
    }
}
