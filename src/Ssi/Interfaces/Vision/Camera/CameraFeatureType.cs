using Brimeto.Ssi.Interfaces.Vision.Video;

namespace Brimeto.Ssi.Interfaces.Vision.Camera
{
    /// <summary>
    /// Identifies a kind of camera feature; each instance is one value of an open set.
    /// </summary>
    public class CameraFeatureType
    {
        /// <summary>
        /// The video feature.
        /// </summary>
        public static readonly CameraFeatureType<ICameraFeatureVideo> Video = new CameraFeatureType<ICameraFeatureVideo>();
    }
}
