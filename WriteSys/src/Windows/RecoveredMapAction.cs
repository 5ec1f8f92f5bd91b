/*
 * Lists the two choices for a recovered map: open it, or do nothing.
 */
namespace WriteSys.Windows
{
    public enum RecoveredMapAction
    {
        OpenRecoveredMap,
        DoNothing,
    }
}
