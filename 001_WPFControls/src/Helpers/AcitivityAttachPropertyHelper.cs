/*
 * Declares attached properties that let XAML hang activity data on any element: normal and
 * selected tab images, a background image with its width and height, and title, begin-time and
 * end-time strings. Each property is a pair of static Get/Set wrappers around GetValue and
 * SetValue. None registers a change callback, so setting a value only stores it on the element for
 * whatever reads it later. The image properties default to null, the sizes to 0 and the texts to
 * an empty string.
 */
using System.Windows;
using System.Windows.Media;

namespace WPFControls.Helpers
{
    public class AcitivityAttachPropertyHelper
    {
        /// <summary>
        /// This property is owned by this class, so it is a different property from the
        /// TabItemImage registered on AttachPropertyHelper. XAML must name the owner whose value it
        /// means to set or read.
        /// </summary>
        public static readonly DependencyProperty TabItemImageProperty =
            DependencyProperty.RegisterAttached("TabItemImage", typeof(ImageSource), typeof(AcitivityAttachPropertyHelper));

        /// <summary>
        /// The cast expects an ImageSource or null, which the registered property type enforces
        /// when SetValue is called.
        /// </summary>
        public static ImageSource GetTabItemImage(DependencyObject d) { return (ImageSource)d.GetValue(TabItemImageProperty); }

        public static void SetTabItemImage(DependencyObject obj, ImageSource value) { obj.SetValue(TabItemImageProperty, value); }


        public static readonly DependencyProperty SelectTabItemImageProperty =
            DependencyProperty.RegisterAttached("SelectTabItemImage", typeof(ImageSource), typeof(AcitivityAttachPropertyHelper));

        public static ImageSource GetSelectTabItemImage(DependencyObject d) { return (ImageSource)d.GetValue(SelectTabItemImageProperty); }

        public static void SetSelectTabItemImage(DependencyObject obj, ImageSource value) { obj.SetValue(SelectTabItemImageProperty, value); }


        #region TabItem限时活动背景
        public static readonly DependencyProperty TabItemBackgroundProperty =
            DependencyProperty.RegisterAttached("TabItemBackground", typeof(ImageSource), typeof(AcitivityAttachPropertyHelper));

        public static ImageSource GetTabItemBackground(DependencyObject d) { return (ImageSource)d.GetValue(TabItemBackgroundProperty); }

        public static void SetTabItemBackground(DependencyObject obj, ImageSource value) { obj.SetValue(TabItemBackgroundProperty, value); }

        /// <summary>
        /// Registered without metadata, so an element that never sets it reads 0 through
        /// GetTabItemBackgroundWidth, and the height below does the same.
        /// </summary>
        public static readonly DependencyProperty TabItemBackgroundWidthProperty =
            DependencyProperty.RegisterAttached("TabItemBackgroundWidth", typeof(double), typeof(AcitivityAttachPropertyHelper));

        public static double GetTabItemBackgroundWidth(DependencyObject d) { return (double)d.GetValue(TabItemBackgroundWidthProperty); }

        public static void SetTabItemBackgroundWidth(DependencyObject obj, double value) { obj.SetValue(TabItemBackgroundWidthProperty, value); }

        public static readonly DependencyProperty TabItemBackgroundHeightProperty =
            DependencyProperty.RegisterAttached("TabItemBackgroundHeight", typeof(double), typeof(AcitivityAttachPropertyHelper));

        public static double GetTabItemBackgroundHeight(DependencyObject d) { return (double)d.GetValue(TabItemBackgroundHeightProperty); }

        public static void SetTabItemBackgroundHeight(DependencyObject obj, double value) { obj.SetValue(TabItemBackgroundHeightProperty, value); }
        #endregion


        /// <summary>
        /// The metadata default is string.Empty, so GetTitleText returns an empty string rather
        /// than null on an element where it was never set. The begin and end time texts follow the
        /// same rule.
        /// </summary>
        public static readonly DependencyProperty TitleTextProperty =
            DependencyProperty.RegisterAttached("TitleText", typeof(string), typeof(AcitivityAttachPropertyHelper), new UIPropertyMetadata(string.Empty));

        public static string GetTitleText(DependencyObject d) { return (string)d.GetValue(TitleTextProperty); }

        public static void SetTitleText(DependencyObject obj, string value) { obj.SetValue(TitleTextProperty, value); }

        public static readonly DependencyProperty BeginTimeTextProperty =
            DependencyProperty.RegisterAttached("BeginTimeText", typeof(string), typeof(AcitivityAttachPropertyHelper), new UIPropertyMetadata(string.Empty));

        public static string GetBeginTimeText(DependencyObject d) { return (string)d.GetValue(BeginTimeTextProperty); }

        public static void SetBeginTimeText(DependencyObject obj, string value) { obj.SetValue(BeginTimeTextProperty, value); }

        public static readonly DependencyProperty EndTimeTextProperty =
            DependencyProperty.RegisterAttached("EndTimeText", typeof(string), typeof(AcitivityAttachPropertyHelper), new UIPropertyMetadata(string.Empty));

        public static string GetEndTimeText(DependencyObject d) { return (string)d.GetValue(EndTimeTextProperty); }

        public static void SetEndTimeText(DependencyObject obj, string value) { obj.SetValue(EndTimeTextProperty, value); }
    }
}
