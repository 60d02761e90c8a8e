/*
 * Declares part of a ComponentTable subclass that holds eleven Column values: two numbered picture
 * pairs of URL and ID, a component ID, four text columns and two link columns. Every getter is
 * marked NoInlining and returns its readonly field unchanged, so the Column a caller sees cannot
 * change after construction.
 */
namespace Prilarix.Data.V3.Huichuan
{
  public partial class ComponentGoodsContentDetails : ComponentTable
  {
    readonly Column imageUrlPicture1;

    readonly Column imageIdPicture1;

    readonly Column imageUrlPicture2;

    readonly Column imageIdPicture2;

    readonly Column componentId;

    readonly Column textText1;

    readonly Column textText2;

    /// <summary>
    /// This field is declared after textText1 and textText2, and urlLink2 likewise follows
    /// textText3 and textText4. Text columns therefore come in pairs, and each pair comes before
    /// one link.
    /// </summary>
    readonly Column urlLink1;

    readonly Column textText3;

    readonly Column textText4;

    readonly Column urlLink2;

    /// <summary>
    /// Property names use the underscore form while fields use camel case. A new column needs both
    /// a field and a matching getter here.
    /// </summary>
    public Column Image_url_picture_1 {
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

    public Column Image_url_picture_2 {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return imageUrlPicture2;
      }
    }

    public Column Image_id_picture_2 {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return imageIdPicture2;
      }
    }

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

    /// <summary>
    /// This is the last getter. Like the others it does no checking and returns whatever the
    /// constructor stored in urlLink2.
    /// </summary>
    public Column Url_link_2 {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return urlLink2;
      }
    }
  }
}
