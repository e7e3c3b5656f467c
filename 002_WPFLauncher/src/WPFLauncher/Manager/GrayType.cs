/*
 * Two gray kinds, patch and server, numbered from one.
 */
namespace WPFLauncher.Manager
{
    public enum GrayType
    {
        PATCH = 1,
        SERVER = 2,
    }
}
