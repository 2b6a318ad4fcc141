/*
 * Runs an inline picture picker that returns a file path chosen from disk or captured from a
 * webcam, or reports cancel or "no picture". ShowDialog resets the state, shows the current
 * picture or a placeholder, and then pumps the dispatcher until one of the button handlers sets
 * _result. That is the only way it returns. The file and webcam paths set PicturePath before
 * setting _result, so the caller can read it as soon as ShowDialog returns File. The webcam starts
 * only on request and is stopped every time the dialog closes.
 */
using System;
using System.Drawing;
using System.IO;
using WebCam_Capture;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace ZenbeNia
{
    /// <summary>
    /// Interaction logic for SelectPicture.xaml
    /// </summary>
    public partial class SelectPicture
    {
        public SelectPicture()
        {
            InitializeComponent();
        }

        public string PicturePath { get; private set; }
        private WebCamCapture _webcam { get; set; }
        public enum SelectPictureResult
        {
            File,
            Cancel,
            NoPicture,
            // the names the product and staff editors give a picked picture
            Ok = File,
            PictureSelected = File
        }

        private string _titleName;
        /// <summary>
        /// Null means the picker is still open; ShowDialog spins until a handler assigns it.
        /// </summary>
        private SelectPictureResult? _result;
        private volatile string _url;

        void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            _result = SelectPictureResult.Cancel;
        }

        void Button_Click(object sender, RoutedEventArgs e)
        {
            // Lets the caller clear the picture, distinct from cancelling with no change.
            _result = SelectPictureResult.NoPicture;
        }

        void Button_Click_1(object sender, RoutedEventArgs e)
        {
            var dlg = new Microsoft.Win32.OpenFileDialog()
            {
                Filter = "Image files (.jpg, .jpeg, .gif, .png)|*.jpg;*.jpeg;*.gif;*.png"
            };
            var result = dlg.ShowDialog();
            if (result == true)
            {
                var fi = new FileInfo(dlg.FileName);
                // Files over 512 * 1024 = 524288 bytes are rejected and the picker stays open,
                // since _result is left unset.
                if (fi.Length > 512 * 1024)
                {
                    ErrorMessageBox.Show(
                        "Your image file is too large." +
                        "\r\n\r\n" +
                        "Please select an image smaller than 0.5 MB.");
                    return;
                }
                PicturePath = dlg.FileName;
                _result = SelectPictureResult.File;
            }
        }

        private void Button_Click_3(object sender, RoutedEventArgs e)
        {
            // Reveals the live preview area, which ShowDialog collapses again on every opening.
            gridWebcamContainer.Visibility = Visibility.Visible;
            StartWebcam();
        }

        private void Button_Click_4(object sender, RoutedEventArgs e)
        {
            if (_webcam == null) return;
            // A null source means no frame has arrived yet, so there is nothing to save.
            if (imgWebcam.Source==null)
            {
                ErrorMessageBox.Show("There is no camera active.");
                return;
            }
            try
            {
                // The current preview frame is written as a JPEG to a fresh file from the cache,
                // and that file becomes the picked picture.
                var imagePath = FileCache.GenerateUniqueFile("jpg");
                SaveImageCapture((BitmapSource)imgWebcam.Source, imagePath);
                PicturePath = imagePath;
                _result = SelectPictureResult.File;
            }
            catch (Exception ex)
            {
                ErrorMessageBox.Show("Error saving image: " + ex.Message);
            }
        }

        private void StartWebcam()
        {
            // Guard against opening a second capture while one is already running.
            if (_webcam != null) return;
            _webcam = new WebCamCapture();
            _webcam.FrameNumber = 0;
            // Requests a new frame every 15 ms; each one arrives through webcam_ImageCaptured.
            _webcam.TimeToCapture_milliseconds = 15;
            _webcam.ImageCaptured += webcam_ImageCaptured;
            _webcam.Start(0);
        }

        public static void SaveImageCapture(BitmapSource bitmap, string path)
        {
            var encoder = new JpegBitmapEncoder();
            encoder.Frames.Add(BitmapFrame.Create(bitmap));
            encoder.QualityLevel = 100;
            // FileMode.Create overwrites any existing file at the path.
            var fileStream = new FileStream(path, FileMode.Create);
            encoder.Save(fileStream);
            fileStream.Close();
        }

        private void StopWebcam()
        {
            if (_webcam == null) return;
            // Unsubscribing before stopping keeps late frames from updating the image, and
            // clearing the field lets StartWebcam create a new capture on the next opening.
            _webcam.ImageCaptured -= webcam_ImageCaptured;
            _webcam.Stop();
            _webcam = null;
        }

        void webcam_ImageCaptured(Object source, WebcamEventArgs e)
        {
            // Each captured frame replaces the preview, so the saved picture is whatever frame was
            // showing when the capture button was pressed.
            imgWebcam.Source = VisualHelpers.LoadBitmap((Bitmap) e.WebCamImage);
        }

        internal SelectPictureResult ShowDialog(string titleName,string currentPicturePath)
        {
            // Clears the last result and path so a new run cannot return stale values.
            _result = null;
            PicturePath = string.Empty;
            gridWebcamContainer.Visibility = Visibility.Collapsed;
            if (!string.IsNullOrEmpty(currentPicturePath))
            {
                // If the existing picture cannot be loaded, the placeholder is shown instead of
                // failing the dialog.
                try
                {
                    CurrentPicture.Visibility = Visibility.Visible;
                    NoPicture.Visibility = Visibility.Collapsed;
                    CurrentPicture.Source = new BitmapImage(FileHelpers.GetImageUri(currentPicturePath));
                }
                catch
                {
                    CurrentPicture.Visibility = Visibility.Collapsed;
                    NoPicture.Visibility = Visibility.Visible;
                }
            }
            else
            {
                CurrentPicture.Visibility = Visibility.Collapsed;
                NoPicture.Visibility = Visibility.Visible;
            }
            if (string.IsNullOrEmpty(titleName))
            {
                btnTitle.Content = "Select a picture";
            }
            else
            {
                btnTitle.Content = $"Select a picture for {titleName}";
            }
            _titleName = titleName;

            Visibility = Visibility.Visible;
            // Modal wait without a separate window: input keeps being processed through DoEvents
            // until a handler sets _result.
            while (_result == null)
            {
                VisualHelpers.DoEvents(Dispatcher);
            }
            // The webcam is released on every exit path, including cancel.
            StopWebcam();
            Visibility = Visibility.Collapsed;

            return _result.Value;
        }
    }
}
