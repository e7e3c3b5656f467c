/*
 * Names the four states that a loading step can report: success, failure, user cancel and still
 * loading.
 */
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
}
