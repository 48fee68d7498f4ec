/*
 * Carries a calibration date fixed at construction, tagged with the CalibrationDate imaging
 * property type.
 */
using System;
using Brimeto.Ssi.Interfaces.Vision.Property;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision.Property
{
    public class CameraImagePropertyCalibrationDate : ICameraImagePropertyCalibrationDate
    {
        public CameraImagePropertyCalibrationDate(DateTime calibrationDate)
        {
            CalibrationDate = calibrationDate;
        }
        
        public ImagingPropertyType ImagingPropertyType { get { return ImagingPropertyType.CalibrationDate; } }

        public DateTime CalibrationDate { get; private set; }
    }
}
