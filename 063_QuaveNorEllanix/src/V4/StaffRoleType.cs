namespace QuaveNor.Ellanix.V4
{
    /// <summary>
    /// The staff role that User.Status holds; User.IsAdmin reads Manager and Admin as admin. The
    /// code shows no numbers: a user without a cached record has Status 0 and is no admin, so the
    /// roles are numbered from 1.
    /// </summary>
    public enum StaffRoleType
    {
        Manager = 1,
        Admin = 2
    }
}
