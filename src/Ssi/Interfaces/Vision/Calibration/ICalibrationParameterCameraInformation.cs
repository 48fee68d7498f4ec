using System.Collections.Generic;
using Brimeto.Ssi.Interfaces.Calibration;
using Brimeto.Ssi.Interfaces.Vision.Camera;

namespace Brimeto.Ssi.Interfaces.Vision.Calibration
{
    /// <summary>
    /// Calibration parameter that chooses the camera to calibrate.
    /// </summary>
    public interface ICalibrationParameterCameraInformation
    {
        /// <summary>
        /// Gets the type of the calibration parameter.
        /// </summary>
        CalibrationParameterType Type { get; }

        /// <summary>
        /// Lists the cameras available.
        /// </summary>
        /// <returns>An enumeration of supported camera information.</returns>
        IEnumerable<CameraInformation> ListSupportedCameras();

        /// <summary>
        /// Gets the chosen camera information.
        /// </summary>
        CameraInformation CameraInformation { get; }

        /// <summary>
        /// Determines whether the <paramref name="cameraInformation"/> is supported.
        /// </summary>
        /// <param name="cameraInformation">Info of camera.</param>
        /// <returns><c>true</c> if the <paramref name="cameraInformation"/> is supported.</returns>
        bool IsSupported(CameraInformation cameraInformation);
    }
}
