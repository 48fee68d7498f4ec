/*
 * Holds a digital zoom capture parameter as a table of magnifications read by a one-based zoom
 * step.
 */
using System;
using Brimeto.Ssi.Interfaces.Vision.CaptureParameter;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision
{
    public class CaptureParameterVideoDigitalZoom : ICaptureParameterVideoDigitalZoom
    {
        private readonly double[] _magnifications;

        public CaptureParameterVideoDigitalZoom(double[] magnifications, int zoomStep)
        {
            _magnifications = magnifications;
            ZoomStep = zoomStep;
        }

        public CaptureParameterType Type { get { return CaptureParameterType.DigitalZoom; } }

        public int NumberOfSteps { get { return _magnifications.Length; } }

        public int ZoomStep { get; set; }

        public double GetMagnification(int zoomStep)
        {
            // Steps run from 1 to NumberOfSteps: with magnifications {1.0, 2.0, 4.0}, step 3 reads
            // index 2 and returns 4.0, while step 0 throws IndexOutOfRangeException.
            return _magnifications[zoomStep - 1];
        }
    }
}
