#pragma warning disable 1591

namespace Prilarix.ExControl.Properties {

  /// <summary>
  ///   Klasa zasobu wymagającego ścisłego typowania itp.
  /// </summary>
  // Ta klasa została wygenerowana automatycznie za pomocą elementu StronglyTypedResourceBuilder
  // klasa została wygenerowana za pośrednictwem narzędzia takiego jak ResGen lub Visual Studio.
  // Aby dodać lub usunąć składową, edytuj plik ResX, a następnie ponownie uruchom ResGen
  // z opcją /str lub ponownie uruchom narzędzie Visual Studio.
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  internal class Resources {

    private static global::System.Resources.ResourceManager resourceMan;

    private static global::System.Globalization.CultureInfo resourceCulture;

    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    internal Resources() {
    }

    /// <summary>
    ///   Zwraca buforowane wystąpienie ResourceManager używane przez tę klasę.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static global::System.Resources.ResourceManager ResourceManager {
      get {
        if (object.ReferenceEquals(resourceMan, null)) {
          global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Prilarix.ExControl.Properties.Resources", typeof(Resources).Assembly);
          resourceMan = temp;
        }
        return resourceMan;
      }
    }

    /// <summary>
    ///   Przesłania bieżącą właściwość CurrentUICulture bieżącego wątku dla wszystkich
    ///   przypadków przeszukiwania zasobów przy użyciu tej klasy zasobu wymagającego ścisłego typowania.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static global::System.Globalization.CultureInfo Culture {
      get {
        return resourceCulture;
      }
      set {
        resourceCulture = value;
      }
    }
  }
}
#pragma warning restore 1591
