namespace SOLLEVO._2RCS_Cfg
{
    /// <summary>
    /// Access levels as held in data.user: 0 user, 1 administrator, 2 service (an account with
    /// the SU flag).
    /// </summary>
    public enum userLVL
    {
        user,
        admin,
        service
    }
}
