namespace Brimeto.Ssi.Interfaces.Vision.Image
{
    /// <summary>
    /// The kinds of white balance.
    /// </summary>
    public enum WhiteBalanceType
    {
        /// <summary>Chosen by the camera.</summary>
        Auto,
        /// <summary>For daylight.</summary>
        Daylight,
        /// <summary>For a cloudy sky.</summary>
        Cloudy
    }
}
