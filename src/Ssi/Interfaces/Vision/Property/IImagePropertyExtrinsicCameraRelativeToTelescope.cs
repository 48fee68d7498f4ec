namespace Brimeto.Ssi.Interfaces.Vision.Property
{
    /// <summary>
    /// Imaging property: extrinsic camera relative to telescope.
    /// </summary>
    public interface IImagePropertyExtrinsicCameraRelativeToTelescope : IImagingProperty
    {
        /// <summary>
        /// Gets the camera position x.
        /// </summary>
        double CameraPositionX { get; }

        /// <summary>
        /// Gets the camera position y.
        /// </summary>
        double CameraPositionY { get; }

        /// <summary>
        /// Gets the camera position z.
        /// </summary>
        double CameraPositionZ { get; }

        /// <summary>
        /// Gets the camera rotation x.
        /// </summary>
        double CameraRotationX { get; }

        /// <summary>
        /// Gets the camera rotation y.
        /// </summary>
        double CameraRotationY { get; }

        /// <summary>
        /// Gets the camera rotation z.
        /// </summary>
        double CameraRotationZ { get; }

        /// <summary>
        /// Gets the horizontal tracker offset.
        /// </summary>
        double HorizontalTrackerOffset { get; }

        /// <summary>
        /// Gets the vertical tracker offset.
        /// </summary>
        double VerticalTrackerOffset { get; }
    }
}
