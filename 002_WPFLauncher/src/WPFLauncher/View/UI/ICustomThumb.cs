/*
 * Input element exposing drag start, drag delta, drag completion and mouse double-click events
 * under the same handler types a WPF Thumb uses.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace WPFLauncher.View.UI
{
    public interface ICustomThumb : IInputElement
    {
        event DragStartedEventHandler DragStarted;

        event DragDeltaEventHandler DragDelta;

        event DragCompletedEventHandler DragCompleted;

        event MouseButtonEventHandler MouseDoubleClick;
    }
}
