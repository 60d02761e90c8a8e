/*
 * Serializable outcome of a dispatched call: a State plus text data.
 */
namespace Prilarix.Common.Ipcc
{
    [System.Serializable]
    public class Result
    {
        public State State { get; internal set; }

        public string Data { get; internal set; }
    }
}
