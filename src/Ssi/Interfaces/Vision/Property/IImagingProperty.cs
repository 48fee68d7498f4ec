namespace Brimeto.Ssi.Interfaces.Vision.Property
{
    /// <summary>
    /// A property of a camera or of its images.
    /// </summary>
    public interface IImagingProperty
    {
        /// <summary>
        /// Gets the type of this property.
        /// </summary>
        ImagingPropertyType ImagingPropertyType { get; }
    }
}
