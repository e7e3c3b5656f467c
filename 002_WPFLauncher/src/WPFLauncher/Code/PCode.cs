/*
 * Shared result codes; OK is zero.
 */
namespace WPFLauncher.Code
{
    public static class PCode
    {
        public const int OK = 0;
    }
}
