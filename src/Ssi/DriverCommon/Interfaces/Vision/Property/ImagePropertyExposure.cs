/*
 * Wraps an IExposure object, fixed at construction, as an imaging property tagged with the
 * Exposure type; the reference is stored as given.
 */
using Brimeto.Ssi.Interfaces.Vision.Image;
using Brimeto.Ssi.Interfaces.Vision.Property;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision.Property
{
    public class ImagePropertyExposure : IImagePropertyExposure
    {
        public ImagePropertyExposure(IExposure exposure)
        {
            Exposure = exposure;
        }

        public ImagingPropertyType ImagingPropertyType { get { return ImagingPropertyType.Exposure; } }

        public IExposure Exposure { get; private set; }
    }
}
