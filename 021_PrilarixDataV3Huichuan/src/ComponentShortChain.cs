/*
 * Defines a ComponentTable subclass with the same three Column properties as ComponentLongChain:
 * component ID, text and click URL. Each is returned by a NoInlining getter from a readonly field.
 */
namespace Prilarix.Data.V3.Huichuan
{
  public class ComponentShortChain : ComponentTable
  {
    readonly Column componentId;

    readonly Column text;

    readonly Column clickUrl;

    public Column ComponentID {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return componentId;
      }
    }

    /// <summary>
    /// Text is a single unnumbered column here, unlike the Text_text_N properties of the other
    /// components.
    /// </summary>
    public Column Text {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return text;
      }
    }

    public Column Click_url {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return clickUrl;
      }
    }
  }
}
