/*
 * Carries a horizontal and a vertical angle, passed as ha and va, fixed at construction; its
 * ImagingPropertyType getter always reports Calibration.
 */
using Brimeto.Ssi.Interfaces.Vision.Property;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision.Property
{
    public class CameraImagePropertyCalibration : ICameraImagePropertyCalibration
    {
        public CameraImagePropertyCalibration(double ha, double va)
        {
            HorizontalAngle = ha;
            VerticalAngle = va;
        }

        public double HorizontalAngle { get; private set; }
        public double VerticalAngle { get; private set; }

        public ImagingPropertyType ImagingPropertyType { get { return ImagingPropertyType.Calibration; } }
    }
}
