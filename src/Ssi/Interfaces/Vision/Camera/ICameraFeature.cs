using System.Collections.Generic;
using Brimeto.Ssi.Interfaces.Vision.CaptureParameter;

namespace Brimeto.Ssi.Interfaces.Vision.Camera
{
    /// <summary>
    /// A feature of a camera, such as video.
    /// </summary>
    public interface ICameraFeature
    {
        /// <summary>
        /// Gets the type of this feature.
        /// </summary>
        CameraFeatureType FeatureType { get; }

        /// <summary>
        /// Gets flag, if a capture parameter type is supported by this feature.
        /// </summary>
        /// <param name="captureParameterType">Type of the capture parameter.</param>
        /// <returns>true, if the parameter type is supported.</returns>
        bool IsSupported(CaptureParameterType captureParameterType);

        /// <summary>
        /// Creates a capture parameter of the specified type.
        /// </summary>
        /// <param name="captureParameterType">Type of the capture parameter.</param>
        /// <returns>The new capture parameter.</returns>
        ICaptureParameter CreateCaptureParameter(CaptureParameterType captureParameterType);

        /// <summary>
        /// Lists the capture parameter types supported by this feature.
        /// </summary>
        /// <returns>The supported capture parameter types.</returns>
        IEnumerable<CaptureParameterType> ListSupportedCaptureParameterTypes();
    }
}
