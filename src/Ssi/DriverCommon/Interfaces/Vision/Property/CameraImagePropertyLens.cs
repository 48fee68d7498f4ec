/*
 * Carries a lens model and lens id fixed at construction, tagged with the Lens imaging property
 * type; the constructor takes the model before the id.
 */
using Brimeto.Ssi.Interfaces.Vision.Property;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision.Property
{
    public class CameraImagePropertyLens : ICameraImagePropertyLens
    {
        public CameraImagePropertyLens(string lensModel, string lensId)
        {
            LensId = lensId;
            LensModel = lensModel;
        }

        public ImagingPropertyType ImagingPropertyType { get { return ImagingPropertyType.Lens; } }

        public string LensModel { get; private set; }

        public string LensId { get; private set; }
    }
}
