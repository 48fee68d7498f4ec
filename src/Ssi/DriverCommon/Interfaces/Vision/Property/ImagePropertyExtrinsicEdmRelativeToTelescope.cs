/*
 * Carries the EDM pose relative to the telescope as three positions and three rotations fixed at
 * construction; ImagingPropertyType always reports EdmRelativeToTelescope.
 */
using Brimeto.Contracts.SpatialImaging;
using Brimeto.Ssi.Interfaces.Vision.Property;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision.Property
{
    public class ImagePropertyExtrinsicEdmRelativeToTelescope : IImagePropertyExtrinsicEdmRelativeToTelescope
    {
        /// <summary>
        /// The six doubles are taken by position, positions X, Y, Z before rotations X, Y, Z, so a
        /// swapped argument still compiles.
        /// </summary>
        public ImagePropertyExtrinsicEdmRelativeToTelescope(
            double edmPositionX,
            double edmPositionY,
            double edmPositionZ,
            double edmRotationX,
            double edmRotationY,
            double edmRotationZ)
        {
            EdmRotationZ = edmRotationZ;
            EdmRotationY = edmRotationY;
            EdmRotationX = edmRotationX;
            EdmPositionZ = edmPositionZ;
            EdmPositionY = edmPositionY;
            EdmPositionX = edmPositionX;
        }

        public ImagingPropertyType ImagingPropertyType { get { return ImagingPropertyType.EdmRelativeToTelescope; } }

        public double EdmPositionX { get; private set; }
        public double EdmPositionY { get; private set; }
        public double EdmPositionZ { get; private set; }
        public double EdmRotationX { get; private set; }
        public double EdmRotationY { get; private set; }
        public double EdmRotationZ { get; private set; }
    }
}
