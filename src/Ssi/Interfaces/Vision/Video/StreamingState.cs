namespace Brimeto.Ssi.Interfaces.Vision.Video
{
    /// <summary>
    /// The states of a video stream.
    /// </summary>
    public enum StreamingState
    {
        /// <summary>The stream is stopped.</summary>
        Stopped,
        /// <summary>The stream is running.</summary>
        Started
    }
}
