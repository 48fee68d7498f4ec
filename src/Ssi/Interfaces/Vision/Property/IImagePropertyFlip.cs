using Brimeto.Ssi.Interfaces.Vision.Image;

namespace Brimeto.Ssi.Interfaces.Vision.Property
{
    /// <summary>
    /// Imaging property: flip.
    /// </summary>
    public interface IImagePropertyFlip : IImagingProperty
    {
        /// <summary>
        /// Gets the flip type.
        /// </summary>
        FlipType FlipType { get; }
    }
}
