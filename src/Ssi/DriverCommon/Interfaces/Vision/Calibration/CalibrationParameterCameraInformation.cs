using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Ssi.Interfaces.Calibration;
using Brimeto.Ssi.Interfaces.Vision.Calibration;
using Brimeto.Ssi.Interfaces.Vision.Camera;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision.Calibration
{
    /// <summary>
    /// Calibration parameter implementation for camera intrinsics
    /// </summary>
    public class CalibrationParameterCameraInformation : ICalibrationParameterCameraInformation
    {
        private readonly CameraInformation[] _supportedCameraInformation;

        private CameraInformation _cameraInformation;

        /// <summary>
        /// Initializes a new instance of the <see cref="CalibrationParameterCameraInformation" /> class.
        /// </summary>
        /// <param name="defaultCameraInformation">The default camera information.</param>
        /// <param name="supportedCameraInformation">The supported camera information.</param>
        /// <exception cref="System.ArgumentException">Thrown when the supported camera info is invalid.</exception>
        public CalibrationParameterCameraInformation(CameraInformation defaultCameraInformation, IEnumerable<CameraInformation> supportedCameraInformation)
        {
            // The sequence is copied once, so later changes to the caller's source do not affect
            // the supported set.
            _supportedCameraInformation = supportedCameraInformation.ToArray();
            // The default must be one of the supported entries; an empty list therefore always
            // throws.
            if (!_supportedCameraInformation.Contains(defaultCameraInformation))
                throw new ArgumentException("Default camera information must be supported");
            _cameraInformation = defaultCameraInformation;
        }

        /// <summary>
        /// Gets the type of the calibration parameter
        /// </summary>
        public CalibrationParameterType Type
        {
            get { return CalibrationParameterTypeVision.CameraInformation; }
        }

        /// <summary>
        /// Lists the cameras available.
        /// </summary>
        /// <returns>An enumeration of supported camera information.</returns>
        public IEnumerable<CameraInformation> ListSupportedCameras()
        {
            return _supportedCameraInformation;
        }

        /// <summary>
        /// Gets or sets the choosen camera information (the setter should only be used internally or from a unit test!).
        /// </summary>
        public CameraInformation CameraInformation
        {
            get
            {
                return _cameraInformation;
            }
            set
            {
                // The same membership rule as the constructor, so _cameraInformation always stays
                // inside the supported set.
                if (!IsSupported(value))
                    throw new ArgumentException("Resolution is not supported.");

                _cameraInformation = value;
            }
        }

        /// <summary>
        /// Determines whether the <paramref name="cameraInformation"/> is supported.
        /// </summary>
        /// <param name="cameraInformation">Info of camera.</param>
        /// <returns>
        ///   <c>true</c> if the <paramref name="cameraInformation"/> is supported.
        /// </returns>
        public bool IsSupported(CameraInformation cameraInformation)
        {
            // Uses CameraInformation's own equality, or reference equality if the type does not
            // override it.
            return _supportedCameraInformation.Contains(cameraInformation);
        }
    }
}
