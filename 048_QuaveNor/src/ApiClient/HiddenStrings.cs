// Hidden-string lookups of the Velsalix API client (048): the endpoint names of CampaignService and
// TemplateCreativeService are kept in a string table out of a reader's sight that is not part of these
// sources, so each lookup answers "#" and the number it was given; nothing is decoded here.
namespace ApiEndpoints
{
    internal static class StringTable
    {
        internal static string Get(int aId) => "#" + aId;

        internal static string GetString(int aId) => "#" + aId;
    }
}
