using System.Collections.Generic;
using Brimeto.Ssi.Interfaces.Vision.Image;

namespace Brimeto.Ssi.Interfaces.Vision.CaptureParameter
{
    /// <summary>
    /// Capture setting for video resolution.
    /// </summary>
    public interface ICaptureParameterVideoResolution : IVideoCaptureParameter
    {
        /// <summary>
        /// Lists the supported resolutions.
        /// </summary>
        /// <returns>The supported resolutions.</returns>
        IEnumerable<Resolution> ListSupportedResolutions();

        /// <summary>
        /// Determines whether a resolution is supported.
        /// </summary>
        /// <param name="videoResolution">The resolution to test.</param>
        /// <returns><c>true</c> if it is supported.</returns>
        bool IsSupported(Resolution videoResolution);

        /// <summary>
        /// Gets or sets the resolution.
        /// </summary>
        Resolution Resolution { get; set; }
    }
}
