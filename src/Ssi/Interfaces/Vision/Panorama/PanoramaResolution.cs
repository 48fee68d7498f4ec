namespace Brimeto.Ssi.Interfaces.Vision.Panorama
{
    /// <summary>
    /// The resolutions of a panorama.
    /// </summary>
    public enum PanoramaResolution
    {
        /// <summary>Low resolution.</summary>
        Low,
        /// <summary>Medium resolution.</summary>
        Medium,
        /// <summary>High resolution.</summary>
        High
    }
}
