namespace Prilarix.HuiChuan.Client.Controls.SeniorCreative
{
    /// <summary>
    /// The repeat mark of a creative row (its RepeatTag column), as SEMSeniorArticleDetailsItem reads it
    /// (no part holds it): 0 is a row with no repeat, as AutoEdit shows no repeat message for 0.
    /// </summary>
    public enum EIdeaRepeatTag
    {
        正常 = 0,
    }
}
