/*
 * Carries a serial number string fixed at construction, tagged with the SerialNumber imaging
 * property type, with no check for null or empty input.
 */
using Brimeto.Ssi.Interfaces.Vision.Property;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision.Property
{
    public class CameraImagePropertySerialNumber : ICameraImagePropertySerialNumber
    {
        public CameraImagePropertySerialNumber(string serialNumber)
        {
            SerialNumber = serialNumber;
        }

        public string SerialNumber { get; private set; }

        public ImagingPropertyType ImagingPropertyType { get { return ImagingPropertyType.SerialNumber; } }
    }
}
