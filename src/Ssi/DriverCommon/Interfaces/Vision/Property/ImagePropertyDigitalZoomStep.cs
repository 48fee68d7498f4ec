/*
 * Carries a digital zoom step fixed at construction, tagged with the DigitalZoomStep imaging
 * property type, with no check against any step range.
 */
using Brimeto.Ssi.Interfaces.Vision.Property;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision.Property
{
    public class ImagePropertyDigitalZoomStep : IImagePropertyDigitalZoomStep
    {
        public ImagePropertyDigitalZoomStep(int zoomStep)
        {
            ZoomStep = zoomStep;
        }

        public ImagingPropertyType ImagingPropertyType { get { return ImagingPropertyType.DigitalZoomStep; } }

        public int ZoomStep { get; private set; }
    }
}
