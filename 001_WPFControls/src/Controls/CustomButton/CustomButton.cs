/*
 * Extends SimpleButton with dependency properties for selection state, icon size, margin and
 * stretch, effects, pressed and hover brushes, and text opacity, each reachable by styles and
 * bindings through the CLR wrappers below. The static constructor points the default style key at
 * this type, so the template comes from a style keyed on CustomButton. When the template is
 * applied, OnApplyTemplate sizes the template part named icon from IconImageWidth and
 * IconImageHeight, falling back to the button's own Width and Height.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Effects;

namespace WPFControls.Controls.CustomButton
{
    /// <summary>
    /// Inherits the icon-state path strings and the enable flags that SimpleButton derives from
    /// IconImage.
    /// </summary>
    public class CustomButton : SimpleButton
    {
        /// <summary>
        ///     Is Choosed
        /// </summary>
        public static readonly DependencyProperty IsChoosedProperty =
            DependencyProperty.Register("IsChoosed", typeof(bool), typeof(CustomButton),
                new PropertyMetadata(false));

        /// <summary>
        ///     Icon Image Width
        /// </summary>
        public static readonly DependencyProperty IconImageWidthProperty =
            DependencyProperty.Register("IconImageWidth", typeof(int), typeof(CustomButton),
                new PropertyMetadata(0));

        /// <summary>
        ///     Icon Image Height
        /// </summary>
        public static readonly DependencyProperty IconImageHeightProperty =
            DependencyProperty.Register("IconImageHeight", typeof(int), typeof(CustomButton),
                new PropertyMetadata(0));

        /// <summary>
        ///     Icon Image Margin
        /// </summary>
        public static readonly DependencyProperty IconImageMarginProperty =
            DependencyProperty.Register("IconImageMargin", typeof(Thickness), typeof(CustomButton),
                new PropertyMetadata(new Thickness(0, 0, 0, 0)));

        /// <summary>
        ///     Icon Image Stretch
        /// </summary>
        public static readonly DependencyProperty IconImageStretchProperty =
            DependencyProperty.Register("IconImageStretch", typeof(Stretch), typeof(CustomButton),
                new PropertyMetadata(Stretch.Fill));

        /// <summary>
        ///     Button Effect
        /// </summary>
        public static readonly DependencyProperty ButtonEffectProperty =
            DependencyProperty.Register("ButtonEffect", typeof(Effect), typeof(CustomButton));

        /// <summary>
        ///     Image Effect
        /// </summary>
        public static readonly DependencyProperty ImageEffectProperty =
            DependencyProperty.Register("ImageEffect", typeof(Effect), typeof(CustomButton));

        /// <summary>
        ///     Pressed Background
        /// </summary>
        public static readonly DependencyProperty PressedBackgroundProperty =
            DependencyProperty.Register("PressedBackground", typeof(Brush), typeof(CustomButton),
                new PropertyMetadata(Brushes.DarkBlue));

        /// <summary>
        ///     Mouse Over Background
        /// </summary>
        public static readonly DependencyProperty MouseOverBackgroundProperty =
            DependencyProperty.Register("MouseOverBackground", typeof(Brush), typeof(CustomButton),
                new PropertyMetadata(Brushes.RoyalBlue));

        /// <summary>
        ///     Text Opacity
        /// </summary>
        public static readonly DependencyProperty TextOpacityProperty =
            DependencyProperty.Register("TextOpacity", typeof(double), typeof(CustomButton),
                new PropertyMetadata(1.0));

        static CustomButton()
        {
            // Without this, the inherited default style key would be used instead of one for
            // CustomButton.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(CustomButton),
                new FrameworkPropertyMetadata(typeof(CustomButton)));
        }

        public override void OnApplyTemplate()
        {
            // The cast throws if a part named icon exists but is not an Image; a template without
            // that part returns before the sizing below.
            var icon = (Image)GetTemplateChild("icon");
            if (icon == null) return;
            // A non-positive IconImageWidth falls back to Width. With IconImageWidth 0 and Width
            // 32 the icon is 32 wide; an unset Width is NaN, which leaves the icon auto-sized.
            icon.Width = IconImageWidth > 0 ? IconImageWidth : Width;
            // The same rule applies to height. Sizes are read only here, so later changes to the
            // icon properties do not resize the icon through this code.
            icon.Height = IconImageHeight > 0 ? IconImageHeight : Height;
            base.OnApplyTemplate();
        }

        /// <summary>
        ///     Is Choosed
        /// </summary>
        public bool IsChoosed
        {
            // Stored flag only; nothing in this class reads it, so its effect comes from the
            // template or from callers.
            get { return (bool)GetValue(IsChoosedProperty); }
            set { SetValue(IsChoosedProperty, value); }
        }

        /// <summary>
        ///     Icon Image Width
        /// </summary>
        public int IconImageWidth
        {
            // Pixel width for the icon; 0 (the default) or any negative value means the button's
            // Width is used instead.
            get { return (int)GetValue(IconImageWidthProperty); }
            set { SetValue(IconImageWidthProperty, value); }
        }

        /// <summary>
        ///     Icon Image Height
        /// </summary>
        public int IconImageHeight
        {
            // Height counterpart, defaulting to 0 and falling back to Height.
            get { return (int)GetValue(IconImageHeightProperty); }
            set { SetValue(IconImageHeightProperty, value); }
        }

        /// <summary>
        ///     Icon Image Margin
        /// </summary>
        public Thickness IconImageMargin
        {
            // Defaults to a zero Thickness on every side.
            get { return (Thickness)GetValue(IconImageMarginProperty); }
            set { SetValue(IconImageMarginProperty, value); }
        }

        /// <summary>
        ///     Icon Image Stretch
        /// </summary>
        public Stretch IconImageStretch
        {
            // Defaults to Stretch.Fill.
            get { return (Stretch)GetValue(IconImageStretchProperty); }
            set { SetValue(IconImageStretchProperty, value); }
        }

        /// <summary>
        ///     Button Effect
        /// </summary>
        public Effect ButtonEffect
        {
            // Registered without metadata, so it is null until set; the same holds for
            // ImageEffect.
            get { return (Effect)GetValue(ButtonEffectProperty); }
            set { SetValue(ButtonEffectProperty, value); }
        }

        /// <summary>
        ///     Image Effect
        /// </summary>
        public Effect ImageEffect
        {
            get { return (Effect)GetValue(ImageEffectProperty); }
            set { SetValue(ImageEffectProperty, value); }
        }

        /// <summary>
        ///     Pressed Background
        /// </summary>
        public Brush PressedBackground
        {
            // Defaults to the shared, frozen Brushes.DarkBlue, while MouseOverBackground defaults
            // to Brushes.RoyalBlue.
            get { return (Brush)GetValue(PressedBackgroundProperty); }
            set { SetValue(PressedBackgroundProperty, value); }
        }

        /// <summary>
        ///     Mouse Over Background
        /// </summary>
        public Brush MouseOverBackground
        {
            get { return (Brush)GetValue(MouseOverBackgroundProperty); }
            set { SetValue(MouseOverBackgroundProperty, value); }
        }

        /// <summary>
        ///     Text Opacity
        /// </summary>
        public double TextOpacity
        {
            // Defaults to 1.0, which is fully opaque.
            get { return (double)GetValue(TextOpacityProperty); }
            set { SetValue(TextOpacityProperty, value); }
        }
    }
}
