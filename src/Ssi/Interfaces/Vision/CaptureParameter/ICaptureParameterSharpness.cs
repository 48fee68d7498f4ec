namespace Brimeto.Ssi.Interfaces.Vision.CaptureParameter
{
    /// <summary>
    /// Capture setting for sharpness.
    /// </summary>
    public interface ICaptureParameterSharpness : ICaptureParameter
    {
        /// <summary>
        /// Gets the largest sharpness value.
        /// </summary>
        int MaxSharpnessValue { get; }

        /// <summary>
        /// Gets or sets the sharpness, from 0 to <see cref="MaxSharpnessValue"/>.
        /// </summary>
        int SharpnessModifier { get; set; }
    }
}
