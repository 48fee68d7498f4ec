/*
 * Holds the panorama resolution capture parameter, limited to a set of supported values fixed at
 * construction. The constructor copies that set into an array and rejects a default outside it. It
 * then assigns the default through the Resolution setter, which applies the same membership test
 * through IsSupported on every later change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Ssi.Interfaces.Vision.CaptureParameter;
using Brimeto.Ssi.Interfaces.Vision.Panorama;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision
{
    public class CaptureParameterPanoramaResolution : ICaptureParameterPanoramaResolution
    {
        private readonly PanoramaResolution[] _supportedResolutions;
        private PanoramaResolution _resolution;

        public CaptureParameterPanoramaResolution(PanoramaResolution defaultResolution, IEnumerable<PanoramaResolution> supportedResolutions)
        {
            // ToArray takes a snapshot, so later changes to the caller's sequence do not change
            // what counts as supported; a null sequence throws here.
            _supportedResolutions = supportedResolutions.ToArray();

            if (!_supportedResolutions.Contains(defaultResolution))
            {
                throw new ArgumentException("Default resolution must be supported");
            }

            // Goes through the setter, whose check is already known to pass after the test above.
            Resolution = defaultResolution;
        }

        public CaptureParameterType Type { get { return CaptureParameterType.PanoramicImageResolution; } }

        public IEnumerable<PanoramaResolution> ListSupportedResolutions()
        {
            return _supportedResolutions;
        }

        public bool IsSupported(PanoramaResolution resolution)
        {
            return _supportedResolutions.Contains(resolution);
        }

        public PanoramaResolution Resolution
        {
            get { return _resolution; }
            set
            {
                if (!IsSupported(value))
                {
                    throw new ArgumentException("Resolution is not supported.");
                }
                _resolution = value;
            }
        }
    }
}
