namespace Brimeto.Ssi.Interfaces.Vision.Property
{
    /// <summary>
    /// Imaging property: lens.
    /// </summary>
    public interface ICameraImagePropertyLens : IImagingProperty
    {
        /// <summary>
        /// Gets the lens model.
        /// </summary>
        string LensModel { get; }

        /// <summary>
        /// Gets the lens id.
        /// </summary>
        string LensId { get; }
    }
}
