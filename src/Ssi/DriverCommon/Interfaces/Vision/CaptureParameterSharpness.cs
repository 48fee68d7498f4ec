/*
 * Holds a sharpness capture parameter with an upper limit fixed at construction; the setter
 * accepts only values from 0 to MaxSharpnessValue inclusive.
 */
using System;
using Brimeto.Ssi.Interfaces.Vision.CaptureParameter;

namespace Brimeto.Ssi.DriverCommon.Interfaces.Vision
{
    public class CaptureParameterSharpness : ICaptureParameterSharpness
    {
        private int _sharpness;

        public CaptureParameterSharpness(int maxSharpness, int defaultSharpnessModifier)
        {
            // MaxSharpnessValue must be assigned before SharpnessModifier, because the setter's
            // upper-bound check reads it; with a max of 10, a default of 12 throws
            // ArgumentOutOfRangeException.
            MaxSharpnessValue = maxSharpness;
            SharpnessModifier = defaultSharpnessModifier;
        }

        public int MaxSharpnessValue { get; private set; }

        public int SharpnessModifier
        {
            get { return _sharpness; }
            set
            {
                if(value < 0)
                {
                    throw new ArgumentOutOfRangeException("value", "Sharpness must not be smaller than 0.");
                }

                if(value > MaxSharpnessValue)
                {
                    throw new ArgumentOutOfRangeException("value", "Sharpness must not be greater than max contrast.");
                }

                _sharpness = value;
            }
        }

        public CaptureParameterType Type { get { return CaptureParameterType.Sharpness; } }
    }
}
