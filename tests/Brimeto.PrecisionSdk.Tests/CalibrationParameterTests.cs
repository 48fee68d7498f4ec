/*
 * Tests that a camera-information calibration parameter accepts a camera only if it is in its
 * supported list. The check applies both when the property is set and when the parameter is
 * constructed. The tests also cover the list the parameter reports and its parameter type.
 */
using System;
using Brimeto.Ssi.DriverCommon.Interfaces.Vision.Calibration;
using Brimeto.Ssi.Interfaces.Vision.Calibration;
using Brimeto.Ssi.Interfaces.Vision.Camera;
using Xunit;

namespace Brimeto.PrecisionSdk.Tests
{
    public class CalibrationParameterTests
    {
        /// <summary>
        /// These are two distinct instances, and the assertions use Assert.Same, so the tests
        /// depend on reference identity rather than on equal contents.
        /// </summary>
        private readonly CameraInformation _overview = new CameraInformation();
        private readonly CameraInformation _telescope = new CameraInformation();

        [Fact]
        public void ChosenCameraIsKept()
        {
            CalibrationParameterCameraInformation parameter = new CalibrationParameterCameraInformation(_overview, new[] { _overview, _telescope });

            parameter.CameraInformation = _telescope;

            Assert.Same(_telescope, parameter.CameraInformation);
            // ListSupportedCameras is expected to return the constructor's list in the same order.
            Assert.Equal(new[] { _overview, _telescope }, parameter.ListSupportedCameras());
            Assert.Same(CalibrationParameterTypeVision.CameraInformation, parameter.Type);
        }

        [Fact]
        public void UnsupportedCameraIsRefused()
        {
            CalibrationParameterCameraInformation parameter = new CalibrationParameterCameraInformation(_overview, new[] { _overview });

            // An assignment that is refused must throw ArgumentException and leave the camera that
            // was set before in place.
            Assert.Throws<ArgumentException>(() => parameter.CameraInformation = _telescope);
            Assert.Same(_overview, parameter.CameraInformation);
            // The constructor applies the same check to its initial camera.
            Assert.Throws<ArgumentException>(() => new CalibrationParameterCameraInformation(_telescope, new[] { _overview }));
        }
    }
}
