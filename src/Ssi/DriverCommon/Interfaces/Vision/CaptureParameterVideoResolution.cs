/*
 * Holds a video image resolution capture parameter together with the resolutions reported as
 * supported, which can be listed or tested for membership.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Ssi.Interfaces.Vision.CaptureParameter;
using Brimeto.Ssi.Interfaces.Vision.Image;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision
{
    public class CaptureParameterVideoResolution : ICaptureParameterVideoResolution
    {
        private readonly IEnumerable<Resolution> _supportedResolutions;

        public CaptureParameterVideoResolution(
            IEnumerable<Resolution> supportedResolutions,
            Resolution defaultResolution)
        {
            // The sequence is kept as given, without copying, so each IsSupported call enumerates
            // it again and sees the caller's current contents.
            _supportedResolutions = supportedResolutions;

            Resolution = defaultResolution;
        }

        public CaptureParameterType Type { get { return CaptureParameterType.VideoImageResolution; } }

        public IEnumerable<Resolution> ListSupportedResolutions()
        {
            return _supportedResolutions;
        }

        public bool IsSupported(Resolution videoResolution)
        {
            return ListSupportedResolutions().Contains(videoResolution);
        }

        /// <summary>
        /// The setter stores any value; support is reported by IsSupported and is not checked on
        /// assignment.
        /// </summary>
        public Resolution Resolution { get; set; }
    }
}
