/*
 * Stops an element from scrolling itself with the mouse wheel while still passing the wheel on.
 * The preview event is marked handled, which also suppresses the paired MouseWheel for elements
 * inside. A new MouseWheel is then raised from the associated element, so that element and its
 * ancestors, such as an outer ScrollViewer, still receive it.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Interactivity;

namespace WPFControls.Helpers
{
    public sealed class IgnoreMouseWheelBehavior : Behavior<UIElement>
    {
        protected override void OnAttached()
        {
            base.OnAttached();
            AssociatedObject.PreviewMouseWheel += AssociatedObject_PreviewMouseWheel;
        }

        protected override void OnDetaching()
        {
            AssociatedObject.PreviewMouseWheel -= AssociatedObject_PreviewMouseWheel;
            base.OnDetaching();
        }

        private void AssociatedObject_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            e.Handled = true;
            var eventArg = new MouseWheelEventArgs(e.MouseDevice, e.Timestamp, e.Delta)
            {
                RoutedEvent = UIElement.MouseWheelEvent
            };

            AssociatedObject.RaiseEvent(eventArg);
        }
    }
}
