namespace Brimeto.Ssi.Interfaces.Vision.Property
{
    /// <summary>
    /// Imaging property: intrinsic.
    /// </summary>
    public interface IImagePropertyIntrinsic : IImagingProperty
    {
        /// <summary>
        /// Gets the width in pixels.
        /// </summary>
        int WidthInPixel { get; }

        /// <summary>
        /// Gets the height in pixels.
        /// </summary>
        int HeightInPixel { get; }

        /// <summary>
        /// Gets the principal distance in pixels.
        /// </summary>
        double PrincipalDistanceInPixel { get; }

        /// <summary>
        /// Gets the principal point column in pixels.
        /// </summary>
        double PrincipalPointColumnInPixel { get; }

        /// <summary>
        /// Gets the principal point row in pixels.
        /// </summary>
        double PrincipalPointRowInPixel { get; }
    }
}
