namespace Prilarix.Common
{
    /// <summary>
    /// Keys of the user settings in the application configuration (appSettings).
    /// </summary>
    public static class UserSetting
    {
        /// <summary>
        /// The appSettings key of a setting field, e.g. "Level" gives "UserSetting.Level".
        /// </summary>
        public static string FieldName(string field)
        {
            return nameof(UserSetting) + "." + field;
        }
    }
}
