/*
 * Adds two list behaviours through attached properties. ScrollToBottom stores a command on the
 * list's ScrollViewer and runs it whenever the view reaches the bottom. After a second, if the
 * view is still at the bottom, it is nudged up two pixels so that reaching the bottom again raises
 * another ScrollChanged. ScrollToSelectedItem hooks SelectionChanged and scrolls the newly
 * selected item into view.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace WPFControls.Helpers
{
	public static class ListViewScrollHelper
	{

		#region ScrollToBottom

		public static readonly DependencyProperty ScrollToBottomProperty =
				DependencyProperty.RegisterAttached("ScrollToBottom", typeof(ICommand), typeof(ListViewScrollHelper),
					new FrameworkPropertyMetadata(null, OnScrollToBottomPropertyChanged));

		public static ICommand GetScrollToBottom(DependencyObject ob)
		{
			return (ICommand)ob.GetValue(ScrollToBottomProperty);
		}

		public static void SetScrollToBottom(DependencyObject ob, ICommand value)
		{
			ob.SetValue(ScrollToBottomProperty, value);
		}

	


		private static void OnScrollToBottomPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
		{
			var lv = obj as ListView;
			var sv = obj as ScrollViewer;
			if (lv != null)
			{
				// A ListView's ScrollViewer exists only once its template is applied, so this is
				// null before the list has been laid out.
				sv = TreeHelper.GetVisualChild<ScrollViewer>(lv);
			}

			if (sv == null)
			{
				if (lv == null) return;

				// This waits for a resize after the template exists. The command check then stops
				// later resizes from hooking the scroll viewer again. The captured e.NewValue is
				// the command from this call.
				lv.SizeChanged += (sender, args) =>
				{
					var scroll = TreeHelper.GetVisualChild<ScrollViewer>(lv);
					if (scroll == null) return;

					var command = GetScrollToBottom(scroll);
					if (command != null) return;

					scroll.ScrollChanged += OnScrollViewerScrollChanged;
					SetScrollToBottom(scroll, e.NewValue as ICommand);
				};
			}
			else
			{
				// Setting the property on the ScrollViewer comes back here, so the handler is taken
				// off first and is added only once.
				sv.ScrollChanged -= OnScrollViewerScrollChanged;
				sv.ScrollChanged += OnScrollViewerScrollChanged;
				SetScrollToBottom(sv, e.NewValue as ICommand);
			}


		
		}

		private static void OnScrollViewerScrollChanged(object sender, ScrollChangedEventArgs e)
		{
			var scrollViewer = (ScrollViewer)sender;
			// Example: with ScrollableHeight 500, an offset of 500 counts as the bottom.
			// ScrollableHeight 0 means the content fits, so a short list never fires the command.
			if (scrollViewer.ScrollableHeight > 0 && scrollViewer.VerticalOffset >= scrollViewer.ScrollableHeight)
			{
				///先看看是否有command绑定
				var command = GetScrollToBottom(scrollViewer);
				if (command == null) return;
				if (!command.CanExecute(null)) return;

				//执行command
				command.Execute(null);

				// 给一个延时，设定滚动条到其到倒数2个像素（有偏移量）位置。
				DispatcherTimeout.Timeout(TimeSpan.FromMilliseconds(1000),
					() =>
					{
						// This rechecks after the delay because the content may have changed. If
						// ScrollableHeight grew past the offset nothing moves; otherwise an offset
						// of 500 becomes 498.
						if (scrollViewer.ScrollableHeight > 0 &&
						    scrollViewer.VerticalOffset >= scrollViewer.ScrollableHeight)
						{


							scrollViewer.ScrollToVerticalOffset(scrollViewer.ScrollableHeight - 2);
						}

					});



			}
		}

		#endregion

		#region ScrollToSelectedItem

		/// <summary>
		/// 可以让item滚动
		/// </summary>
		public static readonly DependencyProperty ScrollToSelectedItemProperty =
			DependencyProperty.RegisterAttached("ScrollToSelectedItem", typeof(bool), typeof(ListViewScrollHelper),
				new FrameworkPropertyMetadata(false, OnScrollToSelectedItemPropertyChanged));

		public static bool GetScrollToSelectedItem(DependencyObject ob)
		{
			return (bool)ob.GetValue(ScrollToSelectedItemProperty);
		}

		public static void SetScrollToSelectedItem(DependencyObject ob, bool value)
		{
			ob.SetValue(ScrollToSelectedItemProperty, value);
		}

		private static void OnScrollToSelectedItemPropertyChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
		{
			var listView = obj as ListView;
			if (listView == null)
				return;

			try
			{
				// The change callback runs only when the value actually changes, so setting true
				// twice does not add the handler twice.
				if ((bool)e.NewValue)
					listView.SelectionChanged += ScrollToSelectedItemSelectionChanged;
				else
					listView.SelectionChanged -= ScrollToSelectedItemSelectionChanged;
			}
			catch (Exception)
			{
			}
		}

		private static void ScrollToSelectedItemSelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			var listView = sender as ListView;
			if (listView == null)
				return;

			if (listView.SelectedItem != null)
				listView.ScrollIntoView(listView.SelectedItem);
		}

		#endregion
	}
}
