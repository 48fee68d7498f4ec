using System;

namespace Brimeto.Ssi.Interfaces.Vision.Video
{
    /// <summary>
    /// Data of the event raised when a video stream changes its state.
    /// </summary>
    public class StreamingStateChangedEventArgs : EventArgs
    {
        private readonly StreamingState _streamingState;

        /// <summary>
        /// Initializes a new instance of the <see cref="StreamingStateChangedEventArgs"/> class.
        /// </summary>
        /// <param name="streamingState">The new state.</param>
        public StreamingStateChangedEventArgs(StreamingState streamingState)
        {
            _streamingState = streamingState;
        }

        /// <summary>
        /// Gets the new state.
        /// </summary>
        public StreamingState StreamingState { get { return _streamingState; } }
    }
}
