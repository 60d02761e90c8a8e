using System.Globalization;

namespace Prilarix.Common
{
    /// <summary>
    /// The language the program runs in, as the API clients send it (Accept-Language, so that the
    /// server answers its messages in that language): the UI culture of the calling thread.
    /// </summary>
    public class MyLanguage
    {
        public static MyLanguage Property => new MyLanguage(CultureInfo.CurrentUICulture);

        private MyLanguage(CultureInfo culture)
        {
            Tag = culture.Name;
        }

        /// <summary>The IETF language tag, e.g. zh-CN.</summary>
        public string Tag { get; }
    }
}
