namespace Brimeto.Ssi.Interfaces.Vision.Property
{
    /// <summary>
    /// Imaging property: camera id.
    /// </summary>
    public interface ICameraImagePropertyCameraId : IImagingProperty
    {
        /// <summary>
        /// Gets the id.
        /// </summary>
        int ID { get; }
    }
}
