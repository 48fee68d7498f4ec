using System;
using System.Collections.Generic;
using Brimeto.Ssi.Interfaces.Vision.Camera;
using Brimeto.Ssi.Interfaces.Vision.CaptureParameter;

namespace Brimeto.Ssi.Interfaces.Vision.Video
{
    /// <summary>
    /// The video feature of a camera.
    /// </summary>
    public interface ICameraFeatureVideo : ICameraFeature
    {
        /// <summary>
        /// Starts the video with the given parameters.
        /// </summary>
        /// <param name="captureParameters">The video capture parameters.</param>
        void StartVideo(IEnumerable<IVideoCaptureParameter> captureParameters);

        /// <summary>
        /// Stops the video.
        /// </summary>
        void StopVideo();

        /// <summary>
        /// Changes the parameters of the running video.
        /// </summary>
        /// <param name="captureParameters">The video capture parameters.</param>
        void ChangeVideo(IEnumerable<IVideoCaptureParameter> captureParameters);

        /// <summary>
        /// Raised when the video has an update.
        /// </summary>
        event EventHandler<VideoStreamingUpdateEventArgs> VideoUpdate;

        /// <summary>
        /// Raised when the streaming state changes.
        /// </summary>
        event EventHandler<StreamingStateChangedEventArgs> VideoStreamingStateChanged;

        /// <summary>
        /// Gets the streaming state.
        /// </summary>
        StreamingState VideoStreamingState { get; }

        /// <summary>
        /// Begins to start the video.
        /// </summary>
        /// <param name="videoCaptureParameters">The video capture parameters.</param>
        /// <param name="callback">Called when the start has finished; may be null.</param>
        /// <param name="state">The AsyncState of the returned result.</param>
        /// <returns>The result to hand to <see cref="EndStartVideo"/>.</returns>
        IAsyncResult BeginStartVideo(IEnumerable<IVideoCaptureParameter> videoCaptureParameters, AsyncCallback callback, object state);

        /// <summary>
        /// Waits for the start to finish and rethrows its exception, if any.
        /// </summary>
        /// <param name="asyncResult">The result of <see cref="BeginStartVideo"/>.</param>
        void EndStartVideo(IAsyncResult asyncResult);

        /// <summary>
        /// Begins to stop the video.
        /// </summary>
        /// <param name="callback">Called when the stop has finished; may be null.</param>
        /// <param name="state">The AsyncState of the returned result.</param>
        /// <returns>The result to hand to <see cref="EndStopVideo"/>.</returns>
        IAsyncResult BeginStopVideo(AsyncCallback callback, object state);

        /// <summary>
        /// Waits for the stop to finish and rethrows its exception, if any.
        /// </summary>
        /// <param name="asyncResult">The result of <see cref="BeginStopVideo"/>.</param>
        void EndStopVideo(IAsyncResult asyncResult);

        /// <summary>
        /// Begins to change the parameters of the running video.
        /// </summary>
        /// <param name="captureParameters">The video capture parameters.</param>
        /// <param name="callback">Called when the change has finished; may be null.</param>
        /// <param name="state">The AsyncState of the returned result.</param>
        /// <returns>The result to hand to <see cref="EndChangeVideo"/>.</returns>
        IAsyncResult BeginChangeVideo(IEnumerable<IVideoCaptureParameter> captureParameters, AsyncCallback callback, object state);

        /// <summary>
        /// Waits for the change to finish and rethrows its exception, if any.
        /// </summary>
        /// <param name="asyncResult">The result of <see cref="BeginChangeVideo"/>.</param>
        void EndChangeVideo(IAsyncResult asyncResult);
    }
}
