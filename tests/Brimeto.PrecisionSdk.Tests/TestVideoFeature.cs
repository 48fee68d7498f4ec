/*
 * Acts as a driver's video feature for the tests. Start and change store the parameter objects
 * they receive, start and stop set VideoStreamingState, and start can be made to throw.
 * RaiseVideoUpdate lets tests fire the VideoUpdate event from outside. The types passed to the
 * constructor decide both IsSupported and the listed types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Ssi.DriverCommon.Interfaces.Vision;
using Brimeto.Ssi.DriverCommon.Interfaces.Vision.Video;
using Brimeto.Ssi.Interfaces.Vision.CaptureParameter;
using Brimeto.Ssi.Interfaces.Vision.Image;
using Brimeto.Ssi.Interfaces.Vision.Video;

namespace Brimeto.PrecisionSdk.Tests
{
    /// <summary>
    /// A driver's video feature as the tests need it: it records what it was given and sets the
    /// streaming state.
    /// </summary>
    internal class TestVideoFeature : CameraFeatureVideoBase
    {
        /// <summary>
        /// Built with no arguments, this array is empty, so no parameter type is supported.
        /// </summary>
        private readonly CaptureParameterType[] _supported;

        public TestVideoFeature(params CaptureParameterType[] supported)
        {
            _supported = supported;
        }

        public IEnumerable<IVideoCaptureParameter> StartedWith { get; private set; }

        public IEnumerable<IVideoCaptureParameter> ChangedWith { get; private set; }

        public ICaptureParameter LastCreated { get; private set; }

        public Exception StartFailure { get; set; }

        public override void StartVideo(IEnumerable<IVideoCaptureParameter> captureParameters)
        {
            // The throw comes before anything is recorded or set, so a failed start leaves
            // StartedWith unset and the state at Stopped.
            if (StartFailure != null) throw StartFailure;
            StartedWith = captureParameters;
            // The base class raises VideoStreamingStateChanged from this setter, but only when the
            // value actually changes.
            VideoStreamingState = StreamingState.Started;
        }

        public override void StopVideo()
        {
            VideoStreamingState = StreamingState.Stopped;
        }

        public override void ChangeVideo(IEnumerable<IVideoCaptureParameter> captureParameters)
        {
            ChangedWith = captureParameters;
        }

        public void RaiseVideoUpdate(VideoStreamingUpdateEventArgs eventArgs)
        {
            // OnVideoUpdate is protected, so this method is the only way the tests can raise the
            // event.
            OnVideoUpdate(eventArgs);
        }

        public override bool IsSupported(CaptureParameterType captureParameterType)
        {
            return _supported.Contains(captureParameterType);
        }

        public override ICaptureParameter CreateCaptureParameter(CaptureParameterType type)
        {
            // The resolution type gets a single 640x480 option that is also selected. Every other
            // type, even one that is not supported, gets quality 0.8.
            if (type == CaptureParameterType.VideoImageResolution)
            {
                LastCreated = new CaptureParameterVideoResolution(new[] { new Resolution(640, 480) }, new Resolution(640, 480));
            }
            else
            {
                LastCreated = new CaptureParameterVideoQuality(0.8);
            }
            // The created object is kept so tests can compare it by identity.
            return LastCreated;
        }

        public override IEnumerable<CaptureParameterType> ListSupportedCaptureParameterTypes()
        {
            return _supported;
        }
    }
}
