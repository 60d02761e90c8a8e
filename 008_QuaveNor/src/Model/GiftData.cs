/*
 * Pairs a target action type number with a string code.
 */
namespace QuaveNor.Model
{
    public class GiftData
    {
        public int TargetActionType { get; set; }

        public string Code { get; set; }
    }
}
