/*
 * Defines a ComponentTable subclass that exposes eight Column properties: a component ID, one
 * plain text column and three numbered pairs of link text and link URL. Each getter is NoInlining
 * and returns its readonly field.
 */
namespace Prilarix.Data.V3.Huichuan
{
  public class ComponentShortlabelchain : ComponentTable
  {
    readonly Column componentId;

    /// <summary>
    /// This is the only Text_text column. The other text columns here use the textLink prefix, and
    /// each one is declared directly before the urlLink field with the same number.
    /// </summary>
    readonly Column textText1;

    /// <summary>
    /// textLink1 pairs with urlLink1, and likewise 2 with 2 and 3 with 3. Adding a fourth link
    /// needs both fields and both getters.
    /// </summary>
    readonly Column textLink1;

    readonly Column urlLink1;

    readonly Column textLink2;

    readonly Column urlLink2;

    readonly Column textLink3;

    readonly Column urlLink3;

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

    public Column Text_link_1 {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return textLink1;
      }
    }

    public Column Url_link_1 {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return urlLink1;
      }
    }

    public Column Text_link_2 {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return textLink2;
      }
    }

    public Column Url_link_2 {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return urlLink2;
      }
    }

    public Column Text_link_3 {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return textLink3;
      }
    }

    /// <summary>
    /// This is the last getter, for the third and final link URL.
    /// </summary>
    public Column Url_link_3 {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return urlLink3;
      }
    }
  }
}
