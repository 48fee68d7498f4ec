/*
 * Carries a flip type fixed at construction, tagged with the Flip imaging property type, exposing
 * it through a getter only.
 */
using Brimeto.Ssi.Interfaces.Vision.Image;
using Brimeto.Ssi.Interfaces.Vision.Property;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision.Property
{
    public class ImagePropertyFlip : IImagePropertyFlip
    {
        public ImagePropertyFlip(FlipType flipType)
        {
            FlipType = flipType;
        }

        public ImagingPropertyType ImagingPropertyType { get { return ImagingPropertyType.Flip; } }

        public FlipType FlipType { get; private set; }
    }
}
