/*
 * Provides a message box window whose text, button labels, checkbox and Cancel-button visibility
 * are dependency properties, so they support data binding. The static accept and cancel commands
 * take the window as their parameter. Each records a MessageBoxResult, closes the window and then
 * runs the action stored by SetOkBtnAction or SetCancleBtnAction. DisplayButtons maps a
 * MessageBoxButton value to showing or collapsing Cancel. Result stays at MessageBoxResult.None
 * until one of the commands runs.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using WPFLauncher.Common;
using WPFLauncher.Manager;
using WPFLauncher.Util;

namespace WPFLauncher.View.UI
{
    /// <summary>
    /// MessageWindow.xaml 的交互逻辑
    /// </summary>
    public partial class CustomMessageWindow : BaseWindow
    {
        Action m_okBtnAction;
        Action m_cancleBtnAction;

        public static RelayCommand UserAcceptCommand
        {
            get
            {
                // Each access returns a new command. The window is passed in as the command
                // parameter, and the stored action runs only after Close has been called.
                return new RelayCommand((obj) =>
                {
                    (obj as CustomMessageWindow).Result = MessageBoxResult.OK;
                    CustomMessageWindow window = obj as CustomMessageWindow;
                    window.Close();
                    if (window.m_okBtnAction != null)
                    {
                        window.m_okBtnAction();
                    }
                });
            }
        }
        public static RelayCommand UserCancelCommand
        {
            get
            {
                // Records Cancel in the same way, so every non-OK button choice of a YesNo or
                // YesNoCancel layout reports Cancel.
                return new RelayCommand((obj) =>
                {
                    (obj as CustomMessageWindow).Result = MessageBoxResult.Cancel;
                    CustomMessageWindow window = obj as CustomMessageWindow;
                    window.Close();
                    if (window.m_cancleBtnAction != null)
                    {
                        window.m_cancleBtnAction();
                    }
                });
            }
        }

        public string CheckBoxContent
        {
            get { return (string)GetValue(CheckBoxContentProperty); }
            set { SetValue(CheckBoxContentProperty, value); }
        }

        public static readonly DependencyProperty CheckBoxContentProperty =
            DependencyProperty.Register("CheckBoxContent", typeof(string), typeof(CustomMessageWindow), new PropertyMetadata());

        public bool IsChecked
        {
            get { return (bool)GetValue(IsCheckedProperty); }
            set { SetValue(IsCheckedProperty, value); }
        }

        public static readonly DependencyProperty IsCheckedProperty =
            DependencyProperty.Register("IsChecked", typeof(bool), typeof(CustomMessageWindow), new PropertyMetadata(false));

        public string SubmitText
        {
            get { return (string)GetValue(SubmitTextProperty); }
            set { SetValue(SubmitTextProperty, value); }
        }

        public static readonly DependencyProperty SubmitTextProperty =
            DependencyProperty.Register("SubmitText", typeof(string), typeof(CustomMessageWindow), new PropertyMetadata());

        public string CancelText
        {
            get { return (string)GetValue(CancelTextProperty); }
            set { SetValue(CancelTextProperty, value); }
        }

        public static readonly DependencyProperty CancelTextProperty =
            DependencyProperty.Register("CancelText", typeof(string), typeof(CustomMessageWindow), new PropertyMetadata());

        public Visibility CancelVisibility
        {
            get { return (Visibility)GetValue(CancelVisibilityProperty); }
            set { SetValue(CancelVisibilityProperty, value); }
        }

        public static readonly DependencyProperty CancelVisibilityProperty =
            DependencyProperty.Register("CancelVisibility", typeof(Visibility), typeof(CustomMessageWindow), new PropertyMetadata(Visibility.Visible));

        public MessageBoxResult Result { get; set; }

        /// <summary>
        /// Measures text in the Message block's font and size, and truncates the result to whole
        /// pixels. For example, a width of 120.7 becomes 120.
        /// </summary>
        private System.Drawing.Size MeasureString(string text)
        {
            FormattedText formattedText = new FormattedText(
                text,
                System.Globalization.CultureInfo.CurrentUICulture,
                FlowDirection.LeftToRight,
                new Typeface(Message.FontFamily, Message.FontStyle, Message.FontWeight, Message.FontStretch),
                Message.FontSize,
                Brushes.Black);
            return new System.Drawing.Size((int)formattedText.Width, (int)formattedText.Height);
        }

        private void SetMessage(string messageBoxText)
        {
            // Null or empty text is ignored, so the constructor's empty call leaves Message at
            // whatever it already holds.
            if (string.IsNullOrEmpty(messageBoxText))
            {
                return;
            }
            Message.Text = messageBoxText;
        }

        public CustomMessageWindow()
        {
            InitializeComponent();

            // The default layout is a single OK button with Cancel collapsed.
            DisplayButtons(MessageBoxButton.OK);

            SetMessage("");
            CheckBoxContent = null;
        }

        public void Initialize(Window owner = null, string messageBoxText = "", string caption = "",
            MessageBoxButton button = MessageBoxButton.OK,
            string icon = "",
            MessageBoxResult defaultResult = MessageBoxResult.OK)
        {
            InitializeComponent();
            this.SafeSetOwner(owner);
            // The caption replaces Title only when it is non-empty, so an empty caption keeps the
            // existing title.
            if (!string.IsNullOrEmpty(caption))
            {
                Title = caption;
            }

            DisplayButtons(button);

            SetMessage(messageBoxText);
        }

        private void DisplayButtons(MessageBoxButton button)
        {
            // OKCancel, YesNoCancel and YesNo all show just the Cancel button beside the submit
            // button. OK and any other value collapse Cancel.
            switch (button)
            {
                case MessageBoxButton.OKCancel:
                case MessageBoxButton.YesNoCancel:
                case MessageBoxButton.YesNo:
                    {
                        CancelVisibility = Visibility.Visible;
                        break;
                    }

                case MessageBoxButton.OK:
                default:
                    {
                        CancelVisibility = Visibility.Collapsed;
                        break;
                    }

            }
        }

        public void SetOkBtnAction(Action okBtnAction)
        {
            m_okBtnAction = okBtnAction;
        }

        public void SetCancleBtnAction(Action cancleBtnAction)
        {
            m_cancleBtnAction = cancleBtnAction;
        }

        public void SetDefaultButtonText(string text)
        {
            SubmitText = text;
        }

        public void SetCancelButtonText(string text)
        {
            CancelText = text;
        }

        /// <summary>
        /// Topmost follows keyboard focus, so the message box stays above other windows only while
        /// it has focus.
        /// </summary>
        private void MessageBoxLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            this.Topmost = false;
        }

        private void MessageBoxGotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            this.Topmost = true;
        }
    }
}
