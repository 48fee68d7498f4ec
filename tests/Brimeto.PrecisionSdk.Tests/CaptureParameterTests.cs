/*
 * Checks the value rules of the capture-parameter classes. Panorama resolution and white balance
 * accept only members of their supported lists, and sharpness stays between zero and a maximum.
 * Digital zoom maps one-based steps to magnifications, and video resolution matches width and
 * height in their given order.
 */
using System;
using Brimeto.Ssi.DriverCommon.Interfaces.Vision;
using Brimeto.Ssi.Interfaces.Vision.Image;
using Brimeto.Ssi.Interfaces.Vision.Panorama;
using Xunit;

namespace Brimeto.PrecisionSdk.Tests
{
    public class CaptureParameterTests
    {
        [Fact]
        public void ParametersKeepTheirValuesAsTheirRulesSay()
        {
            CaptureParameterPanoramaResolution panorama = new CaptureParameterPanoramaResolution(PanoramaResolution.Low, new[] { PanoramaResolution.Low, PanoramaResolution.High });
            panorama.Resolution = PanoramaResolution.High;
            // The first argument is the maximum (5) and the second the starting value (2). The
            // tests at 816–819 bear this out, since a starting value of 6 is refused against a
            // maximum of 5.
            CaptureParameterSharpness sharpness = new CaptureParameterSharpness(5, 2);
            sharpness.SharpnessModifier = 5;
            CaptureParameterVideoDigitalZoom zoom = new CaptureParameterVideoDigitalZoom(new[] { 1.0, 2.0, 4.0 }, 2);
            Resolution vga = new Resolution(640, 480);
            CaptureParameterVideoResolution resolution = new CaptureParameterVideoResolution(new[] { vga }, vga);
            CaptureParameterWhiteBalance whiteBalance = new CaptureParameterWhiteBalance(new[] { WhiteBalanceType.Auto, WhiteBalanceType.Cloudy }, WhiteBalanceType.Auto);

            Assert.Equal(PanoramaResolution.High, panorama.Resolution);
            Assert.Equal(5, sharpness.SharpnessModifier);
            // The zoom starts at step 2, and steps count from one, so the magnification is the
            // second entry, 2.0; NumberOfSteps is the list length, 3.
            Assert.Equal(2.0, zoom.GetMagnification(zoom.ZoomStep));
            Assert.Equal(3, zoom.NumberOfSteps);
            Assert.Equal(0.7, new CaptureParameterVideoQuality(0.7).Quality);
            Assert.True(resolution.IsSupported(new Resolution(640, 480)));
            // The same two numbers in swapped order count as a different, unsupported resolution.
            Assert.False(resolution.IsSupported(new Resolution(480, 640)));
            Assert.True(whiteBalance.IsSupported(WhiteBalanceType.Cloudy));
            Assert.False(whiteBalance.IsSupported(WhiteBalanceType.Daylight));
        }

        [Fact]
        public void PanoramaResolutionRefusesUnsupportedValues()
        {
            CaptureParameterPanoramaResolution panorama = new CaptureParameterPanoramaResolution(PanoramaResolution.Low, new[] { PanoramaResolution.Low, PanoramaResolution.High });

            // Medium is not in the supported list, so setting it throws and the previous value,
            // Low, is kept.
            Assert.Throws<ArgumentException>(() => panorama.Resolution = PanoramaResolution.Medium);
            Assert.Equal(PanoramaResolution.Low, panorama.Resolution);
            Assert.Throws<ArgumentException>(() => new CaptureParameterPanoramaResolution(PanoramaResolution.Medium, new[] { PanoramaResolution.Low }));
        }

        [Fact]
        public void SharpnessStaysWithinZeroAndItsMaximum()
        {
            CaptureParameterSharpness sharpness = new CaptureParameterSharpness(5, 2);
            sharpness.SharpnessModifier = 0;

            // Both ends are inclusive: 0 and 5 are accepted, while -1 and 6 throw, and a refused
            // value leaves 0 in place.
            Assert.Throws<ArgumentOutOfRangeException>(() => sharpness.SharpnessModifier = -1);
            Assert.Throws<ArgumentOutOfRangeException>(() => sharpness.SharpnessModifier = 6);
            Assert.Equal(0, sharpness.SharpnessModifier);
            Assert.Throws<ArgumentOutOfRangeException>(() => new CaptureParameterSharpness(5, 6));
        }

        [Fact]
        public void ZoomStepsCountFromOne()
        {
            CaptureParameterVideoDigitalZoom zoom = new CaptureParameterVideoDigitalZoom(new[] { 1.0, 2.0, 4.0 }, 1);

            Assert.Equal(1.0, zoom.GetMagnification(1));
            Assert.Equal(4.0, zoom.GetMagnification(3));
            // Step 0 lies below the one-based range and throws IndexOutOfRangeException rather
            // than an argument exception.
            Assert.Throws<IndexOutOfRangeException>(() => zoom.GetMagnification(0));
        }
    }
}
