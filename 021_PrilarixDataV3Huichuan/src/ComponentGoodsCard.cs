/*
 * Declares part of a table type derived from ComponentTable that exposes thirteen Column values
 * through read-only properties. Each getter returns one readonly field with no other logic, so
 * callers get the same Column instance every time for a given object. The class is partial, so
 * another part of the declaration can assign the fields through a constructor; nothing shown here
 * writes them.
 */
namespace Prilarix.Data.V3.Huichuan
{
  public partial class ComponentGoodsCard : ComponentTable
  {
    /// <summary>
    /// Paired by its number with imageIdPicture1. It is readonly, so only a field initializer or a
    /// constructor of this class can set it.
    /// </summary>
    readonly Column imageUrlPicture1;

    readonly Column imageIdPicture1;

    readonly Column componentId;

    readonly Column textText1;

    readonly Column textText2;

    readonly Column textText3;

    readonly Column textText4;

    readonly Column textText5;

    readonly Column textText6;

    readonly Column textText7;

    readonly Column textText8;

    readonly Column textText9;

    /// <summary>
    /// The only link field here, and it comes after all nine text fields; in ComponentGoodsWindow,
    /// by contrast, a link follows every second text field.
    /// </summary>
    readonly Column urlLink1;

    public Column Image_url_picture_1 {
      // NoInlining keeps this getter, like every other getter in the class, as a real method call
      // instead of letting the JIT turn it into a plain field read at the call site.
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return imageUrlPicture1;
      }
    }

    public Column Image_id_picture_1 {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return imageIdPicture1;
      }
    }

    /// <summary>
    /// The property is spelled ComponentID and its field componentId. Each property is mapped to
    /// its field by hand, so renaming one side does not rename the other.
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

    public Column Url_link_1 {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return urlLink1;
      }
    }
  }
}
