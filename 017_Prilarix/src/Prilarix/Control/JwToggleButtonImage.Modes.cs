using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace Prilarix.Control
{
    // JwToggleButtonImage's image modes (033 GroupEdit's view): Icon as it is set, or ImageIcon/HoverImageIcon/CheckedImageIcon by state.
    public enum JwToggleButtonImageMode
    {
        IconMode,
        ImageIconMode
    }

    public partial class JwToggleButtonImage
    {
        private JwToggleButtonImageMode _ImageMode;
        private BitmapImage _ImageIcon, _HoverImageIcon, _CheckedImageIcon;

        public JwToggleButtonImageMode ImageMode { get => _ImageMode; set { _ImageMode = value; UpdateImageIcon(); } }
        public BitmapImage ImageIcon { get => _ImageIcon; set { _ImageIcon = value; UpdateImageIcon(); } }
        public BitmapImage HoverImageIcon { get => _HoverImageIcon; set { _HoverImageIcon = value; UpdateImageIcon(); } }
        public BitmapImage CheckedImageIcon { get => _CheckedImageIcon; set { _CheckedImageIcon = value; UpdateImageIcon(); } }

        // In ImageIconMode the shown Icon is the checked image when checked, else the hover image under the mouse, else ImageIcon.
        private void UpdateImageIcon()
        {
            if (_ImageMode != JwToggleButtonImageMode.ImageIconMode) { return; }
            Icon = IsChecked == true && _CheckedImageIcon != null ? _CheckedImageIcon
                : IsMouseOver && _HoverImageIcon != null ? _HoverImageIcon
                : _ImageIcon;
        }

        protected override void OnChecked(System.Windows.RoutedEventArgs e) { base.OnChecked(e); UpdateImageIcon(); }
        protected override void OnUnchecked(System.Windows.RoutedEventArgs e) { base.OnUnchecked(e); UpdateImageIcon(); }
        protected override void OnMouseEnter(MouseEventArgs e) { base.OnMouseEnter(e); UpdateImageIcon(); }
        protected override void OnMouseLeave(MouseEventArgs e) { base.OnMouseLeave(e); UpdateImageIcon(); }
    }
}
