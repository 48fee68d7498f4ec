using System.Collections.Generic;
using Brimeto.Ssi.DriverCommon.Interfaces.Vision.Camera;
using Brimeto.Ssi.Interfaces.Vision.Camera;
using Brimeto.Ssi.Interfaces.Vision.Property;

namespace Brimeto.PrecisionSdk.Tests
{
    /// <summary>
    /// A driver's camera as the tests need it: a fixed list of properties and features.
    /// </summary>
    internal class TestCamera : CameraBase
    {
        private readonly IImagingProperty[] _properties;
        private readonly ICameraFeature[] _features;

        public TestCamera(IImagingProperty[] properties, params ICameraFeature[] features)
            : base(new CameraInformation())
        {
            _properties = properties;
            _features = features;
        }

        public override IEnumerable<IImagingProperty> Properties { get { return _properties; } }

        protected override IEnumerable<ICameraFeature> Features { get { return _features; } }
    }
}
