// Stands in for an instrument's camera driver: a real driver starts and stops the instrument's
// video stream here.
using System.Collections.Generic;
using System.Linq;
using Brimeto.Ssi.DriverCommon.Interfaces.Vision;
using Brimeto.Ssi.DriverCommon.Interfaces.Vision.Video;
using Brimeto.Ssi.Interfaces.Vision.CaptureParameter;
using Brimeto.Ssi.Interfaces.Vision.Image;
using Brimeto.Ssi.Interfaces.Vision.Video;

namespace Brimeto.PrecisionSdk.Example
{
    /// <summary>
    /// The example's video feature: it supports a video resolution and a video quality.
    /// </summary>
    internal class ExampleVideoFeature : CameraFeatureVideoBase
    {
        /// <summary>
        /// The two capture parameter types this feature accepts. IsSupported and
        /// ListSupportedCaptureParameterTypes both answer from this one array, so adding a type
        /// here also needs a matching case in CreateCaptureParameter.
        /// </summary>
        private static readonly CaptureParameterType[] Supported = { CaptureParameterType.VideoImageResolution, CaptureParameterType.VideoQuality };

        public override void StartVideo(IEnumerable<IVideoCaptureParameter> captureParameters)
        {
            // Only the streaming state changes; the capture parameters are not read.
            VideoStreamingState = StreamingState.Started;
        }

        public override void StopVideo()
        {
            VideoStreamingState = StreamingState.Stopped;
        }

        public override void ChangeVideo(IEnumerable<IVideoCaptureParameter> captureParameters)
        {
        }

        public override bool IsSupported(CaptureParameterType captureParameterType)
        {
            return Supported.Contains(captureParameterType);
        }

        public override ICaptureParameter CreateCaptureParameter(CaptureParameterType type)
        {
            // Only VideoQuality is tested here; every other type, including one missing from
            // Supported, gets the resolution parameter below.
            if (type == CaptureParameterType.VideoQuality)
            {
                return new CaptureParameterVideoQuality(0.8);
            }
            // The list offers 1280 x 720 and 640 x 480, and its first entry, 1280 x 720, is the
            // starting selection.
            Resolution[] resolutions = { new Resolution(1280, 720), new Resolution(640, 480) };
            return new CaptureParameterVideoResolution(resolutions, resolutions[0]);
        }

        public override IEnumerable<CaptureParameterType> ListSupportedCaptureParameterTypes()
        {
            // Hands out the shared static array itself, not a copy.
            return Supported;
        }
    }
}
