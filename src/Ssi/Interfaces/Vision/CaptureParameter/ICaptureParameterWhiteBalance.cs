using System.Collections.Generic;
using Brimeto.Ssi.Interfaces.Vision.Image;

namespace Brimeto.Ssi.Interfaces.Vision.CaptureParameter
{
    /// <summary>
    /// Capture setting for white balance.
    /// </summary>
    public interface ICaptureParameterWhiteBalance : ICaptureParameter
    {
        /// <summary>
        /// Lists the supported white balance types.
        /// </summary>
        /// <returns>The supported types.</returns>
        IEnumerable<WhiteBalanceType> ListSupportedWhiteBalanceTypes();

        /// <summary>
        /// Determines whether a white balance type is supported.
        /// </summary>
        /// <param name="whiteBalanceType">The type to test.</param>
        /// <returns><c>true</c> if it is supported.</returns>
        bool IsSupported(WhiteBalanceType whiteBalanceType);

        /// <summary>
        /// Gets or sets the white balance type.
        /// </summary>
        WhiteBalanceType WhiteBalanceType { get; set; }
    }
}
