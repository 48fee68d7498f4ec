/*
 * Base for a camera's video feature. Subclasses supply start, stop and change, capture parameter
 * support and parameter creation. The base keeps the streaming state, starting at Stopped, and
 * raises VideoStreamingStateChanged only when a subclass assigns a different state. It wraps each
 * operation in a Begin/End pair built on AsyncHelper, and lets subclasses raise VideoUpdate
 * through OnVideoUpdate.
 */
using System;
using System.Collections.Generic;
using Brimeto.Ssi.Interfaces;
using Brimeto.Ssi.Interfaces.Vision.Camera;
using Brimeto.Ssi.Interfaces.Vision.CaptureParameter;
using Brimeto.Ssi.Interfaces.Vision.Video;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision.Video
{
    public abstract class CameraFeatureVideoBase : ICameraFeatureVideo
    {
        /// <summary>
        /// Initial state before any subclass assignment, so a fresh instance reports Stopped
        /// without raising an event.
        /// </summary>
        private StreamingState _streamingState = StreamingState.Stopped;

        public abstract void StartVideo(IEnumerable<IVideoCaptureParameter> captureParameters);

        public abstract void StopVideo();

        public abstract void ChangeVideo(IEnumerable<IVideoCaptureParameter> captureParameters);

        public event EventHandler<VideoStreamingUpdateEventArgs> VideoUpdate;

        public event EventHandler<StreamingStateChangedEventArgs> VideoStreamingStateChanged;

        public StreamingState VideoStreamingState
        {
            get
            {
                return _streamingState;
            }
            protected set
            {
                // Assigning the current state again is ignored, so handlers fire only on real
                // transitions.
                if (value == _streamingState) return;

                // The field is updated before the event is raised, so handlers reading
                // VideoStreamingState see the new value.
                _streamingState = value;

                // With no subscribers the event is null and the change is stored silently.
                if (VideoStreamingStateChanged != null)
                {
                    VideoStreamingStateChanged(this, new StreamingStateChangedEventArgs(_streamingState));
                }
            }
        }

        /// <summary>
        /// Passes the abstract StartVideo and its parameters to AsyncHelper.BeginMethod; the
        /// returned IAsyncResult is meant for EndStartVideo.
        /// </summary>
        public virtual IAsyncResult BeginStartVideo(IEnumerable<IVideoCaptureParameter> videoCaptureParameters, AsyncCallback callback, object state)
        {
            return AsyncHelper.BeginMethod<IEnumerable<IVideoCaptureParameter>>(StartVideo, videoCaptureParameters, callback, state);
        }

        /// <summary>
        /// Hands the result to AsyncHelper.EndMethod, as the stop and change End methods also do.
        /// </summary>
        public virtual void EndStartVideo(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        public virtual IAsyncResult BeginStopVideo(AsyncCallback callback, object state)
        {
            // Uses the overload without an argument, since StopVideo takes none.
            return AsyncHelper.BeginMethod(StopVideo, callback, state);
        }

        public virtual void EndStopVideo(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        public virtual IAsyncResult BeginChangeVideo(IEnumerable<IVideoCaptureParameter> captureParameters, AsyncCallback callback, object state)
        {
            return AsyncHelper.BeginMethod<IEnumerable<IVideoCaptureParameter>>(ChangeVideo, captureParameters, callback, state);
        }

        public virtual void EndChangeVideo(IAsyncResult asyncResult)
        {
            AsyncHelper.EndMethod(asyncResult);
        }

        public CameraFeatureType FeatureType { get { return CameraFeatureType.Video; } }

        public abstract bool IsSupported(CaptureParameterType captureParameterType);

        public abstract ICaptureParameter CreateCaptureParameter(CaptureParameterType type);

        public abstract IEnumerable<CaptureParameterType> ListSupportedCaptureParameterTypes();

        /// <summary>
        /// Subclasses call this to raise VideoUpdate with this instance as sender; nothing happens
        /// when no handler is attached.
        /// </summary>
        protected void OnVideoUpdate(VideoStreamingUpdateEventArgs eventArgs)
        {
            if(VideoUpdate != null)
            {
                VideoUpdate(this, eventArgs);
            }
        }
    }
}
