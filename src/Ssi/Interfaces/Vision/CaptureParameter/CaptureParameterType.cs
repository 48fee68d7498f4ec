namespace Brimeto.Ssi.Interfaces.Vision.CaptureParameter
{
    /// <summary>
    /// The kinds of capture parameter.
    /// </summary>
    public enum CaptureParameterType
    {
        /// <summary>Resolution of panoramic images.</summary>
        PanoramicImageResolution,
        /// <summary>Image sharpness.</summary>
        Sharpness,
        /// <summary>Digital zoom of the video.</summary>
        DigitalZoom,
        /// <summary>Quality of the video.</summary>
        VideoQuality,
        /// <summary>Resolution of the video images.</summary>
        VideoImageResolution,
        /// <summary>White balance.</summary>
        WhiteBalanceType
    }
}
