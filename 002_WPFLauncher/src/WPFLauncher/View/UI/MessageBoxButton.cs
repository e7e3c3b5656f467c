/*
 * Message box button sets; YesNoCancel is 3, so YesNo is 4 and None 5.
 */
namespace WPFLauncher.View.UI
{
    public enum MessageBoxButton
    {
        OK,
        OKCancel,
        YesNoCancel = 3,
        YesNo,
        None,
    }
}
