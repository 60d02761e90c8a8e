/*
 * Defines a ComponentTable subclass that exposes twenty-one Column values as read-only properties.
 * The fields fall into three sets: four numbered picture pairs of URL and ID, a component ID, and
 * four groups that each hold two text columns followed by one link column. Each getter returns its
 * readonly field directly and is marked NoInlining. Every read is therefore a separate method call
 * that returns the same instance for a given object.
 */
namespace Prilarix.Data.V3.Huichuan
{
  /// <summary>
  /// Unlike ComponentGoodsCard and ComponentGoodsContentDetails, this class is not partial. Its
  /// readonly fields can be assigned only by a constructor or initializer written inside this
  /// declaration.
  /// </summary>
  public class ComponentGoodsWindow : ComponentTable
  {
    /// <summary>
    /// Picture fields come in URL and ID pairs numbered 1 to 4. The shared number is the only thing
    /// that links a URL field to its ID field.
    /// </summary>
    readonly Column imageUrlPicture1;

    readonly Column imageIdPicture1;

    readonly Column imageUrlPicture2;

    readonly Column imageIdPicture2;

    readonly Column imageUrlPicture3;

    readonly Column imageIdPicture3;

    readonly Column imageUrlPicture4;

    readonly Column imageIdPicture4;

    readonly Column componentId;

    /// <summary>
    /// textText1 and textText2 come before urlLink1, and the pattern repeats: 3 and 4 before
    /// urlLink2, 5 and 6 before urlLink3, 7 and 8 before urlLink4. Texts 2n-1 and 2n therefore go
    /// with link n; for example, link 3 follows texts 5 and 6.
    /// </summary>
    readonly Column textText1;

    readonly Column textText2;

    readonly Column urlLink1;

    readonly Column textText3;

    readonly Column textText4;

    readonly Column urlLink2;

    readonly Column textText5;

    readonly Column textText6;

    readonly Column urlLink3;

    readonly Column textText7;

    readonly Column textText8;

    readonly Column urlLink4;

    /// <summary>
    /// The getters follow the order of the field declarations. Each one only returns its field, so
    /// a getter added for a new column brings no validation with it.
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

    public Column Image_url_picture_3 {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return imageUrlPicture3;
      }
    }

    public Column Image_id_picture_3 {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return imageIdPicture3;
      }
    }

    public Column Image_url_picture_4 {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return imageUrlPicture4;
      }
    }

    public Column Image_id_picture_4 {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return imageIdPicture4;
      }
    }

    /// <summary>
    /// This getter sits between the picture getters and the text getters, matching the field order.
    /// Its name has a capital ID, unlike its field.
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

    public Column Url_link_2 {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return urlLink2;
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

    public Column Url_link_3 {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return urlLink3;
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

    /// <summary>
    /// This is the highest-numbered link, and no text column numbered 9 or higher exists in this
    /// class.
    /// </summary>
    public Column Url_link_4 {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return urlLink4;
      }
    }
  }
}
