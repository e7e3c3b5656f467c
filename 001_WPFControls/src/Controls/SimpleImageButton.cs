/*
 * Defines a Button subclass whose image states are driven by dependency properties: setting an
 * icon path derives hover, click and disabled image paths, and setting an image source feeds its
 * text form into that path and its size into width and height. The two change callbacks chain
 * together. An image source change either assigns IconImage, which fires its callback, or calls
 * that callback directly when the text is unchanged. The other properties hold flags, a mask
 * visibility, a margin and two brushes with defaults, and carry no logic here.
 */
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using WPFControls.Helpers;

namespace WPFControls.Controls
{
    public class SimpleImageButton : Button
    {
        /// <summary>
        /// PropertyMetadata with no default value leaves CdEnable and BindingEnable at false, the
        /// default of bool.
        /// </summary>
        public static readonly DependencyProperty CdEnableProperty = DependencyProperty.Register("CdEnable", typeof(bool), typeof(SimpleImageButton), new PropertyMetadata());
        public static readonly DependencyProperty BindingEnableProperty = DependencyProperty.Register("BindingEnable", typeof(bool), typeof(SimpleImageButton), new PropertyMetadata());
        public static readonly DependencyProperty MaskVisibilityProperty = DependencyProperty.Register("MaskVisibility", typeof(Visibility), typeof(SimpleImageButton), new PropertyMetadata(Visibility.Collapsed));
        /// <summary>
        /// IconImage starts as an empty string, which the callback treats as nothing to derive, so
        /// the variant paths keep their empty defaults until a path is set.
        /// </summary>
        public static readonly DependencyProperty IconImageProperty = DependencyProperty.Register("IconImage", typeof(string), typeof(SimpleImageButton), new PropertyMetadata(string.Empty, IconImageChangeCallback));
        /// <summary>
        /// No default is given, so IconImageResource starts null and its callback first runs when a
        /// value is assigned.
        /// </summary>
        public static readonly DependencyProperty IconImageResourceProperty = DependencyProperty.Register("IconImageResource", typeof(ImageSource), typeof(SimpleImageButton), new PropertyMetadata(IconImageResourceChangeCallback));
        public static readonly DependencyProperty ButtonHoverProperty = DependencyProperty.Register("ButtonHover", typeof(string), typeof(SimpleImageButton), new PropertyMetadata(""));
        public static readonly DependencyProperty ButtonClickProperty = DependencyProperty.Register("ButtonClick", typeof(string), typeof(SimpleImageButton), new PropertyMetadata(""));
        public static readonly DependencyProperty ButtonDisableProperty = DependencyProperty.Register("ButtonDisable", typeof(string), typeof(SimpleImageButton), new PropertyMetadata(""));
        public static readonly DependencyProperty IconImageWidthProperty = DependencyProperty.Register("IconImageWidth", typeof(int), typeof(SimpleImageButton), new PropertyMetadata(0));
        public static readonly DependencyProperty IconImageHeightProperty = DependencyProperty.Register("IconImageHeight", typeof(int), typeof(SimpleImageButton), new PropertyMetadata(0));
        public static readonly DependencyProperty IconImageMarginProperty = DependencyProperty.Register("IconImageMargin", typeof(Thickness), typeof(SimpleImageButton), new PropertyMetadata(new Thickness(0, 0, 0, 0)));
        /// <summary>
        /// Brushes.DarkBlue and Brushes.RoyalBlue are frozen shared brushes, so one default
        /// instance can serve every button.
        /// </summary>
        public static readonly DependencyProperty PressedBackgroundProperty = DependencyProperty.Register("PressedBackground", typeof(Brush), typeof(SimpleImageButton), new PropertyMetadata(Brushes.DarkBlue));
        public static readonly DependencyProperty MouseOverBackgroundProperty = DependencyProperty.Register("MouseOverBackground", typeof(Brush), typeof(SimpleImageButton), new PropertyMetadata(Brushes.RoyalBlue));
		
        static SimpleImageButton()
        {
            // Makes WPF look up the default style under this type rather than under Button, so the
            // control can carry its own template.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(SimpleImageButton), new FrameworkPropertyMetadata(typeof(SimpleImageButton)));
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

        public Visibility MaskVisibility
        {
            get { return (Visibility)GetValue(MaskVisibilityProperty); }
            set { SetValue(MaskVisibilityProperty, value); }
        }

        /// <summary>
        /// Derives variant paths by inserting a suffix before the extension: for Images/ok.png the
        /// hover candidate is Images/ok_hover.png, and a path with no extension gives
        /// Images/ok_hover. Each variant falls back to IconImage itself when
        /// ResourceHelper.ResourceExists reports it missing. An empty IconImage returns early and
        /// leaves the earlier variant paths in place.
        /// </summary>
        private static void IconImageChangeCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var button = d as SimpleImageButton;
            if (button == null || string.IsNullOrEmpty(button.IconImage)) return;
            var extend = Path.GetExtension(button.IconImage);
            var pre = button.IconImage.Substring(0, button.IconImage.Length - extend.Length);
            var hover = pre + "_hover" + extend;
            var click = pre + "_click" + extend;
            var disable = pre + "_disable" + extend;
            button.ButtonHover = ResourceHelper.ResourceExists(hover) ? hover : button.IconImage;
            button.ButtonClick = ResourceHelper.ResourceExists(click) ? click : button.IconImage;
            button.ButtonDisable = ResourceHelper.ResourceExists(disable) ? disable : button.IconImage;
            // Size is only refreshed when an image source is present; setting IconImage alone
            // keeps whatever width and height were stored before.
            if (button.IconImageResource == null) return;
            // Convert.ToInt32 rounds halves to the nearest even number, so a source 24.5 wide
            // gives 24 and one 25.5 wide gives 26.
            button.IconImageWidth = System.Convert.ToInt32(button.IconImageResource.Width);
            button.IconImageHeight = System.Convert.ToInt32(button.IconImageResource.Height);
        }

        /// <summary>
        /// Bindings, styles and the property system write through SetValue without calling this
        /// setter, so logic added here would be skipped; it belongs in IconImageChangeCallback.
        /// </summary>
        public string IconImage
        {
            get { return (string)GetValue(IconImageProperty); }
            set { SetValue(IconImageProperty, value); }
        }

        /// <summary>
        /// The resource is already stored when this runs, so the IconImage callback it triggers can
        /// read its size. If ToString matches the current IconImage, no change fires, so that
        /// callback is called here to refresh the size.
        /// </summary>
        private static void IconImageResourceChangeCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var source = d as SimpleImageButton;
            if (source == null) return;
            if (source.IconImageResource == null)
            {
                // Clearing the image source zeroes the size but leaves IconImage and the derived
                // hover, click and disabled paths as they were.
                source.IconImageWidth = 0;
                source.IconImageHeight = 0;
                return ;
            }
            if (source.IconImage == source.IconImageResource.ToString())
                IconImageChangeCallback(d, e);
            else
                source.IconImage = source.IconImageResource.ToString();
        }

        public ImageSource IconImageResource
        {
            get { return (ImageSource)GetValue(IconImageResourceProperty); }
            set { SetValue(IconImageResourceProperty, value); }
        }

        /// <summary>
        /// ButtonHover, ButtonClick and ButtonDisable are outputs of IconImageChangeCallback;
        /// setting them directly works, but the next IconImage change overwrites them.
        /// </summary>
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

        public int IconImageWidth
        {
            get { return (int)GetValue(IconImageWidthProperty); }
            set { SetValue(IconImageWidthProperty, value); }
        }

        public int IconImageHeight
        {
            get { return (int)GetValue(IconImageHeightProperty); }
            set { SetValue(IconImageHeightProperty, value); }
        }

        public Thickness IconImageMargin
        {
            get { return (Thickness) GetValue(IconImageMarginProperty); }
            set { SetValue(IconImageMarginProperty, value); }
        }

        public Brush PressedBackground
        {
            get { return (Brush)GetValue(PressedBackgroundProperty); }
            set { SetValue(PressedBackgroundProperty, value); }
        }

        public Brush MouseOverBackground
        {
            get { return (Brush)GetValue(MouseOverBackgroundProperty); }
            set { SetValue(MouseOverBackgroundProperty, value); }
        }
    }
}
