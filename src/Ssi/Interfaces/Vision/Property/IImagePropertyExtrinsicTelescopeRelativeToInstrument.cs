namespace Brimeto.Ssi.Interfaces.Vision.Property
{
    /// <summary>
    /// Imaging property: extrinsic telescope relative to instrument.
    /// </summary>
    public interface IImagePropertyExtrinsicTelescopeRelativeToInstrument : IImagingProperty
    {
        /// <summary>
        /// Gets the position x.
        /// </summary>
        double PositionX { get; }

        /// <summary>
        /// Gets the position y.
        /// </summary>
        double PositionY { get; }

        /// <summary>
        /// Gets the position z.
        /// </summary>
        double PositionZ { get; }

        /// <summary>
        /// Gets the rotation x.
        /// </summary>
        double RotationX { get; }

        /// <summary>
        /// Gets the rotation y.
        /// </summary>
        double RotationY { get; }

        /// <summary>
        /// Gets the rotation z.
        /// </summary>
        double RotationZ { get; }

        /// <summary>
        /// Gets the trunnion.
        /// </summary>
        double Trunnion { get; }
    }
}
