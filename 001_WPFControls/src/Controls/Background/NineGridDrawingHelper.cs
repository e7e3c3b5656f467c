using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace WPFControls.Controls.Background
{
    /// <summary>
    /// Builds nine-cell (nine-patch) bitmaps. The margin gives the unscaled border in source
    /// pixels: X left, Y top, Width right, Height bottom. Corners are copied as they are, edges are
    /// stretched along their length, the centre along both axes (nearest pixel).
    /// </summary>
    public static class NineGridDrawingHelper
    {
        /// <summary>
        /// Returns a frozen width x height Bgra32 bitmap. Example: a 30 x 30 source with margin
        /// (10, 10, 10, 10) drawn at 100 x 40 keeps the four 10 x 10 corners, stretches the top and
        /// bottom edges to 80 wide and the left and right edges to 20 high.
        /// </summary>
        public static BitmapSource Create9CellImage(BitmapSource src, Int32Rect margin, int width, int height)
        {
            BitmapSource source = src.Format == PixelFormats.Bgra32
                ? src
                : new FormatConvertedBitmap(src, PixelFormats.Bgra32, null, 0);
            int srcWidth = source.PixelWidth;
            int srcHeight = source.PixelHeight;
            var srcPixels = new int[srcWidth * srcHeight];
            source.CopyPixels(srcPixels, srcWidth * 4, 0);

            // Source column for each destination column and source row for each destination row.
            var columns = MapAxis(width, srcWidth, margin.X, margin.Width);
            var rows = MapAxis(height, srcHeight, margin.Y, margin.Height);

            var pixels = new int[width * height];
            for (int y = 0; y < height; y++)
            {
                int srcRow = rows[y] * srcWidth;
                int row = y * width;
                for (int x = 0; x < width; x++)
                {
                    pixels[row + x] = srcPixels[srcRow + columns[x]];
                }
            }

            // 96 dpi keeps one pixel per device-independent unit, the units width and height come in.
            var result = BitmapSource.Create(width, height, 96, 96, PixelFormats.Bgra32, null, pixels, width * 4);
            result.Freeze();
            return result;
        }

        /// <summary>
        /// Maps destination positions along one axis to source positions. The head and tail are kept
        /// pixel for pixel; the middle is stretched. Margins larger than the source are cut to it, and
        /// when the destination is shorter than head plus tail the head is kept and the tail cut.
        /// </summary>
        private static int[] MapAxis(int dstLength, int srcLength, int head, int tail)
        {
            head = Math.Max(0, Math.Min(head, srcLength));
            tail = Math.Max(0, Math.Min(tail, srcLength - head));
            int srcMiddle = srcLength - head - tail;
            int dstMiddle = dstLength - head - tail;

            var map = new int[Math.Max(dstLength, 0)];
            for (int d = 0; d < map.Length; d++)
            {
                if (d < head)
                {
                    map[d] = d;
                }
                else if (d >= dstLength - tail)
                {
                    map[d] = srcLength - (dstLength - d);
                }
                else if (srcMiddle > 0)
                {
                    map[d] = head + (int)((long)(d - head) * srcMiddle / dstMiddle);
                }
                else
                {
                    // No middle in the source: the gap repeats the last head pixel (or the first
                    // tail pixel when there is no head).
                    map[d] = head > 0 ? head - 1 : head;
                }
            }
            return map;
        }
    }
}
