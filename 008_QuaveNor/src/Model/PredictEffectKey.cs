/*
 * Holds a single string key and nothing else.
 */
namespace QuaveNor.Model
{
    public class PredictEffectKey
    {
        public string Key { get; set; }
    }
}
