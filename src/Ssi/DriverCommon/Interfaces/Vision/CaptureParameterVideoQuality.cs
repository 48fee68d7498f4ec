/*
 * Holds a video quality capture parameter as a freely settable double, with no range check, tagged
 * with the VideoQuality type.
 */
using Brimeto.Ssi.Interfaces.Vision.CaptureParameter;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision
{
    public class CaptureParameterVideoQuality : ICaptureParameterVideoQuality
    {
        public CaptureParameterVideoQuality(double quality)
        {
            Quality = quality;
        }

        public CaptureParameterType Type { get { return CaptureParameterType.VideoQuality; } }

        public double Quality { get; set; }
    }
}
