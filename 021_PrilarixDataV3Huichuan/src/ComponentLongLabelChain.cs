/*
 * Defines a ComponentTable subclass with four Column properties: a component ID, two text columns
 * and one link. Each is returned by a NoInlining getter from a readonly field.
 */
namespace Prilarix.Data.V3.Huichuan
{
  public class ComponentLongLabelChain : ComponentTable
  {
    readonly Column componentId;

    readonly Column textText1;

    readonly Column textText2;

    /// <summary>
    /// This field follows textText1 and textText2, the same two-texts-then-link shape as each group
    /// in ComponentGoodsWindow.
    /// </summary>
    readonly Column urlLink1;

    public Column ComponentID {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return componentId;
      }
    }

    public Column Text_text_1 {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return textText1;
      }
    }

    public Column Text_text_2 {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return textText2;
      }
    }

    public Column Url_link_1 {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return urlLink1;
      }
    }
  }
}
