// Stands in for the WebCam_Capture library (WebCamCapture, WebcamEventArgs): a device. This
// plain stand-in has no camera behind it, so Start opens nothing and no frame is ever captured.
using System;
using System.Drawing;

namespace WebCam_Capture
{
    public class WebcamEventArgs : EventArgs
    {
        public Image WebCamImage { get; set; }
    }

    public delegate void WebCamEventHandler(object source, WebcamEventArgs e);

    public class WebCamCapture
    {
        public ulong FrameNumber { get; set; }
        public int TimeToCapture_milliseconds { get; set; }

        public event WebCamEventHandler ImageCaptured;

        public void Start(ulong frameNumber) => FrameNumber = frameNumber;

        public void Stop()
        {
        }
    }
}
