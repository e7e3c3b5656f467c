/*
 * Button whose IconImage path is expanded into hover, click and disabled variant paths whenever it
 * changes. Any variant that ResourceHelper reports missing falls back to the base path. Setting
 * IconImageResource turns the image into a string and assigns it to IconImage, which runs the same
 * expansion. The remaining properties are plain stored values for styles and bindings: two enable
 * flags that default to true and a nine-grid margin.
 */
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using WPFControls.Helpers;

namespace WPFControls.Controls.CustomButton
{
    public class SimpleButton : Button
    {
        /// <summary>
        /// Defaults to empty, so the variant paths stay empty until a non-empty path is set.
        /// </summary>
        public static readonly DependencyProperty IconImageProperty =
            DependencyProperty.Register("IconImage", typeof(string), typeof(SimpleButton),
                new PropertyMetadata(string.Empty, IconImageChangeCallback));

        /// <summary>
        /// Has no default value, so it starts null and its callback does not run until a value is
        /// set.
        /// </summary>
        public static readonly DependencyProperty IconImageResourceProperty =
            DependencyProperty.Register("IconImageResource", typeof(ImageSource), typeof(SimpleButton),
                new PropertyMetadata(IconImageResourceChangeCallback));

        public static readonly DependencyProperty ButtonHoverProperty =
            DependencyProperty.Register("ButtonHover", typeof(string), typeof(SimpleButton), new PropertyMetadata(string.Empty));

        public static readonly DependencyProperty ButtonClickProperty =
            DependencyProperty.Register("ButtonClick", typeof(string), typeof(SimpleButton), new PropertyMetadata(string.Empty));

        public static readonly DependencyProperty ButtonDisableProperty =
            DependencyProperty.Register("ButtonDisable", typeof(string), typeof(SimpleButton), new PropertyMetadata(string.Empty));

        /// <summary>
        /// CdEnable and BindingEnable both default to true; this class only stores them.
        /// </summary>
        public static readonly DependencyProperty CdEnableProperty =
            DependencyProperty.Register("CdEnable", typeof(bool), typeof(SimpleButton), new PropertyMetadata(true));

        public static readonly DependencyProperty BindingEnableProperty =
            DependencyProperty.Register("BindingEnable", typeof(bool), typeof(SimpleButton), new PropertyMetadata(true));

        /// <summary>
        /// Defaults to an all-zero Int32Rect; this class only stores it.
        /// </summary>
        public static readonly DependencyProperty NineGridMarginProperty =
            DependencyProperty.Register("NineGridMargin", typeof(Int32Rect), typeof(SimpleButton),
                new FrameworkPropertyMetadata(new Int32Rect()));

        /// <summary>
        /// For example, IconImage "img/play.png" checks "img/play_hover.png", "img/play_click.png"
        /// and "img/play_disable.png". If only the hover file exists, ButtonHover gets it, while
        /// ButtonClick and ButtonDisable get "img/play.png".
        /// </summary>
        private static void IconImageChangeCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var button = d as SimpleButton;
            // A null or empty IconImage returns early, so the three variant properties keep
            // whatever they held before.
            if (button == null || string.IsNullOrEmpty(button.IconImage))
            {
                return;
            }

            // A path without an extension gives an empty extension, so "icon" yields "icon_hover",
            // "icon_click" and "icon_disable".
            var extension = Path.GetExtension(button.IconImage);
            var realname = button.IconImage.Substring(0, button.IconImage.Length - extension.Length);
            var hoverimage = realname + "_hover" + extension;
            var clickimage = realname + "_click" + extension;
            var disableimage = realname + "_disable" + extension;
            // Each variant is checked on its own, so one button can mix specific and fallback
            // images.
            button.ButtonHover = ResourceHelper.ResourceExists(hoverimage) ? hoverimage : button.IconImage;
            button.ButtonClick = ResourceHelper.ResourceExists(clickimage) ? clickimage : button.IconImage;
            button.ButtonDisable = ResourceHelper.ResourceExists(disableimage) ? disableimage : button.IconImage;
        }

        public string IconImage
        {
            get { return (string)GetValue(IconImageProperty); }
            set { SetValue(IconImageProperty, value); }
        }

        private static void IconImageResourceChangeCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var button = d as SimpleButton;
            if (button == null || button.IconImageResource == null)
            {
                return;
            }
            // The image's string form becomes the path; a null IconImageResource returns earlier
            // and leaves IconImage as it was.
            button.IconImage = button.IconImageResource.ToString();
        }

        public ImageSource IconImageResource
        {
            get { return (ImageSource)GetValue(IconImageResourceProperty); }
            set { SetValue(IconImageResourceProperty, value); }
        }

        public string ButtonHover
        {
            get { return (string)GetValue(ButtonHoverProperty); }
            set { SetValue(ButtonHoverProperty, value); }
        }
        public string ButtonClick
        {
            get { return (string)GetValue(ButtonClickProperty); }
            set { SetValue(ButtonClickProperty, value); }
        }
        public string ButtonDisable
        {
            get { return (string)GetValue(ButtonDisableProperty); }
            set { SetValue(ButtonDisableProperty, value); }
        }

        public bool CdEnable
        {
            get { return (bool)GetValue(CdEnableProperty); }
            set { SetValue(CdEnableProperty, value); }
        }

        public bool BindingEnable
        {
            get { return (bool)GetValue(BindingEnableProperty); }
            set { SetValue(BindingEnableProperty, value); }
        }

        public Int32Rect NineGridMargin
        {
            get
            {
                return (Int32Rect)GetValue(NineGridMarginProperty);
            }
            set
            {
                SetValue(NineGridMarginProperty, value);
            }
        }
    }
}
