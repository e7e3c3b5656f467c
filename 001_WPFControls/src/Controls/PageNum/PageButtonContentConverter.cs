/*
 * Turns the selected page and the page count into the number for one button of a page bar, with
 * the converter parameter giving that button's offset from the centre page.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace WPFControls.Controls.PageNum
{
    public class PageButtonContentConverter : IMultiValueConverter
    {
        public object Convert(object[] value, Type targetType, object parameter, CultureInfo culture)
        {
            int selectIndex = 0;
            int totalPage = 0;
            int offset = 0;

            if (value.Length == 2)
            {
                if (int.TryParse(value[0].ToString(), out selectIndex)
                    && int.TryParse(value[1].ToString(), out totalPage))
                {
                    if (int.TryParse(parameter?.ToString(), out offset))
                    {
                        // The centre is held within 3 to totalPage - 2, so offsets from -2 to 2
                        // stay on real pages. Selected 1 of 10 with offset -2 gives centre 3 and
                        // shows 1. Selected 10 of 10 with offset 2 gives centre 8 and shows 10.
                        // Below 5 pages the upper clamp applies last and wins.
                        if (selectIndex < PageNumControl.MIN_VALUE + PageNumControl.BORD_OFFSET)
                        {
                            selectIndex = PageNumControl.MIN_VALUE + PageNumControl.BORD_OFFSET;
                        }

                        if (selectIndex > totalPage - PageNumControl.BORD_OFFSET)
                        {
                            selectIndex = totalPage - PageNumControl.BORD_OFFSET;
                        }

                        return (selectIndex + offset).ToString();
                    }
                }
            }
            // Any other count of values, or a value or parameter that does not parse as an
            // integer, gives an empty label.
            return string.Empty;
        }

        public object[] ConvertBack(object value, Type[] targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
