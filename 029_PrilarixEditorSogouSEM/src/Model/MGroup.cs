/*
 * Holds one ad group's editable values: name, maximum price, negative word strings with their
 * counts, pause state, tag, and plan and group ids.
 */
namespace Prilarix.Editor.SogouSEM.Model;

using Prilarix.Editor.SogouSEM.Common;

public class MGroup
{
    public string GroupName { get; set; }

    public double MaxPrice { get; set; }

    public string NegativeWords { get; set; }
    public int NegativeCount { get; set; }
    public string ExactNegativeWords { get; set; }
    public int ExactNegatieCount { get; set; }

    public EPause? Pause { get; set; }

    public long PlanId { get; set; }

    public long GroupId { get; set; }

    public string LocalStatus { get; set; }

    public ETagType Tag { get; set; }

    /// <summary>
    /// Copies the name, price, negative word fields, pause and plan id; GroupId, LocalStatus and
    /// Tag stay 0, null and the enum default.
    /// </summary>
    public MGroup Copy()
    {
        MGroup vTarget = new MGroup()
        {
            GroupName = GroupName,
            MaxPrice = MaxPrice,
            NegativeWords = NegativeWords,
            NegativeCount = NegativeCount,
            ExactNegativeWords = ExactNegativeWords,
            ExactNegatieCount = ExactNegatieCount,
            Pause = Pause,
            PlanId = PlanId,
        };
        return vTarget;
    }
}
