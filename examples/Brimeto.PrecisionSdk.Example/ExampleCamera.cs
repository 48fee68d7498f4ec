// Stands in for an instrument's camera driver: a real driver reads these properties from the
// instrument and supplies its own features.
using System.Collections.Generic;
using Brimeto.Ssi.DriverCommon.Interfaces.Vision.Camera;
using Brimeto.Ssi.DriverCommon.Interfaces.Vision.Property;
using Brimeto.Ssi.Interfaces.Vision.Camera;
using Brimeto.Ssi.Interfaces.Vision.Image;
using Brimeto.Ssi.Interfaces.Vision.Property;

namespace Brimeto.PrecisionSdk.Example
{
    /// <summary>
    /// The example's camera: a few fixed image properties and one video feature.
    /// </summary>
    internal class ExampleCamera : CameraBase
    {
        private readonly IImagingProperty[] _properties =
        {
            new CameraImagePropertySerialNumber("EX-1024"),
            new ImagePropertyAperture(2.8),
            new ImagePropertyFlip(FlipType.None)
        };

        private readonly ICameraFeature[] _features = { new ExampleVideoFeature() };

        public ExampleCamera()
            : base(new CameraInformation())
        {
        }

        public override IEnumerable<IImagingProperty> Properties { get { return _properties; } }

        protected override IEnumerable<ICameraFeature> Features { get { return _features; } }
    }
}
