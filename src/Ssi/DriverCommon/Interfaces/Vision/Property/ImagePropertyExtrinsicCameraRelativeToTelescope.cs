/*
 * Carries the camera's pose relative to the telescope as three positions, three rotations and two
 * tracker offsets, all fixed at construction. Its ImagingPropertyType getter always reports
 * CameraRelativeToTelescope.
 */
using Brimeto.Contracts.SpatialImaging;
using Brimeto.Ssi.Interfaces.Vision.Property;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision.Property
{
    public class ImagePropertyExtrinsicCameraRelativeToTelescope : IImagePropertyExtrinsicCameraRelativeToTelescope
    {
        /// <summary>
        /// All eight parameters are doubles taken by position: positions X, Y, Z, then rotations X,
        /// Y, Z, then horizontal and vertical tracker offsets. A swapped argument still compiles.
        /// Leaving out the last two stores 0 for both offsets.
        /// </summary>
        public ImagePropertyExtrinsicCameraRelativeToTelescope(
            double cameraPositionX,
            double cameraPositionY,
            double cameraPositionZ,
            double cameraRotationX,
            double cameraRotationY,
            double cameraRotationZ,
            double horizontalTrackerOffset = 0,
            double verticalTrackerOffset = 0)
        {
            CameraRotationZ = cameraRotationZ;
            CameraRotationY = cameraRotationY;
            CameraRotationX = cameraRotationX;
            CameraPositionZ = cameraPositionZ;
            CameraPositionY = cameraPositionY;
            CameraPositionX = cameraPositionX;
            VerticalTrackerOffset = verticalTrackerOffset;
            HorizontalTrackerOffset = horizontalTrackerOffset;
        }

        public ImagingPropertyType ImagingPropertyType { get { return ImagingPropertyType.CameraRelativeToTelescope; } }

        public double CameraPositionX { get; private set; }
        public double CameraPositionY { get; private set; }
        public double CameraPositionZ { get; private set; }
        public double CameraRotationX { get; private set; }
        public double CameraRotationY { get; private set; }
        public double CameraRotationZ { get; private set; }
        public double HorizontalTrackerOffset { get; private set; }
        public double VerticalTrackerOffset { get; private set; }
    }
}
