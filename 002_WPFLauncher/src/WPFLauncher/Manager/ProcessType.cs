/*
 * Process kinds: game, update, SevenZip or other, numbered zero to three.
 */
namespace WPFLauncher.Manager
{
    public enum ProcessType
    {
        GameProcess = 0,
        UpdateProcess = 1,
        SevenZip = 2,
        OtherProcess = 3,
    }
}
