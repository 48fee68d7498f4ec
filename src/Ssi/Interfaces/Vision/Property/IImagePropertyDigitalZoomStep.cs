namespace Brimeto.Ssi.Interfaces.Vision.Property
{
    /// <summary>
    /// Imaging property: digital zoom step.
    /// </summary>
    public interface IImagePropertyDigitalZoomStep : IImagingProperty
    {
        /// <summary>
        /// Gets the zoom step.
        /// </summary>
        int ZoomStep { get; }
    }
}
