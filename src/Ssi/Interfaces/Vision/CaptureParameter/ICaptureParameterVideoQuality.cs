namespace Brimeto.Ssi.Interfaces.Vision.CaptureParameter
{
    /// <summary>
    /// Capture setting for video quality.
    /// </summary>
    public interface ICaptureParameterVideoQuality : IVideoCaptureParameter
    {
        /// <summary>
        /// Gets or sets the quality.
        /// </summary>
        double Quality { get; set; }
    }
}
