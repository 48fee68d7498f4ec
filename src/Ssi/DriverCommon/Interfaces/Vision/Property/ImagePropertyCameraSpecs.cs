/*
 * Carries a camera pixel size fixed at construction, tagged with the CameraSpecs imaging property
 * type, with no range check.
 */
using Brimeto.Ssi.Interfaces.Vision.Property;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision.Property
{
    public class ImagePropertyCameraSpecs : IImagePropertyCameraSpecs
    {
        public ImagePropertyCameraSpecs(double pixelSize)
        {
            PixelSize = pixelSize;
        }

        public ImagingPropertyType ImagingPropertyType { get { return ImagingPropertyType.CameraSpecs; } }

        public double PixelSize { get; private set; }
    }
}
