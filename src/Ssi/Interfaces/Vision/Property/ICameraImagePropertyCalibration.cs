namespace Brimeto.Ssi.Interfaces.Vision.Property
{
    /// <summary>
    /// Imaging property: calibration.
    /// </summary>
    public interface ICameraImagePropertyCalibration : IImagingProperty
    {
        /// <summary>
        /// Gets the horizontal angle.
        /// </summary>
        double HorizontalAngle { get; }

        /// <summary>
        /// Gets the vertical angle.
        /// </summary>
        double VerticalAngle { get; }
    }
}
