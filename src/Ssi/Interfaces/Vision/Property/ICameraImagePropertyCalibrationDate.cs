using System;

namespace Brimeto.Ssi.Interfaces.Vision.Property
{
    /// <summary>
    /// Imaging property: calibration date.
    /// </summary>
    public interface ICameraImagePropertyCalibrationDate : IImagingProperty
    {
        /// <summary>
        /// Gets the calibration date.
        /// </summary>
        DateTime CalibrationDate { get; }
    }
}
