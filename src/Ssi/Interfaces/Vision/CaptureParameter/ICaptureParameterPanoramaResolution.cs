using System.Collections.Generic;
using Brimeto.Ssi.Interfaces.Vision.Panorama;

namespace Brimeto.Ssi.Interfaces.Vision.CaptureParameter
{
    /// <summary>
    /// Capture setting for panorama resolution.
    /// </summary>
    public interface ICaptureParameterPanoramaResolution : ICaptureParameter
    {
        /// <summary>
        /// Lists the supported resolutions.
        /// </summary>
        /// <returns>The supported resolutions.</returns>
        IEnumerable<PanoramaResolution> ListSupportedResolutions();

        /// <summary>
        /// Determines whether a resolution is supported.
        /// </summary>
        /// <param name="resolution">The resolution to test.</param>
        /// <returns><c>true</c> if it is supported.</returns>
        bool IsSupported(PanoramaResolution resolution);

        /// <summary>
        /// Gets or sets the resolution.
        /// </summary>
        PanoramaResolution Resolution { get; set; }
    }
}
