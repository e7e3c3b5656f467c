/*
 * Version states: unchanged, needs patch, changed, or updating.
 */
namespace WPFLauncher.Manager
{
    public enum VersionStatus
    {
        NONECHANGE = 0,
        NEEDPATCH = 1,
        CHANGE = 2,
        UPDATING = 3,
    }
}
