using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace WPFControls.Controls.CustomControls
{
    /// <summary>
    /// Extends IInputElement so a handle can take focus and mouse capture, which the drag events
    /// depend on.
    /// </summary>
    public interface ICustomThumb : IInputElement
    {
        /// <summary>
        /// Occurs when the Thumb receives logical focus and mouse capture.
        /// </summary>
        event DragStartedEventHandler DragStarted;

        /// <summary>
        /// Occurs when the Thumb loses mouse capture.
        /// </summary>
        event DragCompletedEventHandler DragCompleted;

        /// <summary>
        /// Occurs when the mouse pointer has been moved when the Thumb has logical
        /// focus and mouse capture.
        /// </summary>
        event DragDeltaEventHandler DragDelta;

        /// <summary>
        /// Kept apart from the drag events so a double-click can be handled without starting a
        /// drag.
        /// </summary>
        event MouseButtonEventHandler MouseDoubleClick;
    }
}
