using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using WPFLauncher.Common;
using Microsoft.Win32;

namespace WPFLauncher.View.UI
{
    public enum CustomLoadingMessage
    {
        LOADING_SUCCESS,
        LOADING_FAILED,
        USER_CANCEL,
        LOADING,
    }

    /// <summary>
    /// Unqualified uses in this namespace resolve to this enum, not
    /// System.Windows.MessageBoxButton.
    /// </summary>
    public enum MessageBoxButton
    {
        OK,
        OKCancel,
        /// <summary>
        /// Skips 2, so YesNo becomes 4 and None 5.
        /// </summary>
        YesNoCancel = 3,
        YesNo,
        None,
    }
}
