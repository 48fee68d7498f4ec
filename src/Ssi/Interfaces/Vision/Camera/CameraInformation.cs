namespace Brimeto.Ssi.Interfaces.Vision.Camera
{
    /// <summary>
    /// Identifies one camera of an instrument; instances are compared by reference.
    /// </summary>
    public class CameraInformation
    {
    }
}
