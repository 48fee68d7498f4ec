namespace Brimeto.Ssi.Interfaces.Vision.CaptureParameter
{
    /// <summary>
    /// A setting that applies to a capture.
    /// </summary>
    public interface ICaptureParameter
    {
        /// <summary>
        /// Gets the type of this capture parameter.
        /// </summary>
        CaptureParameterType Type { get; }
    }
}
