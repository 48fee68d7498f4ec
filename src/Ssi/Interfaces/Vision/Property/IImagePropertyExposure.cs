using Brimeto.Ssi.Interfaces.Vision.Image;

namespace Brimeto.Ssi.Interfaces.Vision.Property
{
    /// <summary>
    /// Imaging property: exposure.
    /// </summary>
    public interface IImagePropertyExposure : IImagingProperty
    {
        /// <summary>
        /// Gets the exposure.
        /// </summary>
        IExposure Exposure { get; }
    }
}
