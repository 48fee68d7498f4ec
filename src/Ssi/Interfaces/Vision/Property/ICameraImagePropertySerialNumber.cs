namespace Brimeto.Ssi.Interfaces.Vision.Property
{
    /// <summary>
    /// Imaging property: serial number.
    /// </summary>
    public interface ICameraImagePropertySerialNumber : IImagingProperty
    {
        /// <summary>
        /// Gets the serial number.
        /// </summary>
        string SerialNumber { get; }
    }
}
