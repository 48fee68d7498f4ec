/*
 * Carries an orientation as free text fixed at construction, tagged with the Orientation imaging
 * property type, with no check on its content.
 */
using Brimeto.Ssi.Interfaces.Vision.Property;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision.Property
{
    public class CameraImagePropertyOrientation : ICameraImagePropertyOrientation
    {
        public CameraImagePropertyOrientation(string orientation)
        {
            Orientation = orientation;
        }

        public ImagingPropertyType ImagingPropertyType { get { return ImagingPropertyType.Orientation; } }

        public string Orientation { get; private set; }
    }
}
