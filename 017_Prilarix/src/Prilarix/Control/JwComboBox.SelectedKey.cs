namespace Prilarix.Control
{
    public partial class JwComboBox
    {
        private string _SelectedKey;

        // SelectedKey (033 GroupEdit's view): the key selected once the box is loaded, when nothing is selected by then.
        public string SelectedKey
        {
            get => GetSelectedKey() ?? _SelectedKey;
            set
            {
                if (_SelectedKey == null) { Loaded += (s, e) => { if (_SelectedKey != null && GetSelectedKey() == null) { SetSelectedByKey(_SelectedKey); } }; }
                _SelectedKey = value;
            }
        }
    }
}
