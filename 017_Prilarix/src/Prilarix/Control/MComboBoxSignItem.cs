/*
 * A plain data item pairing a description string with an EFilterSign value.
 */
namespace Prilarix.Control
{
    public class MComboBoxSignItem
    {
        private string Descs;
        private EFilterSign Values;

        public string Desc
        {
            get { return Descs; }
            set { Descs = value; }
        }

        public EFilterSign Value
        {
            get { return Values; }
            set { Values = value; }
        }
    }
}
