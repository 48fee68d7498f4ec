namespace Brimeto.Ssi.Interfaces.Vision.Property
{
    /// <summary>
    /// Imaging property: orientation.
    /// </summary>
    public interface ICameraImagePropertyOrientation : IImagingProperty
    {
        /// <summary>
        /// Gets the orientation.
        /// </summary>
        string Orientation { get; }
    }
}
