/*
 * A WPF control that derives from JwUnionBoxList and adds only a default style key of its own.
 */
using System.Windows;

#pragma warning disable CA1416 // 验证平台兼容性

namespace Prilarix.Control
{
	public class JwComboUnionBoxItem : JwUnionBoxList
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static JwComboUnionBoxItem()
		{
			// Without this, the control keeps its inherited default style key and WPF looks up a
			// base type's theme style instead of one keyed to this type.
			FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(JwComboUnionBoxItem), new FrameworkPropertyMetadata(typeof(JwComboUnionBoxItem)));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public JwComboUnionBoxItem()
		{
		}
	}
}
