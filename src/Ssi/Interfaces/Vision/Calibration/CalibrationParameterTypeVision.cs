using Brimeto.Ssi.Interfaces.Calibration;

namespace Brimeto.Ssi.Interfaces.Vision.Calibration
{
    /// <summary>
    /// The calibration parameter types of the vision instruments.
    /// </summary>
    public static class CalibrationParameterTypeVision
    {
        /// <summary>
        /// The choice of the camera to calibrate.
        /// </summary>
        public static readonly CalibrationParameterType CameraInformation = new CalibrationParameterType();
    }
}
