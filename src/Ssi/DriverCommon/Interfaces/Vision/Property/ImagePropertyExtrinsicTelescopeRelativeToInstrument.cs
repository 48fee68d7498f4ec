/*
 * Carries the telescope pose relative to the instrument as three positions, three rotations and a
 * trunnion value, all fixed at construction. ImagingPropertyType always reports
 * TelescopeRelativeToInstrument.
 */
using Brimeto.Contracts.SpatialImaging;
using Brimeto.Ssi.Interfaces.Vision.Property;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision.Property
{
    public class ImagePropertyExtrinsicTelescopeRelativeToInstrument : IImagePropertyExtrinsicTelescopeRelativeToInstrument
    {
        /// <summary>
        /// Positions X, Y, Z come before rotations X, Y, Z, all positional doubles; an omitted
        /// trunnion argument stores 0.
        /// </summary>
        public ImagePropertyExtrinsicTelescopeRelativeToInstrument(
            double positionX,
            double positionY,
            double positionZ,
            double rotationX,
            double rotationY,
            double rotationZ,
            double trunnion = 0)
        {
            RotationZ = rotationZ;
            RotationY = rotationY;
            RotationX = rotationX;
            PositionZ = positionZ;
            PositionY = positionY;
            PositionX = positionX;
            Trunnion = trunnion;
        }
        
        public ImagingPropertyType ImagingPropertyType { get { return ImagingPropertyType.TelescopeRelativeToInstrument; } }

        public double PositionX { get; private set; }
        public double PositionY { get; private set; }
        public double PositionZ { get; private set; }
        public double RotationX { get; private set; }
        public double RotationY { get; private set; }
        public double RotationZ { get; private set; }
        public double Trunnion { get; private set; }
    }
}
