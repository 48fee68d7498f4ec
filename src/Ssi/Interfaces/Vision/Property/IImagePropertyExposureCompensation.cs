namespace Brimeto.Ssi.Interfaces.Vision.Property
{
    /// <summary>
    /// Imaging property: exposure compensation.
    /// </summary>
    public interface IImagePropertyExposureCompensation : IImagingProperty
    {
        /// <summary>
        /// Gets the exposure value.
        /// </summary>
        double ExposureValue { get; }
    }
}
