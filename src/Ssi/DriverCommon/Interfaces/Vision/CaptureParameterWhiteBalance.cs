/*
 * Holds a white balance capture parameter together with the white balance types reported as
 * supported, which can be listed or tested for membership.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Ssi.Interfaces.Vision.CaptureParameter;
using Brimeto.Ssi.Interfaces.Vision.Image;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision
{
    public class CaptureParameterWhiteBalance : ICaptureParameterWhiteBalance
    {
        private readonly IEnumerable<WhiteBalanceType> _supportedTypes;

        public CaptureParameterWhiteBalance(IEnumerable<WhiteBalanceType> supportedTypes, WhiteBalanceType defaultWhiteBalance)
        {
            // Kept by reference without copying, so IsSupported enumerates the caller's sequence
            // anew on each call.
            _supportedTypes = supportedTypes;
            WhiteBalanceType = defaultWhiteBalance;
        }

        public CaptureParameterType Type { get { return CaptureParameterType.WhiteBalanceType; } }

        public IEnumerable<WhiteBalanceType> ListSupportedWhiteBalanceTypes()
        {
            return _supportedTypes;
        }

        public bool IsSupported(WhiteBalanceType whiteBalanceType)
        {
            return ListSupportedWhiteBalanceTypes().Contains(whiteBalanceType);
        }

        /// <summary>
        /// Stores any value, including the constructor's default, without consulting IsSupported.
        /// </summary>
        public WhiteBalanceType WhiteBalanceType { get; set; }
    }
}
