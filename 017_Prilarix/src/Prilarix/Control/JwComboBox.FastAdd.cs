namespace Prilarix.Control {
    public partial class JwComboBox {
        // 013 FastAdd's account box settings: whether its text can be typed in (IsEditable), and
        // the search kind it sets (the box keeps its own search).
        public bool IsTextBoxEditable { get => IsEditable; set => IsEditable = value; }
        public int FindType { get; set; }
    }
}
