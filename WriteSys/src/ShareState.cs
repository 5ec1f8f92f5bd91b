namespace WriteSys
{
    /// <summary>
    /// StuExer.IfShared: how a marked essay is shared (the lists show 1 as 优秀范文, 2 as 典型错误,
    /// anything else as 未共享).
    /// </summary>
    public enum ShareState
    {
        Normal = 0,
        Acute = 1,
        Poor = 2
    }
}
