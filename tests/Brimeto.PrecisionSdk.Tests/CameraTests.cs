/*
 * Exercises a camera that is built from a list of imaging properties and any number of video
 * features. Properties and features are looked up by their type objects: typed overloads return
 * the matching interface, a missing entry gives false or null, and two properties of one type make
 * the lookup throw. A capture parameter is built by the first feature that supports the requested
 * type, and an unsupported type is refused. The camera lists the supported types of all its
 * features together, each type once, in the order it first appears.
 */
using System;
using Brimeto.Contracts.SpatialImaging;
using Brimeto.Ssi;
using Brimeto.Ssi.DriverCommon.Interfaces.Vision;
using Brimeto.Ssi.DriverCommon.Interfaces.Vision.Property;
using Brimeto.Ssi.Interfaces.Vision.Camera;
using Brimeto.Ssi.Interfaces.Vision.CaptureParameter;
using Brimeto.Ssi.Interfaces.Vision.Image;
using Brimeto.Ssi.Interfaces.Vision.Property;
using Brimeto.Ssi.Interfaces.Vision.Video;
using Xunit;

namespace Brimeto.PrecisionSdk.Tests
{
    public class CameraTests
    {
        [Fact]
        public void CameraFindsItsPropertiesAndFeaturesByType()
        {
            ImagePropertyAperture aperture = new ImagePropertyAperture(2.8);
            TestVideoFeature video = new TestVideoFeature();
            TestCamera camera = new TestCamera(new IImagingProperty[] { new CameraImagePropertySerialNumber("SN-17"), aperture }, video);

            Assert.True(camera.HasProperty(ImagingPropertyType.Aperture));
            // The cast makes the call bind to the overload that takes a plain ImagingPropertyType.
            // Both that untyped path and the typed one must return the same instance.
            Assert.Same(aperture, camera.GetProperty((ImagingPropertyType)ImagingPropertyType.Aperture));
            // The typed overload returns ICameraImagePropertySerialNumber, so SerialNumber can be
            // read without a cast.
            Assert.Equal("SN-17", camera.GetProperty(ImagingPropertyType.SerialNumber).SerialNumber);
            Assert.False(camera.HasProperty(ImagingPropertyType.Lens));
            // A property type that is not present gives null rather than an exception.
            Assert.Null(camera.GetProperty(ImagingPropertyType.Lens));
            Assert.True(camera.HasFeature(CameraFeatureType.Video));
            // The cast selects the untyped feature lookup. The next line checks that the typed
            // overload yields ICameraFeatureVideo directly and points to the same object.
            Assert.Same(video, camera.GetFeature((CameraFeatureType)CameraFeatureType.Video));
            ICameraFeatureVideo typed = camera.GetFeature(CameraFeatureType.Video);
            Assert.Same(video, typed);
            // CameraInfo must be non-null even though the test never passes any camera information
            // to the camera.
            Assert.NotNull(camera.CameraInfo);
        }

        [Fact]
        public void MissingFeatureGivesNullAndTwoPropertiesOfOneTypeThrow()
        {
            // The constructor accepts two apertures without complaint. The failure only appears at
            // lookup time.
            TestCamera camera = new TestCamera(new IImagingProperty[] { new ImagePropertyAperture(2.8), new ImagePropertyAperture(4) });

            Assert.False(camera.HasFeature(CameraFeatureType.Video));
            Assert.Null(camera.GetFeature(CameraFeatureType.Video));
            // Two properties of one type make GetProperty throw InvalidOperationException instead
            // of picking one of them.
            Assert.Throws<InvalidOperationException>(() => camera.GetProperty(ImagingPropertyType.Aperture));
        }

        [Fact]
        public void FirstSupportingFeatureBuildsTheParameter()
        {
            TestVideoFeature first = new TestVideoFeature(CaptureParameterType.VideoQuality);
            TestVideoFeature second = new TestVideoFeature(CaptureParameterType.VideoQuality, CaptureParameterType.VideoImageResolution);
            // Both features support VideoQuality, but only the second supports
            // VideoImageResolution, so the camera has to try the features in order.
            TestCamera camera = new TestCamera(new IImagingProperty[0], first, second);

            ICaptureParameter quality = camera.CreateCaptureParameter(CaptureParameterType.VideoQuality);
            ICaptureParameter resolution = camera.CreateCaptureParameter(CaptureParameterType.VideoImageResolution);

            Assert.True(camera.IsSupported(CaptureParameterType.VideoImageResolution));
            // The quality parameter comes from the first feature even though the second feature
            // also supports that type. Resolution falls through to the second feature, the only
            // one that supports it.
            Assert.Same(first.LastCreated, quality);
            Assert.Same(second.LastCreated, resolution);
            Assert.IsType<CaptureParameterVideoResolution>(resolution);
            // Creating parameters does not add them to the camera's Parameter collection.
            Assert.Empty(camera.Parameter);
        }

        [Fact]
        public void UnsupportedParameterTypeIsRefused()
        {
            TestCamera camera = new TestCamera(new IImagingProperty[0], new TestVideoFeature(CaptureParameterType.VideoQuality));

            Assert.False(camera.IsSupported(CaptureParameterType.Sharpness));
            // An unsupported type throws NotSupportedModeException; it does not return null.
            Assert.Throws<NotSupportedModeException>(() => camera.CreateCaptureParameter(CaptureParameterType.Sharpness));
        }

        [Fact]
        public void SupportedTypesAreListedOnceInFirstSeenOrder()
        {
            TestCamera camera = new TestCamera(new IImagingProperty[0],
                new TestVideoFeature(CaptureParameterType.VideoQuality, CaptureParameterType.DigitalZoom),
                new TestVideoFeature(CaptureParameterType.VideoImageResolution, CaptureParameterType.VideoQuality));

            // The first feature contributes VideoQuality and DigitalZoom. The second adds
            // VideoImageResolution and repeats VideoQuality, which is dropped as already seen, so
            // three types remain in that order.
            Assert.Equal(new[] { CaptureParameterType.VideoQuality, CaptureParameterType.DigitalZoom, CaptureParameterType.VideoImageResolution },
                         camera.ListSupportedCaptureParameterTypes());
        }

        [Fact]
        public void EachPropertyRecordIsFoundByItsType()
        {
            DateTime calibrated = new DateTime(2023, 5, 4);
            IExposure exposure = new TestExposure();
            // Supplies one record for each of the 18 types declared on ImagingPropertyType. The
            // arguments within each record differ, so every assertion also checks which
            // constructor position feeds the property it reads.
            TestCamera camera = new TestCamera(new IImagingProperty[]
            {
                new CameraImagePropertyAutoFocusCalibration(0.1, 0.2),
                new CameraImagePropertyCalibration(1.5, 1.6),
                new CameraImagePropertyCalibrationDate(calibrated),
                new CameraImagePropertyCameraId(7),
                new CameraImagePropertyLens("L-50", "id-9"),
                new CameraImagePropertyOrientation("landscape"),
                new CameraImagePropertySerialNumber("SN-17"),
                new ImagePropertyAperture(2.8),
                new ImagePropertyCameraSpecs(0.0022),
                new ImagePropertyDigitalZoomStep(3),
                new ImagePropertyExposure(exposure),
                new ImagePropertyExposureCompensation(-0.5),
                new ImagePropertyExtrinsicCameraRelativeToTelescope(1, 2, 3, 4, 5, 6, 7, 8),
                new ImagePropertyExtrinsicEdmRelativeToTelescope(1, 2, 3, 4, 5, 6),
                new ImagePropertyExtrinsicTelescopeRelativeToInstrument(1, 2, 3, 4, 5, 6, 7),
                new ImagePropertyFlip(FlipType.Vertical),
                new ImagePropertyIntrinsic(1920, 1080, 2000.5, 960.5, 540.5),
                new ImagePropertyIntrinsicDistortion(LensType.FTheta, 1.05, 2, 4, 6, 8, 0.1, 0.2)
            });

            Assert.Equal(0.2, camera.GetProperty(ImagingPropertyType.AutoFocusCalibration).OffsetFace2);
            Assert.Equal(1.6, camera.GetProperty(ImagingPropertyType.Calibration).VerticalAngle);
            Assert.Equal(calibrated, camera.GetProperty(ImagingPropertyType.CalibrationDate).CalibrationDate);
            Assert.Equal(7, camera.GetProperty(ImagingPropertyType.CameraID).ID);
            Assert.Equal("id-9", camera.GetProperty(ImagingPropertyType.Lens).LensId);
            Assert.Equal("landscape", camera.GetProperty(ImagingPropertyType.Orientation).Orientation);
            Assert.Equal("SN-17", camera.GetProperty(ImagingPropertyType.SerialNumber).SerialNumber);
            Assert.Equal(2.8, camera.GetProperty(ImagingPropertyType.Aperture).FocalNumber);
            Assert.Equal(0.0022, camera.GetProperty(ImagingPropertyType.CameraSpecs).PixelSize);
            Assert.Equal(3, camera.GetProperty(ImagingPropertyType.DigitalZoomStep).ZoomStep);
            Assert.Same(exposure, camera.GetProperty(ImagingPropertyType.Exposure).Exposure);
            Assert.Equal(-0.5, camera.GetProperty(ImagingPropertyType.ExposureCompensation).ExposureValue);
            // VerticalTrackerOffset must come from the eighth constructor argument, 8.
            Assert.Equal(8, camera.GetProperty(ImagingPropertyType.CameraRelativeToTelescope).VerticalTrackerOffset);
            Assert.Equal(4, camera.GetProperty(ImagingPropertyType.EdmRelativeToTelescope).EdmRotationX);
            // Trunnion must come from the seventh argument, 7.
            Assert.Equal(7, camera.GetProperty(ImagingPropertyType.TelescopeRelativeToInstrument).Trunnion);
            Assert.Equal(FlipType.Vertical, camera.GetProperty(ImagingPropertyType.Flip).FlipType);
            Assert.Equal(540.5, camera.GetProperty(ImagingPropertyType.Intrinsic).PrincipalPointRowInPixel);
            Assert.Equal(LensType.FTheta, camera.GetProperty(ImagingPropertyType.Distortion).Lens);
        }

        /// <summary>
        /// Has no members, so the Exposure property can only be checked by reference with
        /// Assert.Same.
        /// </summary>
        private class TestExposure : IExposure
        {
        }
    }
}
