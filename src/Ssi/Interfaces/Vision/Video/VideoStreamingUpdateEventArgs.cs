using System;

namespace Brimeto.Ssi.Interfaces.Vision.Video
{
    /// <summary>
    /// Data of the event raised when a video stream has an update.
    /// </summary>
    public class VideoStreamingUpdateEventArgs : EventArgs
    {
    }
}
