namespace Brimeto.Ssi.Interfaces.Vision.Property
{
    /// <summary>
    /// Imaging property: aperture.
    /// </summary>
    public interface IImagePropertyAperture : IImagingProperty
    {
        /// <summary>
        /// Gets the focal number.
        /// </summary>
        double FocalNumber { get; }
    }
}
