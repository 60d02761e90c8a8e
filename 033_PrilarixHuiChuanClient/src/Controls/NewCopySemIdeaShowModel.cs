/*
 * Shows an SEM idea's display mode: ShowMode is converted to int, cast to EShowMode and turned
 * into its description text. A non-IdeaEdit Value falls back to its string form.
 */
using Prilarix.Common;
using QuaveNor.Feed.Lanmenia;
using System.Runtime.CompilerServices;

namespace Prilarix.HuiChuan.Client.Controls
{
    public class NewCopySemIdeaShowModel : NewCopyValueBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object GetValueView()
        {
            if (Value is QuaveNor.Feed.Lanmenia.Model.IdeaEdit data)
            {
                return ((EShowMode)data.ShowMode.ToInt()).ToDesc();
            }
            return Value.ToString();
        }
    }
}
