namespace WriteSys
{
    /// <summary>
    /// RoleId of a BBS post's author (the forum pages treat role 2 as a teacher).
    /// </summary>
    public enum RoleEnum
    {
        老师 = 2
    }
}
