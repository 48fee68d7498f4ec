namespace Brimeto.Ssi.Interfaces.Vision.CaptureParameter
{
    /// <summary>
    /// A capture parameter that applies to video.
    /// </summary>
    public interface IVideoCaptureParameter : ICaptureParameter
    {
    }
}
