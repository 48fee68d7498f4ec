/*
 * Carries an aperture as a focal number fixed at construction, tagged with the Aperture imaging
 * property type, with no range check.
 */
using Brimeto.Ssi.Interfaces.Vision.Property;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision.Property
{
    public class ImagePropertyAperture : IImagePropertyAperture
    {
        public ImagePropertyAperture(double focalNumber)
        {
            FocalNumber = focalNumber;
        }

        public ImagingPropertyType ImagingPropertyType { get { return ImagingPropertyType.Aperture; } }

        public double FocalNumber { get; private set; }
    }
}
