// Stand-in for AvalonEdit's indentation strategies, written from their callers, which only set the
// default one on their editors (a new line starts without added indentation).
namespace ICSharpCode.AvalonEdit.Indentation
{
    public interface IIndentationStrategy
    {
    }

    public class DefaultIndentationStrategy : IIndentationStrategy
    {
    }
}
