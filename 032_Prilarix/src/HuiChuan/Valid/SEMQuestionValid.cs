namespace Prilarix.HuiChuan.Valid
{
    /// <summary>
    /// Content helpers of the senior-creative checks, written from their caller (BSEMSeniorAtlas.CopyCut's
    /// cut, which re-validates a moved creative on its original description).
    /// </summary>
    public static class SEMQuestionValid
    {
        /// <summary>
        /// The description as the creative holds it. No part rewrites an atlas description when it
        /// is saved, so the original content is the stored text; a missing one reads as empty.
        /// </summary>
        public static string GetOriginalContent(string aContent)
        {
            return aContent ?? string.Empty;
        }
    }
}
