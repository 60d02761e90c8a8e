/*
 * Gives the partial Keyword class an empty public parameterless constructor.
 */
namespace QuaveNor.BelnoDex
{
	public partial class Keyword
	{
        public Keyword()
        {
        }
    }
}
