/*
 * Carries an exposure compensation value fixed at construction, tagged with the
 * ExposureCompensation imaging property type, with no range check.
 */
using Brimeto.Ssi.Interfaces.Vision.Property;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision.Property
{
    public class ImagePropertyExposureCompensation : IImagePropertyExposureCompensation
    {
        public ImagePropertyExposureCompensation(double eValue)
        {
            ExposureValue = eValue;
        }

        public ImagingPropertyType ImagingPropertyType { get { return ImagingPropertyType.ExposureCompensation; } }

        public double ExposureValue { get; private set; }
    }
}
