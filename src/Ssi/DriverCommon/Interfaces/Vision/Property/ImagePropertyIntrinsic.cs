/*
 * Carries intrinsic camera data, namely image size and principal distance and point in pixels,
 * fixed at construction and tagged with the Intrinsic imaging property type.
 */
using Brimeto.Contracts.SpatialImaging;
using Brimeto.Ssi.Interfaces.Vision.Property;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision.Property
{
    public class ImagePropertyIntrinsic : IImagePropertyIntrinsic
    {
        /// <summary>
        /// Width and height are integers, while principal distance and point are doubles, so the
        /// principal point may lie between pixel centres; nothing is range-checked.
        /// </summary>
        public ImagePropertyIntrinsic(int widthInPixel, int heightInPixel, double principalDistanceInPixel, double principalPointColumnInPixel, double principalPointRowInPixel)
        {
            PrincipalPointRowInPixel = principalPointRowInPixel;
            PrincipalPointColumnInPixel = principalPointColumnInPixel;
            PrincipalDistanceInPixel = principalDistanceInPixel;
            HeightInPixel = heightInPixel;
            WidthInPixel = widthInPixel;
        }

        public ImagingPropertyType ImagingPropertyType { get { return ImagingPropertyType.Intrinsic; } }

        public int WidthInPixel { get; private set; }
        public int HeightInPixel { get; private set; }
        public double PrincipalDistanceInPixel { get; private set; }
        public double PrincipalPointColumnInPixel { get; private set; }
        public double PrincipalPointRowInPixel { get; private set; }
    }
}
