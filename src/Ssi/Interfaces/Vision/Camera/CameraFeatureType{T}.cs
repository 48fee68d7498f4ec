namespace Brimeto.Ssi.Interfaces.Vision.Camera
{
    /// <summary>
    /// A camera feature type that names the interface of its features.
    /// </summary>
    /// <typeparam name="TCameraFeature">The interface of the features of this type.</typeparam>
    public class CameraFeatureType<TCameraFeature> : CameraFeatureType
        where TCameraFeature : ICameraFeature
    {
    }
}
