/*
 * Dialog window whose constructor only loads its XAML-defined layout through InitializeComponent.
 */
using System.Runtime.CompilerServices;

namespace Prilarix.Control {

    public partial class JwMessageBoxWindow : JwWindowMessageBox {

        [MethodImpl(MethodImplOptions.NoInlining)]
        public JwMessageBoxWindow() {
            this.InitializeComponent();
        }

    }

}
