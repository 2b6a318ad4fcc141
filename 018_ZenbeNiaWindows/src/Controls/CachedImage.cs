/*
 * Shows an image from an address by asking a shared image cache for it and loading the returned
 * string as a bitmap source. The address arrives either through the plain Url property or through
 * the bindable UrlBind property, which forwards non-empty values to Url. Empty addresses only
 * adjust visibility. In design mode no cache is resolved, so nothing is fetched.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using ZenbeNia.Public.AppLogic;
using ZenbeNia.Public.AppLogic.ImageCache;
using ZenbeNia.Public.AppLogic.Logging;

namespace ZenbeNia.Windows.Controls
{
    public class CachedImage : Image
    {
        private static ILogger _log = LogManager.Get<CachedImage>();
        /// <summary>
        /// Shared by every instance and resolved through IoC by the first instance created outside
        /// design mode.
        /// </summary>
        private static IImageCache _imageCache;

        public static readonly DependencyProperty UrlBindProperty = DependencyProperty.Register(nameof(UrlBind),
            typeof(string),
            typeof(CachedImage),
            new PropertyMetadata(UrlBindPropertyChanged));

        public CachedImage()
        {
            if (DesignerProperties.GetIsInDesignMode(this))
                return;

            if(_imageCache == null)
                _imageCache = IoC.Resolve<IImageCache>();
        }

        private string _url;

        public string Url
        {
            get { return _url; }
            set
            {
                // An empty address only sets Visibility; a repeated address is not fetched
                // again. CollapseOnNoImage must be set before Url to take effect.
                if (string.IsNullOrEmpty(value))
                {
                    Visibility = CollapseOnNoImage ? Visibility.Collapsed : Visibility.Visible;
                    return;
                }

                Visibility = Visibility.Visible;
                if (_url == value)
                    return;

                _url = value;
                // The null-conditional call skips fetching when no cache was resolved, as in
                // design mode.
                _imageCache?.Get(_url, DownloadComplete);
            }
        }

        /// <summary>
        /// The callback string is parsed as a Uri; a malformed value or a load failure is logged
        /// instead of thrown, leaving the previous Source in place.
        /// </summary>
        private void DownloadComplete(string obj)
        {
            try
            {
                Source = new BitmapImage(new Uri(obj));
            }
            catch (Exception e)
            {
                _log.Exception("Download Complete", e);
            }
        }

        public bool CollapseOnNoImage { get; set; }

        public string UrlBind
        {
            get { return (string)GetValue(UrlBindProperty); }
            set { SetValue(UrlBindProperty, value); }
        }

        /// <summary>
        /// Empty values are ignored here, so clearing the binding leaves the current image and
        /// visibility unchanged rather than reaching the Url setter.
        /// </summary>
        private static void UrlBindPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var val = (string)e.NewValue;
            if (string.IsNullOrEmpty(val))
                return;

            ((CachedImage)d).Url = val;
        }
    }
}
