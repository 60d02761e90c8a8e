/*
 * Gives the nested ValueConverter part of FeedConverters small conversion helpers. Seven methods
 * return a long unchanged, one turns an EActionScene into text, and one parses text into an
 * EFormUrlSource. No method holds state or needs a call order.
 */
using QuaveNor;
using EActionScene = QuaveNor.Toutiao.EActionScene; // QuaveNor.Feed.Toutiao is 008's QuaveNor.Toutiao

namespace App.FeedConversion
{
    partial class FeedConverters
    {
        sealed partial class ValueConverter
        {
            /// <summary>
            /// NoInlining makes each helper stay its own call instead of the JIT folding its body
            /// into callers; every member here carries the same attribute.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal long PassThroughLong1(long a) { return a; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal long PassThroughLong2(long a) { return a; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal long PassThroughLong3(long a) { return a; }
            /// <summary>
            /// Enum ToString gives the member name for a named value, and a value with no named
            /// member comes back as its digits.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal string ActionSceneToText(EActionScene a) { return a.ToString();}
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal long PassThroughLong4(long a) { return a; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal long PassThroughLong5(long a) { return a; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal long PassThroughLong6(long a) { return a; }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal long PassThroughLong7(long a) { return a; }
            /// <summary>
            /// The result rests wholly on EnumHelper.Parse, including how it treats text that names
            /// no member.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal EFormUrlSource ParseFormUrlSource(string a) { return EnumHelper.Parse<EFormUrlSource>(a); }
        }
    }
}
