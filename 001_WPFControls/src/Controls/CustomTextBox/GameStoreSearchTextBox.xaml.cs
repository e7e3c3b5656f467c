/*
 * Wraps a search text box with a search button and a close button, and reports user actions
 * through three public delegate fields rather than events. Each edit goes to DoTextChanged, and
 * also to DoSearch when AutoSearch is true. Return or the search button runs Search, which passes
 * the text to DoSearch, shows the close button if text remains, and moves focus away. Close or
 * ClearBox empties the box and brings back the search button.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using WPFControls.Controls.CustomButton;

namespace WPFControls.Controls.CustomTextBox
{
    public partial class GameStoreSearchTextBox : UserControl
    {
        /// <summary>
        /// None of these registrations pass metadata, so AutoSearch defaults to false, the sizes to
        /// 0 and the strings to null.
        /// </summary>
        public static readonly DependencyProperty AutoSearchProperty =
            DependencyProperty.Register("AutoSearch",typeof(bool),typeof(GameStoreSearchTextBox));
        public static readonly DependencyProperty InputWidthProperty =
            DependencyProperty.Register("InputWidth", typeof(double), typeof(GameStoreSearchTextBox));
        public static readonly DependencyProperty InputHeightProperty =
            DependencyProperty.Register("InputHeight", typeof(double), typeof(GameStoreSearchTextBox));
        public static readonly DependencyProperty WatermarkTextProperty =
            DependencyProperty.Register("WatermarkText", typeof(string), typeof(GameStoreSearchTextBox));
        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register("Text", typeof(string), typeof(GameStoreSearchTextBox));

        public bool AutoSearch
        {
            get { return (bool) GetValue(AutoSearchProperty); }
            set { SetValue(AutoSearchProperty, value); }
        }

        public double InputWidth
        {
            get { return (double) GetValue(InputWidthProperty); }
            set { SetValue(InputWidthProperty, value); }
        }

        public double InputHeight
        {
            get { return (double)GetValue(InputHeightProperty); }
            set { SetValue(InputHeightProperty, value); }
        }

        public string WatermarkText
        {
            get { return (string) GetValue(WatermarkTextProperty); }
            set { SetValue(WatermarkTextProperty, value); }
        }

        public string Text
        {
            get { return (string) GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }


        /// <summary>
        /// A plain assignment replaces any earlier handler, and each field stays null and is
        /// skipped until a host assigns it.
        /// </summary>
        public Action<string> DoSearch;
        public Action<string> DoClose;
        public Action<CustomSearchTextBox, TextChangedEventArgs> DoTextChanged;

        public GameStoreSearchTextBox()
        {
            this.InitializeComponent();
            // Sets a local value, which takes precedence over a style setter for AutoSearch.
            AutoSearch = false;
        }

        public void ClearBox()
        {
            searchBox.Text = string.Empty;
            ShowCloseButton(false);

            if (AutoSearch)
            {
                DoSearch?.Invoke(searchBox.Text);
            }
        }

        private void ShowCloseButton(bool closeBtnVisible)
        {
            // Exactly one of the two buttons shows at a time: true shows close and hides search.
            closeBtn.Visibility = closeBtnVisible ? Visibility.Visible : Visibility.Collapsed;
            searchBtn.Visibility = !closeBtnVisible ? Visibility.Visible : Visibility.Collapsed;
        }

        private void OnSearchBoxTextChanged(object sender, TextChangedEventArgs e)
        {
            DoTextChanged?.Invoke(searchBox, e);

            if (AutoSearch)
            {
                DoSearch?.Invoke(searchBox.Text);
            }

            // Marking the routed TextChanged event handled keeps ancestors from reacting to this
            // box's edits.
            e.Handled = true;
        }

        private void OnSearchBoxPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // Handled in the preview phase so Return goes no further; other keys pass through
                // untouched.
                e.Handled = true;
                Search();
            }
        }

        private void Search()
        {
            DoSearch?.Invoke(searchBox.Text);
            // An empty search keeps the search button, since there is nothing to close.
            ShowCloseButton(!string.IsNullOrEmpty(searchBox.Text));

            // Moves focus to the previous element, wrapping at the start of the focus order, so
            // keyboard focus leaves the box after a search.
            TraversalRequest request = new TraversalRequest(FocusNavigationDirection.Previous);
            request.Wrapped = true;
            searchBox.MoveFocus(request);
        }

        private void OnSearchBtnClick(object sender, RoutedEventArgs e)
        {
            // The button ignores empty text, whereas Return still runs Search on it.
            if (string.IsNullOrEmpty(searchBox.Text))
                return;

            Search();
        }

        private void OnCloseButtonClick(object sender, RoutedEventArgs e)
        {
            // DoClose gets the text before it is cleared, so this call must stay ahead of the
            // reset.
            DoClose?.Invoke(searchBox.Text);
            searchBox.Text = string.Empty;
            ShowCloseButton(false);
        }
    }
}
