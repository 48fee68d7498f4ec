namespace Brimeto.Ssi.Interfaces.Vision.Property
{
    /// <summary>
    /// Imaging property: extrinsic EDM relative to telescope.
    /// </summary>
    public interface IImagePropertyExtrinsicEdmRelativeToTelescope : IImagingProperty
    {
        /// <summary>
        /// Gets the EDM position x.
        /// </summary>
        double EdmPositionX { get; }

        /// <summary>
        /// Gets the EDM position y.
        /// </summary>
        double EdmPositionY { get; }

        /// <summary>
        /// Gets the EDM position z.
        /// </summary>
        double EdmPositionZ { get; }

        /// <summary>
        /// Gets the EDM rotation x.
        /// </summary>
        double EdmRotationX { get; }

        /// <summary>
        /// Gets the EDM rotation y.
        /// </summary>
        double EdmRotationY { get; }

        /// <summary>
        /// Gets the EDM rotation z.
        /// </summary>
        double EdmRotationZ { get; }
    }
}
