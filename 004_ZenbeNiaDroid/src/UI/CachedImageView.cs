/*
 * Shows an image fetched by URL through a shared image cache and decodes the cached file into a
 * bitmap on the UI thread. SetUrl records the requested URL and asks the cache for a local path.
 * It applies the result only if the URL has not changed in the meantime, so late callbacks for an
 * older URL are dropped. UpdateVisibility hides or shows the view from the two collapse flags,
 * both when the URL changes and after a decode.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using ZenbeNia.Droid.Platform;
using ZenbeNia.Droid.Views.Framework;
using ZenbeNia.Public.AppLogic.ImageCache;

namespace ZenbeNia.Droid.UI
{
    [Register("zenbenia.controls.CachedImageView")]
    public class CachedImageView : ImageView
    {
        #region Fields

        private string _url;

        /// <summary>
        /// Resolved lazily on first use through the ImageCache property and shared by every
        /// instance.
        /// </summary>
        private static IImageCache _imageCache;

        /// <summary>
        /// Becomes true after the first successful decode and is never reset here. As a result,
        /// CollapseWhileLoading hides the view only until the first image appears, not during later
        /// URL changes.
        /// </summary>
        private bool _hasLoadedImage;

        #endregion

        #region Properties

        private static IImageCache ImageCache => _imageCache ?? (_imageCache = ZenbeNia.Public.AppLogic.IoC.Resolve<IImageCache>());

        #endregion

        #region Constructor

        public CachedImageView(Context context) : base(context) { }

        public CachedImageView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public CachedImageView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }

        public CachedImageView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        #endregion

        #region Methods

        public bool CollapseNoImage { get; set; }

        public bool CollapseWhileLoading { get; set; }

        public string Url => _url;

        public void SetUrl(string url)
        {
            // Setting the URL the view already has returns early, so no second fetch is started.
            if (_url == url)
            {
                return;
            }

            _url = url;

            // Runs before the fetch, so a view with CollapseNoImage and an empty URL collapses at
            // once.
            UpdateVisibility();

            if (!string.IsNullOrEmpty(url))
            {
                // The cache may call back later, possibly from another thread, so the result is
                // marshalled to the current activity's UI thread.
                ImageCache.Get(_url, path =>
                {
                    try
                    {
                        ((Android.App.Activity)ViewBase.Current)?.RunOnUiThread(() =>
                        {
                            // Compares against the captured url. A download that finishes after
                            // SetUrl was called with a different value is discarded instead of
                            // overwriting the newer image.
                            if (_url == url)
                            {
                                DownloadComplete(path);
                            }
                        });
                    }
                    catch { }
                });
            }
            else
            {
                // A null or empty URL clears the displayed image and fetches nothing.
                SetImageDrawable(null);
            }
        }

        private void DownloadComplete(string path)
        {
            try
            {
                ((Android.App.Activity)ViewBase.Current)?.RunOnUiThread(() =>
                {
                    try
                    {
                        using (var bitmap = BitmapFactory.DecodeFile(path))
                        {
                            SetImageBitmap(bitmap);
                        }

                        // Set only after SetImageBitmap succeeds. A failed decode leaves the flag
                        // unchanged, so CollapseWhileLoading keeps the view hidden.
                        _hasLoadedImage = true;
                    }
                    catch { }

                    UpdateVisibility();
                });
            }
            catch { }
        }


        private void UpdateVisibility()
        {
            try
            {
                // The missing-URL check comes first. A view with both flags set and no URL stays
                // hidden whether or not an image was loaded earlier.
                if (CollapseNoImage && string.IsNullOrEmpty(_url))
                {
                    Visibility = Android.Views.ViewStates.Gone;
                    return;
                }

                if (CollapseWhileLoading && !_hasLoadedImage)
                {
                    Visibility = Android.Views.ViewStates.Gone;
                    return;
                }

                Visibility = Android.Views.ViewStates.Visible;
            }
            catch { }
        }

        #endregion
    }
}
