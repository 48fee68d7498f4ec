namespace Brimeto.Ssi.Interfaces.Vision.Property
{
    /// <summary>
    /// Imaging property: auto focus calibration.
    /// </summary>
    public interface ICameraImagePropertyAutoFocusCalibration : IImagingProperty
    {
        /// <summary>
        /// Gets the offset for face 1.
        /// </summary>
        double OffsetFace1 { get; }

        /// <summary>
        /// Gets the offset for face 2.
        /// </summary>
        double OffsetFace2 { get; }
    }
}
