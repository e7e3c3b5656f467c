/*
 * Draws an Image as a nine-grid. When ImageMargin is non-zero and the element has a real size,
 * OnRender resolves the source's URI and builds a key from the URI, the margin and the integer
 * size. It looks that key up in a cache shared by every NineGridImage. On a miss it asks
 * NineGridDrawingHelper for a bitmap and stores it while the cache holds fewer than 40 entries,
 * then draws the result over the whole element. Any failure along that path falls back to the base
 * Image rendering.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace WPFControls.Controls.Background  
{
    /// <summary>
    /// Cache key whose equality compares the URI, margin rect, width and height; the hash is
    /// computed once in the constructor and returned from then on.
    /// </summary>
    public struct ImageCacheKey
    {
        private readonly string _uri;
        private readonly Int32Rect _rect;
        private readonly int _width;
        private readonly int _height;
        private readonly int _hashCode;

        public ImageCacheKey(string uri, Int32Rect rect, int width, int height)
        {
            _uri = uri;
            _rect = rect;
            _width = width;
            _height = height;
            // Hashes the four values formatted together, so the same URI and margin at 100x40 and
            // at 101x40 give different strings and, as a rule, different hashes.
            _hashCode = string.Format("{0}_{1}_{2}_{3}", uri, rect, width, height).GetHashCode();
        }

        private bool Equals(ImageCacheKey other)
        {
            return _uri == other._uri &&
                   _rect == other._rect &&
                   _width == other._width &&
                   _height == other._height;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Because runtime types are compared, only a boxed ImageCacheKey can be equal to this
            // key.
            if (obj.GetType() != GetType()) return false;
            return Equals((ImageCacheKey)obj);
        }

        public override int GetHashCode()
        {
            return this._hashCode;
        }
    }

    public class NineGridImage : Image
    {
        /// <summary>
        /// Upper bound on stored entries. Once it is reached, new bitmaps are still built and drawn
        /// on each render but are not kept, and nothing is ever removed.
        /// </summary>
        private const int MAX_CACHE_COUNT = 40;

        private static Dictionary<ImageCacheKey, BitmapSource> m_cacheImages=new Dictionary<ImageCacheKey, BitmapSource>();


        public static readonly DependencyProperty ImageMarginProperty =
            DependencyProperty.Register("ImageMargin", typeof(Int32Rect), typeof(NineGridImage),
                new FrameworkPropertyMetadata(new Int32Rect()));
        
       
        public Int32Rect ImageMargin
        {
            get
            {
                return (Int32Rect)GetValue(ImageMarginProperty);
            }
            set
            {
                SetValue(ImageMarginProperty, value);
            }
        }

        private bool IsNineGrid
        {
            get
            {
                // The default all-zero Int32Rect means no nine-grid, so OnRender draws the plain
                // image.
                return !ImageMargin.Equals(default(Int32Rect));
            }
        }

        static NineGridImage()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(NineGridImage), new FrameworkPropertyMetadata(typeof(NineGridImage)));
        }


        /// <summary>
        /// Returns an absolute URI for a BitmapImage or BitmapFrame, resolving a relative URI
        /// against BaseUri; any other source, or a relative URI with no BaseUri, yields null.
        /// </summary>
        private static Uri GetUri(ImageSource image)
        {
            var img = image as BitmapImage;
            if (img != null)
            {
                if (img.UriSource != null)
                {
                    // 处理绝对路径
                    if (img.UriSource.IsAbsoluteUri)
                    {
                        return img.UriSource;
                    }
                    else
                    {
                        if (img.BaseUri != null)
                        {
                            return new Uri(img.BaseUri, img.UriSource);
                        }
                    }
                }
            }

            var frame = image as BitmapFrame;
            if (frame != null)
            {
                var uri = frame.ToString();
                Uri result;
                // A ToString result equal to the type's full name is treated as carrying no URI.
                if ((uri != frame.GetType().FullName) && (Uri.TryCreate(uri, UriKind.RelativeOrAbsolute, out result)))
                {
                    if (result.IsAbsoluteUri)
                    {
                        return result;
                    }
                    else
                    {
                        if (frame.BaseUri != null)
                        {
                            return new Uri(frame.BaseUri, result);
                        }
                    }
                }
            }

            return null;
        }

        protected override void OnRender(DrawingContext dc)
        {
            try
            {
                if (!IsNineGrid ||
                    ActualWidth <= 0 ||
                    ActualHeight <= 0 ||
                    double.IsNaN(ActualWidth) ||
                    double.IsNaN(ActualHeight))
                {
                    base.OnRender(dc);
                    return;
                }

                // A Source that is not a BitmapSource, or one whose URI cannot be resolved, throws
                // here. The catch below then draws the plain image instead.
                var image = (BitmapSource)Source;
                var uri = GetUri(image).ToString();

                // Width and height are truncated, so 100.2 and 100.7 share one entry, and the
                // 100-pixel bitmap is drawn stretched into the real size.
                var imageKey = new ImageCacheKey(uri, ImageMargin, (int)ActualWidth, (int)ActualHeight);


                BitmapSource cacheImage;
                m_cacheImages.TryGetValue(imageKey, out cacheImage);
                if (cacheImage == null)
                {
                    cacheImage = NineGridDrawingHelper.Create9CellImage(image, ImageMargin, (int)ActualWidth, (int)ActualHeight);
                    if (m_cacheImages.Count < MAX_CACHE_COUNT)
                    {
                        m_cacheImages[imageKey] = cacheImage;
                    }
                }

                dc.DrawImage(cacheImage, new Rect(0, 0, ActualWidth, ActualHeight));
            }
            catch (Exception)
            {
                base.OnRender(dc);
            }

        }
       

    }
}
