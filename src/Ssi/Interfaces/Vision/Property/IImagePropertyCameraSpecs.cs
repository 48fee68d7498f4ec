namespace Brimeto.Ssi.Interfaces.Vision.Property
{
    /// <summary>
    /// Imaging property: camera specs.
    /// </summary>
    public interface IImagePropertyCameraSpecs : IImagingProperty
    {
        /// <summary>
        /// Gets the pixel size.
        /// </summary>
        double PixelSize { get; }
    }
}
