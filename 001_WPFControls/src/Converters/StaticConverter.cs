/*
 * Exposes one static property per converter type, each returning Singleton<T>.Instance for that
 * type, so XAML can reach a converter through x:Static instead of declaring it as a resource.
 */
using System.Windows.Controls;
using WPFControls.Helpers;

namespace WPFControls.Converters
{
    public sealed class StaticConverter
    {
        /// <summary>
        /// BooleanToVisibilityConverter is the framework's own converter from
        /// System.Windows.Controls, which maps true to Visible and false to Collapsed.
        /// </summary>
        public static BooleanToVisibilityConverter BooleanToVisibilityConverter { get { return Singleton<BooleanToVisibilityConverter>.Instance; } }
        public static TrueToFalseConverter TrueToFalseConverter { get { return Singleton<TrueToFalseConverter>.Instance; } }
        public static NullOrEmptyToCollapsedValueConverter NullOrEmptyToCollapsedValueConverter { get { return Singleton<NullOrEmptyToCollapsedValueConverter>.Instance; } }
        public static NullToCollapsedValueConverter NullToCollapsedValueConverter { get { return Singleton<NullToCollapsedValueConverter>.Instance; } }
        public static NullToVisibleValueConverter NullToVisibleValueConverter { get { return Singleton<NullToVisibleValueConverter>.Instance; } }
        public static VisibleToCollapsedConverter VisibleToCollapsedConverter { get { return Singleton<VisibleToCollapsedConverter>.Instance; } }
        public static TabSelectedConverter TabSelectedConverter { get { return Singleton<TabSelectedConverter>.Instance; } }
    }
}
