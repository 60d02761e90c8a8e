/*
 * Defines a ComponentTable subclass with sixteen Column properties and no picture columns: a
 * component ID, twelve text columns and three link columns. Each getter is NoInlining and returns
 * a readonly field unchanged.
 */
namespace Prilarix.Data.V3.Huichuan
{
  public class ComponentHotGuide : ComponentTable
  {
    readonly Column componentId;

    /// <summary>
    /// The first group has six text columns, textText1 to textText6, before urlLink1. Later groups
    /// hold three texts each: 7 to 9 before urlLink2 and 10 to 12 before urlLink3, so the group
    /// sizes are 6, 3 and 3.
    /// </summary>
    readonly Column textText1;

    readonly Column textText2;

    readonly Column textText3;

    readonly Column textText4;

    readonly Column textText5;

    readonly Column textText6;

    /// <summary>
    /// The text groups here are uneven, so unlike in ComponentGoodsWindow a link number cannot be
    /// worked out from a text number by a fixed ratio. For example, text 5 comes before link 1,
    /// while text 8 comes before link 2.
    /// </summary>
    readonly Column urlLink1;

    readonly Column textText7;

    readonly Column textText8;

    readonly Column textText9;

    readonly Column urlLink2;

    readonly Column textText10;

    readonly Column textText11;

    readonly Column textText12;

    readonly Column urlLink3;

    /// <summary>
    /// The getter order mirrors the field order. Because the fields are readonly, each getter
    /// returns the same Column object on every call for a given instance.
    /// </summary>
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

    public Column Text_text_3 {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return textText3;
      }
    }

    public Column Text_text_4 {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return textText4;
      }
    }

    public Column Text_text_5 {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return textText5;
      }
    }

    public Column Text_text_6 {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return textText6;
      }
    }

    public Column Url_link_1 {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return urlLink1;
      }
    }

    public Column Text_text_7 {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return textText7;
      }
    }

    public Column Text_text_8 {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return textText8;
      }
    }

    public Column Text_text_9 {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return textText9;
      }
    }

    public Column Url_link_2 {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return urlLink2;
      }
    }

    /// <summary>
    /// Text numbers reach two digits here, and the property name keeps the plain number,
    /// Text_text_10, with no zero padding.
    /// </summary>
    public Column Text_text_10 {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return textText10;
      }
    }

    public Column Text_text_11 {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return textText11;
      }
    }

    public Column Text_text_12 {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return textText12;
      }
    }

    /// <summary>
    /// This is the last getter; it returns the final link, which follows textText10 to textText12.
    /// </summary>
    public Column Url_link_3 {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return urlLink3;
      }
    }
  }
}
