/*
 * Carries an integer camera identifier fixed at construction, tagged with the CameraID imaging
 * property type.
 */
using Brimeto.Ssi.Interfaces.Vision.Property;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision.Property
{
    public class CameraImagePropertyCameraId : ICameraImagePropertyCameraId
    {
        public CameraImagePropertyCameraId(int id)
        {
            ID = id;
        }

        public int ID { get; private set; }

        public ImagingPropertyType ImagingPropertyType { get { return ImagingPropertyType.CameraID; } }
    }
}
