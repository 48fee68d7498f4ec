/*
 * Carries two autofocus calibration offsets, one per face, fixed at construction; its
 * ImagingPropertyType getter always reports AutoFocusCalibration.
 */
using Brimeto.Ssi.Interfaces.Vision.Property;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision.Property
{
    public class CameraImagePropertyAutoFocusCalibration : ICameraImagePropertyAutoFocusCalibration
    {
        public CameraImagePropertyAutoFocusCalibration(double offsetFace1, double offsetFace2)
        {
            OffsetFace1 = offsetFace1;
            OffsetFace2 = offsetFace2;
        }

        public ImagingPropertyType ImagingPropertyType { get { return ImagingPropertyType.AutoFocusCalibration; } }

        public double OffsetFace1 { get; private set; }

        public double OffsetFace2 { get; private set; }
    }
}
